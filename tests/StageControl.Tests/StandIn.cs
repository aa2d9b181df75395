namespace StageControl.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using Xunit;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// Starts the controller stand-in on a free loopback port and a StageControl connected to it
    /// over TCP/IP, as the example does.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly Process Process;
        public readonly int Port;
        public readonly StageControl Control;

        public StandIn(string model = "ARIES", string extra = "", bool connect = true)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControllerStandIn.exe");
            Process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {Port} --model {model} {extra}")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            Process.StandardOutput.ReadLine();
            Control = new StageControl();
            Control.TcpIplSelected = true;
            Control.IPAddress = "127.0.0.1";
            Control.TcpIPPort = Port;
            if (connect)
            {
                Control.Connect();
            }
        }

        /// <summary>
        /// Asks the stand-in directly (the control's connection is closed first, since the
        /// stand-in serves one client at a time; the control reopens it on its next command) and
        /// returns the reply's fields after the echo, or null for an "E" reply.
        /// </summary>
        public string[] Query(string command)
        {
            var transport = (SerialControl.SerialControl)typeof(StageControl)
                .GetField("serialControl1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(Control);
            transport.PortClose();
            using (var client = new TcpClient("127.0.0.1", Port))
            {
                var stream = client.GetStream();
                var bytes = System.Text.Encoding.ASCII.GetBytes("\x02" + command + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
                var line = new StreamReader(stream, System.Text.Encoding.ASCII).ReadLine();
                var words = line.Split('\t');
                return words[0] == "C" ? words.Skip(2).ToArray() : null;
            }
        }

        /// <summary>Presses the stand-in's emergency switch.</summary>
        public void PressEmergency()
        {
            Process.StandardInput.WriteLine("EMG");
            Process.StandardInput.Flush();
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>Waits until no axis is busy, reading the status the way BusyLoop does.</summary>
        public void WaitIdle()
        {
            var end = DateTime.Now.AddSeconds(5);
            do
            {
                Control.MillisecTimer(50);
                Control.ReadPositionsAndStatus(Control.AxisControls1);
            } while (Array.IndexOf(Control.Busy, true) >= 0 && DateTime.Now < end);
        }

        /// <summary>
        /// Runs the action, answering every message box it opens with Result; returns their captions.
        /// </summary>
        public static List<string> AnswerDialogs(Action action, DialogResult result = DialogResult.OK)
        {
            var captions = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    captions.Add(box.Text);
                    box.DialogResult = result;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return captions;
        }

        /// <summary>
        /// Runs the body with a connected stand-in on a thread of its own, and fails instead of
        /// hanging when the body has not ended in time.
        /// </summary>
        public static void WithinSeconds(int seconds, Action<StandIn> body)
        {
            StandIn s = null;
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (s = new StandIn())
                    {
                        body(s);
                    }
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(seconds * 1000))
            {
                try { s?.Process.Kill(); } catch (InvalidOperationException) { }
                Assert.Fail(string.Format("The control did not return within {0} s.", seconds));
            }
            error?.Throw();
        }
        public void Dispose()
        {
            Control.StopRequest = true;
            Control.Dispose();
            try { Process.Kill(); } catch (InvalidOperationException) { }
            Process.Dispose();
        }
    }
}
