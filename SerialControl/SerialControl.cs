using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace SerialControl
{
    /// <summary>
    /// The transport between the StageControl library and the controller: one command out, one
    /// reply back, over RS-232C (<see cref="SerialPort"/>) or TCP/IP (<see cref="TcpClient"/>).
    /// <para>Request: STX, command text, CR LF. Reply: one line
    /// <c>status TAB echo TAB field ...</c> CR LF, status being C, E or W.</para>
    /// <para>The connection is opened on demand by the first send and closed by
    /// <see cref="PortClose"/> or by any change of the connection settings.</para>
    /// </summary>
    public class SerialControl : Component
    {
        #region Constants

        /// <summary><see cref="SelectedInterface"/> value of RS-232C.</summary>
        private const byte Rs232cInterface = 0;

        /// <summary><see cref="SelectedInterface"/> value of TCP/IP.</summary>
        private const byte TcpIpInterface = 1;

        /// <summary>Timeout of the parameterless <see cref="SendRemoteCommand()"/>.</summary>
        private const int DefaultTimeoutMs = 1000;

        /// <summary>How long opening a TCP/IP connection may take.</summary>
        private const int ConnectTimeoutMs = 3000;

        /// <summary>Start of a request.</summary>
        private const char STX = '\u0002';

        /// <summary>
        /// The log file written while <see cref="LoggingComInBackground"/> is true:
        /// "SerialControl.log" in the user's temporary folder.
        /// </summary>
        private static readonly string LogFilePath = Path.Combine(Path.GetTempPath(), "SerialControl.log");

        #endregion

        #region Private Fields

        /// <summary>Serialises the exchanges and the opening and closing of the connection.</summary>
        private readonly object SyncRoot = new object();

        private string _PortName = "COM1";
        private int _Baudrate = 9600;
        private string _IPAddress = "192.168.1.120";
        private int _TcpIPPort = 12321;
        private byte _SelectedInterface = Rs232cInterface;

        private SerialPort Port;
        private TcpClient Client;
        private NetworkStream ClientStream;

        /// <summary>Received text not yet taken as lines; a reply can arrive in pieces.</summary>
        private readonly StringBuilder ReceiveBuffer = new StringBuilder();

        #endregion

        #region Constructors

        public SerialControl()
        {
        }

        public SerialControl(IContainer container)
        {
            container.Add(this);
        }

        #endregion

        #region Settings

        /// <summary>Name of the COM port the controller is connected to.</summary>
        public string PortName
        {
            get { return _PortName; }
            set { if (value != _PortName) { _PortName = value; PortClose(); } }
        }

        /// <summary>Baud rate of the COM port (8 data bits, no parity, 1 stop bit).</summary>
        public int Baudrate
        {
            get { return _Baudrate; }
            set { if (value != _Baudrate) { _Baudrate = value; PortClose(); } }
        }

        /// <summary>Host name or IP address of the controller.</summary>
        public string IPAddress
        {
            get { return _IPAddress; }
            set { if (value != _IPAddress) { _IPAddress = value; PortClose(); } }
        }

        /// <summary>TCP port of the controller.</summary>
        public int TcpIPPort
        {
            get { return _TcpIPPort; }
            set { if (value != _TcpIPPort) { _TcpIPPort = value; PortClose(); } }
        }

        /// <summary>True when TCP/IP is used; false selects RS-232C.</summary>
        public bool TcpIpSelected
        {
            get { return _SelectedInterface == TcpIpInterface; }
            set { SelectInterface(value ? TcpIpInterface : Rs232cInterface); }
        }

        /// <summary>True when RS-232C is used; false selects TCP/IP.</summary>
        public bool RS232CSelected
        {
            get { return _SelectedInterface == Rs232cInterface; }
            set { SelectInterface(value ? Rs232cInterface : TcpIpInterface); }
        }

        /// <summary>The selected interface: 0 = RS-232C, 1 = TCP/IP.</summary>
        public byte SelectedInterface
        {
            get { return _SelectedInterface; }
        }

        /// <summary>Maximum length of the log file in characters; the oldest text is dropped.</summary>
        public int LengthOfLog { get; set; } = 65535;

        /// <summary>When true, every exchange is appended to the log file.</summary>
        public bool LoggingComInBackground { get; set; }

        #endregion

        #region Reply List

        /// <summary>
        /// Commands whose replies are still awaited. A reply for a listed command that arrives
        /// while another command waits is taken off this list and not taken for that reply.
        /// </summary>
        public List<string> ReplyList { get; } = new List<string>();

        /// <summary>Adds a command whose reply is awaited.</summary>
        /// <param name="command">Command letters, e.g. "STP".</param>
        public void ReplyListAddCommand(string command)
        {
            lock (ReplyList)
            {
                ReplyList.Add(command);
            }
        }

        #endregion

        #region Parameter

        /// <summary>What is to be sent and what was received.</summary>
        public Parameter Param { get; } = new Parameter();

        /// <summary>
        /// The command to send and the fields of the last reply.
        /// </summary>
        public class Parameter
        {
            private readonly List<string> SendingParameters = new List<string>();

            /// <summary>Command letters, e.g. "APS".</summary>
            public string SendingCommand { get; set; } = "";

            /// <summary>Number after the command letters (axis, channel, ...).</summary>
            public int SendingPmNo { get; set; }

            /// <summary>A whole raw command such as "CST1/1/50"; used instead of the fields above when set.</summary>
            public string SendingText { get; set; }

            /// <summary>The whole reply line without CR LF; "" when there was no reply.</summary>
            public string ReceivedText { get; private set; } = "";

            /// <summary>"C" complete, "E" error, "W" warning; null when there was no reply.</summary>
            public string ReceivedStatus { get; private set; }

            /// <summary>Command letters of the reply's echo, e.g. "RDP"; null when there was no reply.</summary>
            public string ReceivedCommand { get; private set; }

            /// <summary>Number of the reply's echo; 0 if there is none.</summary>
            public int RecievedPmNo { get; private set; }

            /// <summary>The fields after the echo word.</summary>
            public string[] RecievedParameters { get; private set; } = new string[0];

            /// <summary>The reply lines, each split at TAB into words.</summary>
            public string[][] ReceivedWords { get; private set; } = new string[0][];

            /// <summary>Appends one "/"-separated parameter.</summary>
            public void SendingParameterAppend(int value)
            {
                SendingParameters.Add(value.ToString(CultureInfo.InvariantCulture));
            }

            /// <summary>Appends one "/"-separated parameter.</summary>
            public void SendingParameterAppend(string value)
            {
                SendingParameters.Add(value);
            }

            /// <summary>
            /// Builds the command text. When SendingText is used, SendingCommand and SendingPmNo
            /// are set from it so that they can be compared with the reply.
            /// </summary>
            internal string BuildSendingText()
            {
                if (!string.IsNullOrEmpty(SendingText))
                {
                    string letters;
                    int number;
                    SplitEcho(SendingText.Split('/')[0], out letters, out number);
                    SendingCommand = letters;
                    SendingPmNo = number;
                    return SendingText;
                }
                StringBuilder text = new StringBuilder(SendingCommand);
                text.Append(SendingPmNo.ToString(CultureInfo.InvariantCulture));
                foreach (string parameter in SendingParameters)
                {
                    text.Append('/').Append(parameter);
                }
                return text.ToString();
            }

            /// <summary>Drops the appended parameters and SendingText after a send.</summary>
            internal void ResetSending()
            {
                SendingParameters.Clear();
                SendingText = null;
            }

            /// <summary>Sets the received fields from a reply line, or clears them when it is null.</summary>
            internal void SetReceived(string line)
            {
                if (line == null)
                {
                    ReceivedText = "";
                    ReceivedStatus = null;
                    ReceivedCommand = null;
                    RecievedPmNo = 0;
                    RecievedParameters = new string[0];
                    ReceivedWords = new string[0][];
                    return;
                }
                string[] words = line.Split('\t');
                string letters;
                int number;
                SplitEcho(words[1], out letters, out number);
                ReceivedText = line;
                ReceivedStatus = words[0];
                ReceivedCommand = letters;
                RecievedPmNo = number;
                RecievedParameters = new string[words.Length - 2];
                Array.Copy(words, 2, RecievedParameters, 0, RecievedParameters.Length);
                ReceivedWords = new string[][] { words };
            }
        }

        #endregion

        #region Send

        /// <summary>Sends the command in <see cref="Param"/> and waits up to 1000 ms for its reply.</summary>
        /// <returns>The reply line, or "" when no reply came.</returns>
        public string SendRemoteCommand()
        {
            return SendRemoteCommand(DefaultTimeoutMs);
        }

        /// <summary>Sends a raw command text and waits for its reply.</summary>
        /// <param name="text">The command, e.g. "ROPT".</param>
        /// <param name="timeoutMs">How long to wait for the reply.</param>
        /// <returns>The reply line, or "" when no reply came.</returns>
        public string SendRemoteCommand(string text, int timeoutMs)
        {
            Param.SendingText = text;
            return SendRemoteCommand(timeoutMs);
        }

        /// <summary>
        /// Sends the command in <see cref="Param"/>, opening the connection if needed, and waits
        /// for the reply whose command letters match. Exceptions from opening the port or socket
        /// propagate to the caller.
        /// </summary>
        /// <param name="timeoutMs">How long to wait for the reply.</param>
        /// <returns>The reply line, or "" when no reply came.</returns>
        public string SendRemoteCommand(int timeoutMs)
        {
            lock (SyncRoot)
            {
                string text = null;
                string reply = null;
                bool sent = false;
                try
                {
                    Param.SetReceived(null);
                    text = Param.BuildSendingText();
                    Open();
                    byte[] frame = Encoding.ASCII.GetBytes(STX + text + "\r\n");
                    try
                    {
                        if (Port != null)
                        {
                            Port.Write(frame, 0, frame.Length);
                        }
                        else
                        {
                            ClientStream.Write(frame, 0, frame.Length);
                        }
                    }
                    catch (IOException)
                    {
                        // A broken link is closed so that the next send reopens it.
                        CloseConnection();
                        throw;
                    }
                    sent = true;
                    reply = WaitForReply(Param.SendingCommand, timeoutMs);
                    Param.SetReceived(reply);
                    return reply ?? "";
                }
                catch
                {
                    throw;
                }
                finally
                {
                    Param.ResetSending();
                    if (sent)
                    {
                        WriteLog(text, reply);
                    }
                }
            }
        }

        /// <summary>
        /// Takes lines off the receive buffer until the reply for <paramref name="command"/> comes.
        /// Replies for commands in <see cref="ReplyList"/> are taken off the list and skipped, and
        /// so is anything else that is not the awaited reply.
        /// </summary>
        /// <returns>The reply line, or null on timeout or when the connection was closed.</returns>
        private string WaitForReply(string command, int timeoutMs)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                string line;
                while ((line = TakeLine()) != null)
                {
                    string[] words = line.Split('\t');
                    if (words.Length < 2 || (words[0] != "C" && words[0] != "E" && words[0] != "W"))
                    {
                        continue;
                    }
                    string letters;
                    int number;
                    SplitEcho(words[1], out letters, out number);
                    lock (ReplyList)
                    {
                        ReplyList.Remove(letters);
                    }
                    if (letters == command)
                    {
                        return line;
                    }
                }
                int remaining = timeoutMs - (int)watch.ElapsedMilliseconds;
                if (remaining <= 0 || !Receive(remaining))
                {
                    return null;
                }
            }
        }

        /// <summary>Takes one complete line (without CR LF) off the receive buffer, or returns null.</summary>
        private string TakeLine()
        {
            string buffered = ReceiveBuffer.ToString();
            int end = buffered.IndexOf('\n');
            if (end < 0)
            {
                return null;
            }
            ReceiveBuffer.Remove(0, end + 1);
            return buffered.Substring(0, end).TrimEnd('\r');
        }

        /// <summary>Waits up to <paramref name="waitMs"/> for received bytes and buffers them.</summary>
        /// <returns>false when the peer closed the connection.</returns>
        private bool Receive(int waitMs)
        {
            byte[] bytes = new byte[1024];
            int count;
            if (Port != null)
            {
                Port.ReadTimeout = waitMs;
                try
                {
                    count = Port.Read(bytes, 0, bytes.Length);
                }
                catch (TimeoutException)
                {
                    return true;
                }
            }
            else
            {
                if (!Client.Client.Poll(waitMs * 1000, SelectMode.SelectRead))
                {
                    return true;
                }
                count = ClientStream.Read(bytes, 0, bytes.Length);
                if (count == 0)
                {
                    CloseConnection();
                    return false;
                }
            }
            ReceiveBuffer.Append(Encoding.ASCII.GetString(bytes, 0, count));
            return true;
        }

        /// <summary>Splits an echo such as "RDP1" into its letters and its number (0 if none).</summary>
        private static void SplitEcho(string echo, out string letters, out int number)
        {
            int i = 0;
            while (i < echo.Length && char.IsLetter(echo[i]))
            {
                i++;
            }
            letters = echo.Substring(0, i);
            if (!int.TryParse(echo.Substring(i), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number))
            {
                number = 0;
            }
        }

        #endregion

        #region Connection

        /// <summary>Closes the port or socket; the next send reopens it.</summary>
        public void PortClose()
        {
            lock (SyncRoot)
            {
                CloseConnection();
            }
        }

        private void SelectInterface(byte selected)
        {
            if (selected != _SelectedInterface)
            {
                _SelectedInterface = selected;
                PortClose();
            }
        }

        /// <summary>Opens the selected interface unless it is open already.</summary>
        private void Open()
        {
            if (RS232CSelected)
            {
                if (Port != null && Port.IsOpen)
                {
                    return;
                }
                CloseConnection();
                SerialPort port = new SerialPort(PortName, Baudrate, Parity.None, 8, StopBits.One);
                port.NewLine = "\r\n";
                port.Encoding = Encoding.ASCII;
                try
                {
                    port.Open();
                }
                catch
                {
                    port.Dispose();
                    throw;
                }
                Port = port;
            }
            else
            {
                if (Client != null && Client.Connected)
                {
                    return;
                }
                CloseConnection();
                TcpClient client = new TcpClient();
                try
                {
                    IAsyncResult result = client.BeginConnect(IPAddress, TcpIPPort, null, null);
                    if (!result.AsyncWaitHandle.WaitOne(ConnectTimeoutMs))
                    {
                        throw new TimeoutException(string.Format("No connection to {0}:{1}.", IPAddress, TcpIPPort));
                    }
                    client.EndConnect(result);
                    client.NoDelay = true;
                }
                catch
                {
                    client.Close();
                    throw;
                }
                Client = client;
                ClientStream = client.GetStream();
            }
        }

        /// <summary>Closes whatever is open and drops the text received on it.</summary>
        private void CloseConnection()
        {
            if (Port != null)
            {
                Port.Dispose();
                Port = null;
            }
            if (Client != null)
            {
                Client.Close();
                Client = null;
                ClientStream = null;
            }
            ReceiveBuffer.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PortClose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Logging

        /// <summary>
        /// Appends one exchange to the log file when logging is on, keeping the file to at most
        /// <see cref="LengthOfLog"/> characters: past that, the newest half is kept.
        /// </summary>
        private void WriteLog(string sent, string reply)
        {
            if (!LoggingComInBackground)
            {
                return;
            }
            try
            {
                string time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                File.AppendAllText(LogFilePath, string.Format("{0} SEND {1}\r\n{0} RECV {2}\r\n", time, sent, reply ?? "(no reply)"));
                // The file is written as UTF-8, so its byte length is never below its character count.
                if (new FileInfo(LogFilePath).Length > LengthOfLog)
                {
                    string log = File.ReadAllText(LogFilePath);
                    // Half is kept, so the file is rewritten once in many exchanges, not at each.
                    int keep = Math.Max(0, LengthOfLog / 2);
                    if (log.Length > keep)
                    {
                        log = log.Substring(log.Length - keep);
                        // Starts the kept text at a whole line.
                        int lineStart = log.IndexOf('\n');
                        log = lineStart >= 0 ? log.Substring(lineStart + 1) : "";
                        File.WriteAllText(LogFilePath, log);
                    }
                }
            }
            catch (IOException)
            {
                // The log is an aid only; a file that cannot be written must not fail the exchange.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        #endregion
    }
}
