/*
 * Checks that PerseusController keeps port names, offsets and connection settings across a reload
 * of the saved settings. It also checks that the controller follows the port the device reports,
 * and opens the connection string set before each connect.
 */
using System;
using Jalrobex.PerseusInterfaces;
using Xunit;
using Settings = Jalrobex.PerseusG2.Properties.Settings;

namespace Perseus.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void PortNameAndOffsetsSurviveARestart()
        {
            // Values no earlier run saved.
            string name = "Camera " + Guid.NewGuid();
            // The Dec offset is derived from the same number: 537 gives 5.37, and -1000 gives -10.
            int focuserOffset = new Random().Next(-1000, 1000);
            var controller = new Jalrobex.PerseusController.PerseusController();
            controller.Port3.Name = name;
            controller.Port3.FocuserOffset = focuserOffset;
            controller.Port3.TelescopeOffset = new Port.TelescopeOffsets(0.25, focuserOffset / 100.0);

            // As after a restart: the settings are read back from where they were saved.
            Settings.Default.Reload();
            var restarted = new Jalrobex.PerseusController.PerseusController();
            Assert.Equal(name, restarted.Port3.Name);
            Assert.Equal(focuserOffset, restarted.Port3.FocuserOffset);
            Assert.Equal(0.25, restarted.Port3.TelescopeOffset.RAOffset);
            Assert.Equal(focuserOffset / 100.0, restarted.Port3.TelescopeOffset.DecOffset);
            // The settings saved with them, even those never changed, read back the same.
            Assert.Equal(controller.Port1.Name, restarted.Port1.Name);
            Assert.Equal(controller.ConnectionString, restarted.ConnectionString);
            Assert.Equal(controller.IP, restarted.IP);
        }

        [Fact]
        public void CurrentPortFollowsASwitchMadeOnTheDevice()
        {
            using (var device = new DeviceSimulator())
            {
                var controller = new Jalrobex.PerseusController.PerseusController { ConnectionString = device.PortName };
                controller.Reload();
                controller.myPerseus.Connected = true;
                // A switch typed on the simulator. CurrentPort changes without any call, so the
                // test waits for it.
                device.Type("3");
                Assert.True(DeviceSimulator.WaitFor(() => controller.CurrentPort == controller.Port3));
                // Disconnected before the simulator is killed at the end of the using block.
                controller.myPerseus.Connected = false;
            }
        }

        [Fact]
        public void TheNextConnectOpensANewConnectionString()
        {
            // Two simulators with different firmware strings show which port was opened.
            using (var first = new DeviceSimulator("--firmware first"))
            using (var second = new DeviceSimulator("--firmware second"))
            {
                var controller = new Jalrobex.PerseusController.PerseusController { ConnectionString = first.PortName };
                controller.Reload();
                controller.myPerseus.Connected = true;
                controller.myPerseus.Connected = false;

                // The new string is set while disconnected; the firmware read on the next connect
                // proves the second device was opened.
                controller.ConnectionString = second.PortName;
                controller.myPerseus.Connected = true;
                Assert.Equal("second", controller.myPerseus.FirmwareVersion);
                controller.myPerseus.Connected = false;
            }
        }
    }
}
