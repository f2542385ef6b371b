using System.Net;

namespace Jalrobex.PerseusInterfaces
{
    /// <summary>
    /// The selector device with its four ports and the settings it is reached through. The Last
    /// offsets are those of the port the focuser and mount were last moved for.
    /// </summary>
    public interface IPerseusController
    {
        /// <summary>
        /// The device; null until Reload creates it.
        /// </summary>
        IPerseus myPerseus { get; }

        Port Port1 { get; }

        Port Port2 { get; }

        Port Port3 { get; }

        Port Port4 { get; }

        /// <summary>
        /// The port the device reports.
        /// </summary>
        Port CurrentPort { get; }

        int LastFocuserOffset { get; set; }

        double LastRAOffset { get; set; }

        double LastDecOffset { get; set; }

        string ConnectionString { get; set; }

        string COMPort { get; set; }

        ConnectionMethods ConnectionMethod { get; set; }

        IPAddress IP { get; set; }

        /// <summary>
        /// Creates the device on the connection string.
        /// </summary>
        void Reload();
    }

    public enum ConnectionMethods
    {
        Serial
    }
}
