using System.Net;

namespace Jalrobex
{
    /// <summary>
    /// The network settings a networked selector reports: its current address, and the static
    /// address it falls back to when DHCP is off.
    /// </summary>
    public class IPSettings
    {
        public IPAddress IP { get; set; }

        public IPAddress Mask { get; set; }

        public IPAddress Gateway { get; set; }

        public IPAddress DNS1 { get; set; }

        public IPAddress DNS2 { get; set; }

        public IPAddress StaticIP { get; set; }

        public IPAddress StaticMask { get; set; }

        public string NetBIOS { get; set; }

        public string MAC { get; set; }

        public bool DHCP { get; set; }
    }
}
