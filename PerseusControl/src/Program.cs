using System;
using System.Linq;
using System.Windows.Forms;

namespace PerseusControl
{
	static class Program
	{
		/// <summary>
		/// The Commander's start. With /connect on the command line it connects to the Perseus
		/// as soon as its window opens.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(CreateMainForm(args));
		}

		internal static MainForm CreateMainForm(string[] args)
		{
			return new MainForm(args.Any(argument => argument.Equals("/connect", StringComparison.OrdinalIgnoreCase)));
		}
	}
}
