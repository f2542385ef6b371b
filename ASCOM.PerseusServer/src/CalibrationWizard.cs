/*
 * Runs a four-port calibration window for a Perseus controller, where port 1 is the reference and
 * every other port gets telescope and focuser offsets relative to it. The form keeps four hidden
 * Port panels, one per port, and a timer shows only the panel for the controller's current port,
 * feeding it the saved zero points and live mount and focuser readings. Save buttons set the zero
 * points on port 1 or write the current panel's offsets to the controller on other ports. Next and
 * Last pick the neighbouring port, wrapping between 1 and 4, and a background worker moves the
 * controller so the UI thread is not blocked.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using ASCOM.Utilities;
using ASCOM.DeviceInterface;
using Jalrobex;
using Jalrobex.PerseusInterfaces;
using System.ComponentModel;
using Port = Jalrobex.Ports.Port;

namespace ASCOM.PerseusServer
{	
    public partial class CalibrationWizard: Form
    {
        /// <summary>
        /// Port 1 reference readings; set when the form is shown and again when saving on port 1,
        /// then passed to each tick's current panel as its baseline.
        /// </summary>
        double TelescopeRAZeroPoint;
        double TelescopeDecZeroPoint;
        int FocuserZeroPoint;

        /// <summary>
        /// True only while DoWork runs; the port buttons check it together with the worker's
        /// IsBusy.
        /// </summary>
        bool PerseusIsMoving;

		/// <summary>
		/// Each of these three properties reads SharedResources on every access, so the form always
		/// uses whatever shared instance is current at that moment.
		/// </summary>
		private IPerseusController Perseus
		{
			get { return SharedResources.PerseusController; }
		}

		private ITelescopeV3 Telescope
		{
			get { return SharedResources.Telescope; }
		}

		private IFocuserV3 Focuser
		{
			get { return SharedResources.Focuser; }
		}

        /// <summary>
        /// Index i holds the panel for port i + 1, so port numbers must be 1 to 4 before being used
        /// as an index.
        /// </summary>
        private readonly Port[] Ports = new Port[4];
        private readonly object LockPerseusObject = new object();

        public CalibrationWizard()
        {
            InitializeComponent();

			// The timer drives all display refreshes; MainTimer_Tick returns without doing
			// anything until Connected() reports true.
			MainTimer.Start();

            for (int i = 0; i < 4; i++)
            {
                // Every panel takes the designer panel's position and size and starts hidden, so
                // they overlap and only the one made visible by the tick is seen.
                Ports[i] = new Jalrobex.Ports.Port() {
                    BackColor = SystemColors.ActiveCaptionText,
                    Location = new System.Drawing.Point(9, 42),
                    Size = new System.Drawing.Size(583, 222),
                    TabIndex = 22,
                    Visible = false,
                };
                
                this.Controls.Add(Ports[i]);
            }

            // The designer-placed panel is hidden so that only the four panels built here are used
            // for display.
            myPorts.Visible = false;
        }
        
        private void MainTimer_Tick(object sender, EventArgs e)
        {
            try {
                if (Connected())
                {
                    // Read once per tick so that hiding, updating and showing all agree on one
                    // port number.
                    int perseusPort = Perseus.myPerseus.CurrentPortNumber;

                    for (int i = 0; i < 4; i++)
                        if (i + 1 != perseusPort)
                            Ports[i].Visible = false;

                    if (SharedResources.UsePointingOffsets)
                    {
                        // The zero point is pushed before the live reading so the panel's offset
                        // is taken against the current baseline.
                        Ports[perseusPort - 1].UpdateTelescopeZeroPoint(TelescopeRAZeroPoint, TelescopeDecZeroPoint);
                        Ports[perseusPort - 1].UpdateTelescope(Telescope.RightAscension, Telescope.Declination);
                    }

                    if (SharedResources.UseFocusOffsets)
                    {
                        Ports[perseusPort - 1].UpdateFocuserZeroPoint(FocuserZeroPoint);
                        Ports[perseusPort - 1].UpdateFocuser(Focuser.Position);
                    }

                    Ports[perseusPort - 1].Visible = true;

                    UpdatePerseusPort();
                }
            }

            catch (Exception exc)
            {
                // Any failure during a refresh stops the timer before the message box, so the
                // error is not raised again on every tick, and then closes the form.
                MainTimer.Stop();
                MessageBox.Show(exc.Message);
                Close();
            }
        }

        private void HelpButtonForm_Click(object sender, EventArgs e)
        {
            // The message box runs on a separate task, so the click handler returns at once and
            // the form keeps refreshing while the help text is open.
            var helpTask = new Task(() =>
            {
                MessageBox.Show("This is the Jalrobex Perseus Calibration Wizard. Full documentation coming soon. A few key points follow:\nAll measurements are made relative to Port 1.\nTo update the Zero Points Save while on Port 1.\nYou can move the scope and focuser from the main form.\nOnce the scope is centered and focused set the zero points for Port 1.\nThen switch ports (next and last) and re-center and refocus, saving each port when finished.\nIf you have any questions contact Jalrobex Support.");
            });

            helpTask.Start();
        }

        private void SaveTelescope_Click(object sender, EventArgs e)
        {
            try
            {
                if (SharedResources.UsePointingOffsets)
                {
                    // On port 1 the current pointing becomes the new baseline and port 1's own
                    // offset is reset to zero; on other ports the offset is whatever that port's
                    // panel computes against the baseline.
                    if (Perseus.myPerseus.CurrentPortNumber == 1)
                    {
                        TelescopeRAZeroPoint = Telescope.RightAscension;
                        TelescopeDecZeroPoint = Telescope.Declination;
                        Perseus.CurrentPort.TelescopeOffset = new Jalrobex.PerseusInterfaces.Port.TelescopeOffsets(0, 0);
                    }

                    else
                    {
                        int currentPort = Perseus.myPerseus.CurrentPortNumber;
                        Perseus.CurrentPort.TelescopeOffset = new Jalrobex.PerseusInterfaces.Port.TelescopeOffsets(Ports[currentPort - 1].GetRAOffset(), Ports[currentPort - 1].GetDecOffset());
                    }
                }
            }

            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void SaveFocuserOffset_Click(object sender, EventArgs e)
        {
            try
            {
                if (SharedResources.UseFocusOffsets)
                {
                    // Unlike the telescope save, saving on port 1 only moves the baseline and
                    // writes no offset to the controller.
                    if (Perseus.myPerseus.CurrentPortNumber == 1)
                        FocuserZeroPoint = Focuser.Position;
                    else
                    {
                        int currentPort = Perseus.myPerseus.CurrentPortNumber;
                        Perseus.CurrentPort.FocuserOffset = Ports[currentPort - 1].GetFocuserOffset();
                    }
                }
            }

            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void LastPort_Click(object sender, EventArgs e)
        {
            // The flag is set only inside DoWork, but the worker is busy from RunWorkerAsync on,
            // so a second click in quick succession starts nothing while the first move is under
            // way.
            if (!PerseusIsMoving && !PerseusBackgroundWorker.IsBusy)
            {
                lock (LockPerseusObject)
                {
                    // Steps down and wraps: from port 1 the value becomes 0, which the check below
                    // turns into 4.
                    int newPort = Perseus.myPerseus.CurrentPortNumber - 1;

                    if (newPort < 1)
                        newPort = 4;

                    // The target port is passed as the worker argument; DoWork makes the move and
                    // checks the range again.
                    PerseusBackgroundWorker.RunWorkerAsync(newPort);

                    // Only the field is pointed at the target panel; which panel is visible is
                    // still decided by the timer from the controller's reported port.
                    myPorts = Ports[newPort - 1];
                }
            }
        }
        
        private void NextPort_Click(object sender, EventArgs e)
        {
            if (!PerseusIsMoving && !PerseusBackgroundWorker.IsBusy)
            {
                lock (LockPerseusObject)
                {
                    // Steps up and wraps: 4 % 4 + 1 gives 1, and 2 % 4 + 1 gives 3.
                    int newPort = Perseus.myPerseus.CurrentPortNumber % 4 + 1;

                    PerseusBackgroundWorker.RunWorkerAsync(newPort);

                    // Gives the target panel a fresh telescope reading before the timer's next
                    // refresh.
                    if (SharedResources.UsePointingOffsets)
                        Ports[newPort - 1].UpdateTelescope(Telescope.RightAscension, Telescope.Declination);

                    myPorts = Ports[newPort - 1];
    			}
            }
        }

        private void CloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the number in the label and highlights only the matching button; any number
        /// outside 1 to 4 falls to default and highlights port 1.
        /// </summary>
        private void UpdatePerseusPort()
        {
            int currentPort = Perseus.myPerseus.CurrentPortNumber;
            CurrentPortLbl.Text = currentPort.ToString();

            switch (currentPort)
            {
                case 1:
                    Port1Button.BackColor = System.Drawing.Color.DarkGoldenrod;
                    Port2Button.BackColor = System.Drawing.SystemColors.Control;
                    Port3Button.BackColor = System.Drawing.SystemColors.Control;
                    Port4Button.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 2:
                    Port1Button.BackColor = System.Drawing.SystemColors.Control;
                    Port2Button.BackColor = System.Drawing.Color.DarkGoldenrod;
                    Port3Button.BackColor = System.Drawing.SystemColors.Control;
                    Port4Button.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 3:
                    Port1Button.BackColor = System.Drawing.SystemColors.Control;
                    Port2Button.BackColor = System.Drawing.SystemColors.Control;
                    Port3Button.BackColor = System.Drawing.Color.DarkGoldenrod;
                    Port4Button.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 4:
                    Port1Button.BackColor = System.Drawing.SystemColors.Control;
                    Port2Button.BackColor = System.Drawing.SystemColors.Control;
                    Port3Button.BackColor = System.Drawing.SystemColors.Control;
                    Port4Button.BackColor = System.Drawing.Color.DarkGoldenrod;
                    break;
                default:
                    Port1Button.BackColor = System.Drawing.Color.DarkGoldenrod;
                    Port2Button.BackColor = System.Drawing.SystemColors.Control;
                    Port3Button.BackColor = System.Drawing.SystemColors.Control;
                    Port4Button.BackColor = System.Drawing.SystemColors.Control;
                    break;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so a failed move is reported from here rather than from the
        /// click handler.
        /// </summary>
        private void PerseusBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            PerseusIsMoving = true;
            int newPort = Convert.ToInt32(e.Argument);

            // Out-of-range ports, a missing controller or a disconnected one are skipped quietly,
            // and the flag is still cleared below.
            if (newPort >= 1 && newPort <= 4)
            {                
                if(Perseus != null)
                    if (Perseus.myPerseus.Connected)
                    {
                        try
                        {
                            Perseus.myPerseus.GoToPort(newPort);
                        }

                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message);
                        }
                    }          
            }
            PerseusIsMoving = false;
        }
        
        /// <summary>
        /// A null controller, null device or any exception while reading the state all count as
        /// disconnected, so the timer just skips that tick.
        /// </summary>
        private bool Connected()
		{
            try
            {
                return Perseus?.myPerseus?.Connected ?? false;
            }
            catch
            {
                return false;
            }
        }
        
	
		/// <summary>
		/// Captures the starting zero points from the current positions; when an offset type is
		/// off, its Save button is disabled so it cannot be used.
		/// </summary>
		private void CalibrationWizard_Shown(object sender, EventArgs e)
		{
			if (SharedResources.UsePointingOffsets)
			{
                TelescopeRAZeroPoint = Telescope.RightAscension;
                TelescopeDecZeroPoint = Telescope.Declination;
            }
			else
			{
				SaveTelescope.Enabled = false;
			}

            if(SharedResources.UseFocusOffsets)
            {
                FocuserZeroPoint = Focuser.Position;
			}
			else
			{
				SaveFocuserOffset.Enabled = false;
			}
		}
	}
}
