namespace ASCOM.PerseusServer
{
    partial class WiredIPSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiredIPSettings));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ipConfigControl1 = new IPConfigControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RestoreButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(15, 467);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(240, 467);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ipConfigControl1
            // 
            this.ipConfigControl1.CurrentGateway = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.CurrentGateway")));
            this.ipConfigControl1.CurrentIP = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.CurrentIP")));
            this.ipConfigControl1.CurrentMask = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.CurrentMask")));
            this.ipConfigControl1.DefaultIP = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.DefaultIP")));
            this.ipConfigControl1.DefaultMask = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.DefaultMask")));
            this.ipConfigControl1.DHCPOn = true;
            this.ipConfigControl1.Location = new System.Drawing.Point(15, 91);
            this.ipConfigControl1.MacAddress = "0.0.0.0";
            this.ipConfigControl1.Name = "ipConfigControl1";
            this.ipConfigControl1.NetBIOSName = "0.0.0.0";
            this.ipConfigControl1.PrimaryDNS = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.PrimaryDNS")));
            this.ipConfigControl1.SecondaryDNS = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.SecondaryDNS")));
            this.ipConfigControl1.Size = new System.Drawing.Size(298, 370);
            this.ipConfigControl1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 60);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(222, 19);
            this.label5.TabIndex = 7;
            this.label5.Text = "Restore Static IP settings to factory defaults:";
            // 
            // RestoreButton
            // 
            this.RestoreButton.AutoSize = true;
            this.RestoreButton.Location = new System.Drawing.Point(237, 64);
            this.RestoreButton.Name = "RestoreButton";
            this.RestoreButton.Size = new System.Drawing.Size(78, 23);
            this.RestoreButton.TabIndex = 8;
            this.RestoreButton.Text = "Restore";
            this.RestoreButton.UseVisualStyleBackColor = true;
            this.RestoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
            // 
            // WiredIPSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 499);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.RestoreButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.ipConfigControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WiredIPSettings";
            this.Text = "Wired IP Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IPConfigControl ipConfigControl1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button RestoreButton;
    }
}
