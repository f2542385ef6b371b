/*
 * Tests the PerseusG2 driver against the device simulator: the handshake at connect, the firmware
 * read, moves and their PortChanged events, and Home on two board generations. It also covers a
 * move the device does not answer, ports switched by hand and a device error. PortChanged's sender
 * is the port number, collected in a ConcurrentQueue so the handler can add from whichever thread
 * raises the event while the test polls with WaitFor. Each test disconnects before the simulator
 * is killed.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using ASCOM;
using Xunit;

namespace Perseus.Tests
{
    public class PerseusG2Tests
    {
        static Jalrobex.PerseusG2.PerseusG2 Connect(DeviceSimulator device, ConcurrentQueue<object> changes)
        {
            // Subscribes before connecting, so a change raised once connected cannot be missed.
            var perseus = new Jalrobex.PerseusG2.PerseusG2(device.PortName);
            perseus.PortChanged += (sender, e) => changes.Enqueue(sender);
            perseus.Connected = true;
            return perseus;
        }

        [Fact]
        public void ConnectsWithHandshakeAndReadsFirmware()
        {
            // The quotes keep the firmware string, with its space, as one argument to the
            // simulator.
            using (var device = new DeviceSimulator("--firmware \"FW 4.2\""))
            {
                // Set before connecting, so the port checked below must come from what the connect
                // reads.
                device.Type("3");
                var perseus = Connect(device, new ConcurrentQueue<object>());
                Assert.True(perseus.Connected);
                Assert.Equal("FW 4.2", perseus.FirmwareVersion);
                // The device's port is known as soon as it is connected.
                Assert.Equal(3, perseus.CurrentPortNumber);
                perseus.Connected = false;
                Assert.False(perseus.Connected);
            }
        }

        /// <summary>
        /// One simulator greets with other text and the other answers nothing. Each connect throws
        /// NotConnectedException and leaves the driver disconnected.
        /// </summary>
        [Theory]
        [InlineData("--handshake Hello")]
        [InlineData("--silent")]
        public void RefusesADeviceWithoutHandshake(string arguments)
        {
            using (var device = new DeviceSimulator(arguments))
            {
                var perseus = new Jalrobex.PerseusG2.PerseusG2(device.PortName);
                Assert.Throws<NotConnectedException>(() => perseus.Connected = true);
                Assert.False(perseus.Connected);
            }
        }

        [Fact]
        public void GoToPortRaisesPortChangedAndRejectsPortFive()
        {
            using (var device = new DeviceSimulator())
            {
                var changes = new ConcurrentQueue<object>();
                var perseus = Connect(device, changes);
                // A move to the port it is already on ends too, so the next move is reported.
                perseus.GoToPort(1);
                Assert.False(perseus.IsMoving);
                perseus.GoToPort(3);
                // The event may come after the call returns, so it is awaited.
                Assert.True(DeviceSimulator.WaitFor(() => changes.Contains(3)));
                Assert.Equal(3, perseus.CurrentPortNumber);

                // Ports run from 1 to 4; port 5 throws and leaves the current port as it was.
                Assert.Throws<ArgumentException>(() => perseus.GoToPort(5));
                Assert.Equal(3, perseus.CurrentPortNumber);
                perseus.Connected = false;
            }
        }

        /// <summary>
        /// A third-generation board homes to port 1, while a second-generation one stays on port 4,
        /// where it was sent. The port is read at once after Home, with no wait.
        /// </summary>
        [Theory]
        [InlineData("3", 1)]
        [InlineData("2", 4)]
        public void HomeMovesToPortOneOnlyOnAThirdGenerationBoard(string board, int expectedPort)
        {
            using (var device = new DeviceSimulator("--board " + board))
            {
                var changes = new ConcurrentQueue<object>();
                var perseus = Connect(device, changes);
                perseus.GoToPort(4);
                perseus.Home();
                Assert.Equal(expectedPort, perseus.CurrentPortNumber);
                // The next move is still reported.
                perseus.GoToPort(2);
                Assert.True(DeviceSimulator.WaitFor(() => changes.Contains(2)));
                perseus.Connected = false;
            }
        }

        [Fact]
        public void AMoveAfterLEDsStillRaisesPortChanged()
        {
            using (var device = new DeviceSimulator())
            {
                var changes = new ConcurrentQueue<object>();
                var perseus = Connect(device, changes);
                // The LEDs are turned off first, and the move after it must still raise
                // PortChanged.
                perseus.LEDsOn(false);
                perseus.GoToPort(2);
                Assert.True(DeviceSimulator.WaitFor(() => changes.Contains(2)));
                perseus.Connected = false;
            }
        }

        [Fact]
        public void AMoveTheDeviceDoesNotAnswerLeavesPollingOn()
        {
            using (var device = new DeviceSimulator())
            {
                var perseus = Connect(device, new ConcurrentQueue<object>());
                // STOP pauses the simulator's process, so the move times out with TimeoutException
                // and IsMoving is false afterwards.
                device.Signal("STOP");
                Assert.Throws<TimeoutException>(() => perseus.GoToPort(3));
                Assert.False(perseus.IsMoving);
                // The device carries out the move late; polling still sees where it is.
                device.Signal("CONT");
                Assert.True(DeviceSimulator.WaitFor(() => perseus.CurrentPortNumber == 3));
                perseus.Connected = false;
            }
        }

        [Fact]
        public void APortSwitchedByHandRaisesPortChanged()
        {
            using (var device = new DeviceSimulator())
            {
                var changes = new ConcurrentQueue<object>();
                var perseus = Connect(device, changes);
                // Typed on the simulator as a hand switch; both the event and CurrentPortNumber
                // follow it.
                device.Type("4");
                Assert.True(DeviceSimulator.WaitFor(() => changes.Contains(4)));
                Assert.Equal(4, perseus.CurrentPortNumber);
                perseus.Connected = false;
            }
        }

        [Fact]
        public void DeviceErrorOneClearsIsHomed()
        {
            using (var device = new DeviceSimulator())
            {
                var perseus = Connect(device, new ConcurrentQueue<object>());
                Assert.True(perseus.IsHomed);
                // Typed as error code 1. IsHomed, true right after connect, is cleared once the
                // driver reads the code.
                device.Type("ER=1");
                Assert.True(DeviceSimulator.WaitFor(() => !perseus.IsHomed));
                perseus.Connected = false;
            }
        }
    }
}
