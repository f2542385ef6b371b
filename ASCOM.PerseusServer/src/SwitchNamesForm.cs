/*
 * Fills four text boxes with the current port names and, on OK, writes the text back to the ports
 * and to this program's own saved settings.
 */
using System;
using System.Windows.Forms;
using ASCOM.PerseusServer.Properties;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Edits the names of the four ports. OK saves them as the SetPortNName actions do.
    /// </summary>
    public partial class SwitchNamesForm : Form
    {
        public SwitchNamesForm()
        {
            InitializeComponent();
            // The boxes start with the names the ports hold now, so OK with nothing edited writes
            // the same names back.
            textBoxPort1.Text = SharedResources.PerseusController.Port1.Name;
            textBoxPort2.Text = SharedResources.PerseusController.Port2.Name;
            textBoxPort3.Text = SharedResources.PerseusController.Port3.Name;
            textBoxPort4.Text = SharedResources.PerseusController.Port4.Name;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SharedResources.PerseusController.Port1.Name = textBoxPort1.Text;
            SharedResources.PerseusController.Port2.Name = textBoxPort2.Text;
            SharedResources.PerseusController.Port3.Name = textBoxPort3.Text;
            SharedResources.PerseusController.Port4.Name = textBoxPort4.Text;
            // These are the settings of ASCOM.PerseusServer.Properties, kept apart from whatever
            // the ports keep for themselves.
            Settings.Default.Port1Name = textBoxPort1.Text;
            Settings.Default.Port2Name = textBoxPort2.Text;
            Settings.Default.Port3Name = textBoxPort3.Text;
            Settings.Default.Port4Name = textBoxPort4.Text;
            // One Save after all four assignments stores the four names together. An empty box is
            // stored as an empty name.
            Settings.Default.Save();
        }
    }
}
