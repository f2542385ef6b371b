/*
 * Tests the server's Switch, Telescope and Focuser drivers as ASCOM clients see them, creating
 * each by ProgID through DriverAccess. The switch tests start a DeviceSimulator and hand its
 * PortName to the switch as the connection string. SelectorOn and ConnectSwitch prepare a switch
 * in that order: drop any leftover link, set the connection string, then connect. The tests cover
 * per-client connection counting, port selection and actions, focuser and mount moves by offset
 * differences on port changes, an external example client, COM registration, and the Hub's client
 * ids.
 */
using System;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using ASCOM;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using Xunit;

namespace Perseus.Tests
{
    /// <summary>
    /// The server's drivers as an ASCOM client reaches them: created by ProgID through DriverAccess,
    /// against the device simulator and the ASCOM simulators.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// Returns a switch aimed at the simulator's port but not yet connected; ConnectSwitch adds
        /// the connect step.
        /// </summary>
        internal static Switch SelectorOn(DeviceSimulator device)
        {
            var selector = new Switch("ASCOM.PerseusServer.Switch");
            // A link left open by a failed test would keep the device of that test.
            selector.Action("ForceDisconnect", "");
            // The simulator's PortName is what GetConnectionString and GetCOMPort are later
            // expected to return.
            selector.Action("SetConnectionString", device.PortName);
            return selector;
        }

        internal static Switch ConnectSwitch(DeviceSimulator device)
        {
            Switch selector = SelectorOn(device);
            selector.Connected = true;
            return selector;
        }

        [Fact]
        public void SwitchConnectionIsCountedPerClient()
        {
            using (var device = new DeviceSimulator())
            {
                Switch first = ConnectSwitch(device);
                // This second instance never gets a connection string of its own, yet the test
                // expects it to reach the device. So the link set up through the first instance is
                // held by the server, not by each driver instance.
                var second = new Switch("ASCOM.PerseusServer.Switch") { Connected = true };
                // Disconnecting one client must not drop the link while another client is still
                // connected.
                first.Connected = false;
                Assert.False(first.Connected);
                Assert.True(second.Connected);
                Assert.Equal("Perseus G2 sim 1.0", second.Action("GetFWVersion", ""));

                second.Connected = false;
                // Once the last client has disconnected, AClientConnected answers "False".
                Assert.Equal("False", second.Action("AClientConnected", ""));
                // Without the link, the device actions are refused and the others still work.
                foreach (string action in new[] { "GetFWVersion", "IsHomed", "Home", "LEDsOn", "SavePortFocuserOffset", "GetGeneration" })
                {
                    // Each device action is given the argument "1" and must raise
                    // NotConnectedException, whether it queries or commands the device.
                    Assert.Throws<NotConnectedException>(() => second.Action(action, "1"));
                }
                // The connection string needs no link, so it still reads back after the
                // disconnect.
                Assert.Equal(device.PortName, second.Action("GetConnectionString", ""));
            }
        }

        [Fact]
        public void SwitchMovesToEachPortWithItsNameAndDescription()
        {
            using (var device = new DeviceSimulator())
            {
                Switch selector = ConnectSwitch(device);
                // The names are set by port number (1 to 4), but they are read through switch 0.
                // So GetSwitchName(0) follows the selected port, while the description stays
                // "Perseus Port n".
                for (short port = 1; port <= 4; port++)
                {
                    selector.SetSwitchName(port, "Instrument " + port);
                    selector.SetSwitchValue(0, port);
                    Assert.Equal(port, selector.GetSwitchValue(0));
                    Assert.Equal("Instrument " + port, selector.GetSwitchName(0));
                    Assert.Equal("Perseus Port " + port, selector.GetSwitchDescription(0));
                }
                // The boolean form maps false to the lowest port (1) and true to the highest (4).
                selector.SetSwitch(0, false);
                Assert.Equal(1, selector.GetSwitchValue(0));
                selector.SetSwitch(0, true);
                Assert.Equal(4, selector.GetSwitchValue(0));

                // Only switch 0 exists, and its values run from 1 to 4; port 5 is rejected for
                // naming as well.
                Assert.Throws<InvalidValueException>(() => selector.GetSwitchValue(1));
                Assert.Throws<InvalidValueException>(() => selector.SetSwitchValue(0, 0));
                Assert.Throws<InvalidValueException>(() => selector.SetSwitchValue(0, 5));
                Assert.Throws<InvalidValueException>(() => selector.SetSwitchName(5, "none"));
                // The rejected calls leave the selection where it was.
                Assert.Equal(4, selector.GetSwitchValue(0));
                selector.Connected = false;
            }
        }

