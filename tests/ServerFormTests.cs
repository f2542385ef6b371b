/*
 * Shows the server's setup forms (the setup dialog, the port-names form and the calibration
 * wizard), fills in their controls and clicks their buttons. It then reads the results back
 * through ASCOM clients of the server's switch, telescope and focuser, and through the Profile
 * store. Selector builds a fresh switch client for each read. Pump runs the message loop for a
 * fixed time rather than waiting on a condition, giving the forms and the server's moves time to
 * finish.
 */
using Stopwatch = System.Diagnostics.Stopwatch;
using COMException = System.Runtime.InteropServices.COMException;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using Xunit;

namespace Perseus.Tests
{
    /// <summary>
    /// The server's setup forms, shown and clicked as a user does.
    /// </summary>
    public class ServerFormTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A busy loop: DoEvents keeps the forms' events running for the whole span.
        /// </summary>
        static void Pump(int milliseconds)
        {
            var stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
            }
        }

        static Switch Selector()
        {
            return new Switch("ASCOM.PerseusServer.Switch");
        }

        [Fact]
        public void SetupDialogSavesOnOKAndNotOnCancel()
        {
            string before = Selector().Action("GetConnectionString", "");
            // Cancel runs first and must leave the connection string as it was before the test;
            // only then does OK change it.
            foreach (string button in new[] { "buttonCancel", "buttonOK" })
            {
                using (var setup = new ASCOM.PerseusServer.PerseusServerSetup())
                {
                    setup.Show();
                    Find<ComboBox>(setup, "comboBoxComPort").Text = "/dev/ttyUSB7";
                    Find<CheckBox>(setup, "checkBoxFocusOffsets").Checked = true;
                    Find<Button>(setup, button).PerformClick();
                    Assert.Equal(button == "buttonOK" ? "/dev/ttyUSB7" : before, Selector().Action("GetConnectionString", ""));
                }
            }
            // The focus-offsets check box is saved in the switch driver's own key as the text
            // True. With an empty default, a missing value fails the check.
            Assert.Equal("True", new Profile { DeviceType = "Switch" }.GetValue("ASCOM.PerseusServer.Switch", "UseFocusOffsets", "", ""));

            // With pointing offsets off, the clients reach the telescope chosen last.
            var telescope = new Telescope("ASCOM.PerseusServer.Telescope");
            Assert.Equal("Telescope Simulator", telescope.Name);
            foreach (string progId in new[] { "No.Such.Telescope", "ASCOM.Simulator.Telescope" })
            {
                using (var setup = new ASCOM.PerseusServer.PerseusServerSetup())
                {
                    setup.Show();
                    Find<CheckBox>(setup, "checkBoxPointingOffsets").Checked = false;
                    Find<TextBox>(setup, "textBoxTelescope").Text = progId;
                    Find<Button>(setup, "buttonOK").PerformClick();
                }
                // A ProgId that names no telescope makes Name throw COMException; choosing the
                // simulator again makes it work.
                Assert.Equal(progId == "No.Such.Telescope", Record.Exception(() => telescope.Name) is COMException);
            }
        }

        [Fact]
        public void PortNamesFormSavesTheNames()
        {
            using (var names = new ASCOM.PerseusServer.SwitchNamesForm())
            {
                names.Show();
                Find<TextBox>(names, "textBoxPort4").Text = "Eyepiece";
                Find<Button>(names, "buttonOK").PerformClick();
            }
            Assert.Equal("Eyepiece", Selector().Action("GetPort4Name", ""));
        }

        [Fact]
        public void CalibrationWizardSavesOffsetsFromThePortOneZeroPoints()
        {
            // Both offsets are turned on in the profile before the devices connect.
            using (var profile = new Profile { DeviceType = "Switch" })
            {
                profile.WriteValue("ASCOM.PerseusServer.Switch", "UsePointingOffsets", "True");
                profile.WriteValue("ASCOM.PerseusServer.Switch", "UseFocusOffsets", "True");
            }
            using (var device = new DeviceSimulator())
            {
                Switch selector = ServerTests.ConnectSwitch(device);
                var telescope = new Telescope("ASCOM.PerseusServer.Telescope") { Connected = true };
                var focuser = new Focuser("ASCOM.PerseusServer.Focuser") { Connected = true };
                // Connecting reads the device's port, and a new port moves the focuser and mount by
                // its offsets; that is done before the user sets them up.
                Pump(2000);
                // Port 1's zero points: focuser at 20000, mount at RA 10, Dec 20.
                focuser.Move(20000);
                telescope.SlewToCoordinates(10, 20);

                using (var wizard = new ASCOM.PerseusServer.CalibrationWizard())
                {
                    wizard.Show();
                    Pump(500);
                    Find<Button>(wizard, "SaveTelescope").PerformClick();
                    Find<Button>(wizard, "SaveFocuserOffset").PerformClick();

                    // On port 2, once its offsets have been applied, the user re-centres and
                    // refocuses, then saves. A second click while the move is starting moves no
                    // further.
                    Find<Button>(wizard, "NextPort").PerformClick();
                    Find<Button>(wizard, "NextPort").PerformClick();
                    Pump(2000);
                    // The two clicks moved only one port.
                    Assert.Equal(2, selector.GetSwitchValue(0));
                    focuser.Move(20450);
                    telescope.SlewToCoordinates(11, 18.5);
                    Pump(1000);
                    Find<Button>(wizard, "SaveTelescope").PerformClick();
                    Find<Button>(wizard, "SaveFocuserOffset").PerformClick();
                }
                // The offsets are port 2's points less port 1's: 20450 - 20000 = 450, 11 - 10 = 1,
                // and 18.5 - 20 = -1.5, read here with the selector on port 2.
                Assert.Equal("450", selector.Action("GetPortFocuserOffset", ""));
                Assert.Equal("1", selector.Action("GetPortRAOffset", ""));
                Assert.Equal("-1.5", selector.Action("GetPortDecOffset", ""));

                // The clients disconnect before the simulator is killed.
                focuser.Connected = false;
                telescope.Connected = false;
                selector.Connected = false;
            }
        }
    }
}
