// Stand-ins for the ASCOM telescope and focuser simulators, the devices the server uses by default:
// a mount that holds its RA/Dec and slews to coordinates, and a focuser that holds a position
// within MaxStep and moves to another. Only the members the server's own logic uses.
using System.Runtime.InteropServices;

namespace ASCOM.Simulator
{
    [ProgId("ASCOM.Simulator.Telescope")]
    public class Telescope
    {
        public bool Connected { get; set; }

        public string Name => "Telescope Simulator";

        public string Description => "Stand-in for the ASCOM telescope simulator";

        public double RightAscension { get; private set; } = 6;

        public double Declination { get; private set; } = 30;

        public bool Tracking { get; set; }

        public bool AtPark { get; private set; }

        public bool CanPark => true;

        public bool CanSetTracking => true;

        public bool CanSlew => true;

        public bool CanSlewAsync => true;

        public void Unpark() => AtPark = false;

        /// <summary>
        /// The mount arrives at once.
        /// </summary>
        public void SlewToCoordinates(double rightAscension, double declination)
        {
            if (rightAscension < 0 || rightAscension >= 24)
            {
                throw new InvalidValueException("SlewToCoordinates", rightAscension.ToString(), "0 to 24");
            }
            if (declination < -90 || declination > 90)
            {
                throw new InvalidValueException("SlewToCoordinates", declination.ToString(), "-90 to 90");
            }
            RightAscension = rightAscension;
            Declination = declination;
        }

        public void SlewToCoordinatesAsync(double rightAscension, double declination) => SlewToCoordinates(rightAscension, declination);

        public void Dispose()
        {
        }
    }

    [ProgId("ASCOM.Simulator.Focuser")]
    public class Focuser
    {
        public bool Connected { get; set; }

        public bool Link { get => Connected; set => Connected = value; }

        public string Name => "Focuser Simulator";

        public string Description => "Stand-in for the ASCOM focuser simulator";

        public bool Absolute => true;

        public int MaxStep => 50000;

        public int MaxIncrement => 50000;

        public int Position { get; private set; } = 25000;

        public bool IsMoving => false;

        /// <summary>
        /// The focuser arrives at once.
        /// </summary>
        public void Move(int position)
        {
            if (position < 0 || position > MaxStep)
            {
                throw new InvalidValueException("Move", position.ToString(), $"0 to {MaxStep}");
            }
            Position = position;
        }

        public void Halt()
        {
        }

        public void Dispose()
        {
        }
    }
}
