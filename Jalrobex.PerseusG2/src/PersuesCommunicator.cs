/*
 * Drives the Perseus over one serial port with a request/reply line protocol. A 100 ms timer polls
 * in the background: when the port is open and no command is in flight, it reads any unsolicited
 * line and periodically asks for the current port. ParseMessage turns each reply into CurrentPort,
 * IsHomed and moving state, raising NewPort on a change. Command methods set MessagePending so the
 * poll stands aside, and SendMessage serializes all port I/O under lockObject. Connected must be
 * set true, which opens the port and runs the handshake, before any command can reach the device.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Timers;

namespace Jalrobex.PerseusG2
{
    internal class PersuesCommunicator
    {
        private readonly SerialPort SharedSerial = new SerialPort();
        /// <summary>
        /// Guards every read and write on SharedSerial, because the timer thread and callers'
        /// threads both use the port.
        /// </summary>
        private readonly object lockObject = new object();
        private readonly System.Timers.Timer PerseusTimer = new System.Timers.Timer();
        private string FWVersion = "NONE";
        /// <summary>
        /// Set while a command method is talking to the device, so the timer poll skips that tick
        /// instead of reading the command's reply.
        /// </summary>
        private bool MessagePending;
        private bool ismoving;

        /// <summary>
        /// Configures 19200 baud, 8N1 and a 2 s read timeout, but leaves PortName at the SerialPort
        /// default, so ComPort must be set before connecting.
        /// </summary>
        internal PersuesCommunicator()
        {
            if (!SharedSerial.IsOpen)
            {
                SharedSerial.BaudRate = 19200;
                SharedSerial.StopBits = StopBits.One;
                SharedSerial.Parity = Parity.None;
                SharedSerial.DataBits = 8;
                SharedSerial.ReadTimeout = 2000;

                PerseusTimer.Elapsed += CheckForSystemUpdates;
                PerseusTimer.Interval = 100;
                PerseusTimer.Enabled = true;
            }

            PerseusTimer.Start();
        }

        /// <summary>
        /// Setting Enabled to true already starts the timer, so polling runs from construction.
        /// Each tick does nothing until the port is opened.
        /// </summary>
        internal PersuesCommunicator(string ComPort)
        {
            if (!SharedSerial.IsOpen)
            {
                SharedSerial.BaudRate = 19200;
                SharedSerial.StopBits = StopBits.One;
                SharedSerial.Parity = Parity.None;
                SharedSerial.DataBits = 8;
                SharedSerial.ReadTimeout = 2000;
                SharedSerial.PortName = ComPort;

                PerseusTimer.Elapsed += CheckForSystemUpdates;
                PerseusTimer.Interval = 100;
                PerseusTimer.Enabled = true;
            }
        }

        internal string SerialNumber { get; private set; } = "NONE";

        /// <summary>
        /// Set during connection when the board-number query answers "3". Home only acts when this
        /// is true.
        /// </summary>
        internal bool Gen3Board { get; private set; }

        /// <summary>
        /// Counts poll ticks since the last port query. It starts at 100, so the first tick after
        /// connecting queries at once. After a reply it drops to 0 and is queried again when it
        /// exceeds 50, about 5 s later.
        /// </summary>
        private int TimeUntilNextUpdate { get; set; } = 100;

        /// <summary>
        /// One-based and assumed to be 1 until the first port reply arrives.
        /// </summary>
        internal int CurrentPort { get; private set; } = 1;

        private int TargetPort { get; set; } = 1;

        /// <summary>
        /// Starts true. Error codes 1 to 3 clear it, and any later port reply sets it again.
        /// </summary>
        internal bool IsHomed { get; private set; } = true;

        /// <summary>
        /// Raised from ParseMessage, on the timer thread or the caller's thread, with the new port
        /// number boxed as the sender rather than in the event args.
        /// </summary>
        internal event EventHandler NewPort;

        private void CheckForSystemUpdates(object source, ElapsedEventArgs e)
        {
            // Stopping the timer prevents overlapping ticks, since one ReadLine can block up to 2
            // s, far longer than the 100 ms interval.
            PerseusTimer.Stop();
            
            try
            {
                if(SharedSerial.IsOpen && !MessagePending)
                {
                    string message = null;
                    try
                    {
                        message = GetMessage();
                    }
                    catch { }
                    if (message != null)
                    {
                        // Handles lines the device sends unprompted, such as a port change
                        // reported without a request.
                        ParseMessage(message);
                    }
                    if(TimeUntilNextUpdate > 50)
                    {
                        // Exceptions here, such as a read timeout or a device error code, go to
                        // the outer catch. The counter is not reset, so the query repeats on the
                        // next tick.
                        message = SendMessage(PerseusCommands.GetCurrentPort);
                        if(message != null)
                        {
                            ParseMessage(message);
                            TimeUntilNextUpdate = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage(ex);
            }

            finally
            {
                TimeUntilNextUpdate++;
                PerseusTimer.Start();
            }
        }

        /// <summary>
        /// Replies starting with 'E' or 'P' are handled. Any other reply is ignored.
        /// </summary>
        private void ParseMessage(string message)
        {
            if (message[0] == 'E')
            {
                EventLogger.LogMessage("Error code received from device, " + message, TraceLevel.Error);
                // The device may report errors in either the "E=n" or the "ER=n" form, and every
                // code ends in an exception.
                switch (message)
                {
                    case "E=1":
                    case "ER=1":
                        IsHomed = false;
                        throw new Exception("ER=1, Cannot find position 1 after a home.");
                    case "E=2":
                    case "ER=2":
                        IsHomed = false;
                        throw new Exception("ER=2, Cannot move to next position from auto request.");
                    case "E=3":
                    case "ER=3":
                        IsHomed = false;
                        throw new Exception("ER=3, Cannot move to next position from manual request.");
                    case "E=4":
                    case "ER=4":
                        throw new Exception("ER=4, Requested position is out of range.");
                    default:
                        throw new Exception("Error code received from device, " + message);
                }
            }

            // Get current port
            if (message[0] == 'P')
            {
                IsHomed = true;
                // A reply such as "P=3" yields 3. When the stored port is 1, it becomes 3 and
                // NewPort fires once.
                if (CurrentPort != Convert.ToInt32(message.Split('=')[1]))
                {
                    CurrentPort = Convert.ToInt32(message.Split('=')[1]);
                    NewPort?.Invoke(CurrentPort, EventArgs.Empty);
                }
                // Moving ends when the reported port matches the target, also when the move was
                // to the port the device was already on; if a move lands elsewhere the flag stays
                // set.
                if (ismoving && TargetPort == CurrentPort)
                {
                    ismoving = false;
                }
            }
        }

        internal void Home()
        {
            // On other boards Home returns without sending anything.
            if (!Gen3Board)
            {
                return;
            }

            MessagePending = true;
            string message;
            try
            {
                message = SendMessage(PerseusCommands.Home);
                if (message != null)
                {
                    ParseMessage(message);
                    // Setting 50 brings the next port query two ticks later: the check at 50 fails
                    // and the tick raises it to 51, which then passes.
                    TimeUntilNextUpdate = 50;
                }
            }
            finally
            {
                // Polling resumes also when the device answers with an error code or not at all.
                MessagePending = false;
            }
        }

        internal void GoToPort(int portNumber)
        {
            MessagePending = true;
            // Set before sending, so IsMoving already reads true while the command is on the wire.
            ismoving = true;
            TargetPort = portNumber;
            string message;
            try
            {
                // Port 3 gives "RP0003".
                message = SendMessage(PerseusCommands.GotoPort + portNumber.ToString());
                if(message != null)
                {
                    ParseMessage(message);
                    TimeUntilNextUpdate = 50;
                }
            }
            catch
            {
                // A move the device refused or did not answer is no longer under way.
                ismoving = false;
                throw;
            }
            finally
            {
                MessagePending = false;
            }
        }

        internal void ToggleLED(bool on)
        {
            MessagePending = true;

            string message;
            try
            {
                // Appends '1' or '0' to complete the six-character command.
                message = SendMessage(PerseusCommands.SetLEDOnOff + (on ? '1' : '0'));
                if (message != null)
                {
                    ParseMessage(message);
                    TimeUntilNextUpdate = 50;
                }
            }
            finally
            {
                MessagePending = false;
            }
        }

        internal bool IsMoving => ismoving;

        internal string[] ComPorts => SerialPort.GetPortNames();

        /// <summary>
        /// SerialPort refuses a new PortName while it is open, so disconnect before changing it.
        /// </summary>
        internal string ComPort
        {
            get => SharedSerial.PortName;
            set => SharedSerial.PortName = value;
        }

        private string SendMessage(string message)
        {
            lock (lockObject)
            {
                // Clearing the input first keeps a stale unsolicited line from being taken as this
                // command's reply.
                SharedSerial.DiscardInBuffer();
                SharedSerial.WriteLine(message);
                // Blocks until a newline or the 2 s ReadTimeout, which throws a TimeoutException
                // to the caller.
                var rMessage = SharedSerial.ReadLine();
                SharedSerial.DiscardInBuffer();
                return rMessage;
            }
        }

        /// <summary>
        /// Get the device firmware version information.
        /// </summary>
        internal string FirmwareVersion => FWVersion;

        private string GetMessage()
        {
            lock (lockObject)
            {
                // Fewer than three buffered bytes is treated as no message, and those bytes are
                // discarded.
                if (SharedSerial.BytesToRead > 2)
                {
                    var rMessage = SharedSerial.ReadLine();
                    // Only one line is taken per tick, and anything after it is dropped.
                    SharedSerial.DiscardInBuffer();
                    return rMessage;
                }
                else
                {
                    SharedSerial.DiscardInBuffer();
                    return null;
                }
            }
        }

        internal bool Connected
        {
            set
            {
                // Holds the port lock for the whole handshake, so no poll or command can
                // interleave.
                lock (lockObject)
                {
                    if (value)
                    {
                        Thread.Sleep(100);
                        // Keeps the timer poll from consuming the handshake replies.
                        MessagePending = true;
                        SharedSerial.Open();

                        string boardNumber = string.Empty;
                        try
                        {
                            boardNumber = SendMessage(PerseusCommands.Connect);
                        }
                        catch
                        {
                            SharedSerial.Close();
                            throw new ASCOM.NotConnectedException("Error Connecting to Perseus, Check COM Port.");
                        }
                        // A device that answers without '!' in its reply is rejected, and the port
                        // is closed again.
                        if (!boardNumber.Contains("!"))
                        {
                            SharedSerial.Close();
                            throw new ASCOM.NotConnectedException("Error Connecting to Perseus, Check COM Port.");
                        }

                        try
                        {
                            boardNumber = SendMessage(PerseusCommands.GetBoardNumber);
                            if (boardNumber == "3")
                            {
                                Gen3Board = true;
                            }
                        }
                        catch
                        {
                            // A failed board query does not abort the connection, and Home stays
                            // disabled.
                            Gen3Board = false;
                        }

                        try
                        {
                            // Unlike the board query, a failure here closes the port and aborts
                            // the connection.
                            FWVersion = SendMessage(PerseusCommands.GetFirmwareVersion);
                        }
                        catch
                        {
                            SharedSerial.Close();
                            throw new ASCOM.NotConnectedException("Error Connecting to Perseus, Check COM Port.");
                        }
                        // The port is read now rather than at the first poll, so a move asked for
                        // at once does not start from the default port 1.
                        try { ParseMessage(SendMessage(PerseusCommands.GetCurrentPort)); } catch { }
                        MessagePending = false;
                    }
                    else
                    {
                        SharedSerial.Close();
                    }
                }
            }

            // Reports the state of the serial port itself, not whether the handshake succeeded.
            get => SharedSerial.IsOpen;
        }
    }
}
