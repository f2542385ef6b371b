using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerseusIconControl
{
	/// <summary>
	/// A picture of the selector: its body with the four ports around it, clockwise from port 1 at
	/// the top, the active port in red. Clicking a port raises NewPositionRequested with that port
	/// number as the sender.
	/// </summary>
	public partial class PerseusDevice : UserControl
	{
		private int position;

		public event EventHandler NewPositionRequested;

		public PerseusDevice()
		{
			InitializeComponent();
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public void UpdatePosition(int port)
		{
			if (port != position)
			{
				position = port;
				Invalidate();
			}
		}

		private Rectangle PortBounds(int port)
		{
			int side = Math.Min(Width, Height);
			int size = side / 5;
			int distance = side / 2 - size / 2 - 4;
			double angle = (port - 1) * Math.PI / 2;
			int x = Width / 2 + (int)Math.Round(distance * Math.Sin(angle)) - size / 2;
			int y = Height / 2 - (int)Math.Round(distance * Math.Cos(angle)) - size / 2;
			return new Rectangle(x, y, size, size);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int body = Math.Min(Width, Height) / 2;
			e.Graphics.FillRectangle(Brushes.DimGray, (Width - body) / 2, (Height - body) / 2, body, body);
			for (int port = 1; port <= 4; port++)
			{
				Rectangle bounds = PortBounds(port);
				e.Graphics.FillEllipse(port == position ? Brushes.Red : Brushes.Gray, bounds);
				TextRenderer.DrawText(e.Graphics, port.ToString(), Font, bounds, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int port = 1; port <= 4; port++)
			{
				if (PortBounds(port).Contains(e.Location))
				{
					NewPositionRequested?.Invoke(port, EventArgs.Empty);
				}
			}
		}
	}
}
