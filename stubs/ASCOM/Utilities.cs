// Stand-in for the ASCOM Platform's utilities: the Profile store (kept in the user's registry,
// which Mono saves as files, so values persist between runs), TraceLogger and Util.
using System;
using System.IO;
using Microsoft.Win32;

namespace ASCOM.Utilities
{
    /// <summary>
    /// Settings of each driver, and the list of registered drivers, under
    /// HKEY_CURRENT_USER\Software\ASCOM\{DeviceType} Drivers\{driver id}.
    /// </summary>
    public class Profile : IDisposable
    {
        public Profile()
        {
        }

        public Profile(bool ignoreExceptions)
        {
        }

        public string DeviceType { get; set; } = "Telescope";

        private RegistryKey DriverKey(string driverId, string subKey = "")
        {
            string path = $@"Software\ASCOM\{DeviceType} Drivers\{driverId}";
            return Registry.CurrentUser.CreateSubKey(subKey == "" ? path : path + @"\" + subKey);
        }

        public string GetValue(string driverId, string name, string subKey, string defaultValue)
        {
            using (RegistryKey key = DriverKey(driverId, subKey))
            {
                return (string)key.GetValue(name, defaultValue);
            }
        }

        public void WriteValue(string driverId, string name, string value)
        {
            using (RegistryKey key = DriverKey(driverId))
            {
                key.SetValue(name, value);
            }
        }

        public bool IsRegistered(string driverId)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey($@"Software\ASCOM\{DeviceType} Drivers\{driverId}"))
            {
                return key?.GetValue("") != null;
            }
        }

        /// <summary>
        /// Registers the driver under its device type with its display name.
        /// </summary>
        public void Register(string driverId, string description)
        {
            using (RegistryKey key = DriverKey(driverId))
            {
                key.SetValue("", description);
            }
        }

        public void Unregister(string driverId)
        {
            Registry.CurrentUser.DeleteSubKeyTree($@"Software\ASCOM\{DeviceType} Drivers\{driverId}", false);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Appends messages to a log file while Enabled; by default the file is
    /// Documents/ASCOM/Logs/ASCOM.{type}.txt.
    /// </summary>
    public class TraceLogger : IDisposable
    {
        private readonly string fileName;

        public TraceLogger(string logFileName, string logFileType)
        {
            fileName = logFileName != "" ? logFileName
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ASCOM", "Logs", $"ASCOM.{logFileType}.txt");
        }

        public bool Enabled { get; set; }

        public void LogMessage(string identifier, string message)
        {
            if (Enabled)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                File.AppendAllText(fileName, $"{DateTime.Now:HH:mm:ss.fff} {identifier} {message}{Environment.NewLine}");
            }
        }

        public void Dispose()
        {
        }
    }

    public class Util : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
