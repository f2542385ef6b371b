/*
 * A Windows Forms dialog that shows the hub's wired network settings and then either sends a new
 * static address, mask, gateway and DHCP choice to it or restores its Ethernet settings to factory
 * defaults. Both actions go through the device object held by the shared controller in
 * SharedResources, the same object the server connects and listens to for port changes. The
 * constructor fills the IP control from the device straight away, so that device object must exist
 * before the form is built. Each change needs a Yes answer to a prompt before any command is sent,
 * and errors are shown in a message box rather than thrown to the caller.
 */
using System;
using System.Windows.Forms;

namespace ASCOM.PerseusServer
{
    using Jalrobex.PerseusInterfaces;
    public partial class WiredIPSettings : Form
    {
        /// <summary>
        /// Reads the shared controller on every access, so the form always acts on whatever device
        /// object the controller holds at that moment.
        /// </summary>
        IPerseusController PerseusController => SharedResources.PerseusController;

        public WiredIPSettings()
        {
            InitializeComponent();
            // The control must exist before it is filled, so this follows InitializeComponent; any
            // exception while reading the settings escapes the constructor.
            RefreshIPSettings();
        }

        /// <summary>
        /// Copies the device's current network state into the control. Assumes the controller
        /// already has a device object.
        /// </summary>
        void RefreshIPSettings()
        {
            Jalrobex.IPSettings settings = PerseusController.myPerseus.CurrentIPSettings;

            ipConfigControl1.CurrentIP = settings.IP;
            ipConfigControl1.CurrentMask = settings.Mask;
            ipConfigControl1.CurrentGateway = settings.Gateway;
            ipConfigControl1.PrimaryDNS = settings.DNS1;
            ipConfigControl1.SecondaryDNS = settings.DNS2;
            // The control's Default fields take the stored static address and mask, while its
            // Current fields take the values in use now.
            ipConfigControl1.DefaultIP = settings.StaticIP;
            ipConfigControl1.DefaultMask = settings.StaticMask;
            ipConfigControl1.NetBIOSName = settings.NetBIOS;
            ipConfigControl1.MacAddress = settings.MAC;
            ipConfigControl1.DHCPOn = settings.DHCP;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateSettings();

                // The text reflects the value about to be sent. Static addresses are listed only
                // when DHCP is off.
                string dhcp = ipConfigControl1.StaticDHCPon ? "DHCP: On" : "DHCP: Off";
                string confirmation_message = String.Empty;

                if (ipConfigControl1.StaticDHCPon)
                {
                    confirmation_message = "The following settings will be sent to the hub: " + Environment.NewLine + Environment.NewLine +
                                            dhcp + Environment.NewLine + Environment.NewLine +
                                            "Is this correct?";
                }
                else
                {
                    confirmation_message = "The following settings will be sent to the hub: " + Environment.NewLine + Environment.NewLine +
                                            "Static IP Address: " + ipConfigControl1.StaticIP.ToString() + Environment.NewLine +
                                            "Network Mask: " + ipConfigControl1.StaticMask.ToString() + Environment.NewLine +
                                            "Gateway: " + ipConfigControl1.StaticGateway.ToString() + Environment.NewLine +
                                            dhcp + Environment.NewLine + Environment.NewLine +
                                            "Is this correct?";
                }
                DialogResult dlg_result = MessageBox.Show(confirmation_message, "Confirm IP Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Anything other than Yes leaves the dialog open and sends nothing.
                if (dlg_result != DialogResult.Yes) { return; }
        

                // The values sent are the same Static properties listed in the confirmation text,
                // with the DHCP flag as the last argument; any exception jumps to the catch below.
                PerseusController.myPerseus.ConfigureHubIPSettings(ipConfigControl1.StaticIP, ipConfigControl1.StaticMask, ipConfigControl1.StaticGateway, ipConfigControl1.StaticDHCPon);

                MessageBox.Show("Settings set to hub. It may take several seconds for the hub to apply the settings and reboot.");

                Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The hub reboots after applying settings, so a reply timeout is treated as
                // success. The timeout is recognised by exception type or by its message text.
                if (ex is TimeoutException || ex.Message == "The device did not respond in the allotted time")
                {
                    MessageBox.Show("Settings sent to hub. It may take several seconds for the hub to apply the settings and reboot.");

                    Close();
                    DialogResult = DialogResult.OK;
                } else {

                    // Any other failure leaves the form open with its DialogResult unchanged, so
                    // the user can correct the settings and try again.
                    MessageBox.Show(ex.Message);
                }
            }

        }


        void ValidateSettings()
        {
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            DialogResult dlg_result = MessageBox.Show("This will restore your Perseus's Ethernet settings to factory defaults. If you are having connection issues turning DHCP to on is normally enough to resolve them. Continue?", "Confirm Factory Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlg_result != DialogResult.Yes) { return; }

            try
            {
                // Runs only after a Yes answer; declining returns above and leaves the form open.
                PerseusController.myPerseus.ResetEthernet();
                // After a reset the old connection is closed, because the device's address may
                // change.
                if ((SharedResources.PerseusController.myPerseus != null) && (SharedResources.PerseusController.myPerseus.Connected)) { SharedResources.PerseusController.myPerseus.Connected = false; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The form closes whether or not the reset succeeded, after any error message has
                // been shown.
                Close();
            }
        }
    }
}