        [Fact]
        public void SwitchActionsReachTheDeviceAndTheController()
        {
            // The simulator reports the firmware string given on its command line, and
            // GetFWVersion passes it through unchanged.
            using (var device = new DeviceSimulator("--firmware \"FW 2.1\""))
            {
                Switch selector = ConnectSwitch(device);
                Assert.Equal("FW 2.1", selector.Action("GetFWVersion", ""));
                Assert.Equal("2", selector.Action("GetGeneration", ""));
                Assert.Equal("True", selector.Action("AClientConnected", ""));
                // LED commands return an empty string rather than a status.
                Assert.Equal("", selector.Action("LEDsOff", ""));
                Assert.Equal("", selector.Action("LEDsOn", ""));
                selector.SetSwitchValue(0, 3);
                // Homing from port 3 returns the selector to port 1 and sets IsHomed.
                selector.Action("Home", "");
                Assert.Equal(1, selector.GetSwitchValue(0));
                Assert.Equal("True", selector.Action("IsHomed", ""));

                // The offsets are stored for the port selected at the time (port 3 here) and read
                // back in the same text form.
                selector.Action("SavePortRAOffset", "0.5");
                selector.Action("SavePortDecOffset", "-2");
                selector.Action("SavePortFocuserOffset", "150");
                Assert.Equal("0.5", selector.Action("GetPortRAOffset", ""));
                Assert.Equal("-2", selector.Action("GetPortDecOffset", ""));
                Assert.Equal("150", selector.Action("GetPortFocuserOffset", ""));
                // The focuser offset must be an integer: "12.5" raises FormatException, while the
                // RA offset accepted "0.5".
                Assert.Throws<FormatException>(() => selector.Action("SavePortFocuserOffset", "12.5"));

                selector.Action("SetPort2Name", "Spectrograph");
                Assert.Equal("Spectrograph", selector.Action("GetPort2Name", ""));
                Assert.Equal(device.PortName, selector.Action("GetCOMPort", ""));
                selector.Action("SetConnectionType", "0");
                Assert.Equal("Serial", selector.Action("GetConnectionType", ""));
                selector.Action("SetWiredIPAddress", "10.1.2.3");
                Assert.Equal("10.1.2.3", selector.Action("GetSavedIPAddress", ""));
                // A known but unsupported action gives NotSupportedException. An unknown name
                // gives ActionNotImplementedException instead.
                Assert.Throws<NotSupportedException>(() => selector.Action("ResetWiredEthernet", ""));
                Assert.Throws<ActionNotImplementedException>(() => selector.Action("Unknown", ""));

                selector.Action("ForceDisconnect", "");
                // ForceDisconnect drops the link for every client, so Connected reads false even
                // though this client never disconnected.
                Assert.False(selector.Connected);
                selector.Connected = false;
            }
        }

        [Fact]
        public void TelescopeAndFocuserPassThroughCountedPerClient()
        {
            // No DeviceSimulator is needed here, because the telescope and focuser drivers pass
            // through to the ASCOM simulators.
            var telescopes = new[] { new Telescope("ASCOM.PerseusServer.Telescope"), new Telescope("ASCOM.PerseusServer.Telescope") };
            var focusers = new[] { new Focuser("ASCOM.PerseusServer.Focuser"), new Focuser("ASCOM.PerseusServer.Focuser") };
            foreach (Telescope telescope in telescopes) { telescope.Connected = true; }
            foreach (Focuser focuser in focusers) { focuser.Connected = true; }
            telescopes[0].Connected = false;
            focusers[0].Connected = false;
            Assert.False(telescopes[0].Connected);
            Assert.True(telescopes[1].Connected);
            Assert.Equal("True", telescopes[1].Action("AClientConnected", ""));
            Assert.Equal("True", focusers[1].Action("AClientConnected", ""));

            Assert.Equal("Telescope Simulator", telescopes[1].Name);
            telescopes[1].SlewToCoordinates(7.5, -10);
            Assert.Equal(7.5, telescopes[1].RightAscension);
            // Both instances drive the same mount: the slew through index 1 shows up when reading
            // through the disconnected index 0.
            Assert.Equal(-10, telescopes[0].Declination);
            focusers[1].Move(1234);
            Assert.Equal(1234, focusers[0].Position);
            // MaxStep of 50000 is the limit that the port-4 move in the offset test runs into.
            Assert.Equal(50000, focusers[1].MaxStep);

            // A client released while others are connected leaves the mount to them.
            telescopes[0].Dispose();
            Assert.Equal("True", telescopes[1].Action("AClientConnected", ""));

            telescopes[1].Connected = false;
            focusers[1].Connected = false;
            // AClientConnected can still be asked after this client has disconnected.
            Assert.Equal("False", telescopes[1].Action("AClientConnected", ""));
            Assert.Equal("False", focusers[1].Action("AClientConnected", ""));
        }

