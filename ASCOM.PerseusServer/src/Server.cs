using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using ASCOM.Utilities;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// The ASCOM local server. /register and /unregister enter or remove each served driver class
    /// in the ASCOM Profile; without an argument it serves until the last driver object is gone.
    /// </summary>
    public static class Server
    {
        private static int objectCount;
        private static readonly ManualResetEvent serverLoopEnd = new ManualResetEvent(false);
        private static bool serverLoopStarted;

        [STAThread]
        public static void Main(string[] args)
        {
            string argument = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            if (argument == "/register" || argument == "/unregister")
            {
                RegisterServedClasses(argument == "/register");
                return;
            }

            serverLoopStarted = true;
            serverLoopEnd.WaitOne();
        }

        private static void RegisterServedClasses(bool register)
        {
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                ServedClassNameAttribute served = type.GetCustomAttribute<ServedClassNameAttribute>();
                if (served == null)
                {
                    continue;
                }

                string progId = Marshal.GenerateProgIdForType(type);
                using (Profile profile = new Profile())
                {
                    // The device type is the class name: Switch, Telescope or Focuser.
                    profile.DeviceType = type.Name;
                    if (register)
                    {
                        profile.Register(progId, served.DisplayName);
                    }
                    else
                    {
                        profile.Unregister(progId);
                    }
                }
                Console.WriteLine((register ? "Registered " : "Unregistered ") + progId);
            }
        }

        public static void CountObject()
        {
            Interlocked.Increment(ref objectCount);
        }

        public static void UncountObject()
        {
            Interlocked.Decrement(ref objectCount);
        }

        /// <summary>
        /// Ends the server loop once no driver object is left. A program that hosts the drivers
        /// itself, without Main, is never ended here.
        /// </summary>
        public static void ExitIf()
        {
            if (serverLoopStarted && objectCount <= 0)
            {
                serverLoopEnd.Set();
            }
        }
    }
}
