// Stand-in for the ASCOM Platform's DriverAccess. There is no COM here: a driver is found by its
// ProgID among the assemblies in the running program's folder and created in-process, and each
// member forwards to it.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ASCOM.DeviceInterface;

namespace ASCOM.DriverAccess
{
    public class AscomDriver : IDisposable
    {
        protected readonly dynamic Driver;

        public AscomDriver(string progId)
        {
            Type type = FindProgId(progId)
                ?? throw new COMException($"The driver {progId} is not registered: no class in {AppDomain.CurrentDomain.BaseDirectory} has that ProgID", unchecked((int)0x80040154));
            Driver = Activator.CreateInstance(type);
        }

        /// <summary>
        /// The first class whose ProgId attribute matches wins. DLLs are searched before EXEs, and
        /// files that are not .NET assemblies are skipped. The ASCOM Platform's DriverAccess
        /// instead creates the driver registered under that ProgID, so a driver must sit in the
        /// running program's folder for this stub to find it.
        /// </summary>
        private static Type FindProgId(string progId)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe")))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = exception.Types.Where(t => t != null).ToArray();
                }
                catch (BadImageFormatException)
                {
                    continue;
                }

                Type match = types.FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
                if (match != null)
                {
                    return match;
                }
            }
            return null;
        }

        public bool Connected { get => Driver.Connected; set => Driver.Connected = value; }

        public string Description => Driver.Description;

        public string DriverInfo => Driver.DriverInfo;

        public string DriverVersion => Driver.DriverVersion;

        public short InterfaceVersion => Driver.InterfaceVersion;

        public string Name => Driver.Name;

        public ArrayList SupportedActions => Driver.SupportedActions;

        public string Action(string actionName, string actionParameters) => Driver.Action(actionName, actionParameters);

        public void CommandBlind(string command, bool raw) => Driver.CommandBlind(command, raw);

        public bool CommandBool(string command, bool raw) => Driver.CommandBool(command, raw);

        public string CommandString(string command, bool raw) => Driver.CommandString(command, raw);

        public void SetupDialog() => Driver.SetupDialog();

        public void Dispose() => Driver.Dispose();
    }

    /// <summary>
    /// This stub's Switch only forwards the members listed here and does not implement ISwitchV2.
    /// The ASCOM Platform's Switch implements ISwitchV2 and also offers MaxSwitch, CanWrite,
    /// GetSwitch, MinSwitchValue, MaxSwitchValue and SwitchStep.
    /// </summary>
    public class Switch : AscomDriver
    {
        public Switch(string progId) : base(progId) { }

        public double GetSwitchValue(short id) => Driver.GetSwitchValue(id);

        public void SetSwitchValue(short id, double value) => Driver.SetSwitchValue(id, value);

        public string GetSwitchName(short id) => Driver.GetSwitchName(id);

        public void SetSwitchName(short id, string name) => Driver.SetSwitchName(id, name);

        public string GetSwitchDescription(short id) => Driver.GetSwitchDescription(id);

        public void SetSwitch(short id, bool state) => Driver.SetSwitch(id, state);
    }

    public class Focuser : AscomDriver, IFocuserV3
    {
        public Focuser(string progId) : base(progId) { }

        public bool Link { get => Driver.Link; set => Driver.Link = value; }

        public bool Absolute => Driver.Absolute;

        public bool IsMoving => Driver.IsMoving;

        public int MaxIncrement => Driver.MaxIncrement;

        public int MaxStep => Driver.MaxStep;

        public int Position => Driver.Position;

        public double StepSize => Driver.StepSize;

        public bool TempComp { get => Driver.TempComp; set => Driver.TempComp = value; }

        public bool TempCompAvailable => Driver.TempCompAvailable;

        public double Temperature => Driver.Temperature;

        public void Halt() => Driver.Halt();

        public void Move(int position) => Driver.Move(position);
    }

    public class Telescope : AscomDriver, ITelescopeV3
    {
        public Telescope(string progId) : base(progId) { }

        public AlignmentModes AlignmentMode => Driver.AlignmentMode;

        public double Altitude => Driver.Altitude;

        public double ApertureArea => Driver.ApertureArea;

        public double ApertureDiameter => Driver.ApertureDiameter;

        public bool AtHome => Driver.AtHome;

        public bool AtPark => Driver.AtPark;

        public double Azimuth => Driver.Azimuth;

        public bool CanFindHome => Driver.CanFindHome;

        public bool CanPark => Driver.CanPark;

        public bool CanPulseGuide => Driver.CanPulseGuide;

        public bool CanSetDeclinationRate => Driver.CanSetDeclinationRate;

        public bool CanSetGuideRates => Driver.CanSetGuideRates;

        public bool CanSetPark => Driver.CanSetPark;

        public bool CanSetPierSide => Driver.CanSetPierSide;

        public bool CanSetRightAscensionRate => Driver.CanSetRightAscensionRate;

        public bool CanSetTracking => Driver.CanSetTracking;

        public bool CanSlew => Driver.CanSlew;

        public bool CanSlewAltAz => Driver.CanSlewAltAz;

        public bool CanSlewAltAzAsync => Driver.CanSlewAltAzAsync;

        public bool CanSlewAsync => Driver.CanSlewAsync;

        public bool CanSync => Driver.CanSync;

        public bool CanSyncAltAz => Driver.CanSyncAltAz;

        public bool CanUnpark => Driver.CanUnpark;

        public double Declination => Driver.Declination;

        public double DeclinationRate { get => Driver.DeclinationRate; set => Driver.DeclinationRate = value; }

        public bool DoesRefraction { get => Driver.DoesRefraction; set => Driver.DoesRefraction = value; }

        public EquatorialCoordinateType EquatorialSystem => Driver.EquatorialSystem;

        public double FocalLength => Driver.FocalLength;

        public double GuideRateDeclination { get => Driver.GuideRateDeclination; set => Driver.GuideRateDeclination = value; }

        public double GuideRateRightAscension { get => Driver.GuideRateRightAscension; set => Driver.GuideRateRightAscension = value; }

        public bool IsPulseGuiding => Driver.IsPulseGuiding;

        public double RightAscension => Driver.RightAscension;

        public double RightAscensionRate { get => Driver.RightAscensionRate; set => Driver.RightAscensionRate = value; }

        public PierSide SideOfPier { get => Driver.SideOfPier; set => Driver.SideOfPier = value; }

        public double SiderealTime => Driver.SiderealTime;

        public double SiteElevation { get => Driver.SiteElevation; set => Driver.SiteElevation = value; }

        public double SiteLatitude { get => Driver.SiteLatitude; set => Driver.SiteLatitude = value; }

        public double SiteLongitude { get => Driver.SiteLongitude; set => Driver.SiteLongitude = value; }

        public bool Slewing => Driver.Slewing;

        public short SlewSettleTime { get => Driver.SlewSettleTime; set => Driver.SlewSettleTime = value; }

        public double TargetDeclination { get => Driver.TargetDeclination; set => Driver.TargetDeclination = value; }

        public double TargetRightAscension { get => Driver.TargetRightAscension; set => Driver.TargetRightAscension = value; }

        public bool Tracking { get => Driver.Tracking; set => Driver.Tracking = value; }

        public DriveRates TrackingRate { get => Driver.TrackingRate; set => Driver.TrackingRate = value; }

        public ITrackingRates TrackingRates => Driver.TrackingRates;

        public DateTime UTCDate { get => Driver.UTCDate; set => Driver.UTCDate = value; }

        public void AbortSlew() => Driver.AbortSlew();

        public IAxisRates AxisRates(TelescopeAxes axis) => Driver.AxisRates(axis);

        public bool CanMoveAxis(TelescopeAxes axis) => Driver.CanMoveAxis(axis);

        public PierSide DestinationSideOfPier(double rightAscension, double declination) => Driver.DestinationSideOfPier(rightAscension, declination);

        public void FindHome() => Driver.FindHome();

        public void MoveAxis(TelescopeAxes axis, double rate) => Driver.MoveAxis(axis, rate);

        public void Park() => Driver.Park();

        public void PulseGuide(GuideDirections direction, int duration) => Driver.PulseGuide(direction, duration);

        public void SetPark() => Driver.SetPark();

        public void SlewToAltAz(double azimuth, double altitude) => Driver.SlewToAltAz(azimuth, altitude);

        public void SlewToAltAzAsync(double azimuth, double altitude) => Driver.SlewToAltAzAsync(azimuth, altitude);

        public void SlewToCoordinates(double rightAscension, double declination) => Driver.SlewToCoordinates(rightAscension, declination);

        public void SlewToCoordinatesAsync(double rightAscension, double declination) => Driver.SlewToCoordinatesAsync(rightAscension, declination);

        public void SlewToTarget() => Driver.SlewToTarget();

        public void SlewToTargetAsync() => Driver.SlewToTargetAsync();

        public void SyncToAltAz(double azimuth, double altitude) => Driver.SyncToAltAz(azimuth, altitude);

        public void SyncToCoordinates(double rightAscension, double declination) => Driver.SyncToCoordinates(rightAscension, declination);

        public void SyncToTarget() => Driver.SyncToTarget();

        public void Unpark() => Driver.Unpark();
    }
}
