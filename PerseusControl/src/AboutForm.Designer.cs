namespace PerseusControl
{
	partial class AboutForm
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
			this.TitleLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.CopyrightLabel = new System.Windows.Forms.Label();
			this.FirmwareLabel = new System.Windows.Forms.Label();
			this.UrlLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TitleLabel.Location = new System.Drawing.Point(12, 12);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(380, 36);
			this.TitleLabel.TabIndex = 0;
			// 
			// VersionLabel
			// 
			this.VersionLabel.Location = new System.Drawing.Point(12, 52);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.Size = new System.Drawing.Size(380, 20);
			this.VersionLabel.TabIndex = 1;
			// 
			// CopyrightLabel
			// 
			this.CopyrightLabel.Location = new System.Drawing.Point(12, 76);
			this.CopyrightLabel.Name = "CopyrightLabel";
			this.CopyrightLabel.Size = new System.Drawing.Size(380, 20);
			this.CopyrightLabel.TabIndex = 2;
			// 
			// FirmwareLabel
			// 
			this.FirmwareLabel.Location = new System.Drawing.Point(12, 100);
			this.FirmwareLabel.Name = "FirmwareLabel";
			this.FirmwareLabel.Size = new System.Drawing.Size(380, 20);
			this.FirmwareLabel.TabIndex = 3;
			// 
			// UrlLabel
			// 
			this.UrlLabel.Location = new System.Drawing.Point(12, 124);
			this.UrlLabel.Name = "UrlLabel";
			this.UrlLabel.Size = new System.Drawing.Size(380, 20);
			this.UrlLabel.TabIndex = 4;
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(317, 152);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// AboutForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(404, 187);
			this.Controls.Add(this.TitleLabel);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.CopyrightLabel);
			this.Controls.Add(this.FirmwareLabel);
			this.Controls.Add(this.UrlLabel);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About Perseus Commander";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.Label CopyrightLabel;
		private System.Windows.Forms.Label FirmwareLabel;
		private System.Windows.Forms.Label UrlLabel;
		private System.Windows.Forms.Button OKButton;
	}
}
