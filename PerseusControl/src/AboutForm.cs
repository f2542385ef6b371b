using System;
using System.Windows.Forms;

namespace PerseusControl
{
	/// <summary>
	/// Shows the program's title, version, copyright, the Perseus firmware version and the
	/// support address.
	/// </summary>
	public partial class AboutForm : Form
	{
		public AboutForm(string title, string version, string copyright, string firmware, string url)
		{
			InitializeComponent();
			TitleLabel.Text = title;
			VersionLabel.Text = version;
			CopyrightLabel.Text = copyright;
			FirmwareLabel.Text = "Firmware version: " + firmware;
			UrlLabel.Text = url;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
