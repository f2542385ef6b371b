/*
 * Installer hook that launches this same assembly's executable with /register during install and
 * with /unregister during uninstall.
 */
using System.ComponentModel;
using System.Reflection;
using System.Configuration.Install;
using System.Threading;
using System.Diagnostics;

namespace ASCOM.PerseusServer
{
    [RunInstaller(true)]
    public class InstallerCustomActions : Installer
    {
        private IContainer components;

        public InstallerCustomActions()
        {
        }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            // Started without waiting for it, after the base install has run.
            Process.Start(Assembly.GetExecutingAssembly().Location, "/register");
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            Process.Start(Assembly.GetExecutingAssembly().Location, "/unregister");
            // The unregister process is not awaited, so this fixed three-second pause gives it
            // time to run before the base uninstall continues.
            Thread.Sleep(3000);
            base.Uninstall(savedState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
