namespace PerseusControl
{
	partial class NewVersionForm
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
			this.ProductPicture = new System.Windows.Forms.PictureBox();
			this.MessageLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ProductPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// ProductPicture
			// 
			this.ProductPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.ProductPicture.Location = new System.Drawing.Point(12, 12);
			this.ProductPicture.Name = "ProductPicture";
			this.ProductPicture.Size = new System.Drawing.Size(64, 64);
			this.ProductPicture.TabIndex = 0;
			this.ProductPicture.TabStop = false;
			// 
			// MessageLabel
			// 
			this.MessageLabel.Location = new System.Drawing.Point(88, 12);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(300, 64);
			this.MessageLabel.TabIndex = 1;
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(313, 86);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// NewVersionForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(400, 121);
			this.Controls.Add(this.ProductPicture);
			this.Controls.Add(this.MessageLabel);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewVersionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Check for Updates";
			((System.ComponentModel.ISupportInitialize)(this.ProductPicture)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox ProductPicture;
		private System.Windows.Forms.Label MessageLabel;
		private System.Windows.Forms.Button OKButton;
	}
}
