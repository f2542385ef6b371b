using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// The setup dialog of every driver the server serves: the selector's COM port, the telescope
    /// and focuser the offsets move, whether offsets are used, and the other setup forms. OK
    /// saves; Cancel changes nothing.
    /// </summary>
    public partial class PerseusServerSetup : Form
    {
        public PerseusServerSetup()
        {
            InitializeComponent();
            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxComPort.Text = SharedResources.PerseusController.ConnectionString;
            checkBoxPointingOffsets.Checked = SharedResources.UsePointingOffsets;
            checkBoxFocusOffsets.Checked = SharedResources.UseFocusOffsets;
            textBoxTelescope.Text = SharedResources.ProgIdTelescope;
            textBoxFocuser.Text = SharedResources.ProgIdFocuser;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SharedResources.PerseusController.ConnectionString = comboBoxComPort.Text;
            // Set before reconfiguring, since a driver is only created while its offsets are used.
            SharedResources.UsePointingOffsets = checkBoxPointingOffsets.Checked;
            SharedResources.UseFocusOffsets = checkBoxFocusOffsets.Checked;
            SharedResources.ReconfigureTelescope(textBoxTelescope.Text);
            SharedResources.ReconfigureFocuser(textBoxFocuser.Text);
        }

        private void buttonPortNames_Click(object sender, EventArgs e)
        {
            ShowForm(() => new SwitchNamesForm());
        }

        private void buttonCalibration_Click(object sender, EventArgs e)
        {
            ShowForm(() => new CalibrationWizard());
        }

        private void buttonWiredIP_Click(object sender, EventArgs e)
        {
            ShowForm(() => new WiredIPSettings());
        }

        private void ShowForm(Func<Form> createForm)
        {
            try
            {
                using (Form form = createForm())
                {
                    form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
