namespace ASCOM.PerseusServer
{
    partial class SwitchNamesForm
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
            this.labelPort1 = new System.Windows.Forms.Label();
            this.textBoxPort1 = new System.Windows.Forms.TextBox();
            this.labelPort2 = new System.Windows.Forms.Label();
            this.textBoxPort2 = new System.Windows.Forms.TextBox();
            this.labelPort3 = new System.Windows.Forms.Label();
            this.textBoxPort3 = new System.Windows.Forms.TextBox();
            this.labelPort4 = new System.Windows.Forms.Label();
            this.textBoxPort4 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPort1
            // 
            this.labelPort1.Location = new System.Drawing.Point(12, 15);
            this.labelPort1.Name = "labelPort1";
            this.labelPort1.Size = new System.Drawing.Size(60, 20);
            this.labelPort1.TabIndex = 0;
            this.labelPort1.Text = "Port 1:";
            // 
            // textBoxPort1
            // 
            this.textBoxPort1.Location = new System.Drawing.Point(78, 12);
            this.textBoxPort1.Name = "textBoxPort1";
            this.textBoxPort1.Size = new System.Drawing.Size(180, 20);
            this.textBoxPort1.TabIndex = 1;
            // 
            // labelPort2
            // 
            this.labelPort2.Location = new System.Drawing.Point(12, 43);
            this.labelPort2.Name = "labelPort2";
            this.labelPort2.Size = new System.Drawing.Size(60, 20);
            this.labelPort2.TabIndex = 2;
            this.labelPort2.Text = "Port 2:";
            // 
            // textBoxPort2
            // 
            this.textBoxPort2.Location = new System.Drawing.Point(78, 40);
            this.textBoxPort2.Name = "textBoxPort2";
            this.textBoxPort2.Size = new System.Drawing.Size(180, 20);
            this.textBoxPort2.TabIndex = 3;
            // 
            // labelPort3
            // 
            this.labelPort3.Location = new System.Drawing.Point(12, 71);
            this.labelPort3.Name = "labelPort3";
            this.labelPort3.Size = new System.Drawing.Size(60, 20);
            this.labelPort3.TabIndex = 4;
            this.labelPort3.Text = "Port 3:";
            // 
            // textBoxPort3
            // 
            this.textBoxPort3.Location = new System.Drawing.Point(78, 68);
            this.textBoxPort3.Name = "textBoxPort3";
            this.textBoxPort3.Size = new System.Drawing.Size(180, 20);
            this.textBoxPort3.TabIndex = 5;
            // 
            // labelPort4
            // 
            this.labelPort4.Location = new System.Drawing.Point(12, 99);
            this.labelPort4.Name = "labelPort4";
            this.labelPort4.Size = new System.Drawing.Size(60, 20);
            this.labelPort4.TabIndex = 6;
            this.labelPort4.Text = "Port 4:";
            // 
            // textBoxPort4
            // 
            this.textBoxPort4.Location = new System.Drawing.Point(78, 96);
            this.textBoxPort4.Name = "textBoxPort4";
            this.textBoxPort4.Size = new System.Drawing.Size(180, 20);
            this.textBoxPort4.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(102, 130);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(183, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SwitchNamesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 165);
            this.Controls.Add(this.labelPort1);
            this.Controls.Add(this.textBoxPort1);
            this.Controls.Add(this.labelPort2);
            this.Controls.Add(this.textBoxPort2);
            this.Controls.Add(this.labelPort3);
            this.Controls.Add(this.textBoxPort3);
            this.Controls.Add(this.labelPort4);
            this.Controls.Add(this.textBoxPort4);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwitchNamesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Perseus Port Names";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPort1;
        private System.Windows.Forms.TextBox textBoxPort1;
        private System.Windows.Forms.Label labelPort2;
        private System.Windows.Forms.TextBox textBoxPort2;
        private System.Windows.Forms.Label labelPort3;
        private System.Windows.Forms.TextBox textBoxPort3;
        private System.Windows.Forms.Label labelPort4;
        private System.Windows.Forms.TextBox textBoxPort4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
