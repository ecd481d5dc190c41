using System;
using System.Net;

namespace NorriDor.Business.BL
{
    /// <summary>
    /// The app's cookie jar; the managers send these cookies with every service call.
    /// </summary>
    public static class CookieManager
    {
        public static CookieCollection collection;

        private static readonly object sync = new object();

        public static void SetCookie(string name, string value)
        {
            lock (sync)
            {
                if (collection == null)
                {
                    collection = new CookieCollection();
                }
                collection.Add(new Cookie(name, value ?? string.Empty, "/"));
            }
        }

        /// <summary>
        /// Empty when the cookie is not set.
        /// </summary>
        public static string GetCookieValue(string name)
        {
            lock (sync)
            {
                var cookie = collection == null ? null : collection[name];
                return cookie == null ? string.Empty : cookie.Value;
            }
        }

        /// <summary>
        /// Copies the cookies into a container for a request to the given address.
        /// </summary>
        public static CookieContainer GetContainer(string url)
        {
            var container = new CookieContainer();
            lock (sync)
            {
                if (collection != null)
                {
                    foreach (Cookie cookie in collection)
                    {
                        container.Add(new Uri(url), new Cookie(cookie.Name, Uri.EscapeDataString(cookie.Value), "/"));
                    }
                }
            }
            return container;
        }
    }
}
