using System;
using System.Collections.Generic;
using System.Net;

namespace Jalrobex.PerseusInterfaces
{
    /// <summary>
    /// A four port selector as the server drives it. Port numbers run from 1 to 4.
    /// </summary>
    public interface IPerseus
    {
        /// <summary>
        /// Raised when the selector moves to another port; the sender is the new port number.
        /// </summary>
        event EventHandler PortChanged;

        bool Connected { get; set; }

        string ConnnectionString { get; set; }

        int CurrentPortNumber { get; }

        /// <summary>
        /// The ports the selector has reported moving to, the latest on top.
        /// </summary>
        Stack<int> PortChangeStack { get; }

        bool IsHomed { get; }

        bool IsMoving { get; }

        bool LEDOn { get; set; }

        string FirmwareVersion { get; }

        string SerialNumber { get; }

        PerseusTypes PerseusType { get; }

        IPSettings CurrentIPSettings { get; }

        void GoToPort(int portnumber);

        void Home();

        void LEDsOn(bool on);

        void ConfigureHubIPSettings(IPAddress staticIP, IPAddress staticMask, IPAddress gateway, bool dHCP);

        void ResetEthernet();
    }

    /// <summary>
    /// The selector models. Generation2 is the same model as PerseusG2.
    /// </summary>
    public enum PerseusTypes
    {
        PerseusG2 = 2,
        Generation2 = PerseusG2
    }
}
