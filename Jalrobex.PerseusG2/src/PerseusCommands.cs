/*
 * Holds the ASCII command strings sent over the serial link. The two five-character entries are
 * prefixes that PersuesCommunicator completes with a port digit or an LED flag.
 */
namespace Jalrobex.PerseusG2
{
    // ReSharper disable once InconsistentNaming
    internal static class PerseusCommands
    {
        internal static string GetCurrentPort => "RX0000";

        internal static string GotoPort => "RP000";

        internal static string GetFirmwareVersion => "RV0000";

        internal static string Connect => "RR0000";

        internal static string SetLEDOnOff => "RL000";

        internal static string GetSerialNumber => "RN0000";

        internal static string GetBoardNumber => "RQ0000";

        internal static string Home => "RH0000";
    }
}
