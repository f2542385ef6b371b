using System;
using System.Runtime.InteropServices;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;
using System.Collections;


namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Implementation of the ASCOM IFocuserV3 Interface that uses the focuser driver defined in
    /// the currently selected device chooser to move the focuser.
    /// </summary>
    [Guid("50fcef9f-f5fe-4a27-ad15-c60ac332874a")]
    [ServedClassName("Perseus Server")]
    [ProgId("ASCOM.PerseusServer.Focuser")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Focuser : ReferenceCountedObjectBase, IFocuserV3
    {
        /// <summary>
        /// Every member calls this first, so the shared real driver exists before any use. It is
        /// built once from the selected ProgId and then reused by every Focuser instance until
        /// Dispose clears it.
        /// </summary>
        readonly string uniqueDriverID;
        private void CheckRealDriverExists()
        {
            if (SharedResources.Focuser is null)
            {
                // The driver is built on first use, not when a focuser is chosen. While a driver
                // object exists, a newly chosen ProgId takes effect only after Dispose has cleared
                // the old one.
                if (SharedResources.ProgIdFocuser != string.Empty)
                {
                    SharedResources.Focuser = new DriverAccess.Focuser(SharedResources.ProgIdFocuser);
                    return;
                }
                // Reached only when no real driver exists and no ProgId is set. Every member then
                // fails with this exception.
                throw new ApplicationException("No Focuser driver has been selected yet.");
            }
        }
        /// <summary>
        /// Implements the constructor of the ASCOM IFocuserV3 interface
        /// </summary>
        public Focuser()
        {
            Jalrobex.EventLogger.LogInfo("Creating Focuser object");
            // The ID is this COM instance's key in the focuser hub, which keeps per-client
            // connection state for the one shared real driver. Connected and Dispose pass it on.
            if (uniqueDriverID is null) { uniqueDriverID = SharedResources.FocuserHub.GetUniqueDriverId(Marshal.GenerateProgIdForType(GetType())); }
        }

        /// <summary>
        /// Displays the Setup Dialog form.
        /// If the user clicks the OK button to dismiss the form, then
        /// the new settings are saved, otherwise the old values are reloaded.
        /// THIS IS THE ONLY PLACE WHERE SHOWING USER INTERFACE IS ALLOWED!
        /// </summary>
        public void SetupDialog() 
        {
            SharedResources.SetupDialog();
        }

        /// <summary>
        /// Invokes the specified device-specific action.
        /// </summary>
        /// <param name="actionName">A well known name agreed by interested parties that represents the action to be carried out.</param>
        /// <param name="actionParameters">List of required parameters or an <see cref="String.Empty">Empty String</see> if none are required.</param>
        /// <returns>A string response. The meaning of returned strings is set by the driver author.
        /// <para>Suppose filter wheels start to appear with automatic wheel changers; new actions could be <c>QueryWheels</c> and <c>SelectWheel</c>. The former returning a formatted list
        /// of wheel names and the second taking a wheel name and making the change, returning appropriate values to indicate success or failure.</para>
        /// </returns>
        public string Action(string actionName, string actionParameters)
        {
           // Even this action needs a real driver, because the answer below comes from it.
           CheckRealDriverExists();
			
            // Report the connected state of the real focuser driver
            if (actionName == "AClientConnected")
            {
                // Answered here rather than passed on. It reports whether the real driver itself
                // is connected, not whether this client is.
                return SharedResources.Focuser.Connected.ToString();
            }

            // Pass all other actions on to the real focuser driver
            return SharedResources.Focuser.Action(actionName, actionParameters);
           
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and does not wait for a response.
        /// Optionally, protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="command">The literal command string to be transmitted.</param>
        /// <param name="raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        public void CommandBlind(string command, bool raw)
        {
             // Raw commands go straight to the real driver, and its exceptions reach the caller
             // unchanged.
             CheckRealDriverExists();
            SharedResources.Focuser.CommandBlind(command, raw);
          
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a boolean response.
        /// Optionally, protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="command">The literal command string to be transmitted.</param>
        /// <param name="raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <returns>
        /// Returns the interpreted boolean response received from the device.
        /// </returns>
        public bool CommandBool(string command, bool raw)
        {
             CheckRealDriverExists();
            return SharedResources.Focuser.CommandBool(command, raw);
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a string response.
        /// Optionally, protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="command">The literal command string to be transmitted.</param>
        /// <param name="raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <returns>
        /// Returns the string response received from the device.
        /// </returns>
        public string CommandString(string command, bool raw)
        {
             CheckRealDriverExists();
            return SharedResources.Focuser.CommandString(command, raw);
        }

        /// <summary>
        /// Dispose the late-bound interface, if needed. Will release it via COM if it is a COM object, else if native .NET will just dereference it
        /// for garbage collection.
        /// </summary>
        public void Dispose()
        {
            // This instance's own entry is removed first, so a client released while still
            // connected does not count itself. The shared real driver is released only when no
            // other client in the hub is connected, since they may still be using it.
            SharedResources.FocuserHub.RemoveClient(uniqueDriverID);
            if (!SharedResources.FocuserHub.AnyClientConnected)
            {
                // Errors from disposing the real driver are swallowed.
                try
                {
                    Jalrobex.EventLogger.LogInfo("Disposing of focuser driver. Setting focuser realDriverExists to false");
                    SharedResources.Focuser.Dispose();
                }
                catch { }
                // Clearing the reference, also after a failed Dispose, makes the next
                // CheckRealDriverExists build a new driver from the current ProgId.
                SharedResources.Focuser = null;
            }
        }


        #region IFocuser Implementation

        /// <summary>
        /// Returns the connected state of the device.
        /// Automatically connects or disconnects the real driver.
        /// </summary>
        public bool Connected
        {
            get
            {
                CheckRealDriverExists();
                // Reports this client's own state in the hub, not the real driver's. One client
                // can read false while another keeps the real driver connected.
                return SharedResources.FocuserHub.IsClientConnected(uniqueDriverID);
            }
            set
            {
                CheckRealDriverExists();
                Jalrobex.EventLogger.LogInfo($"Setting{uniqueDriverID} Driver Connected state to {value.ToString()}");

                // Only the first client to connect switches the real driver on. Later clients just
                // register with the hub.
                if (value) // Connect the specific client
                {
                    if (!SharedResources.FocuserHub.AnyClientConnected)
                    {
                        SharedResources.FocuserConnected = true;
                    }
                    SharedResources.FocuserHub.ConnectClient(uniqueDriverID);
                }
                else // Disconnect the specific client
                {
                    // This client must be removed before the check below. Otherwise it would still
                    // count as connected, and the real driver would never be switched off.
                    SharedResources.FocuserHub.DisconnectClient(uniqueDriverID);

                    // If no other clients remain, disconnect the real driver
                    if (!SharedResources.FocuserHub.AnyClientConnected)
                    {
                        // The last client to leave switches the real driver off.
                        SharedResources.FocuserConnected = false;
                    }
                }
            }
        }

        /// <summary>
        /// A description of the device
        /// </summary>
        public string Description
        {
            // The device information members report the real driver's values, not this server's.
            get { CheckRealDriverExists(); return SharedResources.Focuser.Description; }
        }

        /// <summary>
        /// Descriptive and version information about this ASCOM driver.
        /// </summary>
        public string DriverInfo
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.DriverInfo; }
        }

        /// <summary>
        /// A string containing only the major and minor version of the driver formatted as 'm.n' where m is the major version and n is the minor version.
        /// </summary>
        public string DriverVersion
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.DriverVersion; }
        }

        /// <summary>
        /// The interface version number that the real focuser driver supports.
        /// </summary>
        public short InterfaceVersion
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.InterfaceVersion; }
        }

        /// <summary>
        /// The short name of the driver, for display purposes
        /// </summary>
        public string Name
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.Name; }
        }
        #endregion

        #region IFocuser Implementation

        /// <summary>
        /// Returns the list of custom action names supported by this driver.
        /// </summary>
        /// <value>An ArrayList of strings (SafeArray collection) containing the names of supported actions.</value>
        public ArrayList SupportedActions
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.SupportedActions; }
        }

        /// <summary>
        /// True if this focuser is capable of absolute position; that is, 
        /// being commanded to a specific step location.
        /// </summary>
        public bool Absolute
        {
            // From here on, members pass straight through. Range checks and errors, such as a bad
            // Move position, come from the real driver.
            get { CheckRealDriverExists(); return SharedResources.Focuser.Absolute; }
        }

        /// <summary>
        /// Immediately stop any focuser motion due to a previous Move method call.
        /// </summary>
        /// <exception cref="org.ascomDriverException">Thrown if the command could not be accepted</exception>
        public void Halt()
        {
            CheckRealDriverExists();
            SharedResources.Focuser.Halt();
        }

        /// <summary>
        /// True if the focuser is currently moving to a new position. False if the focuser is stationary.
        /// </summary>
        public bool IsMoving
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.IsMoving; }
        }

        /// <summary>
        /// True if the focuser is currently connected to the hardware.
        /// Only needed because this is in the older 'IFocuser' interface definition.
        /// Report the same value as the 'Connected' property.
        /// </summary>
        /// <exception cref="org.ascomDriverException">Thrown if communication with the device failed (unknown error).</exception>
        /// <exception cref="org.ascomNotConnectedException">Thrown if the Connected state of the driver is false/no.
        ///     <para>Applications should generally use the Connected property rather than this method.</para></exception>
        public bool Link
        {
            // Link maps onto Connected, so it follows the same per-client counting in the hub.
            get { CheckRealDriverExists(); return Connected; }
            set { CheckRealDriverExists(); Connected = value; }
        }

        /// <summary>
        /// Maximum increment size allowed by the focuser; 
        /// i.e. the maximum number of steps allowed in one move operation.
        /// </summary>
        public int MaxIncrement
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.MaxIncrement; }
        }

        /// <summary>
        /// Maximum step position permitted, as reported by the real focuser driver.
        /// </summary>
        public int MaxStep
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.MaxStep; }
        }

        /// <summary>
        /// Move the focuser to its new target position.
        /// This is an asynchronous method and must return immediately.
        /// </summary>
        /// <param name="Position">Step distance or absolute position, depending on the value of the <see cref="Absolute"/> property.</param>
        /// <exception cref="InvalidValueException"> Focuser position is less than zero or focuser position is greater than the number of steps or
        /// delta to the current position is greater than the number of steps</exception>
        public void Move(int Position)
        {
            CheckRealDriverExists();
            // The value is passed unchanged. Whether it is read as an absolute position or a step
            // distance follows the real driver's Absolute value.
            SharedResources.Focuser.Move(Position);
        }

        /// <summary>
        /// Current focuser position, in steps.
        /// Must throw an exception if the <see cref="ASCOM.Focuser.IsMoving"/> = <c>True</c> and the device does not support
        /// returning the actual position while moving. Must throw an exception if <see cref="ASCOM.Focuser.Absolute"/> = <c>False</c>
        /// and the device does not support readout of the actual position.
        /// </summary>
        /// <exception cref="System.DriverException">If this property is not supported by the hardware.</exception>
        public int Position
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.Position; }
        }

        /// <summary>
        /// Step size (microns) for the focuser.
        /// </summary>
        ///<exception cref="System.DriverException">Measure of the step size is not supported.</exception>
        public double StepSize
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.StepSize; }
        }

        /// <summary>
        /// Reports whether temperature compensation is currently in operation.
        /// </summary>
        /// <exception cref="System.DriverException">If this property is not supported by the hardware.</exception>
        public bool TempComp
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.TempComp; }
            // Setting TempComp changes the shared real driver, so it affects every connected
            // client.
            set { CheckRealDriverExists(); SharedResources.Focuser.TempComp = value; }
        }

        /// <summary>
        /// True if the real focuser driver supports temperature compensation.
        /// </summary>
        public bool TempCompAvailable
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.TempCompAvailable; }
        }

        /// <summary>
        /// The ambient temperature, as reported by the real focuser driver.
        /// </summary>
        /// <exception cref="System.DriverException">If this property is not supported by the hardware.</exception>
        public double Temperature
        {
            get { CheckRealDriverExists(); return SharedResources.Focuser.Temperature; }
        }
        #endregion
    }
}
