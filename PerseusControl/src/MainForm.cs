/*
 * Drives a four-position ASCOM Switch device from a WinForms window. The connection light or the
 * File menu connects and disconnects. The port buttons and the PerseusDevice control hand a target
 * position to the MovePerseus background worker. MainTimer polls the driver every 50 ms to refresh
 * the port names, the PerseusDevice position, the port lights and a rotating status message. The
 * fields myPerseus and connected are shared state: a successful connect sets both, while a
 * disconnect, a failed connect or a lost connection seen by the timer clears both and disables the
 * port buttons. Night mode, always-on-top and the simulator panel are toggled from the menus and
 * stored in the application settings, and the constructor applies the saved values at startup.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using System.Diagnostics;
using Jalrobex;
using Switch = ASCOM.DriverAccess.Switch;

namespace PerseusControl
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Driver proxy created from ProgIdSwitch by connect, setup or firmware update, and set
		/// back to null on disconnect, on a failed connect or when the timer sees the link drop;
		/// most handlers therefore check it for null before use.
		/// </summary>
		private Switch myPerseus;
		/// <summary>
		/// Connection state kept by the form rather than read from the driver; the connect and
		/// disconnect menu items, About, Exit and form closing all decide from this flag.
		/// </summary>
		private bool connected;
		/// <summary>
		/// Selects the next message in GetNextStatusMessage; it only ever holds 0 or 1 because it
		/// advances modulo 2.
		/// </summary>
		private int statusMessageStateCounter;
		/// <summary>
		/// Set from the constructor argument and read in MainForm_Load, so the connect attempt
		/// happens after the form has loaded.
		/// </summary>
		private readonly bool ConnectOnStart;
		private readonly string ProgIdSwitch = "ASCOM.PerseusServer.Switch";
		private readonly object lockObject = new object(); 
		/// <summary>
		/// Dark red used for the menu and port button backgrounds in night mode.
		/// </summary>
		private readonly Color nightBackColor = Color.FromArgb(64, 0, 0);
		/// <summary>
		/// MainTimer_Tick changes the status label only when more than 3 seconds have passed since
		/// this time; at a 50 ms interval that is roughly every 60 ticks.
		/// </summary>
		private DateTime lastStatusUpdate = DateTime.Now;
		
		public MainForm(bool connectOnStart = false)
		{
			// InitializeComponent has to come first, because the toggles and the panel resize
			// below touch controls it creates.
			InitializeComponent();
			ConnectOnStart = connectOnStart;

			// Set UI back color
			if (Properties.Settings.Default.NightModeOn) { NightModeToolStripMenuItem_Click(this, null); }

			// Always on top
			if (Properties.Settings.Default.AlwaysOnTop) { AlwaysOnTopToolStripMenuItem_Click(this, null); }
			
			ConnectionLight.Image = Properties.Resources.GreyLight;
			EventLogger.LogMessage("Starting program");
			// The designer starts this item checked, but the saved value replaces that. Show and
			// Hide each return early when the row heights already match, so only a real change
			// resizes the window.
			hidePerseusControlToolStripMenuItem.Checked = Properties.Settings.Default.ShowPerseusControl;
			if (hidePerseusControlToolStripMenuItem.Checked) { ShowPerseusControl(); return; }
			HidePerseusControl();
		}

		private void Port1Button_Click(object sender, EventArgs e)
		{
			// The wait cursor shows the move in progress. It goes back to Default just before
			// MovePerseus_DoWork ends, so the worker itself is asked: while it is busy, further
			// clicks only log and do not start it again. BackgroundWorker.RunWorkerAsync would
			// throw if called while the worker is still busy.
			if (!MovePerseus.IsBusy)
			{
				lock (lockObject)
				{ MovePerseus.RunWorkerAsync(1); }
			}
			Cursor = Cursors.WaitCursor;
			EventLogger.LogMessage("Moving to port 1");
		}
		/// <summary>
		/// Same flow as Port1Button_Click; MovePerseus_DoWork turns the integer argument 2 into
		/// SetSwitchValue(0, 2).
		/// </summary>
		private void Port2Button_Click(object sender, EventArgs e)
		{
			if (!MovePerseus.IsBusy)
			{
				lock (lockObject)
				{ MovePerseus.RunWorkerAsync(2); }
			}
			Cursor = Cursors.WaitCursor;
			EventLogger.LogMessage("Moving to port 2");
		}
		private void Port3Button_Click(object sender, EventArgs e)
		{
			if (!MovePerseus.IsBusy)
			{
				lock (lockObject)
				{ MovePerseus.RunWorkerAsync(3); }
			}
			Cursor = Cursors.WaitCursor;
			EventLogger.LogMessage("Moving to port 3");
		}
		private void Port4Button_Click(object sender, EventArgs e)
		{
			if (!MovePerseus.IsBusy)
			{
				lock (lockObject)
				{ MovePerseus.RunWorkerAsync(4); }
			}
			Cursor = Cursors.WaitCursor;
			EventLogger.LogMessage("Moving to port 4");
		}
		private void SettingsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			EventLogger.LogMessage("Running Setup");
			// The setup dialog can open without a connection; the proxy is created if needed and
			// then kept, and a later connect reuses it.
			if (myPerseus == null) { myPerseus = new Switch(ProgIdSwitch); }
			myPerseus.SetupDialog();
		}
		/// <summary>
		/// Toggles between connect and disconnect based on the connected flag; the menu items,
		/// Exit, form closing and auto-connect all route through here.
		/// </summary>
		private void ConnectionLight_Click(object sender, EventArgs e)
		{
			if (!connected)
			{
				EventLogger.LogMessage("Connecting");
				if (myPerseus == null) { myPerseus = new Switch(ProgIdSwitch); }
				try
				{ myPerseus.Connected = true; connected = true; }
				catch (Exception exception)
				{
					MessageBox.Show("Connection Error, Check COM Port and cables. Note that the Perseus prior to Gen 3 could not connect to new clients while it is moving." + Environment.NewLine + Environment.NewLine + "Error Message: " + exception.Message);
					EventLogger.LogMessage("Connection error " + exception, TraceLevel.Error);
					// The proxy is dropped after a failure, so the next attempt builds a fresh one
					// from the ProgID.
					myPerseus.Connected = false;
					myPerseus = null;
					connected = false;
					return;
				}
				// The UI is enabled only when the driver reports connected after the assignment:
				// the four port names are read through Action, the buttons are enabled, the lights
				// are cleared and polling starts.
				if (myPerseus.Connected)
				{
					ConnectionLight.Image = Properties.Resources.RedLight;
					Port1Name.Text = myPerseus.Action("GetPort1Name", "");
					Port2Name.Text = myPerseus.Action("GetPort2Name", "");
					Port3Name.Text = myPerseus.Action("GetPort3Name", "");
					Port4Name.Text = myPerseus.Action("GetPort4Name", "");
					Port1Button.Enabled = true;
					Port2Button.Enabled = true;
					Port3Button.Enabled = true;
					Port4Button.Enabled = true;
					ResetSquares();
					MainTimer.Start();
					EventLogger.LogMessage("Connected");
				}
			}
			else
			{
				// Disconnect order: the driver is released first, then the controls are disabled
				// and the timer is stopped.
				myPerseus.Connected = false;
				connected = false;
				ConnectionLight.Image = Properties.Resources.GreyLight;
				myPerseus = null;
				Port1Button.Enabled = false;
				Port2Button.Enabled = false;
				Port3Button.Enabled = false;
				Port4Button.Enabled = false;
				ResetSquares();
				MainTimer.Stop();
				EventLogger.LogMessage("Disconnected");
			}
		}
		/// <summary>
		/// Clears all four port lights, so after a tick lights one of them, at most one is lit.
		/// </summary>
		private void ResetSquares()
		{
			Port1Light.Image = null;
			Port2Light.Image = null;
			Port3Light.Image = null;
			Port4Light.Image = null;
		}
		/// <summary>
		/// Runs on the UI thread every 50 ms once connected. The names and the position are read on
		/// every tick, and the position goes to PerseusDevice.UpdatePosition. Any exception in the
		/// body is logged as an error and the timer keeps running.
		/// </summary>
		private void MainTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				Port1Name.Text = myPerseus.Action("GetPort1Name", "");
				Port2Name.Text = myPerseus.Action("GetPort2Name", "");
				Port3Name.Text = myPerseus.Action("GetPort3Name", "");
				Port4Name.Text = myPerseus.Action("GetPort4Name", "");
				PerseusDevice.UpdatePosition(Convert.ToInt32(myPerseus.GetSwitchValue(0)));

				if (myPerseus.Connected)
				{
					if (lastStatusUpdate.AddSeconds(3) < DateTime.Now)
					{
						toolStripStatusLabel1.Text = GetNextStatusMessage();
						lastStatusUpdate = DateTime.Now;
					}

					try
					{
						// Switch 0 holds the current port. Values 1 to 4 light the matching port;
						// any other value leaves the lights as they are. For example, a value of 3
						// clears all four lights and then sets Port3Light to RedLight3.
						switch (Convert.ToInt32(myPerseus.GetSwitchValue(0)))
						{
						case 1:
							if (Port1Light.Image != Properties.Resources.RedLight1)
							{
								ResetSquares();
								Port1Light.Image = Properties.Resources.RedLight1;
							}
							break;

						case 2:
							if (Port2Light.Image != Properties.Resources.RedLight2)
							{
								ResetSquares();
								Port2Light.Image = Properties.Resources.RedLight2;
							}
							break;

						case 3:
							if (Port3Light.Image != Properties.Resources.RedLight3)
							{
								ResetSquares();
								Port3Light.Image = Properties.Resources.RedLight3;
							}
							break;

						case 4:
							if (Port4Light.Image != Properties.Resources.RedLight4)
							{
								ResetSquares();
								Port4Light.Image = Properties.Resources.RedLight4;
							}
							break;
						}
					}
					catch (Exception exception)
					{
						EventLogger.LogMessage(exception.Message, TraceLevel.Info);
					}
				}
				else if (!myPerseus.Connected)
				{
					// When the driver reports that the link has dropped, the form goes back to its
					// disconnected state without setting Connected on the driver, and the timer
					// stops itself.
					toolStripStatusLabel1.Text = "Waiting for Connection";
					connected = false;
					ConnectionLight.Image = Properties.Resources.GreyLight;
					myPerseus = null;
					Port1Button.Enabled = false;
					Port2Button.Enabled = false;
					Port3Button.Enabled = false;
					Port4Button.Enabled = false;
					ResetSquares();
					MainTimer.Stop();
				}
			}
			catch (Exception exception) { EventLogger.LogMessage("Update UI error " + exception, TraceLevel.Error); }
		}

		/// <summary>
		/// Returns an empty string when there is no connected driver, and then the counter does not
		/// advance. Example: counter 0 yields the connection string and becomes 1; three seconds
		/// later the homed state is shown and the counter returns to 0.
		/// </summary>
		private string GetNextStatusMessage()
		{
			string StatusMessage = string.Empty;
			if (myPerseus != null && myPerseus.Connected)
			{
				switch (statusMessageStateCounter)
				{
				case 0:
					StatusMessage = "Connection method: " + myPerseus.Action("GetConnectionString", string.Empty);
					break;
				case 1:
					try
					{
						// Convert.ToBoolean accepts only "True" or "False" in any case; any other
						// reply throws, and the catch turns that into the unreadable-state
						// message.
						if (Convert.ToBoolean(myPerseus.Action("IsHomed", string.Empty)))
						{ StatusMessage = "Perseus is Homed"; }
						else { StatusMessage = "Error: Not homed"; }
					}
					catch
					{
						StatusMessage = "Error: Could not read Homed State.";
					}
					break;
				default:
					StatusMessage = "No message for now";
					break;
				}
				statusMessageStateCounter = (statusMessageStateCounter + 1) % 2;
			}
			return StatusMessage;
		}

		/// <summary>
		/// Runs on the worker thread. The port buttons pass an int as the argument, and the
		/// PerseusDevice handler passes its sender, so that object must convert to an int. Values
		/// outside 1 to 4 skip the move, and each case checks again that the driver is still
		/// connected, because it may have dropped since the click.
		/// </summary>
		private void MovePerseus_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			switch (Convert.ToInt32(e.Argument))
			{
			case 1:
				if (myPerseus != null && myPerseus.Connected)
				{
					try { myPerseus.SetSwitchValue(0, 1); }
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message);
						EventLogger.LogMessage("Move error " + exception, TraceLevel.Error);
					}
				}
				break;

			case 2:
				if (myPerseus != null && myPerseus.Connected)
				{
					try { myPerseus.SetSwitchValue(0, 2); }
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message);
						EventLogger.LogMessage("Move error " + exception, TraceLevel.Error);
					}
				}
				break;

			case 3:
				if (myPerseus != null && myPerseus.Connected)
				{
					try { myPerseus.SetSwitchValue(0, 3); }
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message);
						EventLogger.LogMessage("Move error " + exception, TraceLevel.Error);
					}
				}
				break;

			case 4:
				if (myPerseus != null && myPerseus.Connected)
				{
					try { myPerseus.SetSwitchValue(0, 4); }
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message);
						EventLogger.LogMessage("Move error " + exception, TraceLevel.Error);
					}
				}
				break;
			}
			try
			{
				// This is a fix for when the cursor wasn't displaying correctly, moves really fast.
				System.Threading.Thread.Sleep(250);
				// The cursor belongs to the form's UI thread, so the reset is marshalled through
				// Invoke. If Invoke throws, for example once the form's handle is gone, "Move
				// Failed" is shown instead.
				this.Invoke((Action)(() =>
				{
					this.Cursor = Cursors.Default;
				}));
			}
			catch
			{
				MessageBox.Show("Move Failed");
			}
			finally
			{
				Application.DoEvents();
			}
		}
		
		/// <summary>
		/// Flips the check, saves it, then recolours every themed control explicitly in both
		/// branches. A control added to the form needs entries in both branches, or it keeps its
		/// old colours after a toggle.
		/// </summary>
		private void NightModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nightModeToolStripMenuItem.Checked = !nightModeToolStripMenuItem.Checked;
			Properties.Settings.Default.NightModeOn = nightModeToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();

			if (nightModeToolStripMenuItem.Checked) 
			{
				this.BackColor = Color.Black;

				// Menus
				menuStrip1.BackColor = nightBackColor; menuStrip1.ForeColor = Color.White;
				fileToolStripMenuItem.BackColor = nightBackColor; fileToolStripMenuItem.ForeColor = Color.LightGray;
				settingsToolStripMenuItem.BackColor = nightBackColor; settingsToolStripMenuItem.ForeColor = Color.LightGray;
				viewToolStripMenuItem.BackColor = nightBackColor; viewToolStripMenuItem.ForeColor = Color.LightGray;
				helpToolStripMenuItem.BackColor = nightBackColor; helpToolStripMenuItem.ForeColor = Color.LightGray;

				// Text Boxes
				Port1Name.BackColor = Color.Black; Port2Name.BackColor = Color.Black; 
				Port3Name.BackColor = Color.Black; Port4Name.BackColor = Color.Black;
				Port1Name.ForeColor = Color.White; Port2Name.ForeColor = Color.White;
				Port3Name.ForeColor = Color.White; Port4Name.ForeColor = Color.White;

				// Buttons
				Port1Button.BackColor = nightBackColor; Port2Button.BackColor = nightBackColor;
				Port3Button.BackColor = nightBackColor; Port4Button.BackColor = nightBackColor;
				Port1Button.ForeColor = Color.White; Port2Button.ForeColor = Color.White;
				Port3Button.ForeColor = Color.White; Port4Button.ForeColor = Color.White;

				// Status bar
				statusStripUpdate.BackColor = Color.Black; toolStripStatusLabel1.ForeColor = Color.White;
			}
			else
			{
				this.BackColor = DefaultBackColor;

				// Menus
				menuStrip1.BackColor = DefaultBackColor; menuStrip1.ForeColor = Color.Black;
				fileToolStripMenuItem.BackColor = DefaultBackColor; fileToolStripMenuItem.ForeColor = Color.Black;
				settingsToolStripMenuItem.BackColor = DefaultBackColor; settingsToolStripMenuItem.ForeColor = Color.Black;
				viewToolStripMenuItem.BackColor = DefaultBackColor; viewToolStripMenuItem.ForeColor = Color.Black;
				helpToolStripMenuItem.BackColor = DefaultBackColor; helpToolStripMenuItem.ForeColor = Color.Black;

				// Text Boxes
				Port1Name.BackColor = DefaultBackColor; Port2Name.BackColor = DefaultBackColor; 
				Port3Name.BackColor = DefaultBackColor; Port4Name.BackColor = DefaultBackColor;
				Port1Name.ForeColor = Color.Black; Port2Name.ForeColor = Color.Black;
				Port3Name.ForeColor = Color.Black; Port4Name.ForeColor = Color.Black;

				// Buttons
				Port1Button.BackColor = DefaultBackColor; Port2Button.BackColor = DefaultBackColor;
				Port3Button.BackColor = DefaultBackColor; Port4Button.BackColor = DefaultBackColor;
				Port1Button.ForeColor = Color.Black; Port2Button.ForeColor = Color.Black;
				Port3Button.ForeColor = Color.Black; Port4Button.ForeColor = Color.Black;

				// Status bar
				statusStripUpdate.BackColor = DefaultBackColor; toolStripStatusLabel1.ForeColor = Color.Black;
			}
		}
		
		private void HelpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			try
			{
				// Builds the path of the CHM file from the Documentation folder beside the running
				// assembly; a missing file or any launch error is reported through the catch.
				string Path = Assembly.GetExecutingAssembly().Location;
				Path = System.IO.Path.GetDirectoryName(Path);
				Path += "\\Documentation\\Perseus.chm";
				Process Browser = new Process();
				Browser.StartInfo.FileName = Path;
				Browser.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Documentation Load Failure " + ex.Message);
			}
		}
		/// <summary>
		/// The firmware version is asked for only when connected; otherwise the About form shows
		/// "Unknown", and a failed query shows an error text instead and logs a warning.
		/// </summary>
		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string FWVersion = "Unknown";

			if (connected)
			{
				try
				{ FWVersion = myPerseus.Action("GetFWVersion", ""); }
				catch (Exception exception)
				{
					FWVersion = "Error, no Firmware Version found";
					EventLogger.LogMessage("No firmware found " + exception, TraceLevel.Warning);
				}
			}

			AboutForm AboutForm = new AboutForm("Jalrobex Perseus ASCOM Driver and Commander Software", "Version number: " + Assembly.GetExecutingAssembly().GetName().Version?.ToString(), "Copyright: Jalrobex, Inc. 2018-2022", FWVersion, "http://www.vendor.example/astronomy/support.htm");
			AboutForm.Visible = true;
		}
		private void CheckForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EventLogger.LogMessage("Checking for updates", TraceLevel.Info);
			NewVersionChecker newVersionChecker = new NewVersionChecker();
			try
			{ newVersionChecker.CheckForNewVersion(Assembly.GetExecutingAssembly(), "PerseusSoftware", true, Properties.Resources._4_port5); }
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
		}

		// Site page
		private void PictureBox1_Click(object sender, EventArgs e)
		{
			// Only a Win32Exception whose ErrorCode equals the tested value produces a message;
			// other Win32Exceptions are swallowed, and any other exception is shown.
			try { Process.Start("www.vendor.example"); }
			catch (System.ComponentModel.Win32Exception win32Ex)
			{ if (win32Ex.ErrorCode == -2147467259) { MessageBox.Show(win32Ex.Message); } }
			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// TopMost follows the check state, and the setting is saved so the constructor can restore
		/// it on the next start.
		/// </summary>
		private void AlwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			alwaysOnTopToolStripMenuItem.Checked = !alwaysOnTopToolStripMenuItem.Checked;
			TopMost = alwaysOnTopToolStripMenuItem.Checked;
			Properties.Settings.Default.AlwaysOnTop = alwaysOnTopToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
		}
		private void ConnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The guard makes this one-way, unlike the connection light, which toggles.
			if (!connected) { ConnectionLight_Click(this, null); }
		}
		private void DissconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (connected) { ConnectionLight_Click(this, null); }
		}
		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Disconnects first, so the driver is released before the form is disposed.
			if (connected) { ConnectionLight_Click(this, null); }
			EventLogger.LogMessage("User has terminated the program");
			Dispose();
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// On a Windows shutdown, the method returns right after the base call, without
			// disconnecting or logging.
			if(e.CloseReason == CloseReason.WindowsShutDown) { return; }
			try
			{ if (connected) { ConnectionLight_Click(this, null); } }
			catch { }
			EventLogger.LogMessage("User has terminated the program");
		}
		private void ViewLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("This program's log file can be found in the Event Logger in Computer Management. \nThe ASCOM logs can be found in your standard ASCOM diagnostics folder.");
		}
		/// <summary>
		/// Raised by the PerseusDevice control. Its sender becomes the worker argument. Unlike the
		/// port buttons, the wait cursor is set only when the worker actually starts.
		/// </summary>
		private void PerseusDevice_NewPositionRequested(object sender, EventArgs e)
		{
			if (!MovePerseus.IsBusy)
			{
				Cursor = Cursors.WaitCursor;
				lock (lockObject)
				{ MovePerseus.RunWorkerAsync(sender); }
			}
			EventLogger.LogMessage("Moving to port " + sender);
		}
		private void UpdateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("This will force disconnect your Perseus from all clients.", "Continue?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			if (dialogResult == DialogResult.OK)
			{
				if (myPerseus == null) { myPerseus = new Switch(ProgIdSwitch); }
				// ForceDisconnect errors are ignored, so the firmware tool still launches when no
				// device answers.
				try { myPerseus.Action("ForceDisconnect", string.Empty); }
				catch { }
				string Path = Assembly.GetExecutingAssembly().Location;
				Path = System.IO.Path.GetDirectoryName(Path);
				Path += "\\PerseusFirmwareTool.exe";
				Process firmwareUpdatingProcess = new Process();
				firmwareUpdatingProcess.StartInfo.FileName = Path;
				// The driver's connection string is passed as the tool's command line when it can
				// be read; otherwise the tool starts with no arguments.
				try { firmwareUpdatingProcess.StartInfo.Arguments = myPerseus.Action("GetConnectionString", string.Empty);}
				catch { }
				firmwareUpdatingProcess.Start();
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Connects once at load when the form was built with connectOnStart set to true.
			if(ConnectOnStart && !connected)
			{ ConnectionLight_Click(this, null); }
		}

		private void HidePerseusControlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A checked item means the simulator panel is shown; the new state is saved before the
			// window is resized.
			hidePerseusControlToolStripMenuItem.Checked = !hidePerseusControlToolStripMenuItem.Checked;
			Properties.Settings.Default.ShowPerseusControl = hidePerseusControlToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			if (hidePerseusControlToolStripMenuItem.Checked) { ShowPerseusControl(); return; }
			HidePerseusControl();
		}
		private void HidePerseusControl()
		{
			// Row heights of 100 and 0 leave only the port row. Worked example: a panel of 467 px
			// gives MoveFormHeight = Convert.ToInt32(93.4) = 93, so the form shrinks by 374.
			// Because the panel is anchored on all sides, it shrinks with the form to about 93.
			if (tableLayoutPanel1.RowStyles[0].Height == 100) { return; }
			tableLayoutPanel1.RowStyles[0].Height = 100;
			tableLayoutPanel1.RowStyles[1].Height = 0;
			int CurrentSimHeight = tableLayoutPanel1.Size.Height; // This is the size we're cutting out.
			int MoveFormHeight = Convert.ToInt32(CurrentSimHeight * 0.2F); // 20% is what's being displayed.
			Size = new Size(Width, Height - (CurrentSimHeight - MoveFormHeight)); // Make the form smaller.
		}
		private void ShowPerseusControl() 
		{
			// Returns early when the rows are already at 20/80, which is the designer layout.
			// After a hide, the panel is about 93 px, so the form grows by four times that, 372
			// px, to make room for the 80% row.
			if(tableLayoutPanel1.RowStyles[0].Height == 20) { return; }
			tableLayoutPanel1.RowStyles[0].Height = 20;
			tableLayoutPanel1.RowStyles[1].Height = 80;
			int CurrentSimHeight = tableLayoutPanel1.Size.Height * 4; // This is the height de-shaded.
			Size = new Size(Width, Height + CurrentSimHeight); // Make the form bigger.
		}

		/// <summary>
		/// LEDsOn, LEDsOff and Home are sent as named driver Actions only while a driver is
		/// connected; otherwise the click does nothing. Errors are shown and logged.
		/// </summary>
		private void LEDsOnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{ if (myPerseus != null && myPerseus.Connected) 
				{ myPerseus.Action("LEDsOn", string.Empty); }
			}
			catch (Exception ex) { MessageBox.Show(ex.Message);
				EventLogger.LogError(ex.Message); }
		}
		private void LEDsOffToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
            { if (myPerseus != null && myPerseus.Connected)
				{ myPerseus.Action("LEDsOff", string.Empty);}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message);
				EventLogger.LogError(ex.Message);
			}
		}
		private void HomeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{ if (myPerseus != null && myPerseus.Connected)
				{ myPerseus.Action("Home", string.Empty); } }
			catch (Exception ex)
			{ MessageBox.Show(ex.Message);
				EventLogger.LogError(ex.Message);
			}
		}
	}
}
