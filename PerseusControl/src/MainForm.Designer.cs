namespace PerseusControl
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dissconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nightModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hidePerseusControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Port4Light = new System.Windows.Forms.PictureBox();
			this.Port3Light = new System.Windows.Forms.PictureBox();
			this.Port2Light = new System.Windows.Forms.PictureBox();
			this.Port1Light = new System.Windows.Forms.PictureBox();
			this.Port1Button = new System.Windows.Forms.Button();
			this.Port2Button = new System.Windows.Forms.Button();
			this.Port3Button = new System.Windows.Forms.Button();
			this.Port4Button = new System.Windows.Forms.Button();
			this.Port1Name = new System.Windows.Forms.TextBox();
			this.Port2Name = new System.Windows.Forms.TextBox();
			this.Port3Name = new System.Windows.Forms.TextBox();
			this.Port4Name = new System.Windows.Forms.TextBox();
			this.MainTimer = new System.Windows.Forms.Timer(this.components);
			this.MovePerseus = new System.ComponentModel.BackgroundWorker();
			this.ConnectionLight = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.UpdateUI = new System.ComponentModel.BackgroundWorker();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.homeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripUpdate = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.PerseusDevice = new PerseusIconControl.PerseusDevice();
			this.lEDsOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lEDsOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Port4Light)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Port3Light)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Port2Light)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Port1Light)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionLight)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.statusStripUpdate.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.settingsToolStripMenuItem,
			this.viewToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.menuStrip1.Size = new System.Drawing.Size(441, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.connectToolStripMenuItem,
			this.dissconnectToolStripMenuItem,
			this.viewLogToolStripMenuItem,
			this.updateFirmwareToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// connectToolStripMenuItem
			// 
			this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			this.connectToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.connectToolStripMenuItem.Text = "Connect";
			this.connectToolStripMenuItem.Click += new System.EventHandler(this.ConnectToolStripMenuItem_Click);
			// 
			// dissconnectToolStripMenuItem
			// 
			this.dissconnectToolStripMenuItem.Name = "dissconnectToolStripMenuItem";
			this.dissconnectToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.dissconnectToolStripMenuItem.Text = "Disconnect";
			this.dissconnectToolStripMenuItem.Click += new System.EventHandler(this.DissconnectToolStripMenuItem_Click);
			// 
			// viewLogToolStripMenuItem
			// 
			this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
			this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.viewLogToolStripMenuItem.Text = "View Log";
			this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.ViewLogToolStripMenuItem_Click);
			// 
			// updateFirmwareToolStripMenuItem
			// 
			this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
			this.updateFirmwareToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.updateFirmwareToolStripMenuItem.Text = "Update Firmware";
			this.updateFirmwareToolStripMenuItem.Click += new System.EventHandler(this.UpdateFirmwareToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.settingsToolStripMenuItem1,
			this.lEDsOnToolStripMenuItem,
			this.lEDsOffToolStripMenuItem,
			this.homeToolStripMenuItem});
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.settingsToolStripMenuItem.Text = "Setup";
			// 
			// settingsToolStripMenuItem1
			// 
			this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
			this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.settingsToolStripMenuItem1.Text = "Settings";
			this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.SettingsToolStripMenuItem1_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.nightModeToolStripMenuItem,
			this.alwaysOnTopToolStripMenuItem,
			this.hidePerseusControlToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// nightModeToolStripMenuItem
			// 
			this.nightModeToolStripMenuItem.Name = "nightModeToolStripMenuItem";
			this.nightModeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.nightModeToolStripMenuItem.Text = "Night Mode";
			this.nightModeToolStripMenuItem.Click += new System.EventHandler(this.NightModeToolStripMenuItem_Click);
			// 
			// alwaysOnTopToolStripMenuItem
			// 
			this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
			this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.alwaysOnTopToolStripMenuItem.Text = "Always on Top";
			this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.AlwaysOnTopToolStripMenuItem_Click);
			// 
			// hidePerseusControlToolStripMenuItem
			// 
			this.hidePerseusControlToolStripMenuItem.Checked = true;
			this.hidePerseusControlToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.hidePerseusControlToolStripMenuItem.Name = "hidePerseusControlToolStripMenuItem";
			this.hidePerseusControlToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.hidePerseusControlToolStripMenuItem.Text = "Perseus Simulator";
			this.hidePerseusControlToolStripMenuItem.Click += new System.EventHandler(this.HidePerseusControlToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem1,
			this.aboutToolStripMenuItem,
			this.checkForUpdatesToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.HelpToolStripMenuItem1_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
			// 
			// checkForUpdatesToolStripMenuItem
			// 
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.CheckForUpdatesToolStripMenuItem_Click);
			// 
			// Port4Light
			// 
			this.Port4Light.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.Port4Light.ErrorImage = null;
			this.Port4Light.InitialImage = null;
			this.Port4Light.Location = new System.Drawing.Point(358, 30);
			this.Port4Light.Name = "Port4Light";
			this.Port4Light.Size = new System.Drawing.Size(19, 21);
			this.Port4Light.TabIndex = 3;
			this.Port4Light.TabStop = false;
			// 
			// Port3Light
			// 
			this.Port3Light.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.Port3Light.ErrorImage = null;
			this.Port3Light.InitialImage = null;
			this.Port3Light.Location = new System.Drawing.Point(261, 30);
			this.Port3Light.Name = "Port3Light";
			this.Port3Light.Size = new System.Drawing.Size(19, 21);
			this.Port3Light.TabIndex = 2;
			this.Port3Light.TabStop = false;
			// 
			// Port2Light
			// 
			this.Port2Light.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.Port2Light.ErrorImage = null;
			this.Port2Light.InitialImage = null;
			this.Port2Light.Location = new System.Drawing.Point(166, 30);
			this.Port2Light.Name = "Port2Light";
			this.Port2Light.Size = new System.Drawing.Size(19, 21);
			this.Port2Light.TabIndex = 1;
			this.Port2Light.TabStop = false;
			// 
			// Port1Light
			// 
			this.Port1Light.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.Port1Light.ErrorImage = null;
			this.Port1Light.InitialImage = null;
			this.Port1Light.Location = new System.Drawing.Point(71, 30);
			this.Port1Light.Name = "Port1Light";
			this.Port1Light.Size = new System.Drawing.Size(19, 21);
			this.Port1Light.TabIndex = 0;
			this.Port1Light.TabStop = false;
			// 
			// Port1Button
			// 
			this.Port1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port1Button.Enabled = false;
			this.Port1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Port1Button.Location = new System.Drawing.Point(36, 57);
			this.Port1Button.Name = "Port1Button";
			this.Port1Button.Size = new System.Drawing.Size(89, 33);
			this.Port1Button.TabIndex = 6;
			this.Port1Button.Text = "1";
			this.Port1Button.UseVisualStyleBackColor = true;
			this.Port1Button.Click += new System.EventHandler(this.Port1Button_Click);
			// 
			// Port2Button
			// 
			this.Port2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port2Button.Enabled = false;
			this.Port2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Port2Button.Location = new System.Drawing.Point(131, 57);
			this.Port2Button.Name = "Port2Button";
			this.Port2Button.Size = new System.Drawing.Size(89, 33);
			this.Port2Button.TabIndex = 7;
			this.Port2Button.Text = "2";
			this.Port2Button.UseVisualStyleBackColor = true;
			this.Port2Button.Click += new System.EventHandler(this.Port2Button_Click);
			// 
			// Port3Button
			// 
			this.Port3Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port3Button.Enabled = false;
			this.Port3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Port3Button.Location = new System.Drawing.Point(226, 57);
			this.Port3Button.Name = "Port3Button";
			this.Port3Button.Size = new System.Drawing.Size(89, 33);
			this.Port3Button.TabIndex = 8;
			this.Port3Button.Text = "3";
			this.Port3Button.UseVisualStyleBackColor = true;
			this.Port3Button.Click += new System.EventHandler(this.Port3Button_Click);
			// 
			// Port4Button
			// 
			this.Port4Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port4Button.Enabled = false;
			this.Port4Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Port4Button.Location = new System.Drawing.Point(321, 57);
			this.Port4Button.Name = "Port4Button";
			this.Port4Button.Size = new System.Drawing.Size(93, 33);
			this.Port4Button.TabIndex = 9;
			this.Port4Button.Text = "4";
			this.Port4Button.UseVisualStyleBackColor = true;
			this.Port4Button.Click += new System.EventHandler(this.Port4Button_Click);
			// 
			// Port1Name
			// 
			this.Port1Name.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port1Name.BackColor = System.Drawing.SystemColors.Control;
			this.Port1Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Port1Name.Enabled = false;
			this.Port1Name.Location = new System.Drawing.Point(36, 3);
			this.Port1Name.Name = "Port1Name";
			this.Port1Name.ReadOnly = true;
			this.Port1Name.Size = new System.Drawing.Size(89, 21);
			this.Port1Name.TabIndex = 11;
			this.Port1Name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Port2Name
			// 
			this.Port2Name.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port2Name.BackColor = System.Drawing.SystemColors.Control;
			this.Port2Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Port2Name.Enabled = false;
			this.Port2Name.Location = new System.Drawing.Point(131, 3);
			this.Port2Name.Name = "Port2Name";
			this.Port2Name.ReadOnly = true;
			this.Port2Name.Size = new System.Drawing.Size(89, 21);
			this.Port2Name.TabIndex = 12;
			this.Port2Name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Port3Name
			// 
			this.Port3Name.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port3Name.BackColor = System.Drawing.SystemColors.Control;
			this.Port3Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Port3Name.Enabled = false;
			this.Port3Name.Location = new System.Drawing.Point(226, 3);
			this.Port3Name.Name = "Port3Name";
			this.Port3Name.ReadOnly = true;
			this.Port3Name.Size = new System.Drawing.Size(89, 21);
			this.Port3Name.TabIndex = 13;
			this.Port3Name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Port4Name
			// 
			this.Port4Name.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Port4Name.BackColor = System.Drawing.SystemColors.Control;
			this.Port4Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Port4Name.Enabled = false;
			this.Port4Name.Location = new System.Drawing.Point(321, 3);
			this.Port4Name.Name = "Port4Name";
			this.Port4Name.ReadOnly = true;
			this.Port4Name.Size = new System.Drawing.Size(93, 21);
			this.Port4Name.TabIndex = 14;
			this.Port4Name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// MainTimer
			// 
			this.MainTimer.Interval = 50;
			this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
			// 
			// MovePerseus
			// 
			this.MovePerseus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MovePerseus_DoWork);
			// 
			// ConnectionLight
			// 
			this.ConnectionLight.Image = global::PerseusControl.Properties.Resources.GreyLight;
			this.ConnectionLight.InitialImage = global::PerseusControl.Properties.Resources.GreyLight;
			this.ConnectionLight.Location = new System.Drawing.Point(3, 3);
			this.ConnectionLight.Name = "ConnectionLight";
			this.ConnectionLight.Size = new System.Drawing.Size(22, 21);
			this.ConnectionLight.TabIndex = 10;
			this.ConnectionLight.TabStop = false;
			this.toolTip1.SetToolTip(this.ConnectionLight, "Click here to Connect");
			this.ConnectionLight.Click += new System.EventHandler(this.ConnectionLight_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.PerseusDevice, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 32);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(417, 467);
			this.tableLayoutPanel1.TabIndex = 18;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 5;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tableLayoutPanel2.Controls.Add(this.ConnectionLight, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.Port4Button, 4, 2);
			this.tableLayoutPanel2.Controls.Add(this.Port1Button, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.Port2Button, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.Port3Button, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.Port1Light, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.Port2Light, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.Port3Light, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.Port4Light, 4, 1);
			this.tableLayoutPanel2.Controls.Add(this.Port3Name, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.Port1Name, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.Port4Name, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.Port2Name, 2, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(417, 93);
			this.tableLayoutPanel2.TabIndex = 18;
			// 
			// homeToolStripMenuItem
			// 
			this.homeToolStripMenuItem.Name = "homeToolStripMenuItem";
			this.homeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.homeToolStripMenuItem.Text = "Home";
			this.homeToolStripMenuItem.Click += new System.EventHandler(this.HomeToolStripMenuItem_Click);
			// 
			// statusStripUpdate
			// 
			this.statusStripUpdate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStripUpdate.Location = new System.Drawing.Point(0, 502);
			this.statusStripUpdate.Name = "statusStripUpdate";
			this.statusStripUpdate.Size = new System.Drawing.Size(441, 22);
			this.statusStripUpdate.TabIndex = 19;
			this.statusStripUpdate.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(131, 17);
			this.toolStripStatusLabel1.Text = "Waiting for Connection";
			// 
			// PerseusDevice
			// 
			this.PerseusDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PerseusDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PerseusDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PerseusDevice.Location = new System.Drawing.Point(3, 96);
			this.PerseusDevice.Name = "PerseusDevice";
			this.PerseusDevice.Size = new System.Drawing.Size(411, 368);
			this.PerseusDevice.TabIndex = 17;
			this.PerseusDevice.NewPositionRequested += new System.EventHandler(this.PerseusDevice_NewPositionRequested);
			// 
			// lEDsOnToolStripMenuItem
			// 
			this.lEDsOnToolStripMenuItem.Name = "lEDsOnToolStripMenuItem";
			this.lEDsOnToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.lEDsOnToolStripMenuItem.Text = "LEDs On";
			this.lEDsOnToolStripMenuItem.Click += new System.EventHandler(this.LEDsOnToolStripMenuItem_Click);
			// 
			// lEDsOffToolStripMenuItem
			// 
			this.lEDsOffToolStripMenuItem.Name = "lEDsOffToolStripMenuItem";
			this.lEDsOffToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.lEDsOffToolStripMenuItem.Text = "LEDs Off";
			this.lEDsOffToolStripMenuItem.Click += new System.EventHandler(this.LEDsOffToolStripMenuItem_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(441, 524);
			this.Controls.Add(this.statusStripUpdate);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Text = "Perseus Commander";
			this.TransparencyKey = System.Drawing.Color.Bisque;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Port4Light)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Port3Light)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Port2Light)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Port1Light)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionLight)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.statusStripUpdate.ResumeLayout(false);
			this.statusStripUpdate.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
		private System.Windows.Forms.Button Port1Button;
		private System.Windows.Forms.Button Port2Button;
		private System.Windows.Forms.Button Port3Button;
		private System.Windows.Forms.Button Port4Button;
		private System.Windows.Forms.PictureBox ConnectionLight;
		private System.Windows.Forms.TextBox Port1Name;
		private System.Windows.Forms.TextBox Port2Name;
		private System.Windows.Forms.TextBox Port3Name;
		private System.Windows.Forms.TextBox Port4Name;
		private System.Windows.Forms.Timer MainTimer;
		private System.ComponentModel.BackgroundWorker MovePerseus;
		private System.Windows.Forms.PictureBox Port1Light;
		private System.Windows.Forms.PictureBox Port4Light;
		private System.Windows.Forms.PictureBox Port3Light;
		private System.Windows.Forms.PictureBox Port2Light;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nightModeToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.BackgroundWorker UpdateUI;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dissconnectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
		private PerseusIconControl.PerseusDevice PerseusDevice;
		private System.Windows.Forms.ToolStripMenuItem updateFirmwareToolStripMenuItem;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.ToolStripMenuItem hidePerseusControlToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem homeToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStripUpdate;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripMenuItem lEDsOnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lEDsOffToolStripMenuItem;
	}
}
