using System;
using System.Net;
using System.Windows.Forms;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Shows the hub's current network settings and lets the user edit the static address, mask,
    /// gateway and DHCP choice to send to it. The static fields start from the hub's defaults.
    /// </summary>
    public partial class IPConfigControl : UserControl
    {
        public IPConfigControl()
        {
            InitializeComponent();
        }

        public IPAddress CurrentIP { get; set; }

        public IPAddress CurrentMask { get; set; }

        public IPAddress CurrentGateway { get; set; }

        public IPAddress PrimaryDNS { get; set; }

        public IPAddress SecondaryDNS { get; set; }

        public IPAddress DefaultIP { get; set; }

        public IPAddress DefaultMask { get; set; }

        public string NetBIOSName { get; set; }

        public string MacAddress { get; set; }

        public bool DHCPOn { get; set; }

        /// <summary>
        /// Text that is not an address throws FormatException.
        /// </summary>
        public IPAddress StaticIP => IPAddress.Parse(textBoxStaticIP.Text);

        public IPAddress StaticMask => IPAddress.Parse(textBoxStaticMask.Text);

        public IPAddress StaticGateway => IPAddress.Parse(textBoxStaticGateway.Text);

        public bool StaticDHCPon => checkBoxStaticDHCP.Checked;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            labelCurrent.Text = $"IP address: {CurrentIP}\nNetwork mask: {CurrentMask}\nGateway: {CurrentGateway}\n"
                + $"Primary DNS: {PrimaryDNS}\nSecondary DNS: {SecondaryDNS}\nNetBIOS name: {NetBIOSName}\n"
                + $"MAC address: {MacAddress}\nDHCP: {(DHCPOn ? "On" : "Off")}";
            textBoxStaticIP.Text = DefaultIP?.ToString();
            textBoxStaticMask.Text = DefaultMask?.ToString();
            textBoxStaticGateway.Text = CurrentGateway?.ToString();
            checkBoxStaticDHCP.Checked = DHCPOn;
        }
    }
}
