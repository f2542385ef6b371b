/*
 * Owns the focuser and telescope drivers, the Perseus controller and one client hub per device.
 * Driver ProgIDs and the two offset switches are read from the ASCOM Profile on every access, and
 * a driver is only built when its offset switch is on. Connecting the Perseus subscribes
 * PortChanged_Event. On a port change it takes the newest requested port, moves the focuser and
 * telescope by the difference between that port's offsets and the last ones applied, then stores
 * the new offsets in the controller. Connected setters take per-device locks and disconnect only
 * when the hub reports no remaining clients.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO.Ports;
using System.Threading.Tasks;
using ASCOM.Utilities;
using ASCOM.DeviceInterface;
using ASCOM.DriverAccess;
using Jalrobex;

namespace ASCOM.PerseusServer { 
    using Jalrobex.PerseusController;
    using Jalrobex.PerseusInterfaces;
    static class SharedResources
        //
        // This class holds shared resources that are accessed from both the main module and the API modules
        //
    {
        /// <summary>
        /// Profile keys: the telescope and focuser ProgIDs are stored under their own driver IDs
        /// and value names, and the two offset switches under the Switch driver ID. The simulator
        /// ProgIDs serve both as defaults when nothing is stored and as fallbacks when the
        /// configured driver fails to load.
        /// </summary>
        const string AADS_TELE_ID = "ASCOM.PerseusServer.Telescope";
        const string TELE_ID_KEY = "TelescopeDriverID";
        const string AADS_FOC_ID = "ASCOM.PerseusServer.Focuser";
        const string FOC_ID_KEY = "FocuserDriverID";
        const string Driver_PROG_ID = "ASCOM.PerseusServer.Switch";
        const string Use_Focus_Offsets = "UseFocusOffsets";
        const string Use_Pointing_Offsets = "UsePointingOffsets";
        const string DEFAULT_TELESCOPE = "ASCOM.Simulator.Telescope";
        const string DEFAULT_FOCUSER = "ASCOM.Simulator.Focuser";

        /// <summary>
        /// Drivers the port offsets are applied to. They stay null until initialized, and
        /// initialization leaves them untouched when the matching offset switch is false.
        /// </summary>
        internal static DriverAccess.Telescope Telescope { get; set; }
        internal static DriverAccess.Focuser Focuser { get; set; }
        /// <summary>
        /// One hub per device kind. The Connected setters ask the hub whether any client is still
        /// connected, so one client disconnecting does not cut off the others.
        /// </summary>
        internal static Hub FocuserHub { get; private set; }
        internal static Hub TelescopeHub { get; private set; }
        internal static Hub PerseusHub { get; private set; }
        /// <summary>
        /// Created by the static field initializer, before the static constructor body runs.
        /// </summary>
        internal static IPerseusController PerseusController { get; private set; } = new PerseusController();

        /// <summary>
        /// Each of the first three locks serializes one Connected setter; PortEventLock serializes
        /// port-change handling.
        /// </summary>
        static readonly object FocuserLock = new object();
        static readonly object TelescopeLock = new object();
        static readonly object PerseusLock = new object();
        static readonly object PortEventLock = new object();

        /// <summary>
        /// Runs once, on first use of the class. The hubs are created before the drivers so they
        /// already exist when the drivers are built.
        /// </summary>
        static SharedResources()
        {
            EventLogger.LoggingLevel = TraceLevel.Verbose;
            EventLogger.LogInfo("Shared Resources class created");

            //Create the client connection management objects
            FocuserHub = new Hub("FOCUSER");
            TelescopeHub = new Hub("TELESCOPE");
            PerseusHub = new Hub("PERSEUS");

            // A driver that fails to construct is caught and logged inside these calls, so such a
            // failure does not abort class initialization.
            InitializeTelescope();
            InitializeFocuser();
        }

        /// <summary>
        /// Acts only when the ID actually changes. The new ID is written to the Profile first
        /// because InitializeTelescope reads it from there. Errors from disconnecting or disposing
        /// the old driver are swallowed, including the NullReferenceException raised when Telescope
        /// is null.
        /// </summary>
        internal static void ReconfigureTelescope(string selectedID)
        {
            if (ProgIdTelescope != selectedID)
            {
                ProgIdTelescope = selectedID;
                try
                {
                    Telescope.Connected = false;
                    Telescope.Dispose();
                }
                catch { }
                Telescope = null;
                InitializeTelescope();
            }
        }
        /// <summary>
        /// Same sequence as ReconfigureTelescope, but the old focuser is released through Link
        /// rather than Connected.
        /// </summary>
        internal static void ReconfigureFocuser(string selectedID)
        {
            if (ProgIdFocuser != selectedID)
            {
                ProgIdFocuser = selectedID;
                try
                {
                    Focuser.Link = false;
                    Focuser.Dispose();
                }
                catch { }
                Focuser = null;
                InitializeFocuser();
            }
        }

        /// <summary>
        /// With focus offsets on, tries the configured ProgID. On failure it logs the error and
        /// falls back to the simulator, unless the simulator was the one that failed. If the
        /// fallback also fails, that error is logged and Focuser keeps its previous value, which is
        /// null after a reconfigure.
        /// </summary>
        internal static void InitializeFocuser()
        {
            if (UseFocusOffsets)
            {
                try { Focuser = new DriverAccess.Focuser(ProgIdFocuser); }
                catch (Exception ex)
                {
                    EventLogger.LogMessage(ex);
                    try
                    {
                        if (DEFAULT_FOCUSER != ProgIdFocuser)
                        {
                            EventLogger.LogWarning("Falling back to Focuser Simulator");
                            Focuser = new DriverAccess.Focuser(DEFAULT_FOCUSER);
                        }
                    }
                    catch(Exception ex2)
                    {
                        EventLogger.LogMessage(ex2);
                    }
                }
            }
        }

        /// <summary>
        /// Same fallback sequence as InitializeFocuser, applied to the telescope and gated by the
        /// pointing-offset switch.
        /// </summary>
        internal static void InitializeTelescope()
        {
            if (UsePointingOffsets)
            {
                try { Telescope = new DriverAccess.Telescope(ProgIdTelescope); }
                catch (Exception ex)
                {
                    EventLogger.LogMessage(ex);
                    try
                    {
                        if (DEFAULT_TELESCOPE != ProgIdTelescope)
                        {
                            EventLogger.LogWarning("Falling back to Telescope Simulator");
                            Telescope = new DriverAccess.Telescope(DEFAULT_TELESCOPE);
                        }
                    }
                    catch (Exception ex2)
                    {
                        EventLogger.LogMessage(ex2);
                    }
                }
            }
        }

        static void SlewTelescope(double TargetRA, double TargetDec)
        {
            // RA is a circle: an offset past 0 or 24 hours wraps round, e.g. 23.8 + 0.5 gives 0.3.
            TargetRA = (TargetRA % 24 + 24) % 24;
            if (TargetRA > 24 || TargetRA < 0) { throw new ArgumentException("Invalid Right Ascension, RA is defined between 0 and 24. The input value was: " + TargetRA.ToString()); }
            // Declination is not wrapped. For example, 89.9 plus an offset of 0.3 gives 90.2,
            // which throws here; PortChanged_Event catches and logs it.
            if (TargetDec > 90 || TargetDec < -90) { throw new ArgumentException("Invalid Declination, Dec is defined between -90 and 90. The input value was: " + TargetDec.ToString()); }

            // Returns silently when there is no driver or it is not connected.
            if (Telescope?.Connected ?? false)
            {
                // Exact equality: the slew is skipped only when both coordinates match the target
                // precisely.
                if (Telescope.RightAscension == TargetRA && Telescope.Declination == TargetDec) { return; }

                // The mount is unparked and tracking is enabled before the slew, where the driver
                // supports these.
                if (Telescope.CanPark && Telescope.AtPark)
                {
                    Telescope.Unpark();
                }
                if (Telescope.CanSetTracking && !Telescope.Tracking)
                {
                    Telescope.Tracking = true;
                }
                // The asynchronous slew is preferred and returns at once, leaving the mount
                // moving.
                if (Telescope.CanSlewAsync)
                {
                    Telescope.SlewToCoordinatesAsync(TargetRA, TargetDec);
                    return;
                }
                // The synchronous slew runs on a started task so the caller is not blocked. An
                // exception thrown inside the task does not reach the caller's catch.
                if (Telescope.CanSlew)
                {
                    Task slewtask = new Task(() => { Telescope.SlewToCoordinates(TargetRA, TargetDec); });
                    slewtask.Start();
                    return;
                }
                else
                {
                    throw new ArgumentException("This program only works with Telescopes that implement SlewToCoordinates, SlewToCoordinatesAsyc, SlewToTarget or SlewToTargetAsync");
                }
            }
        }

        /// <summary>
        /// The setup form is shown modally and disposed when it closes.
        /// </summary>
        internal static void SetupDialog()
        {
            using (PerseusServerSetup SetupForm = new PerseusServerSetup())
                SetupForm.ShowDialog();
        }

        /// <summary>
        /// Subscribed by the PerseusConnected setter. It locks PortEventLock and also the stack
        /// object itself, so other code locking that stack waits. It pops the newest port and
        /// clears the rest: if 2 and then 4 were pushed, only port 4 is applied. A later event that
        /// finds the stack empty does nothing. Every exception is logged rather than propagated.
        /// </summary>
        static void PortChanged_Event(Object sender, EventArgs e)
        {
            try
            {
                lock (PortEventLock)
                lock (PerseusController.myPerseus.PortChangeStack)
                {
                    if (PerseusController.myPerseus.PortChangeStack.Count > 0)
                    {
                        int new_port = PerseusController.myPerseus.PortChangeStack.Pop();
                        PerseusController.myPerseus.PortChangeStack.Clear();
                        // These two strings only feed the log line below.
                        string focuserState = "";
                        string telescopeState = "";
                        if (Focuser != null)
                        {
                            focuserState += " Focuser exists and ";

                            if (Focuser.Connected) { focuserState += " focuser is connected"; }
                            else { focuserState += " focuser is not connected"; }
                        }
                        if (Telescope != null)
                        {
                            telescopeState += " Telescope exists and ";

                            if (Telescope.Connected) { telescopeState += " Telescope is connected"; }
                            else { telescopeState += " Telescope is not connected"; }
                        }
                        EventLogger.LogMessage("Port change detected, moving to port: " + new_port.ToString() + focuserState + telescopeState, TraceLevel.Info);


                        // Only ports 1 to 4 are handled; any other value is logged and then
                        // ignored.
                        switch (new_port)
                        {
                            case 1:
                                if (Focuser != null && Focuser.Connected)
                                {
                                    // Relative move: the previous port's offset is removed and the
                                    // new port's offset is added. For example, position 5000 with
                                    // a last offset of 100 and a Port1 offset of 250 gives 5150.
                                    MoveFocuser(Focuser.Position - PerseusController.LastFocuserOffset + PerseusController.Port1.FocuserOffset);
                                    // Recording this port's offset lets the next change remove it
                                    // again.
                                    PerseusController.LastFocuserOffset = PerseusController.Port1.FocuserOffset;
                                }
                                if (Telescope != null && Telescope.Connected)
                                {
                                    // Same relative scheme for pointing. Example: RA 10.0 with
                                    // last RA offset 0.1 and new offset 0.3 gives 10.2.
                                    // SlewTelescope wraps a result past 0 or 24 hours.
                                    SlewTelescope(Telescope.RightAscension - PerseusController.LastRAOffset + PerseusController.Port1.TelescopeOffset.RAOffset, Telescope.Declination - PerseusController.LastDecOffset + PerseusController.Port1.TelescopeOffset.DecOffset);
                                    // Reached only if SlewTelescope did not throw. A rejected
                                    // target therefore leaves the last RA and Dec offsets
                                    // unchanged, although the focuser update above has already
                                    // been made.
                                    PerseusController.LastRAOffset = PerseusController.Port1.TelescopeOffset.RAOffset;
                                    PerseusController.LastDecOffset = PerseusController.Port1.TelescopeOffset.DecOffset;
                                }
                                break;
                            // Cases 2 to 4 repeat case 1 with that port's offsets.
                            case 2:
                                if (Focuser != null && Focuser.Connected)
                                {
                                    MoveFocuser(Focuser.Position - PerseusController.LastFocuserOffset + PerseusController.Port2.FocuserOffset);
                                    PerseusController.LastFocuserOffset = PerseusController.Port2.FocuserOffset;
                                }
                                if (Telescope != null && Telescope.Connected)
                                {
                                    SlewTelescope(Telescope.RightAscension - PerseusController.LastRAOffset + PerseusController.Port2.TelescopeOffset.RAOffset, Telescope.Declination - PerseusController.LastDecOffset + PerseusController.Port2.TelescopeOffset.DecOffset);
                                    PerseusController.LastRAOffset = PerseusController.Port2.TelescopeOffset.RAOffset;
                                    PerseusController.LastDecOffset = PerseusController.Port2.TelescopeOffset.DecOffset;
                                }
                                break;
                            case 3:
                                if (Focuser != null && Focuser.Connected)
                                {
                                    MoveFocuser(Focuser.Position - PerseusController.LastFocuserOffset + PerseusController.Port3.FocuserOffset);
                                    PerseusController.LastFocuserOffset = PerseusController.Port3.FocuserOffset;
                                }
                                if (Telescope != null && Telescope.Connected)
                                {
                                    SlewTelescope(Telescope.RightAscension - PerseusController.LastRAOffset + PerseusController.Port3.TelescopeOffset.RAOffset, Telescope.Declination - PerseusController.LastDecOffset + PerseusController.Port3.TelescopeOffset.DecOffset);
                                    PerseusController.LastRAOffset = PerseusController.Port3.TelescopeOffset.RAOffset;
                                    PerseusController.LastDecOffset = PerseusController.Port3.TelescopeOffset.DecOffset;
                                }
                                break;
                            case 4:
                                if (Focuser != null && Focuser.Connected)
                                {
                                    MoveFocuser(Focuser.Position - PerseusController.LastFocuserOffset + PerseusController.Port4.FocuserOffset);
                                    PerseusController.LastFocuserOffset = PerseusController.Port4.FocuserOffset;
                                }
                                if (Telescope != null && Telescope.Connected)
                                {
                                    SlewTelescope(Telescope.RightAscension - PerseusController.LastRAOffset + PerseusController.Port4.TelescopeOffset.RAOffset, Telescope.Declination - PerseusController.LastDecOffset + PerseusController.Port4.TelescopeOffset.DecOffset);
                                    PerseusController.LastRAOffset = PerseusController.Port4.TelescopeOffset.RAOffset;
                                    PerseusController.LastDecOffset = PerseusController.Port4.TelescopeOffset.DecOffset;
                                }
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage(ex);
            }
        }

        /// <summary>
        /// Clamps the target to the range 0 to MaxStep: -30 becomes 0, and 10200 with a MaxStep of
        /// 10000 becomes 10000. The caller still records the port's full offset. Nothing happens
        /// when there is no focuser.
        /// </summary>
        static void MoveFocuser(int position)
        {
            if (Focuser != null)
            {
                if (position < 0) { position = 0; }
                if (position > Focuser.MaxStep) { position = Focuser.MaxStep; }
                Focuser.Move(position);
            }
        }

        
        /// <summary>
        /// The getter reads the driver directly. The setter connects on any client's request, but
        /// disconnects only when FocuserHub reports no connected client; while the hub still counts
        /// one, the driver stays connected.
        /// </summary>
        internal static bool FocuserConnected
		{
			get 
            { 
                return Focuser.Connected; 
            }
			set
			{
				lock (FocuserLock)
				{
					if (value) // Client is setting ASCOM connected to true
					{
						if (!Focuser.Connected)
						{
							Focuser.Connected = true;
						}
					}
					else
					{
						// Client is setting ASCOM connected to false; disconnect only if no more clients are connected

						if (!FocuserHub.AnyClientConnected)
						{
							Focuser.Connected = false;
						}
					}
				}
			}
		}

        /// <summary>
        /// Same connect and disconnect rules as FocuserConnected, using TelescopeHub and
        /// TelescopeLock.
        /// </summary>
        internal static bool TelescopeConnected
        {
            get
            {
                return Telescope.Connected;
            }
            set
            {
                lock (TelescopeLock)
                {
                    if (value) // Client is setting ASCOM connected to true
                    {
                        if (!Telescope.Connected)
                        {
                            Telescope.Connected = true;
                        }
                    }
                    else
                    {
                        // Client is setting ASCOM connected to false; disconnect only if no more clients are connected

                        if (!TelescopeHub.AnyClientConnected)
                        {
                            Telescope.Connected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The getter reports false when the controller has no device object.
        /// </summary>
        internal static bool PerseusConnected
        {
            get
            {
                if (PerseusController.myPerseus == null) { return false; }
                return PerseusController.myPerseus.Connected;
            }
            set
            {
                lock (PerseusLock)
                {
                    if (value) // Client is setting ASCOM connected to true
                    {
                        // A missing device object is rebuilt by reloading the controller before
                        // connecting.
                        if (PerseusController.myPerseus == null) { PerseusController.Reload(); }
                        if (!PerseusController.myPerseus.Connected)
                        {
                            // The handler is added only on the path from disconnected to
                            // connected, so a repeated connect does not subscribe it twice.
                            PerseusController.myPerseus.PortChanged += PortChanged_Event;
                            PerseusController.myPerseus.Connected = true;
                        }
                    }
                    else
                    {
                        // Client is setting ASCOM connected to false; disconnect only if no more clients are connected
                        if (!PerseusHub.AnyClientConnected)
                        {
                            // Without a device object there is nothing to unsubscribe or
                            // disconnect.
                            if (PerseusController.myPerseus == null) { return; }
                            // The handler is removed before disconnecting, so no further port
                            // changes move the focuser or telescope.
                            PerseusController.myPerseus.PortChanged -= PortChanged_Event;
                            PerseusController.myPerseus.Connected = false;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Each access opens a new Profile under the Switch device type. A missing value defaults
        /// to "False", and stored text that does not parse also yields false. The setter writes
        /// bool.ToString, which TryParse reads back.
        /// </summary>
        internal static bool UsePointingOffsets
        {
            get
            {
                bool useOffsets;
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Switch";
                    if (Boolean.TryParse(p.GetValue(Driver_PROG_ID, Use_Pointing_Offsets, "", false.ToString()), out useOffsets)) { return useOffsets; }
                    else { return false; }
                }
            }
            set
            {
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Switch";
                    p.WriteValue(Driver_PROG_ID, Use_Pointing_Offsets, value.ToString());
                }
            }
        }

        /// <summary>
        /// Same storage and parsing rules as UsePointingOffsets, under its own value name.
        /// </summary>
        internal static bool UseFocusOffsets
        {
            get
            {
                bool useOffsets;
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Switch";
                    if (Boolean.TryParse(p.GetValue(Driver_PROG_ID, Use_Focus_Offsets, "", false.ToString()), out useOffsets)) { return useOffsets; }
                    else { return false; }
                }
            }
            set
            {
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Switch";
                    p.WriteValue(Driver_PROG_ID, Use_Focus_Offsets, value.ToString());
                }
            }
        }
        /// <summary>
        /// Stored under the Telescope device type and the server's telescope driver ID. The
        /// simulator is returned when nothing is stored. ReconfigureTelescope writes this before
        /// rebuilding the driver.
        /// </summary>
        internal static string ProgIdTelescope
        {
            get
            {
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Telescope";
                    return p.GetValue(AADS_TELE_ID, TELE_ID_KEY, "", DEFAULT_TELESCOPE);
                }
            }
            set
            {
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Telescope";
                    p.WriteValue(AADS_TELE_ID, TELE_ID_KEY, value);
                }
            }
        }
        /// <summary>
        /// Same storage rules as ProgIdTelescope, under the Focuser device type, with the focuser
        /// simulator as the default.
        /// </summary>
        internal static string ProgIdFocuser
        {
            get
            {
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Focuser";
                    return p.GetValue(AADS_FOC_ID, FOC_ID_KEY, "", DEFAULT_FOCUSER);
                }
            }
            set
            {
                using (Profile p = new Profile(true))
                {
                    p.DeviceType = "Focuser";
                    p.WriteValue(AADS_FOC_ID, FOC_ID_KEY, value);
                }
            }
        }
    }
}