        [Fact]
        public void PortChangesMoveTheFocuserAndMountByTheOffsetDifference()
        {
            using (var device = new DeviceSimulator())
            {
                Switch selector = ConnectSwitch(device);
                var telescope = new Telescope("ASCOM.PerseusServer.Telescope") { Connected = true };
                var focuser = new Focuser("ASCOM.PerseusServer.Focuser") { Connected = true };
                // One row per port, in the order focuser steps, RA hours, Dec degrees. A port
                // change moves each axis by the new row minus the old row.
                string[][] offsets = { new[] { "0", "0", "0" }, new[] { "300", "0.5", "-1" }, new[] { "-200", "-0.25", "2" }, new[] { "60000", "0", "0" } };
                for (short port = 1; port <= 4; port++)
                {
                    selector.SetSwitchValue(0, port);
                    selector.Action("SavePortFocuserOffset", offsets[port - 1][0]);
                    selector.Action("SavePortRAOffset", offsets[port - 1][1]);
                    selector.Action("SavePortDecOffset", offsets[port - 1][2]);
                }
                // The offsets are saved while stepping through the ports, so the starting
                // positions are set only after returning to port 1.
                selector.SetSwitchValue(0, 1);
                focuser.Move(25000);
                telescope.SlewToCoordinates(23.75, 30);

                // RA wraps round past 24 hours and back.
                selector.SetSwitchValue(0, 2);
                // The focuser moves asynchronously, so its position is polled. Port 1 to port 2
                // moves it by 300 - 0, giving 25000 + 300 = 25300. RA 23.75 + 0.5 = 24.25 wraps to
                // 0.25, and Dec 30 - 1 = 29.
                Assert.True(DeviceSimulator.WaitFor(() => focuser.Position == 25300));
                Assert.Equal(0.25, telescope.RightAscension, 6);
                Assert.Equal(29, telescope.Declination, 6);

                // A switch made by hand on the device moves them the same way.
                device.Type("3");
                // Port 2 to port 3 moves the focuser by -200 - 300 = -500, giving 24800. RA 0.25 +
                // (-0.25 - 0.5) = -0.5 wraps to 23.5, and Dec 29 + (2 - -1) = 32.
                Assert.True(DeviceSimulator.WaitFor(() => focuser.Position == 24800));
                Assert.Equal(23.5, telescope.RightAscension, 6);
                Assert.Equal(32, telescope.Declination, 6);

                // A focuser target past MaxStep stops at MaxStep.
                selector.SetSwitchValue(0, 4);
                // Port 3 to port 4 asks for 24800 + (60000 - -200) = 85000, which is clamped to
                // MaxStep, 50000.
                Assert.True(DeviceSimulator.WaitFor(() => focuser.Position == 50000));

                focuser.Connected = false;
                telescope.Connected = false;
                selector.Connected = false;
            }
        }

        [Fact]
        public void ExampleClientMovesTheSelectorThroughTheDrivers()
        {
            using (var device = new DeviceSimulator())
            {
                // The example client runs under mono from the test output directory, with "2" as
                // the target port and the simulator's port name.
                var client = Process.Start(new ProcessStartInfo("mono", "PerseusClient.exe 2 " + device.PortName)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                });
                // Standard output is read to the end before WaitForExit, so a full output pipe
                // cannot block the child while the test waits for it to exit.
                string output = client.StandardOutput.ReadToEnd();
                client.WaitForExit();
                Assert.Contains("before: port 1", output);
                Assert.Contains("after: port 2", output);
            }
        }

        [Fact]
        public void RegisterAndUnregisterTheServedClasses()
        {
            string[] deviceTypes = { "Switch", "Telescope", "Focuser" };
            // Server.Main runs in-process with the register switch. Each of the three ProgIDs must
            // then appear in the ASCOM Profile under its device type.
            ASCOM.PerseusServer.Server.Main(new[] { "/register" });
            foreach (string deviceType in deviceTypes)
            {
                Assert.True(new Profile { DeviceType = deviceType }.IsRegistered("ASCOM.PerseusServer." + deviceType));
            }
            // Unregistering must remove all three entries again.
            ASCOM.PerseusServer.Server.Main(new[] { "/unregister" });
            foreach (string deviceType in deviceTypes)
            {
                Assert.False(new Profile { DeviceType = deviceType }.IsRegistered("ASCOM.PerseusServer." + deviceType));
            }
        }

        [Fact]
        public void HubGivesEachClientItsOwnIdAndCountsTheConnectedOnes()
        {
            // The hub is exercised directly, without any driver or device.
            var hub = new ASCOM.PerseusServer.Hub("TEST");
            // Two requests with the same name must still yield distinct ids.
            string first = hub.GetUniqueDriverId("Client");
            string second = hub.GetUniqueDriverId("Client");
            Assert.NotEqual(first, second);
            Assert.False(hub.AnyClientConnected);

            hub.ConnectClient(first);
            hub.ConnectClient(second);
            hub.DisconnectClient(first);
            Assert.False(hub.IsClientConnected(first));
            // A client that has disconnected keeps its id.
            Assert.NotEqual(first, hub.GetUniqueDriverId("Client"));
            // The hub reports a connected client until the last one disconnects.
            Assert.True(hub.AnyClientConnected);
            hub.DisconnectClient(second);
            Assert.False(hub.AnyClientConnected);
        }
    }
}
