using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.IO.Ports;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;
using ASCOM.PerseusServer;
using System.Diagnostics;
using System.Net;
using ASCOM.PerseusServer.Properties;
using Jalrobex;
using Jalrobex.PerseusInterfaces;


namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Presents the selector as a single switch, id 0, whose value 1 to 4 is the active port. All
    /// client instances share one controller through SharedResources, and the hub tracks which of
    /// them are connected.
    /// </summary>
    [Guid("dab04b50-63cd-4f6d-aafe-8a7c798bfc51")]
    [ProgId("ASCOM.PerseusServer.Switch")]
    [ServedClassName("Perseus Server")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Switch : ReferenceCountedObjectBase, ISwitchV2
    {
        /// <summary>
        /// ReadProfile in the constructor runs before the body reassigns this field, so the profile
        /// is read under this initial value.
        /// </summary>
        internal readonly string SdriverID = "ASCOM.PerseusServer.Switch";
        private const string driverDescription = "ASCOM Driver for the Jalrobex Perseus four port instrument selector";
        internal string traceStateProfileName = "Trace Level";
        internal string traceStateDefault = "false";
        internal bool traceState;
        readonly string uniqueDriverID;

        private Util utilities;
        private TraceLogger tl;
        readonly ArrayList supportedActions = new ArrayList();

        //
        // Constructor - Must be public for COM registration!
        //
        public Switch()
        {
            // Must run before the TraceLogger is built, because traceState read from the profile
            // decides whether tracing is enabled.
            ReadProfile(); // Read device configuration from the ASCOM Profile store
            SdriverID = Marshal.GenerateProgIdForType(GetType());

            tl = new TraceLogger("", "PerseusServer") {Enabled = traceState};
            tl.LogMessage("Switch", "Starting initialization");

            utilities = new Util(); //Initialise ASCOM Utilities object
            tl.LogMessage("Switch", "Completed initialization");

            // This ID is the key for this instance in the hub. Connected and Dispose pass it on.
            if (uniqueDriverID is null) { uniqueDriverID = SharedResources.PerseusHub.GetUniqueDriverId(Marshal.GenerateProgIdForType(GetType())); }

            #region Supported Actions
            // actions provided via the Perseus Driver And Selector Driver
            supportedActions.Add("GetPort1Name");                    
            supportedActions.Add("GetPort2Name");                
            supportedActions.Add("GetPort3Name");
            supportedActions.Add("GetPort4Name");
            supportedActions.Add("SetPort1Name");
            supportedActions.Add("SetPort2Name");
            supportedActions.Add("SetPort3Name");
            supportedActions.Add("SetPort4Name");
            supportedActions.Add("GetFWVersion");
            supportedActions.Add("IsHomed");
            supportedActions.Add("Home");
            supportedActions.Add("SavePortRAOffset");
            supportedActions.Add("GetPortRAOffset");
            supportedActions.Add("SavePortDecOffset");
            supportedActions.Add("GetPortDecOffset");
            supportedActions.Add("SavePortFocuserOffset");
            supportedActions.Add("GetPortFocuserOffset");
            supportedActions.Add("AClientConnected");
            supportedActions.Add("StartNameForm");
            supportedActions.Add("SetConnectionString");
            supportedActions.Add("GetConnectionString");
            supportedActions.Add("ForceDisconnect");
            supportedActions.Add("IsHomed");
            supportedActions.Add("Home");
            supportedActions.Add("LEDsOff");
            supportedActions.Add("LEDsOn");
            supportedActions.Add("GetGeneration");
            #endregion
        }

        //
        // PUBLIC COM INTERFACE ISwitchV2 IMPLEMENTATION
        //

        #region Common properties and methods.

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
        /// Returns the list of custom action names supported by this driver.
        /// </summary>
        /// <value>An ArrayList of strings (SafeArray collection) containing the names of supported actions.</value>
        public ArrayList SupportedActions
        {
            get
            {
                tl.LogMessage("SupportedActions Get", "Returning Supported Actions");
                return supportedActions;
            }
        }

        /// <summary>
        /// Invokes the specified device-specific custom action.
        /// </summary>
        /// <param name="ActionName">A well known name agreed by interested parties that represents the action to be carried out.</param>
        /// <param name="ActionParameters">List of required parameters or an <see cref="String.Empty">Empty String</see> if none are required.</param>
        /// <returns>A string response. The meaning of returned strings is set by the driver author.
        /// <para>Suppose filter wheels start to appear with automatic wheel changers; new actions could be <c>QueryWheels</c> and <c>SelectWheel</c>. The former returning a formatted list
        /// of wheel names and the second taking a wheel name and making the change, returning appropriate values to indicate success or failure.</para>
        /// </returns>
        public string Action(string ActionName, string ActionParameters)
        {
            // Cases at this level work without a connection: connection settings, port names and
            // client status. Any other name falls to the default branch, which needs the shared
            // link to be up.
            try
            {
                switch (ActionName)
                {
                    // Reports whether any client of the hub is connected, not only this one.
                    case "AClientConnected":
                        return SharedResources.PerseusHub.AnyClientConnected.ToString();

                    case "SetConnectionString":
                        SharedResources.PerseusController.ConnectionString = ActionParameters;
                        return string.Empty;

                    case "GetConnectionString":
                        return SharedResources.PerseusController.ConnectionString;

                    case "ForceDisconnect":
                        // Drops the device link directly without touching the hub's client
                        // entries. The null check lets this run before any device object exists.
                        if (!(SharedResources.PerseusController.myPerseus is null) && SharedResources.PerseusController.myPerseus.Connected)
                            SharedResources.PerseusController.myPerseus.Connected = false;
                        return string.Empty;

                    case "StartNameForm":
                        // The form is modal and is disposed when it closes.
                        using (SwitchNamesForm namesForm = new SwitchNamesForm()) { namesForm.ShowDialog(); }
                        return "";

                    // Name of port on Perseus driver

                    case "GetPort1Name":
                        return SharedResources.PerseusController.Port1.Name;

                    case "GetPort2Name":
                        return SharedResources.PerseusController.Port2.Name;

                    case "GetPort3Name":
                        return SharedResources.PerseusController.Port3.Name;

                    case "GetPort4Name":
                        return SharedResources.PerseusController.Port4.Name;

                    case "SetPort1Name":
                        // Each SetPortNName case updates the live port name and saves it in the
                        // application settings so it survives a restart. It then writes the
                        // profile.
                        SharedResources.PerseusController.Port1.Name = ActionParameters;
                        Settings.Default.Port1Name = ActionParameters;
                        Settings.Default.Save();
                        WriteProfile();
                        return string.Empty;

                    case "SetPort2Name":
                        SharedResources.PerseusController.Port2.Name = ActionParameters;
                        Settings.Default.Port2Name = ActionParameters;
                        Settings.Default.Save();
                        WriteProfile();
                        return string.Empty;

                    case "SetPort3Name":
                        SharedResources.PerseusController.Port3.Name = ActionParameters;
                        Settings.Default.Port3Name = ActionParameters;
                        Settings.Default.Save();
                        WriteProfile();
                        return string.Empty;

                    case "SetPort4Name":
                        SharedResources.PerseusController.Port4.Name = ActionParameters;
                        Settings.Default.Port4Name = ActionParameters;
                        Settings.Default.Save();
                        WriteProfile();
                        return string.Empty;

                    case "GetCOMPort":
                        return SharedResources.PerseusController.COMPort;
                    
                    case "SetConnectionType":
                        // The parameter is the enum's numeric value as text. Text that is not a
                        // number throws FormatException, and a number with no matching member is
                        // still cast.
                        SharedResources.PerseusController.ConnectionMethod = (ConnectionMethods)Convert.ToInt16(ActionParameters);
                        return string.Empty;

                    case "GetConnectionType":
                        return SharedResources.PerseusController.ConnectionMethod.ToString();

                    case "SetWiredIPAddress":
                        // IPAddress.Parse throws FormatException for text that is not an address.
                        SharedResources.PerseusController.IP = IPAddress.Parse(ActionParameters);
                        return string.Empty;

                    case "SetCOMPort":
                        SharedResources.PerseusController.COMPort = ActionParameters;
                        return string.Empty;

                    case "GetSavedIPAddress":
                        return SharedResources.PerseusController.IP.ToString();
                    default:
                        // The actions below touch the device or the current port, so they need the
                        // shared link. While the link is down, NotConnectedException is thrown for
                        // any name reaching here, known or not.
                        if (SharedResources.PerseusConnected)
                        {
                            switch (ActionName)
                            {
                                // Save and get Ra offset for the selected instrument port of the Perseus.

                                case "SavePortRAOffset":
                                    SharedResources.PerseusController.CurrentPort.TelescopeOffset = new Port.TelescopeOffsets(Convert.ToDouble(ActionParameters), SharedResources.PerseusController.CurrentPort.TelescopeOffset.DecOffset);
                                    return "";
                                case "GetPortRAOffset":
                                    return SharedResources.PerseusController.CurrentPort.TelescopeOffset.RAOffset.ToString();

                                // Save and get DEC for the selected instrument port of the Perseus.

                                case "SavePortDecOffset":
                                        // Mirrors the RA case: here the current RA offset is kept.
                                        SharedResources.PerseusController.CurrentPort.TelescopeOffset = new Port.TelescopeOffsets(SharedResources.PerseusController.CurrentPort.TelescopeOffset.RAOffset, Convert.ToDouble(ActionParameters));
                                        return "";
                                    case "GetPortDecOffset":
                                        return SharedResources.PerseusController.CurrentPort.TelescopeOffset.DecOffset.ToString();

                                // Save offsets for focuser coordinates. ASCOM focuser driver has no method of storing these.

                                case "SavePortFocuserOffset":
                                        // The value must be a whole number. Text such as "12.5"
                                        // makes Convert.ToInt32 throw FormatException.
                                        SharedResources.PerseusController.CurrentPort.FocuserOffset = Convert.ToInt32(ActionParameters);
                                        return "";
                                    case "GetPortFocuserOffset":
                                        return SharedResources.PerseusController.CurrentPort.FocuserOffset.ToString();

                                // Get information from perseus driver

                                case "GetFWVersion":
                                    return SharedResources.PerseusController.myPerseus.FirmwareVersion;

                                case "IsHomed":
                                   return SharedResources.PerseusController.myPerseus.IsHomed.ToString();

                                case "Home":
                                    SharedResources.PerseusController.myPerseus.Home();
                                    return string.Empty;

                                case "LEDsOff":
                                    SharedResources.PerseusController.myPerseus.LEDsOn(false);
                                    return string.Empty;
                                case "LEDsOn":
                                    SharedResources.PerseusController.myPerseus.LEDsOn(true);
                                    return string.Empty;
                                case "GetSerialNumber":
                                    return SharedResources.PerseusController.myPerseus.SerialNumber;
                                case "ConfigureHubIPSettings":
                                    return string.Empty;
                                case "ResetWiredEthernet":
                                    SharedResources.PerseusController.myPerseus.ResetEthernet();
                                    return string.Empty;
                                case "GetGeneration":
                                    // Returns the generation as the integer value of the enum
                                    // member, not its name.
                                    return ((int)(SharedResources.PerseusController.myPerseus.PerseusType)).ToString();
                                default:
                                    // Any name not matched at either level ends here.
                                    throw new ActionNotImplementedException(ActionName);
                            }
                        }
                        throw new NotConnectedException("Action Failure, Check Connection");
                }
            }
			catch (Exception ex)
			{
                // Every failure is logged and rethrown unchanged, so the caller still sees the
                // original exception type.
                EventLogger.LogError(ex.Message);
                throw;

			}
        }


        /// <summary>
        /// Transmits an arbitrary string to the device and does not wait for a response.
        /// Optionally, protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="Command">The literal command string to be transmitted.</param>
        /// <param name="Raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <exception cref="org.ascomMethodNotSupportedException">Thrown if this method is not supported by the driver.
        ///     <para>Applications should catch this exception if they wish to use this method, as it means that the driver cannot offer this low level access.</para>
        ///     <para>Drivers are not required to support this method and may either return the <see cref="ASCOM.Utilities.MethodNotImplementedException"/> or, preferably, throw the ASCOM MethodNotSupportedException. If not implemented, Utilities will raise a method not implemented error.</para></exception>
        public void CommandBlind(string Command, bool Raw = false)
        {
            CheckConnected("CommandBlind");
            CommandString(Command, Raw); // Send the command & ignore the returned string
            throw new ASCOM.MethodNotImplementedException("CommandBlind");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a boolean response.
        /// Optionally, protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="Command">The literal command string to be transmitted.</param>
        /// <param name="Raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <returns>
        /// Returns the interpreted boolean response received from the device.
        /// </returns>
        /// <exception cref="org.ascomMethodNotSupportedException">Thrown if this method is not supported by the driver.
        ///     <para>Applications should catch this exception if they wish to use this method, as it means that the driver cannot offer this low level access.</para>
        ///     <para>Drivers are not required to support this method and may either return the <see cref="ASCOM.Utilities.MethodNotImplementedException"/> or, preferably, throw the ASCOM MethodNotSupportedException. If not implemented, Utilities will raise a method not implemented error.</para></exception>
        public bool CommandBool(string Command, bool Raw = false)
        {
            {
                CheckConnected("CommandBool");
                CommandString(Command, Raw); // Send the command & ignore the returned string
                throw new ASCOM.MethodNotImplementedException("CommandBool");
            }
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a string response.
        /// Optionally, protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="Command">The literal command string to be transmitted.</param>
        /// <param name="Raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <returns>
        /// Returns the string response received from the device.
        /// </returns>
        /// <exception cref="org.ascomMethodNotSupportedException">Thrown if this method is not supported by the driver.
        ///     <para>Applications should catch this exception if they wish to use this method, as it means that the driver cannot offer this low level access.</para>
        ///     <para>Drivers are not required to support this method and may either return the <see cref="ASCOM.Utilities.MethodNotImplementedException"/> or, preferably, throw the ASCOM MethodNotSupportedException. If not implemented, Utilities will raise a method not implemented error.</para></exception>
        public string CommandString(string Command, bool Raw = false)
        {
            CheckConnected("CommandString");
            throw new ASCOM.MethodNotImplementedException("CommandString");
        }

        /// <summary>
        /// Dispose the late-bound interface, if needed. Will release it via COM if it is a COM object, else if native .NET will just dereference it
        /// for garbage collection.
        /// </summary>
        public void Dispose()
        {
            // The trace logger and utilities are released only when no client is connected. The
            // catch stops a failure there from skipping RemoveClient below, which always runs.
            if (!SharedResources.PerseusHub.AnyClientConnected)
            {
                try
                {
                    EventLogger.LogInfo("Disposing of" + uniqueDriverID + " driver. Setting realDriverExists to false");
                    tl.Enabled = false;
                    tl.Dispose();
                    tl = null;
                    utilities.Dispose();
					utilities = null;
                }
                catch { }
            }

			SharedResources.PerseusHub.RemoveClient(uniqueDriverID);
		}

        #endregion

        #region ISwitchV2 Implementation

        /// <summary>
        /// Gets a value indicating whether this <see cref="Switch"/> is connected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if connected; otherwise, <c>false</c>.
        /// </value>
        /// <exception cref="org.ascomDriverException">Thrown if communication with the device failed (unknown error).</exception>
        /// <exception cref="org.ascomNotConnectedException">Thrown if the Connected state of the driver is false/no.
        ///     <para>Applications should generally use the Connected property rather than this method.</para></exception>
        public bool Connected
        {
            get
            {
                // True only when this client is registered and the shared link is up. Either one
                // alone gives false.
                try { return SharedResources.PerseusHub.IsClientConnected(uniqueDriverID) && SharedResources.PerseusConnected; }
                catch (Exception e)
                {
                    EventLogger.LogError(e.Message);
                    throw;
				}
            }
            set
            {
                try
                {
                    EventLogger.LogInfo($"Setting{uniqueDriverID} Driver Connected state to {value.ToString()}");

                    if (value)
                    {
                        // The first connect opens the shared link. Later clients only register
                        // with the hub.
                        if (!SharedResources.PerseusConnected)
                        {
                            SharedResources.PerseusConnected = true;
                        }
                        SharedResources.PerseusHub.ConnectClient(uniqueDriverID);
                    }
                    else
                    {
                        // The client is removed before the check so that it does not count itself.
                        // Only the last client out closes the link.
                        SharedResources.PerseusHub.DisconnectClient(uniqueDriverID);
                        if (!SharedResources.PerseusHub.AnyClientConnected)
                        {
                            SharedResources.PerseusConnected = false;
                        }
                    }


                }
                catch (Exception ex)
                {
                    EventLogger.LogError(ex.Message);
                    throw;
				}
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get
            {
                tl.LogMessage("Description Get", driverDescription);
                return driverDescription;
            }
        }

        /// <summary>
        /// Full description of driver. May contain newlines for formatting.
        /// </summary>
        public string DriverInfo
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string driverInfo = "Information about the driver itself. Version: " + String.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
                tl.LogMessage("DriverInfo Get", driverInfo);
                return driverInfo;
            }
        }

        /// <summary>
        /// String containing only the major and minor version of the driver.
        /// </summary>
        public string DriverVersion
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string driverVersion = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
                tl.LogMessage("DriverVersion Get", driverVersion);
                return driverVersion;
            }
        }

        /// <summary>
        /// The interface version number that this device supports.
        /// Should return 2 for this interface version
        /// </summary>
        public short InterfaceVersion
        {
            get
            {
                tl.LogMessage("InterfaceVersion Get", "2");
                return 2;
            }
        }

        /// <summary>
        /// The short name of the driver, for display purposes
        /// </summary>
        public string Name
        {
            get
            {
                string name = "Jalrobex Perseus ASCOM Driver";
                tl.LogMessage("Name Get", name);
                return name;
            }
        }


        /// <summary>
        /// The number of switches managed by this driver
        /// </summary>
        /// <value>
        /// The number of switches managed by this driver.
        /// </value>
        public short MaxSwitch
        {
            get 
            {
                // There is only one switch. Validate accepts id 0 alone, and its own limit must
                // match this value.
                const short maxSwitch = 1;
                tl.LogMessage("MaxSwitch Get", maxSwitch.ToString());
                return maxSwitch; 
            }
        }

        /// <summary>
        /// Return the name of switch n
        /// </summary>
        public string GetSwitchName(short id)
        {
            Validate("GetSwitchName", id);
            tl.LogMessage("GetSwitchName", "GetSwitchName(" + id.ToString() + ")");
            // The name follows the active port, not the id. With port 3 active, id 0 returns
            // Port3's name. A port number outside 1 to 4 yields "Unknown Port" rather than an
            // error.
            switch (Convert.ToInt16(GetSwitchValue(id)))
            {
                case 1:
                    return SharedResources.PerseusController.Port1.Name;
                case 2:
                    return SharedResources.PerseusController.Port2.Name;
                case 3:
                    return SharedResources.PerseusController.Port3.Name;
                case 4:
                    return SharedResources.PerseusController.Port4.Name;
                default:
                    return "Unknown Port";
            }
        }

        /// <summary>
        /// Set a switch's name.
        /// </summary>
        /// <param name="id">The number of the switch whose name is to be set.</param>
        /// <param name="name">The name of the switch</param>
        /// <exception cref="ASCOM.InvalidValueException">The parameter <paramref name="id"/> is invalid (outside the range 0 to <see cref="MaxSwitch"/> - 1) or the name contained invalid characters.</exception>
        /// <exception cref="ASCOM.NotConnectedException">The device is not connected.</exception>
        public void SetSwitchName(short id, string name)
        {
            // Here id is taken as a port number 1 to 4, not as a switch id, and Validate is not
            // called. An id of 0 or 5 throws InvalidValueException.
            switch (id)
            {
                case 1:
                    SharedResources.PerseusController.Port1.Name = name;
                    break;
                case 2:
                    SharedResources.PerseusController.Port2.Name = name;
                    break;
                case 3:
                    SharedResources.PerseusController.Port3.Name = name;
                    break;
                case 4:
                    SharedResources.PerseusController.Port4.Name = name;
                    break;
                default:
                    throw new InvalidValueException(id + " is not in the range of 1-4");
            }
        }

        /// <summary>
        /// Gets the description of a switch
        /// </summary>
        /// <param name="id">The number of the switch whose description is to be retrieved.</param>
        /// <returns>A string containing the switch description.</returns>
        /// <exception cref="ASCOM.InvalidValueException">The parameter <paramref name="id"/> is invalid (outside the range 0 to <see cref="MaxSwitch"/> - 1) or the name contained invalid characters.</exception>
        /// <exception cref="ASCOM.NotConnectedException">The device is not connected.</exception>
        public string GetSwitchDescription(short id)
        {
            Validate("GetSwitchDescription", id);
            tl.LogMessage("GetSwitchDescription", $"GetSwitchDescription({id})");
            // Unlike GetSwitchName, a port number outside 1 to 4 throws here.
            switch (Convert.ToInt16(GetSwitchValue(id)))
            {
                case 1:
                    return "Perseus Port 1";
                case 2:
                    return "Perseus Port 2";
                case 3:
                    return "Perseus Port 3";
                case 4:
                    return "Perseus Port 4";
                default:
                    throw new InvalidValueException("GetSwitchName");

            }
        }

        /// <summary>
        /// Reports if the specified switch can be written to.
        /// All Perseus ports are writeable.
        /// </summary>
        public bool CanWrite(short id)
        {
            Validate("CanWrite", id);
            tl.LogMessage("CanWrite", "True");
            return true;
		}

        /// <summary>
        /// Return the state of switch n
        /// </summary>
        public bool GetSwitch(short id)
        {
            Validate("GetSwitch", id);
            tl.LogMessage("GetSwitch", "GetSwitch() - Returns true for port 4 and false for all others");
            // This is the boolean view of the port: true only at port 4. Ports 1, 2 and 3 all read
            // false.
            if (GetSwitchValue(id) == 1.0)
            {
                // Port 1
                return false;
            }
            else if (Convert.ToInt32(GetSwitchValue(id)) == 4)
            {
                // Port 4
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Set switch member state to Port 4 if True, or to Port 1 if False
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="state">if set to <c>true</c> [state].</param>
        public void SetSwitch(short id, bool state)
        {
            Validate("SetSwitch", id);
            if (!CanWrite(id))
            {
                string message = $"SetSwitch({id}) - Cannot Write";
                tl.LogMessage("SetSwitch", message);
                throw new ASCOM.MethodNotImplementedException(message);
            }
            // True moves to port 4 and false to port 1. Ports 2 and 3 cannot be reached this way.
            if (state == true)
            {
                SetSwitchValue(id, 4.0);//set to port 4
            }
            else
            {
                SetSwitchValue(id, 1.0);//set to port 1
            }
        }

        /// <summary>
        /// Returns the maximum value for a switch
        /// </summary>
        public double MaxSwitchValue(short id)
        {
            Validate("MaxSwitchValue", id);
            // Together with MinSwitchValue 1 and SwitchStep 1, this gives the four port numbers 1,
            // 2, 3 and 4.
            return 4.0;
        }


        /// <summary>
        /// Returns the minimum value for this switch
        /// </summary>
        public double MinSwitchValue(short id)
        {
            Validate("MinSwitchValue", id);
            return 1.0;
        }

        /// <summary>
        /// Returns the step size that this switch supports. This gives the difference between
        /// successive values of the switch.
        /// The value returned must be positive and greater than zero.
        /// For example, if <see cref="MinSwitchValue"/> returns zero and <see cref="MaxSwitchValue"/>
        /// returns 10, then a <see cref="SwitchStep"/> of 2 would allow values of
        /// 0,2,4,6,8,and 10.
        /// </summary>
        /// <param name="id">The id of the switch whose step size is to be reported.</param>
        /// <returns>The step size for this switch. Will always be positive and non-zero</returns>
        /// <exception cref="InvalidValueException">Invalid id was passed to <seealso cref="SwitchStep" /></exception>
        public double SwitchStep(short id)
        {
            Validate("SwitchStep", id);
            return 1.0;
        }

        /// <summary>
        /// Return the current Port Number.
        /// </summary>
        public double GetSwitchValue(short id)
        {
            try
			{
                Validate("GetSwitchValue", id);
                tl.LogMessage("GetSwitchValue", $"GetSwitchValue() {id}");
                // Read from the controller's current port, with no connection check.
                return SharedResources.PerseusController.CurrentPort.Number;
            }
            catch (Exception ex)
			{
                EventLogger.LogError(ex.Message);
                throw;
			}
        }

        /// <summary>
        /// Set the port number. 1-4 equals port 1-4.
        /// </summary>
        public void SetSwitchValue(short id, double value)
        {
            // Rejects any id but 0, and any value below 1 or above 4, before anything moves.
            Validate("SetSwitchValue", id, value);

            tl.LogMessage("SetSwitchValue", $"SetSwitchValue() {id} {value}");

			try
			{           
                // While the link is down, the call fails with NotConnectedException.
                CheckConnected("SetSwitchValue");
                if (SharedResources.PerseusConnected)
                {
                    // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5
                    // targets port 2 and 3.5 targets port 4. A request for the active port returns
                    // at once.
                    if (Convert.ToInt32(value) == SharedResources.PerseusController.CurrentPort.Number) { return; }
                    try
                    {
                        SharedResources.PerseusController.myPerseus.GoToPort(Convert.ToInt32(value));
						// Only Generation2 units are waited on. For other types the call returns
						// right after GoToPort.
						if (SharedResources.PerseusController.myPerseus.PerseusType == PerseusTypes.Generation2)
						{
                            int count = 0;
                            int currentport = SharedResources.PerseusController.CurrentPort.Number;

                            // Polls every 350 ms. From the 31st poll on, if the port still matches
                            // the starting one, GoToPort is sent again on each poll. After 51
                            // polls, about 51 × 350 = 17850 ms, the loop gives up and the call
                            // returns without an error.
                            while (SharedResources.PerseusController.CurrentPort.Number != Convert.ToInt32(value))
                            {
                                count++;
                                if (count > 30 && currentport == SharedResources.PerseusController.CurrentPort.Number) { SharedResources.PerseusController.myPerseus.GoToPort(Convert.ToInt32(value)); }
                                System.Threading.Thread.Sleep(350);
                                if (count > 50)
                                {
                                    break;
                                }
                            }
                            // A further 450 ms wait after the port is reached or the polling
                            // stops.
                            System.Threading.Thread.Sleep(450);
                        }
                    }
                    catch (InvalidValueException ex)
                    {
                        // An InvalidValueException from the device becomes an
                        // InvalidOperationException. Other exceptions pass unchanged to the outer
                        // catch.
                        throw new System.InvalidOperationException(ex.Message);
                    }
                }
            }
            catch (Exception ex)
			{
                EventLogger.LogError(ex.Message);
                throw;
			}
        }
        #endregion
        #region Private properties and methods
        // here are some useful properties and methods that can be used as required
        // to help with driver development

        #region ASCOM Registration

        /// <summary>
        /// Validate the id
        /// </summary>
        /// <param name="id"></param>
        private void Validate(string message, short id)
        {
            // Must match MaxSwitch. With a value of 1, the only valid id is 0.
            const short maxSwitch = 1;
            if ((id < 0) || (id >= maxSwitch))
            {
                tl.LogMessage(message, $"Switch {id} not available, range is 0 to {maxSwitch - 1}");
                throw new InvalidValueException(message, id.ToString(), String.Format("0 to {0}", maxSwitch - 1));
            }
        }

        /// <summary>
        /// Validate the id and the value
        /// </summary>
        /// <param name="id"></param>
        private void Validate(string message, short id, double value)
        {
            Validate(message, id);
            double min = MinSwitchValue(id);
            double max = MaxSwitchValue(id);
            // Only the range is checked. A fractional value such as 2.4 passes here and is rounded
            // later.
            if ((value < min) || (value > max))
            {
                tl.LogMessage(message, $"Value {value} for Switch {id} is out of the allowed range {min} to {max}");
                throw new InvalidValueException(
                    message, value.ToString(), string.Format("Switch({0}) range {1} to {2}", id, min, max));
            }
        }

        /// <summary>
        /// Check that the driver is connected 
        /// </summary>
        /// <param name="message">Additional message for the exception</param>
        private void CheckConnected(string message)
        {
            // The Command methods call this first, so they fail with NotConnectedException while
            // the link is down.
            if (!SharedResources.PerseusConnected)
            {
                throw new ASCOM.NotConnectedException(message);
            }
        }

        /// <summary>
        /// Read the device configuration from the ASCOM Profile store
        /// </summary>
        internal void ReadProfile()
        {
            using (Profile driverProfile = new Profile())
            {
                driverProfile.DeviceType = "Switch";
                // A missing entry gives "false". A stored value that is not a boolean throws
                // FormatException and stops construction.
                traceState = Convert.ToBoolean(driverProfile.GetValue(SdriverID, traceStateProfileName, string.Empty, traceStateDefault));
            }
        }

        /// <summary>
        /// Write the device configuration to the  ASCOM  Profile store
        /// </summary>
        internal void WriteProfile()
        {
            using (Profile driverProfile = new Profile())
            {
                driverProfile.DeviceType = "Switch";
                driverProfile.WriteValue(SdriverID, traceStateProfileName, traceState.ToString());
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Holds a minimum and maximum for IRate. The setters do not check that the minimum stays at or
    /// below the maximum.
    /// </summary>
    [Guid("a7929e9f-665f-4720-8680-58e13746a89e")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Rate : IRate
    {
        private double maximum;
        private double minimum;

        internal Rate(double minimum, double maximum)
        {
            this.maximum = maximum;
            this.minimum = minimum;
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
    }
}
