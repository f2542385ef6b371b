using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Perseus.Tests
{
    /// <summary>
    /// Runs the selector device stand-in (stubs/device/perseus_sim.py) on a pseudo-terminal.
    /// </summary>
    sealed class DeviceSimulator : IDisposable
    {
        readonly Process process;

        public DeviceSimulator(string arguments = "")
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "device", "perseus_sim.py");
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            PortName = process.StandardOutput.ReadLine();
        }

        public string PortName { get; }

        /// <summary>
        /// A line typed on the simulator: a port switched by hand, or an error code.
        /// </summary>
        public void Type(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        /// <summary>
        /// STOP makes the device answer nothing until CONT.
        /// </summary>
        public void Signal(string signal)
        {
            Process.Start("kill", $"-{signal} {process.Id}").WaitForExit();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }

        /// <summary>
        /// Waits up to 15 s for the condition; the machines running the tests can be slow.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            return condition();
        }
    }
}
