/*
 * Exposes a COM-visible ITelescopeV3 object that many clients can create, each instance forwarding
 * its calls to one real driver held in SharedResources.Telescope. On construction each instance
 * takes its own id from SharedResources.TelescopeHub, and the hub then tracks whether that id is
 * connected. Nearly every member first calls CheckRealDriverExists, which builds the real
 * DriverAccess.Telescope from SharedResources.ProgIdTelescope when none exists, and then forwards
 * the call. Connected instead reads and writes this instance's hub flag, and sets
 * SharedResources.TelescopeConnected only on the first connect and the last disconnect. Dispose
 * removes the id and drops the real driver once no client is left connected.
 */
using System;
using System.Runtime.InteropServices;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;
using ASCOM.DriverAccess;
using System.Windows.Forms;
using Jalrobex;

namespace ASCOM.PerseusServer
{
    //
    // Your driver's DeviceID is ASCOM.PerseusServer.Telescope
    //
    // The Guid attribute sets the CLSID for ASCOM.PerseusServer.Telescope
    // The ClassInterface/None attribute prevents an empty interface called
    // _Telescope from being created and used as the [default] interface
    //

    /// <summary>
    /// ASCOM Telescope Driver for PerseusServer.
    /// </summary>
    [Guid("07128a4c-74c5-49dd-8171-9122a5cd30f6")]
    [ServedClassName("Perseus Server")]
    [ProgId("ASCOM.PerseusServer.Telescope")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Telescope : ReferenceCountedObjectBase, ITelescopeV3
    {

        /// <summary>
        /// The unique driver ID of this instance of the driver.
        /// </summary>
        private readonly string uniqueDriverID;

        /// <summary>
        /// Initializes a new instance of the <see cref="Telescope"/> class.
        /// Must be public for COM registration.
        /// </summary>
        public Telescope()
        {
            EventLogger.LogInfo("Server Telescope object constructed");

            // Attempt to generate a unique driver id. 
            if (uniqueDriverID == null)
            {
                // Each instance reserves its own hub id at construction, before any client
                // connects. GenerateProgIdForType returns the ProgId attribute value, so ids come
                // out as ASCOM.PerseusServer.Telescope0, ASCOM.PerseusServer.Telescope1 and so on.
                uniqueDriverID = SharedResources.TelescopeHub.GetUniqueDriverId(Marshal.GenerateProgIdForType(this.GetType()));
            }
        }

        /// <summary>
        /// Log a message when the telescope driver object deconstructs.
        /// </summary>
        ~Telescope()
        {
            // Only logs. The hub entry for this instance is removed in Dispose, not here.
            EventLogger.LogInfo("Server Telescope object deconstructed");
        }

        /// <summary>
        /// Method to check to see if the real driver object has been created.
        /// Creates it if a driver has been selected, otherwise throws an ApplicationException.
        /// </summary>
        private void CheckRealDriverExists()
        {
            EventLogger.LogInfo("Server telescope driver doesn't exist. Creating it now...");
            // One real driver is shared by all instances and is built only when none exists. The
            // first caller after startup, or after Dispose cleared it, triggers the creation.
            if (SharedResources.Telescope == null)
            {
                // An empty ProgIdTelescope means no driver has been chosen. In that case every
                // member that calls this method fails with ApplicationException.
                if (SharedResources.ProgIdTelescope != string.Empty)
                {

                    // The real driver is created from the stored ProgId, so the program serves
                    // whichever telescope driver that ProgId names.
                    SharedResources.Telescope = new DriverAccess.Telescope(SharedResources.ProgIdTelescope);
                }
                else
                {
                    throw new System.ApplicationException("No telescope driver has been selected yet.");
                }
            }
        }

        //
        // PUBLIC COM INTERFACE ITelescopeV3 IMPLEMENTATION
        //

        #region Common properties and methods.


        /// <summary>
        /// Displays the server's Setup Dialog form. 
        /// THIS IS THE ONLY PLACE WHERE SHOWING USER INTERFACE IS ALLOWED!
        /// </summary>
        public void SetupDialog()
        {
            // Goes to SharedResources and does not call CheckRealDriverExists, so the dialog can
            // be shown before any driver has been chosen.
            SharedResources.SetupDialog();
        }

        public string Action(string actionName, string actionParameters)
        {
            CheckRealDriverExists();
            // "Special" code so that the real driver's connected state can be retrieved from an instance of the server driver.
            if (actionName == "AClientConnected") return SharedResources.Telescope.Connected.ToString();

            // Every other action name goes to the real driver unchanged. For AClientConnected,
            // handled above, the reply is bool.ToString, so True or False. It reflects the real
            // driver's Connected, not this instance's hub flag.
            return SharedResources.Telescope.Action(actionName, actionParameters);
        }

        /// <summary>
        /// Command strings and the raw flag go to the real driver unchanged. CommandBool and
        /// CommandString below return its reply as is.
        /// </summary>
        public void CommandBlind(string command, bool raw)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.CommandBlind(command, raw);
        }

        public bool CommandBool(string command, bool raw)
        {
            CheckRealDriverExists();
            return SharedResources.Telescope.CommandBool(command, raw);
        }

        public string CommandString(string command, bool raw)
        {
            CheckRealDriverExists();
            return SharedResources.Telescope.CommandString(command, raw);
        }

        public void Dispose()
        {
            // This instance's id leaves the hub first, so it does not count itself. The shared
            // real driver is disposed only when no other telescope client is connected. Otherwise
            // it stays alive for the clients still using it.
            SharedResources.TelescopeHub.RemoveClient(uniqueDriverID);
            // Checked after RemoveClient. With A and B connected, A's Dispose still leaves B
            // counted, so the shared driver survives for B.
            if (!SharedResources.TelescopeHub.AnyClientConnected)
            {
                try
                {
                    EventLogger.LogInfo("Disposing of" + uniqueDriverID + " driver. Setting realDriverExists to false");
                    // Any exception here is swallowed. This includes the case where the real
                    // driver is already null.
                    SharedResources.Telescope.Dispose();
                }
                catch (Exception)
                {

                }
                // Cleared whether or not Dispose threw, so the next CheckRealDriverExists builds a
                // fresh driver from ProgIdTelescope.
                SharedResources.Telescope = null;
            }
        }

        #endregion

        #region ITelescope Implementation

        /// <summary>
        /// Like every forwarding member below, this first makes sure the shared driver exists. With
        /// no driver selected, the call throws ApplicationException before reaching the driver.
        /// </summary>
        public void AbortSlew()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.AbortSlew();
        }

