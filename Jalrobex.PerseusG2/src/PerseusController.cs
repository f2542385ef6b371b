/*
 * Builds the four ports from the PortN settings when it is constructed, and saves a port's
 * settings back each time that port raises Changed, so edits persist without any separate save
 * call. The device is created only by Reload, from the stored connection string. Until then
 * myPerseus is null and CurrentPort can't be read. The connection string, method and IP are read
 * straight from the settings, and each write to them is saved at once.
 */
using System;
using System.Net;
using Jalrobex.PerseusInterfaces;
using Settings = Jalrobex.PerseusG2.Properties.Settings;

namespace Jalrobex.PerseusController
{
    /// <summary>
    /// Joins the selector device to its four ports. The port names and offsets, and the
    /// connection settings, are kept in the application settings and saved whenever they change.
    /// </summary>
    public class PerseusController : IPerseusController
    {
        /// <summary>
        /// Port number N sits at index N - 1.
        /// </summary>
        private readonly Port[] ports = new Port[4];

        public PerseusController()
        {
            for (int number = 1; number <= 4; number++)
            {
                // Each setting is found by a name built from the number. For example, number 3
                // reads Port3Name, Port3FocuserOffset, Port3RAOffset and Port3DecOffset. The casts
                // need those settings to exist with these types.
                ports[number - 1] = new Port(number, (string)Settings.Default[$"Port{number}Name"], (int)Settings.Default[$"Port{number}FocuserOffset"],
                    new Port.TelescopeOffsets((double)Settings.Default[$"Port{number}RAOffset"], (double)Settings.Default[$"Port{number}DecOffset"]));
                // Reading the settings does not raise Changed, because the constructor sets the
                // fields directly. So nothing is saved back here.
                ports[number - 1].Changed += SavePort;
            }
        }

        public IPerseus myPerseus { get; private set; }

        public Port Port1 => ports[0];

        public Port Port2 => ports[1];

        public Port Port3 => ports[2];

        public Port Port4 => ports[3];

        /// <summary>
        /// A reported port 2 gives ports[1]. This needs Reload to have run first.
        /// </summary>
        public Port CurrentPort => ports[myPerseus.CurrentPortNumber - 1];

        public int LastFocuserOffset { get; set; }

        public double LastRAOffset { get; set; }

        public double LastDecOffset { get; set; }

        /// <summary>
        /// The serial port of the selector. A device that is not connected takes the new port at
        /// once; an open port stays open.
        /// </summary>
        public string ConnectionString
        {
            get => Settings.Default.ConnectionString;
            set
            {
                Settings.Default.ConnectionString = value;
                Settings.Default.Save();
                // An open connection keeps its port. The new string is only stored, and it reaches
                // the device through the next Reload or once the device is no longer connected.
                if (myPerseus != null && !myPerseus.Connected)
                {
                    myPerseus.ConnnectionString = value;
                }
            }
        }

        /// <summary>
        /// Another name for ConnectionString, so setting it also saves the value and may update the
        /// device.
        /// </summary>
        public string COMPort
        {
            get => ConnectionString;
            set => ConnectionString = value;
        }

        public ConnectionMethods ConnectionMethod
        {
            get => Settings.Default.ConnectionMethod;
            set { Settings.Default.ConnectionMethod = value; Settings.Default.Save(); }
        }

        public IPAddress IP
        {
            // The setting holds the address as text. Text that is not an address makes Parse
            // throw.
            get => IPAddress.Parse(Settings.Default.IP);
            set { Settings.Default.IP = value.ToString(); Settings.Default.Save(); }
        }

        public void Reload()
        {
            // Each call replaces the device object. The previous one is not closed here.
            myPerseus = new PerseusG2.PerseusG2(ConnectionString);
        }

        /// <summary>
        /// All four values of the port are written, whichever one changed, and then saved. The
        /// sender is always one of the ports, since only they get this handler.
        /// </summary>
        private void SavePort(object sender, EventArgs e)
        {
            Port port = (Port)sender;
            Settings.Default[$"Port{port.Number}Name"] = port.Name;
            Settings.Default[$"Port{port.Number}FocuserOffset"] = port.FocuserOffset;
            Settings.Default[$"Port{port.Number}RAOffset"] = port.TelescopeOffset.RAOffset;
            Settings.Default[$"Port{port.Number}DecOffset"] = port.TelescopeOffset.DecOffset;
            Settings.Default.Save();
        }
    }
}
