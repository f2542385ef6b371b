namespace ASCOM.PerseusServer
{
    partial class PerseusServerSetup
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
            this.labelComPort = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.checkBoxPointingOffsets = new System.Windows.Forms.CheckBox();
            this.labelTelescope = new System.Windows.Forms.Label();
            this.textBoxTelescope = new System.Windows.Forms.TextBox();
            this.checkBoxFocusOffsets = new System.Windows.Forms.CheckBox();
            this.labelFocuser = new System.Windows.Forms.Label();
            this.textBoxFocuser = new System.Windows.Forms.TextBox();
            this.buttonPortNames = new System.Windows.Forms.Button();
            this.buttonCalibration = new System.Windows.Forms.Button();
            this.buttonWiredIP = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelComPort
            // 
            this.labelComPort.Location = new System.Drawing.Point(12, 15);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(125, 20);
            this.labelComPort.TabIndex = 0;
            this.labelComPort.Text = "Selector COM port:";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.FormattingEnabled = true;
            this.comboBoxComPort.Location = new System.Drawing.Point(140, 12);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(200, 21);
            this.comboBoxComPort.TabIndex = 1;
            // 
            // checkBoxPointingOffsets
            // 
            this.checkBoxPointingOffsets.Location = new System.Drawing.Point(12, 45);
            this.checkBoxPointingOffsets.Name = "checkBoxPointingOffsets";
            this.checkBoxPointingOffsets.Size = new System.Drawing.Size(328, 20);
            this.checkBoxPointingOffsets.TabIndex = 2;
            this.checkBoxPointingOffsets.Text = "Use pointing offsets: slew the telescope on a port change";
            // 
            // labelTelescope
            // 
            this.labelTelescope.Location = new System.Drawing.Point(12, 73);
            this.labelTelescope.Name = "labelTelescope";
            this.labelTelescope.Size = new System.Drawing.Size(125, 20);
            this.labelTelescope.TabIndex = 3;
            this.labelTelescope.Text = "Telescope ProgID:";
            // 
            // textBoxTelescope
            // 
            this.textBoxTelescope.Location = new System.Drawing.Point(140, 70);
            this.textBoxTelescope.Name = "textBoxTelescope";
            this.textBoxTelescope.Size = new System.Drawing.Size(200, 20);
            this.textBoxTelescope.TabIndex = 4;
            // 
            // checkBoxFocusOffsets
            // 
            this.checkBoxFocusOffsets.Location = new System.Drawing.Point(12, 103);
            this.checkBoxFocusOffsets.Name = "checkBoxFocusOffsets";
            this.checkBoxFocusOffsets.Size = new System.Drawing.Size(328, 20);
            this.checkBoxFocusOffsets.TabIndex = 5;
            this.checkBoxFocusOffsets.Text = "Use focus offsets: move the focuser on a port change";
            // 
            // labelFocuser
            // 
            this.labelFocuser.Location = new System.Drawing.Point(12, 131);
            this.labelFocuser.Name = "labelFocuser";
            this.labelFocuser.Size = new System.Drawing.Size(125, 20);
            this.labelFocuser.TabIndex = 6;
            this.labelFocuser.Text = "Focuser ProgID:";
            // 
            // textBoxFocuser
            // 
            this.textBoxFocuser.Location = new System.Drawing.Point(140, 128);
            this.textBoxFocuser.Name = "textBoxFocuser";
            this.textBoxFocuser.Size = new System.Drawing.Size(200, 20);
            this.textBoxFocuser.TabIndex = 7;
            // 
            // buttonPortNames
            // 
            this.buttonPortNames.Location = new System.Drawing.Point(12, 165);
            this.buttonPortNames.Name = "buttonPortNames";
            this.buttonPortNames.Size = new System.Drawing.Size(105, 23);
            this.buttonPortNames.TabIndex = 8;
            this.buttonPortNames.Text = "Port names...";
            this.buttonPortNames.UseVisualStyleBackColor = true;
            this.buttonPortNames.Click += new System.EventHandler(this.buttonPortNames_Click);
            // 
            // buttonCalibration
            // 
            this.buttonCalibration.Location = new System.Drawing.Point(123, 165);
            this.buttonCalibration.Name = "buttonCalibration";
            this.buttonCalibration.Size = new System.Drawing.Size(105, 23);
            this.buttonCalibration.TabIndex = 9;
            this.buttonCalibration.Text = "Calibration...";
            this.buttonCalibration.UseVisualStyleBackColor = true;
            this.buttonCalibration.Click += new System.EventHandler(this.buttonCalibration_Click);
            // 
            // buttonWiredIP
            // 
            this.buttonWiredIP.Location = new System.Drawing.Point(234, 165);
            this.buttonWiredIP.Name = "buttonWiredIP";
            this.buttonWiredIP.Size = new System.Drawing.Size(106, 23);
            this.buttonWiredIP.TabIndex = 10;
            this.buttonWiredIP.Text = "Wired IP...";
            this.buttonWiredIP.UseVisualStyleBackColor = true;
            this.buttonWiredIP.Click += new System.EventHandler(this.buttonWiredIP_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(184, 205);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(265, 205);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PerseusServerSetup
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 240);
            this.Controls.Add(this.labelComPort);
            this.Controls.Add(this.comboBoxComPort);
            this.Controls.Add(this.checkBoxPointingOffsets);
            this.Controls.Add(this.labelTelescope);
            this.Controls.Add(this.textBoxTelescope);
            this.Controls.Add(this.checkBoxFocusOffsets);
            this.Controls.Add(this.labelFocuser);
            this.Controls.Add(this.textBoxFocuser);
            this.Controls.Add(this.buttonPortNames);
            this.Controls.Add(this.buttonCalibration);
            this.Controls.Add(this.buttonWiredIP);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PerseusServerSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Perseus Server Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.ComboBox comboBoxComPort;
        private System.Windows.Forms.CheckBox checkBoxPointingOffsets;
        private System.Windows.Forms.Label labelTelescope;
        private System.Windows.Forms.TextBox textBoxTelescope;
        private System.Windows.Forms.CheckBox checkBoxFocusOffsets;
        private System.Windows.Forms.Label labelFocuser;
        private System.Windows.Forms.TextBox textBoxFocuser;
        private System.Windows.Forms.Button buttonPortNames;
        private System.Windows.Forms.Button buttonCalibration;
        private System.Windows.Forms.Button buttonWiredIP;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
