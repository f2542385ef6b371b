using Jalrobex.PerseusInterfaces;

using System;
using System.Collections.Generic;

namespace Jalrobex.PerseusG2
{
    /// <summary>
    /// Wraps one serial communicator and relays its port-change notifications through PortChanged.
    /// </summary>
    public class PerseusG2 : IPerseus
    {
        private readonly PersuesCommunicator myCommunicator;

        public event EventHandler PortChanged;

        /// <summary>
        /// Constructor for a specific serial port.
        /// </summary>
        /// <param name="connectionstring">The serial port name.</param>
        public PerseusG2(string connectionstring)
        {
            myCommunicator = new PersuesCommunicator(connectionstring);
            // Device-reported switches reach PortSwitchDetected, which ignores them while a
            // commanded move is in progress.
            myCommunicator.NewPort += PortSwitchDetected;
        }

        public void LEDsOn(bool on)
        {
            myCommunicator.ToggleLED(on);
        }

        /// <summary>
        /// Get whether or not the Persues has been homed.
        /// </summary>
        public bool IsHomed => myCommunicator.IsHomed;

        /// <summary>
        /// Homes the Perseus.
        /// </summary>
        public void Home()
        {
            myCommunicator.Home();
        }

        /// <summary>
        /// Get whether or not the Persues is moving.
        /// </summary>
        public bool IsMoving => myCommunicator.IsMoving;

        public bool Connected
        {
            get
            {
                return myCommunicator.Connected;
            }

            set
            {
                myCommunicator.Connected = value;
            }
        }

        /// <summary>
        /// Get the current port number, starting at port number 1.
        /// </summary>
        public int CurrentPortNumber => myCommunicator.CurrentPort;

        public string FirmwareVersion => myCommunicator.FirmwareVersion;

        public void GoToPort(int portnumber)
        {
            // Only ports 1 to 4 are accepted; anything else throws before a command is sent.
            if (portnumber < 1 || portnumber > 4)
            {
                throw new ArgumentException("Port number out of bounds");
            }

            // The listener is told of the target port at once, on a background task, before the
            // move has finished; a second call while already moving raises no event.
            if (!myCommunicator.IsMoving)
            {
                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                {
                    lock (PortChangeStack) { PortChangeStack.Push(portnumber); }
                    // The port number is passed as the sender, not this object, so handlers must
                    // read it from the sender argument.
                    PortChanged?.Invoke(portnumber, EventArgs.Empty);
                });

                task.Start();
            }

            myCommunicator.GoToPort(portnumber);
        }

        public PerseusTypes PerseusType => PerseusTypes.PerseusG2;

        /// <summary>
        /// The getter always reports true whatever was last set, and the setter is ignored while
        /// disconnected.
        /// </summary>
        public bool LEDOn { get => true; 
            set
            {
                if (Connected)
                {
                    myCommunicator.ToggleLED(value);
                }
            }
        }

        /// <summary>
        /// IP settings are not supported by this device.
        /// </summary>
        public IPSettings CurrentIPSettings => throw new NotSupportedException();

        /// <summary>
        /// Gets or sets the current Perseus COM port connection settings.
        /// </summary>
        public string ConnnectionString
        {
            get => myCommunicator.ComPort; set => myCommunicator.ComPort = value;
        }

        public string SerialNumber => myCommunicator.SerialNumber;

        /// <summary>
        /// Written from background tasks, so pushes can land in any order relative to the events;
        /// readers and writers lock the stack itself.
        /// </summary>
        public Stack<int> PortChangeStack { get; } = new Stack<int>();

        private void PortSwitchDetected(object sender, EventArgs e)
        {
            if (!myCommunicator.IsMoving)
            {
                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                {
                    // The sender carries the new port number boxed by the communicator.
                    lock (PortChangeStack) { PortChangeStack.Push(Convert.ToInt32(sender)); }
                    PortChanged?.Invoke(CurrentPortNumber, EventArgs.Empty);
                });
                task.Start();
            }
        }

        /// <summary>
        /// IP address settings are not supported by this device.
        /// </summary>
        /// <param name="staticIP">Static IP address.</param>
        /// <param name="staticMask">Subnet mask.</param>
        /// <param name="gateway">Gateway IP address.</param>
        /// <param name="dHCP">Flag to indicate if DHCP is used.</param>
        public void ConfigureHubIPSettings(System.Net.IPAddress staticIP, System.Net.IPAddress staticMask, System.Net.IPAddress gateway, bool dHCP)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Ethernet is not supported by this device.
        /// </summary>
        public void ResetEthernet()
        {
            throw new NotSupportedException();
        }
    }
}
