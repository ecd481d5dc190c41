/*
 * Keeps the app's local SQLite store: one connection, opened on first use, whose opening also
 * creates the tables for the account, mobility services, fuel categories and custom locations if
 * they are missing. The generic helpers read, save and delete entities by their string Id. Each
 * helper takes the same lock before touching the connection, so calls from different threads run
 * one at a time. The fixed id "1" marks the single cached location row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorriDor.Business.BL;
using NorriDor.Business.Contracts;
using SQLite;

namespace NorriDor.DL
{
    /// <summary>
    /// The app's local store: one sqlite-net connection, shared by the UI thread and the worker
    /// threads under one lock.
    /// </summary>
    public static class MwcDatabase
    {
        private static readonly object locker = new object();
        private static SQLiteConnection connection;

        public static string DatabasePath
        {
            // Personal is the app's private files folder on Android, so the database file sits
            // with the app's own data.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "NorriDor.db3"); }
        }

        private static SQLiteConnection Connection
        {
            get
            {
                // Every read of this property happens inside the lock, so two threads cannot both
                // see null and open two connections.
                if (connection == null)
                {
                    connection = new SQLiteConnection(DatabasePath);
                    connection.CreateTable<AccountInformation>();
                    connection.CreateTable<MobilityService>();
                    connection.CreateTable<FuelCat>();
                    connection.CreateTable<CustomLocation>();
                }
                return connection;
            }
        }

        public static List<T> GetItems<T>() where T : BusinessEntityBase, new()
        {
            lock (locker)
            {
                // Reads the whole table; an empty table gives an empty list, never null.
                return Connection.Table<T>().ToList();
            }
        }

        /// <summary>
        /// Null when there is no row with that id.
        /// </summary>
        public static T GetItem<T>(string id) where T : BusinessEntityBase, new()
        {
            lock (locker)
            {
                return Connection.Find<T>(id);
            }
        }

        public static void SaveItem<T>(T item) where T : BusinessEntityBase
        {
            lock (locker)
            {
                // Because Id is the primary key, saving an item whose Id is already stored
                // overwrites that row instead of failing. typeof(T) picks the table by the
                // declared type, not the runtime type.
                Connection.InsertOrReplace(item, typeof(T));
            }
        }

        public static void DeleteItem<T>(string id) where T : BusinessEntityBase, new()
        {
            lock (locker)
            {
                Connection.Delete<T>(id);
            }
        }

        public static void DeleteItems<T>() where T : BusinessEntityBase, new()
        {
            lock (locker)
            {
                // Removes every row of the table but keeps the table itself.
                Connection.DeleteAll<T>();
            }
        }

        /// <summary>
        /// The cached location is the row with Id "1"; the result is null when none is stored.
        /// </summary>
        public static CustomLocation GetCachedLocation()
        {
            return GetItem<CustomLocation>("1");
        }

        public static void DeleteLocation(string id)
        {
            DeleteItem<CustomLocation>(id);
        }
    }
}
