namespace ASCOM.PerseusServer
{
    partial class CalibrationWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationWizard));
            this.NextPort = new System.Windows.Forms.Button();
            this.LastPort = new System.Windows.Forms.Button();
            this.CloseBtnFrm = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.CurrentPort = new System.Windows.Forms.TableLayoutPanel();
            this.CurrentPortLbl = new System.Windows.Forms.Label();
            this.Port4Button = new System.Windows.Forms.Button();
            this.Port3Button = new System.Windows.Forms.Button();
            this.Port2Button = new System.Windows.Forms.Button();
            this.Port1Button = new System.Windows.Forms.Button();
            this.PerseusPortLabel = new System.Windows.Forms.Label();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            this.SaveFocuserOffset = new System.Windows.Forms.Button();
            this.SaveTelescope = new System.Windows.Forms.Button();
            this.HelpButtonFrm = new System.Windows.Forms.Button();
            this.PerseusBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.myPorts = new Jalrobex.Ports.Port();
            this.tableLayoutPanel2.SuspendLayout();
            this.CurrentPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // NextPort
            // 
            this.NextPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NextPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NextPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NextPort.ForeColor = System.Drawing.Color.White;
            this.NextPort.Location = new System.Drawing.Point(551, 267);
            this.NextPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.NextPort.Name = "NextPort";
            this.NextPort.Size = new System.Drawing.Size(63, 23);
            this.NextPort.TabIndex = 18;
            this.NextPort.Text = "Next";
            this.NextPort.UseVisualStyleBackColor = false;
            this.NextPort.Click += new System.EventHandler(this.NextPort_Click);
            // 
            // LastPort
            // 
            this.LastPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LastPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LastPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LastPort.ForeColor = System.Drawing.Color.White;
            this.LastPort.Location = new System.Drawing.Point(482, 267);
            this.LastPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.LastPort.Name = "LastPort";
            this.LastPort.Size = new System.Drawing.Size(63, 23);
            this.LastPort.TabIndex = 19;
            this.LastPort.Text = "Last";
            this.LastPort.UseVisualStyleBackColor = false;
            this.LastPort.Click += new System.EventHandler(this.LastPort_Click);
            // 
            // CloseBtnFrm
            // 
            this.CloseBtnFrm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CloseBtnFrm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CloseBtnFrm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtnFrm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseBtnFrm.ForeColor = System.Drawing.Color.White;
            this.CloseBtnFrm.Location = new System.Drawing.Point(12, 267);
            this.CloseBtnFrm.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.CloseBtnFrm.Name = "CloseBtnFrm";
            this.CloseBtnFrm.Size = new System.Drawing.Size(63, 23);
            this.CloseBtnFrm.TabIndex = 20;
            this.CloseBtnFrm.Text = "Close";
            this.CloseBtnFrm.UseVisualStyleBackColor = false;
            this.CloseBtnFrm.Click += new System.EventHandler(this.CloseForm_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.70408F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.29592F));
            this.tableLayoutPanel2.Controls.Add(this.CurrentPort, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.PerseusPortLabel, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(9, 12);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(501, 30);
            this.tableLayoutPanel2.TabIndex = 21;
            // 
            // CurrentPort
            // 
            this.CurrentPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.CurrentPort.ColumnCount = 5;
            this.CurrentPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.35335F));
            this.CurrentPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.CurrentPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.CurrentPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.CurrentPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66166F));
            this.CurrentPort.Controls.Add(this.CurrentPortLbl, 0, 0);
            this.CurrentPort.Controls.Add(this.Port4Button, 4, 0);
            this.CurrentPort.Controls.Add(this.Port3Button, 3, 0);
            this.CurrentPort.Controls.Add(this.Port2Button, 2, 0);
            this.CurrentPort.Controls.Add(this.Port1Button, 1, 0);
            this.CurrentPort.Location = new System.Drawing.Point(116, 3);
            this.CurrentPort.Name = "CurrentPort";
            this.CurrentPort.RowCount = 1;
            this.CurrentPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CurrentPort.Size = new System.Drawing.Size(156, 24);
            this.CurrentPort.TabIndex = 21;
            // 
            // CurrentPortLbl
            // 
            this.CurrentPortLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CurrentPortLbl.AutoSize = true;
            this.CurrentPortLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentPortLbl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.CurrentPortLbl.Location = new System.Drawing.Point(3, 4);
            this.CurrentPortLbl.Name = "CurrentPortLbl";
            this.CurrentPortLbl.Size = new System.Drawing.Size(15, 15);
            this.CurrentPortLbl.TabIndex = 6;
            this.CurrentPortLbl.Text = "1";
            // 
            // Port4Button
            // 
            this.Port4Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Port4Button.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Port4Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port4Button.ForeColor = System.Drawing.Color.Black;
            this.Port4Button.Location = new System.Drawing.Point(128, 1);
            this.Port4Button.Margin = new System.Windows.Forms.Padding(1);
            this.Port4Button.Name = "Port4Button";
            this.Port4Button.Size = new System.Drawing.Size(27, 22);
            this.Port4Button.TabIndex = 4;
            this.Port4Button.Text = "4";
            this.Port4Button.UseVisualStyleBackColor = false;
            // 
            // Port3Button
            // 
            this.Port3Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Port3Button.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Port3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port3Button.ForeColor = System.Drawing.Color.Black;
            this.Port3Button.Location = new System.Drawing.Point(103, 1);
            this.Port3Button.Margin = new System.Windows.Forms.Padding(1);
            this.Port3Button.Name = "Port3Button";
            this.Port3Button.Size = new System.Drawing.Size(23, 22);
            this.Port3Button.TabIndex = 3;
            this.Port3Button.Text = "3";
            this.Port3Button.UseVisualStyleBackColor = false;
            // 
            // Port2Button
            // 
            this.Port2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Port2Button.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Port2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port2Button.ForeColor = System.Drawing.Color.Black;
            this.Port2Button.Location = new System.Drawing.Point(78, 1);
            this.Port2Button.Margin = new System.Windows.Forms.Padding(1);
            this.Port2Button.Name = "Port2Button";
            this.Port2Button.Size = new System.Drawing.Size(23, 22);
            this.Port2Button.TabIndex = 2;
            this.Port2Button.Text = "2";
            this.Port2Button.UseVisualStyleBackColor = false;
            // 
            // Port1Button
            // 
            this.Port1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Port1Button.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Port1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port1Button.ForeColor = System.Drawing.Color.Black;
            this.Port1Button.Location = new System.Drawing.Point(53, 1);
            this.Port1Button.Margin = new System.Windows.Forms.Padding(1);
            this.Port1Button.Name = "Port1Button";
            this.Port1Button.Size = new System.Drawing.Size(23, 22);
            this.Port1Button.TabIndex = 1;
            this.Port1Button.Text = "1";
            this.Port1Button.UseVisualStyleBackColor = false;
            // 
            // PerseusPortLabel
            // 
            this.PerseusPortLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PerseusPortLabel.AutoSize = true;
            this.PerseusPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PerseusPortLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.PerseusPortLabel.Location = new System.Drawing.Point(3, 8);
            this.PerseusPortLabel.Name = "PerseusPortLabel";
            this.PerseusPortLabel.Size = new System.Drawing.Size(83, 13);
            this.PerseusPortLabel.TabIndex = 0;
            this.PerseusPortLabel.Text = "Perseus Port:";
            // 
            // MainTimer
            // 
            this.MainTimer.Enabled = true;
            this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // SaveFocuserOffset
            // 
            this.SaveFocuserOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveFocuserOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SaveFocuserOffset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveFocuserOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveFocuserOffset.ForeColor = System.Drawing.Color.White;
            this.SaveFocuserOffset.Location = new System.Drawing.Point(551, 237);
            this.SaveFocuserOffset.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.SaveFocuserOffset.Name = "SaveFocuserOffset";
            this.SaveFocuserOffset.Size = new System.Drawing.Size(63, 23);
            this.SaveFocuserOffset.TabIndex = 24;
            this.SaveFocuserOffset.Text = "Save";
            this.SaveFocuserOffset.UseVisualStyleBackColor = false;
            this.SaveFocuserOffset.Click += new System.EventHandler(this.SaveFocuserOffset_Click);
            // 
            // SaveTelescope
            // 
            this.SaveTelescope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveTelescope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SaveTelescope.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveTelescope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveTelescope.ForeColor = System.Drawing.Color.White;
            this.SaveTelescope.Location = new System.Drawing.Point(551, 140);
            this.SaveTelescope.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.SaveTelescope.Name = "SaveTelescope";
            this.SaveTelescope.Size = new System.Drawing.Size(57, 23);
            this.SaveTelescope.TabIndex = 23;
            this.SaveTelescope.Text = "Save";
            this.SaveTelescope.UseVisualStyleBackColor = false;
            this.SaveTelescope.Click += new System.EventHandler(this.SaveTelescope_Click);
            // 
            // HelpButtonFrm
            // 
            this.HelpButtonFrm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpButtonFrm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.HelpButtonFrm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpButtonFrm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButtonFrm.ForeColor = System.Drawing.Color.White;
            this.HelpButtonFrm.Location = new System.Drawing.Point(551, 57);
            this.HelpButtonFrm.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.HelpButtonFrm.Name = "HelpButtonFrm";
            this.HelpButtonFrm.Size = new System.Drawing.Size(57, 22);
            this.HelpButtonFrm.TabIndex = 25;
            this.HelpButtonFrm.Text = "Help";
            this.HelpButtonFrm.UseVisualStyleBackColor = false;
            this.HelpButtonFrm.Click += new System.EventHandler(this.HelpButtonForm_Click);
            // 
            // PerseusBackgroundWorker
            // 
            this.PerseusBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PerseusBackgroundWorker_DoWork);
            // 
            // myPorts
            // 
            this.myPorts.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.myPorts.Location = new System.Drawing.Point(9, 42);
            this.myPorts.Name = "myPorts";
            this.myPorts.Size = new System.Drawing.Size(583, 222);
            this.myPorts.TabIndex = 22;
            // 
            // CalibrationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(621, 299);
            this.Controls.Add(this.SaveFocuserOffset);
            this.Controls.Add(this.SaveTelescope);
            this.Controls.Add(this.HelpButtonFrm);
            this.Controls.Add(this.myPorts);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.CloseBtnFrm);
            this.Controls.Add(this.LastPort);
            this.Controls.Add(this.NextPort);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CalibrationWizard";
            this.Text = "Calibration Wizard";
            this.Shown += new System.EventHandler(this.CalibrationWizard_Shown);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.CurrentPort.ResumeLayout(false);
            this.CurrentPort.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button NextPort;
        private System.Windows.Forms.Button LastPort;
        private System.Windows.Forms.Button CloseBtnFrm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel CurrentPort;
        private System.Windows.Forms.Label CurrentPortLbl;
        private System.Windows.Forms.Button Port4Button;
        private System.Windows.Forms.Button Port3Button;
        private System.Windows.Forms.Button Port2Button;
        private System.Windows.Forms.Button Port1Button;
        private System.Windows.Forms.Label PerseusPortLabel;
        private Jalrobex.Ports.Port myPorts;
        private System.Windows.Forms.Timer MainTimer;
        private System.Windows.Forms.Button SaveFocuserOffset;
        private System.Windows.Forms.Button SaveTelescope;
        private System.Windows.Forms.Button HelpButtonFrm;
        private System.ComponentModel.BackgroundWorker PerseusBackgroundWorker;
    }
}
