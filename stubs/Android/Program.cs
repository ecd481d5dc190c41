// The device as a console program: boots the app and reads commands, one a line, printing the
// screen after each. The app's own console output goes to the device log (as on Android).
using System;
using System.IO;
using System.Text;

namespace AndroidStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : "NorriDor.Android.dll";
            if (Directory.Exists(path)) path = Path.Combine(path, "NorriDor.Android.dll");
            if (!File.Exists(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(path));
            if (!File.Exists(path))
            {
                Console.Error.WriteLine("usage: Android.StandIn.exe [path to NorriDor.Android.dll]");
                return 2;
            }
            var screen = Console.Out;
            using (var device = new Device(path))
            {
                Console.SetOut(new LogWriter());
                device.OnFatal = crash => { screen.WriteLine("CRASH: " + crash); screen.WriteLine("(the app has ended)"); screen.Flush(); };
                screen.WriteLine(device.Boot());
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line == "") continue;
                    screen.WriteLine("> " + line);
                    if (line == "quit") break;
                    screen.WriteLine(device.Run(line));
                    screen.Flush();
                }
            }
            return 0;
        }

        /// <summary>Console output of the app: into the device log, a line at a time.</summary>
        sealed class LogWriter : TextWriter
        {
            readonly StringBuilder line = new StringBuilder();
            public override Encoding Encoding { get { return Encoding.UTF8; } }
            public override void Write(char value)
            {
                lock (line)
                {
                    if (value == '\n') { Host.Current.Log("stdout: " + line.ToString().TrimEnd('\r')); line.Clear(); }
                    else line.Append(value);
                }
            }
        }
    }
}
