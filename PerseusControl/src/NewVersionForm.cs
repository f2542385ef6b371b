using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerseusControl
{
	/// <summary>
	/// The answer of the new version check, beside the product's picture.
	/// </summary>
	public partial class NewVersionForm : Form
	{
		public NewVersionForm(string message, Image image)
		{
			InitializeComponent();
			MessageLabel.Text = message;
			ProductPicture.Image = image;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
