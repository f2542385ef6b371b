namespace ASCOM.PerseusServer
{
    partial class IPConfigControl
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
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelStaticIP = new System.Windows.Forms.Label();
            this.textBoxStaticIP = new System.Windows.Forms.TextBox();
            this.labelStaticMask = new System.Windows.Forms.Label();
            this.textBoxStaticMask = new System.Windows.Forms.TextBox();
            this.labelStaticGateway = new System.Windows.Forms.Label();
            this.textBoxStaticGateway = new System.Windows.Forms.TextBox();
            this.checkBoxStaticDHCP = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelCurrent
            // 
            this.labelCurrent.Location = new System.Drawing.Point(3, 0);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(292, 130);
            this.labelCurrent.TabIndex = 0;
            // 
            // labelStaticIP
            // 
            this.labelStaticIP.Location = new System.Drawing.Point(3, 143);
            this.labelStaticIP.Name = "labelStaticIP";
            this.labelStaticIP.Size = new System.Drawing.Size(120, 20);
            this.labelStaticIP.TabIndex = 1;
            this.labelStaticIP.Text = "Static IP address:";
            // 
            // textBoxStaticIP
            // 
            this.textBoxStaticIP.Location = new System.Drawing.Point(129, 140);
            this.textBoxStaticIP.Name = "textBoxStaticIP";
            this.textBoxStaticIP.Size = new System.Drawing.Size(166, 20);
            this.textBoxStaticIP.TabIndex = 2;
            // 
            // labelStaticMask
            // 
            this.labelStaticMask.Location = new System.Drawing.Point(3, 169);
            this.labelStaticMask.Name = "labelStaticMask";
            this.labelStaticMask.Size = new System.Drawing.Size(120, 20);
            this.labelStaticMask.TabIndex = 3;
            this.labelStaticMask.Text = "Network mask:";
            // 
            // textBoxStaticMask
            // 
            this.textBoxStaticMask.Location = new System.Drawing.Point(129, 166);
            this.textBoxStaticMask.Name = "textBoxStaticMask";
            this.textBoxStaticMask.Size = new System.Drawing.Size(166, 20);
            this.textBoxStaticMask.TabIndex = 4;
            // 
            // labelStaticGateway
            // 
            this.labelStaticGateway.Location = new System.Drawing.Point(3, 195);
            this.labelStaticGateway.Name = "labelStaticGateway";
            this.labelStaticGateway.Size = new System.Drawing.Size(120, 20);
            this.labelStaticGateway.TabIndex = 5;
            this.labelStaticGateway.Text = "Gateway:";
            // 
            // textBoxStaticGateway
            // 
            this.textBoxStaticGateway.Location = new System.Drawing.Point(129, 192);
            this.textBoxStaticGateway.Name = "textBoxStaticGateway";
            this.textBoxStaticGateway.Size = new System.Drawing.Size(166, 20);
            this.textBoxStaticGateway.TabIndex = 6;
            // 
            // checkBoxStaticDHCP
            // 
            this.checkBoxStaticDHCP.Location = new System.Drawing.Point(6, 221);
            this.checkBoxStaticDHCP.Name = "checkBoxStaticDHCP";
            this.checkBoxStaticDHCP.Size = new System.Drawing.Size(289, 20);
            this.checkBoxStaticDHCP.TabIndex = 7;
            this.checkBoxStaticDHCP.Text = "DHCP: take the address from the network";
            // 
            // IPConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.labelStaticIP);
            this.Controls.Add(this.textBoxStaticIP);
            this.Controls.Add(this.labelStaticMask);
            this.Controls.Add(this.textBoxStaticMask);
            this.Controls.Add(this.labelStaticGateway);
            this.Controls.Add(this.textBoxStaticGateway);
            this.Controls.Add(this.checkBoxStaticDHCP);
            this.Name = "IPConfigControl";
            this.Size = new System.Drawing.Size(298, 370);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Label labelStaticIP;
        private System.Windows.Forms.TextBox textBoxStaticIP;
        private System.Windows.Forms.Label labelStaticMask;
        private System.Windows.Forms.TextBox textBoxStaticMask;
        private System.Windows.Forms.Label labelStaticGateway;
        private System.Windows.Forms.TextBox textBoxStaticGateway;
        private System.Windows.Forms.CheckBox checkBoxStaticDHCP;
    }
}
