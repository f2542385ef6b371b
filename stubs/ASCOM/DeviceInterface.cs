// Stand-in for the ASCOM Platform's device interfaces: only the members the project calls through
// them. The drivers' other members are reached through ASCOM.DriverAccess.
using System.Collections;

namespace ASCOM.DeviceInterface
{
    public interface ISwitchV2
    {
    }

    public interface ITelescopeV3
    {
        double RightAscension { get; }

        double Declination { get; }
    }

    public interface IFocuserV3
    {
        int Position { get; }
    }

    public interface IAxisRates : IEnumerable
    {
        int Count { get; }
    }

    public interface IRate
    {
        double Minimum { get; }

        double Maximum { get; }
    }

    public interface ITrackingRates : IEnumerable
    {
        int Count { get; }
    }

    public enum DriveRates
    {
        driveSidereal
    }

    public enum TelescopeAxes
    {
        axisPrimary,
        axisSecondary,
        axisTertiary
    }

    public enum PierSide
    {
        pierUnknown = -1
    }

    public enum GuideDirections
    {
        guideNorth
    }

    public enum AlignmentModes
    {
        algGermanPolar
    }

    public enum EquatorialCoordinateType
    {
        equTopocentric
    }
}