        public IAxisRates AxisRates(TelescopeAxes axis)
        {
            CheckRealDriverExists();
            // The result is wrapped in MyAxisRates, which copies each rate at call time. The
            // client gets a COM-visible snapshot instead of the real driver's collection.
            return new MyAxisRates(SharedResources.Telescope.AxisRates(axis), axis);
        }

        public bool CanMoveAxis(TelescopeAxes axis)
        {
            CheckRealDriverExists();
            return SharedResources.Telescope.CanMoveAxis(axis);
        }

        public PierSide DestinationSideOfPier(double rightAscension, double declination)
        {
            CheckRealDriverExists();
            return SharedResources.Telescope.DestinationSideOfPier(rightAscension, declination);
        }

        public void FindHome()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.FindHome();
        }

        /// <summary>
        /// Motion calls act on the single shared driver, so a move started by one client changes
        /// the state every other client reads.
        /// </summary>
        public void MoveAxis(TelescopeAxes axis, double rate)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.MoveAxis(axis, rate);
        }

        public void Park()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.Park();
        }

        public void PulseGuide(GuideDirections direction, int duration)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.PulseGuide(direction, duration);
        }

        public void SetPark()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SetPark();
        }

        public void SlewToAltAz(double azimuth, double altitude)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SlewToAltAz(azimuth, altitude);
        }

        public void SlewToAltAzAsync(double azimuth, double altitude)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SlewToAltAzAsync(azimuth, altitude);
        }

        public void SlewToCoordinates(double rightAscension, double declination)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SlewToCoordinates(rightAscension, declination);
        }

        public void SlewToCoordinatesAsync(double rightAscension, double declination)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SlewToCoordinatesAsync(rightAscension, declination);
        }

        public void SlewToTarget()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SlewToTarget();
        }

        public void SlewToTargetAsync()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SlewToTargetAsync();
        }

        public void SyncToAltAz(double azimuth, double altitude)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SyncToAltAz(azimuth, altitude);
        }

        public void SyncToCoordinates(double rightAscension, double declination)
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SyncToCoordinates(rightAscension, declination);
        }

        public void SyncToTarget()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.SyncToTarget();
        }

        public void Unpark()
        {
            CheckRealDriverExists();
            SharedResources.Telescope.Unpark();
        }

        /// <summary>
        /// Unlike the other members, Connected never reads the real driver's state. Each instance
        /// reports its own hub flag, so one client disconnecting does not change what another
        /// client sees.
        /// </summary>
        public bool Connected
        {
            get
            {
                // Still calls CheckRealDriverExists, so reading Connected with no driver selected
                // throws ApplicationException.
                CheckRealDriverExists();
                return SharedResources.TelescopeHub.IsClientConnected(uniqueDriverID);
            }

            set
            {
                CheckRealDriverExists();

                EventLogger.LogInfo("Setting" + uniqueDriverID + " Driver Connected state to " + value.ToString());
                if (value)
                {
                    // Checked before ConnectClient, so this instance is not counted yet. With A
                    // then B connecting, A finds nobody connected and sets TelescopeConnected
                    // true. B finds A connected and only sets its own hub flag.
                    if (!SharedResources.TelescopeHub.AnyClientConnected)
                    {
                        SharedResources.TelescopeConnected = true;
                    }
                    SharedResources.TelescopeHub.ConnectClient(uniqueDriverID);
                }

                else
                {
                    SharedResources.TelescopeHub.DisconnectClient(uniqueDriverID);

                    // Checked after DisconnectClient, so this instance is already excluded.
                    // TelescopeConnected goes false only when the last connected client leaves.
                    // For example, B leaving while A stays connected changes nothing shared.
                    if (!SharedResources.TelescopeHub.AnyClientConnected)
                    {
                        SharedResources.TelescopeConnected = false;
                    }
                }
            }
        }

        public string Description
        {
            // Identity properties such as this one describe the real driver, because they are
            // forwarded unchanged.
            get { CheckRealDriverExists(); return SharedResources.Telescope.Description; }
        }

        public string DriverInfo
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.DriverInfo; }
        }

        public string DriverVersion
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.DriverVersion; }

        }

        /// <summary>
        /// Reports the real driver's interface version, even though this class itself implements
        /// ITelescopeV3.
        /// </summary>
        public short InterfaceVersion
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.InterfaceVersion; }

        }

        public string Name
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.Name; }
        }
        #pragma warning disable CS0108 //'PerseusServer.SupportedActions' hides inherited member 'ReferenceCountedObject.SupportedActions'. Use the new keyword if hiding was intended.
        /// <summary>
        /// The list is whatever the real driver reports. The AClientConnected name that Action
        /// handles itself is not added here.
        /// </summary>
        public System.Collections.ArrayList SupportedActions
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.SupportedActions; }
        }
        #pragma warning restore CS0108 //'PerseusServer.SupportedActions' hides inherited member 'ReferenceCountedObject.SupportedActions'. Use the new keyword if hiding was intended.

        #region ITelescope Implementation

        public AlignmentModes AlignmentMode
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.AlignmentMode; }
        }

        public double Altitude
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.Altitude; }
        }

        public double ApertureArea
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.ApertureArea; }
        }

        public double ApertureDiameter
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.ApertureDiameter; }
        }

        public bool AtHome
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.AtHome; }
        }

        public bool AtPark
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.AtPark; }
        }

        public double Azimuth
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.Azimuth; }
        }

        public bool CanFindHome
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanFindHome; }
        }

        public bool CanPark
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanPark; }
        }

        public bool CanPulseGuide
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanPulseGuide; }
        }

        public bool CanSetDeclinationRate
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSetDeclinationRate; }
        }

        public bool CanSetGuideRates
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSetGuideRates; }
        }

        public bool CanSetPark
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSetPark; }
        }

        public bool CanSetPierSide
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSetPierSide; }
        }

        public bool CanSetRightAscensionRate
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSetRightAscensionRate; }
        }

        public bool CanSetTracking
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSetTracking; }
        }

        public bool CanSlew
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSlew; }
        }

        public bool CanSlewAltAz
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSlewAltAz; }
        }

        public bool CanSlewAltAzAsync
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSlewAltAzAsync; }
        }

        public bool CanSlewAsync
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSlewAsync; }
        }

        public bool CanSync
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSync; }
        }

        public bool CanSyncAltAz
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanSyncAltAz; }
        }

        public bool CanUnpark
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.CanUnpark; }
        }

        public double Declination
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.Declination; }
        }

        /// <summary>
        /// Setters write straight to the shared driver, so a rate set by one client is what every
        /// other client reads back.
        /// </summary>
        public double DeclinationRate
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.DeclinationRate;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.DeclinationRate = value;
            }
        }

        public bool DoesRefraction
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.DoesRefraction;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.DoesRefraction = value;
            }
        }

        public EquatorialCoordinateType EquatorialSystem
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.EquatorialSystem; }
        }

        public double FocalLength
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.FocalLength; }
        }

        public double GuideRateDeclination
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.GuideRateDeclination;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.GuideRateDeclination = value;
            }
        }

        public double GuideRateRightAscension
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.GuideRateRightAscension;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.GuideRateRightAscension = value;
            }
        }

        public bool IsPulseGuiding
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.IsPulseGuiding; }
        }

        public double RightAscension
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.RightAscension; }
        }

        public double RightAscensionRate
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.RightAscensionRate;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.RightAscensionRate = value;
            }
        }

        public PierSide SideOfPier
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.SideOfPier;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.SideOfPier = value;
            }
        }

        public double SiderealTime
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.SiderealTime; }
        }

        /// <summary>
        /// Nothing is cached here. Each read goes to the real driver at the moment of the call.
        /// </summary>
        public double SiteElevation
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.SiteElevation;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.SiteElevation = value;
            }
        }

        public double SiteLatitude
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.SiteLatitude;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.SiteLatitude = value;
            }
        }

        public double SiteLongitude
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.SiteLongitude;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.SiteLongitude = value;
            }
        }

        public bool Slewing
        {
            get { CheckRealDriverExists(); return SharedResources.Telescope.Slewing; }
        }

        public short SlewSettleTime
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.SlewSettleTime;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.SlewSettleTime = value;
            }
        }

        /// <summary>
        /// Targets are shared too. Between one client setting a target and calling SlewToTarget,
        /// another client can replace that target.
        /// </summary>
        public double TargetDeclination
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.TargetDeclination;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.TargetDeclination = value;
            }
        }

        public double TargetRightAscension
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.TargetRightAscension;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.TargetRightAscension = value;
            }
        }

        /// <summary>
        /// Switching tracking here changes it for every client, not only for this instance.
        /// </summary>
        public bool Tracking
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.Tracking;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.Tracking = value;
            }
        }

        /// <summary>
        /// The rate is not checked against TrackingRates here. The real driver alone decides
        /// whether to accept it.
        /// </summary>
        public DriveRates TrackingRate
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.TrackingRate;
            }
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.TrackingRate = value;
            }
        }

        public ITrackingRates TrackingRates
        {
            // Each read builds a new MyTrackingRates copy, so each returned object has its own
            // enumeration cursor. Two callers that read the property separately do not disturb
            // each other's enumeration.
            get { CheckRealDriverExists(); return new MyTrackingRates(SharedResources.Telescope.TrackingRates); }
        }

        public DateTime UTCDate
        {
            get
            {
                CheckRealDriverExists();
                return SharedResources.Telescope.UTCDate;
            }
            // The date is passed to the real driver exactly as given, with no conversion in this
            // class.
            set
            {
                CheckRealDriverExists();
                SharedResources.Telescope.UTCDate = value;
            }
        }
                    
        #endregion
        #endregion

        private delegate DialogResult SetupDialogShower();
    }
}
