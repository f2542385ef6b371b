namespace Jalrobex.Ports
{
    partial class Port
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
            this.TelescopeLabel = new System.Windows.Forms.Label();
            this.FocuserLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TelescopeLabel
            // 
            this.TelescopeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TelescopeLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.TelescopeLabel.Location = new System.Drawing.Point(10, 50);
            this.TelescopeLabel.Name = "TelescopeLabel";
            this.TelescopeLabel.Size = new System.Drawing.Size(520, 60);
            this.TelescopeLabel.TabIndex = 0;
            this.TelescopeLabel.Text = "Telescope: no reading";
            // 
            // FocuserLabel
            // 
            this.FocuserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocuserLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FocuserLabel.Location = new System.Drawing.Point(10, 150);
            this.FocuserLabel.Name = "FocuserLabel";
            this.FocuserLabel.Size = new System.Drawing.Size(520, 60);
            this.FocuserLabel.TabIndex = 1;
            this.FocuserLabel.Text = "Focuser: no reading";
            // 
            // Port
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TelescopeLabel);
            this.Controls.Add(this.FocuserLabel);
            this.Name = "Port";
            this.Size = new System.Drawing.Size(583, 222);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label TelescopeLabel;
        private System.Windows.Forms.Label FocuserLabel;
    }
}
