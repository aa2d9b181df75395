/*
 * Exercises StageControl's settings file, CRUX position saving, the switch for the communication
 * log, the baud-rate menu and the TCP/IP menu. Most tests run against a StandIn controller, and
 * the baud-rate test uses a control with no connection. Private controls such as the open-file
 * dialog, the logging combo boxes and the menus are reached by reflection through Field, and the
 * inner controls of Mono's file dialog through DialogField. The dialog test runs under
 * WithinSeconds on a thread of its own and drives the modal dialog from a WinForms timer, because
 * the menu click does not return while the dialog is open.
 */
namespace StageControl.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The settings file (also opened from the menu while not connected), saving positions on a
    /// CRUX, communication logging, the baud-rate menu and the TCP/IP menu.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// If the field name is not found, GetField returns null and the call fails with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(StageControl control, string name) =>
            (T)typeof(StageControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

        /// <summary>A control of Mono's file dialog, to fill in and press as the user does.</summary>
        private static T DialogField<T>(FileDialog dialog, string name) =>
            (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);

        [Theory]
        [InlineData(".xml")]
        [InlineData(".cmxp")]
        public void SettingsFileRestoresThePanelAndReconnects(string extension)
        {
            using (var s = new StandIn())
            {
                StageControl c = s.Control;
                AxisControl axis = c.AxisControls1[0];
                string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
                try
                {
                    axis.AxisName = "Theta";
                    axis.Resolution = 0.002;
                    axis.SPEED.SelectedIndex = 7;
                    c.SpsUsed = true;
                    c.SaveExecToCMXP(path);

                    // Every saved value is changed before opening, and the address and port point
                    // at nothing, so each assertion after OpenExecToCMXP shows a value that came
                    // from the file.
                    axis.AxisName = "X";
                    axis.Resolution = 0.5;
                    axis.SPEED.SelectedIndex = 2;
                    c.SpsUsed = false;
                    c.IPAddress = "127.0.0.2";
                    c.TcpIPPort = 1;
                    // Moves axis 1 to pulse 2000 behind the control's back. MotorPulse reading
                    // 2000 afterwards shows that opening reconnected and read the positions.
                    s.Query("APS1/4/2000/0");
                    c.OpenExecToCMXP(path);

                    Assert.True(c.Connected);
                    Assert.Equal("127.0.0.1", c.IPAddress);
                    Assert.Equal(s.Port, c.TcpIPPort);
                    Assert.Equal("Theta", axis.AxisName);
                    Assert.Equal(0.002, axis.Resolution);
                    Assert.Equal(7, axis.Speed);
                    Assert.True(c.SpsUsed);
                    Assert.Equal(2000, axis.MotorPulse);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void OpenSettingsWhileNotConnectedClosesTheDialogConnectsAndPolls()
        {
            // WithinSeconds fails the test after 20 s instead of hanging when the modal dialog or
            // the status loop never returns.
            StandIn.WithinSeconds(20, s =>
            {
                StageControl c = s.Control;
                string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cmxp");
                var host = new Form();
                try
                {
                    c.SaveExecToCMXP(path);
                    host.Controls.Add(c);
                    host.Show();
                    // Port 1 makes Connect fail, so the control starts out not connected when the
                    // menu item opens the settings.
                    c.TcpIPPort = 1;
                    c.Connect();
                    Assert.False(c.Connected);

                    // The user picks the file in the dialog; once the dialog is gone the axis
                    // moves behind the control's back, and the status loop is stopped at the end.
                    var dialog = Field<OpenFileDialog>(c, "openFileDialog1");
                    bool dialogGone = false;
                    int ticks = 0;
                    // Ticks run on this thread's message loop, which keeps running while the modal
                    // dialog is open. Every 200 ms apart, tick 1 fills in and presses the dialog,
                    // tick 4 (about 800 ms) checks that the dialog is gone and moves the axis to
                    // 1500, and tick 12 (about 2.4 s) sets StopRequest.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (sender, e) =>
                    {
                        switch (++ticks)
                        {
                            case 1:
                                DialogField<ComboBox>(dialog, "fileNameComboBox").Text = path;
                                DialogField<Button>(dialog, "openSaveButton").PerformClick();
                                break;
                            case 4:
                                dialogGone = !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible);
                                s.Query("APS1/4/1500/1");
                                break;
                            case 12:
                                c.StopRequest = true;
                                break;
                        }
                    };
                    timer.Start();
                    Field<ContextMenuStrip>(c, "contextMenuStrip2").Items.Cast<ToolStripItem>()
                        .Single(i => i.Text == "Open settings...").PerformClick();
                    // DoEvents keeps the timer ticking until tick 12 sets StopRequest.
                    while (!c.StopRequest)
                    {
                        Application.DoEvents();
                    }
                    timer.Dispose();

                    Assert.True(dialogGone);
                    Assert.True(c.Connected);
                    // The 1500 comes from the APS sent after the dialog closed, so the control was
                    // reading positions after the file connected it.
                    Assert.Equal(1500, c.AxisControls1[0].MotorPulse);
                }
                finally
                {
                    host.Dispose();
                    File.Delete(path);
                }
            });
        }

        [Fact]
        public void CruxSavesItsPositionsAndOtherControllersAreNotAsked()
        {
            using (var s = new StandIn("CRUX"))
            {
                // A CRUX answers SAV. For the default ARIES, neither the reply nor the status
                // mentions SAV or CRUX.
                s.Control.SAV_Exec();
                Assert.Equal("C\tSAV", s.Control.ReceivedText);
                Assert.Contains("Please do not power off CRUX", s.Control.StatusText);
            }
            using (var s = new StandIn())
            {
                s.Control.SAV_Exec();
                Assert.DoesNotContain("CRUX", s.Control.StatusText);
                Assert.DoesNotContain("SAV", s.Control.ReceivedText);
            }
        }

        [Fact]
        public void LoggingComboBoxesSwitchTheCommunicationLog()
        {
            using (var s = new StandIn())
            {
                StageControl c = s.Control;
                string log = Path.Combine(Path.GetTempPath(), "SerialControl.log");
                // The random marker keeps text left in the shared log file by earlier runs from
                // matching.
                int marker = new Random().Next(100000, 999999);

                // Index 1 of LoggingComboBox2 turns logging off, and index 0 of LoggingComboBox1
                // turns it on, as LoggingComToFile shows.
                Field<ToolStripComboBox>(c, "LoggingComboBox2").SelectedIndex = 1;
                Assert.False(c.LoggingComToFile);
                c.TFR_Exec(marker);
                Assert.DoesNotContain($"TFR{marker}/1", File.Exists(log) ? File.ReadAllText(log) : "");

                Field<ToolStripComboBox>(c, "LoggingComboBox1").SelectedIndex = 0;
                Assert.True(c.LoggingComToFile);
                c.TFR_Exec(marker + 1);
                string text = File.ReadAllText(log);
                // Each log entry is SEND or RECV, a space and the frame without its STX, ending in
                // CR LF.
                Assert.Contains($"SEND TFR{marker + 1}/1\r\n", text);
                Assert.Contains($"RECV C\tTFR{marker + 1}\r\n", text);
            }
        }

        [Fact]
        public void BaudRateMenuShowsTheCurrentRateAndSetsTheChosenOne()
        {
            using (var c = new StageControl())
            {
                var box = Field<ToolStripComboBox>(c, "BaudRateComboBox");
                c.Baudrate = 19200;
                // The menu shows the rate that Baudrate held when MakeContextMenuOfSelectPort
                // filled it.
                c.MakeContextMenuOfSelectPort();
                Assert.Equal("Baudrate: 19200", box.SelectedItem);

                box.SelectedIndex = box.Items.IndexOf("Baudrate: 57600");
                Assert.Equal(57600, c.Baudrate);
                // The unlisted rate 12345 is ignored, so Baudrate stays 57600 and the rebuilt menu
                // still shows 57600.
                c.Baudrate = 12345;
                Assert.Equal(57600, c.Baudrate);
                c.MakeContextMenuOfSelectPort();
                Assert.Equal("Baudrate: 57600", box.SelectedItem);
            }
        }

        [Fact]
        public void TcpIpMenuShowsTheConnectionInUseAndTheTypedPortTakesTheNextCommand()
        {
            using (var s = new StandIn())
            using (var other = new StandIn(connect: false))
            {
                var strip = Field<StatusStrip>(s.Control, "statusStrip1");
                ContextMenuStrip menu = strip.ContextMenuStrip;
                Assert.Same(Field<ContextMenuStrip>(s.Control, "contextMenuStrip2"), menu);
                var address = Field<ToolStripTextBox>(s.Control, "IpAddress");
                var port = Field<ToolStripTextBox>(s.Control, "tcpIpPort");
                try
                {
                    // Opening the status strip's menu fills the address and port boxes from the
                    // connection in use.
                    menu.Show(strip, Point.Empty);
                    Assert.Equal("127.0.0.1", address.Text);
                    Assert.Equal(s.Port.ToString(), port.Text);
                    port.Text = other.Port.ToString();
                    menu.Close();
                }
                finally
                {
                    // Mono's ContextMenuStrip(IContainer) does not join the container, so the control
                    // does not dispose a shown menu, whose text boxes then fail when finalized.
                    menu.Dispose();
                }

                // The typed port became TcpIPPort after the menu closed, so the next command goes
                // to the other controller.
                Assert.Equal(other.Port, s.Control.TcpIPPort);
                // WRP writes 1234 to axis 1 of the linked controller, and RDP on each controller
                // shows which one received it.
                Assert.Equal("C\tWRP1", s.Control.WRP_Exec(1, 1234));
                // The stand-ins serve one client at a time: s.Query first closes the control's link.
                Assert.Equal("0", s.Query("RDP1")[0]);
                Assert.Equal("1234", other.Query("RDP1")[0]);
            }
        }
    }
}
