using System;
using ASCOM.DriverAccess;

namespace PerseusClient
{
    /// <summary>
    /// An ASCOM client, as a planetarium or imaging program is: it gets the Perseus server's
    /// Switch, Telescope and Focuser by ProgID, connects them and moves the selector.
    /// Usage: PerseusClient.exe PORT [CONNECTIONSTRING] moves to port 1 to 4;
    /// PerseusClient.exe setup shows the setup dialog while the drivers are connected.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Switch selector = new Switch("ASCOM.PerseusServer.Switch");
            Telescope telescope = new Telescope("ASCOM.PerseusServer.Telescope");
            Focuser focuser = new Focuser("ASCOM.PerseusServer.Focuser");
            if (args.Length > 1)
            {
                selector.Action("SetConnectionString", args[1]);
            }

            selector.Connected = true;
            telescope.Connected = true;
            focuser.Connected = true;
            Show("before", selector, telescope, focuser);
            if (args[0] == "setup")
            {
                selector.SetupDialog();
            }
            else
            {
                selector.SetSwitchValue(0, Convert.ToDouble(args[0]));
            }
            Show("after", selector, telescope, focuser);

            focuser.Connected = false;
            telescope.Connected = false;
            selector.Connected = false;
        }

        static void Show(string when, Switch selector, Telescope telescope, Focuser focuser)
        {
            Console.WriteLine($"{when}: port {selector.GetSwitchValue(0)} \"{selector.GetSwitchName(0)}\", focuser {focuser.Position}, RA {telescope.RightAscension:F4} h, Dec {telescope.Declination:F4}°");
        }
    }
}
