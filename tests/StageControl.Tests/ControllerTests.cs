/*
 * Drives a connected StageControl against StandIn and checks each command two ways. One is through
 * the control's own properties and panels. The other is through direct StandIn queries such as
 * STR, RDP, ROT, RIN or RSY, whose answers come back split into fields. Tests that need an axis in
 * mid-move start it and pass time with MillisecTimer before acting. Dialogs a command raises are
 * answered through StandIn.AnswerDialogs, whose result lets the number of dialogs shown be
 * checked.
 */
namespace StageControl.Tests
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Commands of the connected controller: stop and emergency release, oscillation and reset,
    /// digital I/O, rewriting the present position, network settings, servo status and the options
    /// read on connecting.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// The framework's non-public setter behind ContextMenuStrip.SourceControl, so the position
        /// menu treats the text box as the control it was opened on.
        /// </summary>
        private static readonly MethodInfo SetSourceControl =
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// After 150 ms both axes are moving. The slow-down stop on axis 1 leaves STR1's first
        /// field at 0 while STR2's is still 1, and the emergency stop then halts axis 2 as well.
        /// Both end between 1 and 4999, short of 5000, and each panel's pulse count matches the
        /// controller's RDP answer.
        /// </summary>
        [Fact]
        public void StopHaltsOneAxisOrEveryAxisShortOfItsTarget()
        {
            using (var s = new StandIn())
            {
                // Speed table 0 runs at 1000 pps, so each move takes 1 s in the stand-in.
                s.Control.APS_Exec(1, 0, 5000);
                s.Control.APS_Exec(2, 0, 5000);
                s.Control.MillisecTimer(150);
                s.Control.STP_Exec(s.Control.AxisControls1[0], StageControl.StopMode.SlowDown);
                Assert.Equal("0", s.Query("STR1")[0]);
                Assert.Equal("1", s.Query("STR2")[0]);

                s.Control.STP_Exec(StageControl.StopMode.Emergency);
                Assert.Equal("0", s.Query("STR2")[0]);
                s.WaitIdle();
                foreach (AxisControl axis in s.Control.AxisControls1.Take(2))
                {
                    Assert.InRange(axis.MotorPulse, 1, 4999);
                    Assert.Equal(axis.MotorPulse.ToString(), s.Query("RDP" + axis.PM_Number)[0]);
                }
            }
        }

        /// <summary>
        /// STR_Exec follows each PressEmergency so the panel reads the signal. REM_Exec clears it
        /// with no dialog. The EMG button asks first: Cancel keeps field 6 of STR1 at 1, and OK
        /// clears it and empties the tooltip.
        /// </summary>
        [Fact]
        public void EmergencyIsReleasedByRemAndByTheEmgButtonWhenConfirmed()
        {
            using (var s = new StandIn())
            {
                DigitalIO io = s.Control.DigitalIO1;
                s.PressEmergency();
                s.Control.STR_Exec(s.Control.AxisControls1);
                Assert.Equal(1, io.EmergencySignal);
                Assert.Equal(Color.Red, io.EMG.BackColor);
                Assert.StartsWith("Keep safety please", io.toolTip1.GetToolTip(io.EMG));

                s.Control.REM_Exec();
                Assert.Equal("0", s.Query("STR1")[6]);
                Assert.Equal(0, io.EmergencySignal);
                Assert.Equal("", io.toolTip1.GetToolTip(io.EMG));

                s.PressEmergency();
                s.Control.STR_Exec(s.Control.AxisControls1[0]);
                Assert.Single(StandIn.AnswerDialogs(() => io.EMG.PerformClick(), DialogResult.Cancel));
                Assert.Equal("1", s.Query("STR1")[6]);
                Assert.Equal(1, io.EmergencySignal);

                Assert.Single(StandIn.AnswerDialogs(() => io.EMG.PerformClick(), DialogResult.OK));
                Assert.Equal("0", s.Query("STR1")[6]);
                Assert.Equal(0, io.EmergencySignal);
                Assert.Equal("", io.toolTip1.GetToolTip(io.EMG));

                // With the emergency off the button asks nothing.
                Assert.Empty(StandIn.AnswerDialogs(() => io.EMG.PerformClick()));
            }
        }

        /// <summary>
        /// The oscillation of amplitude 1000 keeps axis 1 between 1 and 1000 after 100 ms.
        /// RST_Exec(true) raises exactly one dialog, replies C\tRST, and stops axis 2 short of
        /// 5000.
        /// </summary>
        [Fact]
        public void OscillationSwingsTheAxisAndResetStopsAMove()
        {
            using (var s = new StandIn())
            {
                AxisControl axis = s.Control.AxisControls1[0];
                // +-1000 pulses once at table 0: 4000 pulses of path, 1 s; on the + side for 0.5 s.
                s.Control.OSC_Exec(1, 0, 1000, 1, 0);
                s.Control.MillisecTimer(100);
                s.Control.ReadPositionsAndStatus(s.Control.AxisControls1);
                Assert.True(s.Control.Busy[0]);
                Assert.InRange(axis.MotorPulse, 1, 1000);

                s.Control.APS_Exec(2, 0, 5000);
                s.Control.MillisecTimer(150);
                string reply = null;
                Assert.Single(StandIn.AnswerDialogs(() => reply = s.Control.RST_Exec(true)));
                Assert.Equal("C\tRST", reply);
                Assert.Equal("0", s.Query("STR2")[0]);
                Assert.InRange(int.Parse(s.Query("RDP2")[0]), 1, 4999);
            }
        }

        /// <summary>
        /// Output numbers start at 0, so WOT_Exec(2, 5) sets the third ROT field. StandIn loops
        /// outputs back to inputs, so RIN reads what ROT reads. A lit lamp takes the colour named
        /// in its Tag and an unlit one turns DimGray; a second click on Output3 switches it off
        /// again.
        /// </summary>
        [Fact]
        public void OutputsAreWrittenReadBackAndLoopedToTheInputs()
        {
            using (var s = new StandIn())
            {
                DigitalIO io = s.Control.DigitalIO1;
                // Any value other than 0 switches the output on.
                Assert.Equal("C\tWOT2", s.Control.WOT_Exec(2, 5));
                Assert.Equal("0 0 1 0 0 0 0 0", string.Join(" ", s.Query("ROT")));
                s.Control.ROT_Exec(out int[] outputs);
                s.Control.RIN_Exec(out int[] inputs);
                Assert.Equal(new[] { 0, 0, 1, 0, 0, 0, 0, 0 }, outputs);
                Assert.Equal(outputs, inputs);

                io.Output3.PerformClick();
                Assert.Equal("0 0 1 1 0 0 0 0", string.Join(" ", s.Query("ROT")));
                Assert.Equal(new[] { 0, 0, 1, 1, 0, 0, 0, 0 }, io.OutputSignals);
                Assert.Equal(io.OutputSignals, io.InputSignals);
                Assert.Equal(Color.FromName((string)io.Output3.Tag), io.Output3.BackColor);
                Assert.Equal(Color.FromName((string)io.Input3.Tag), io.Input3.BackColor);

                io.Output3.PerformClick();
                Assert.Equal("0 0 1 0 0 0 0 0", string.Join(" ", s.Query("ROT")));
                Assert.Equal(0, io.InputSignals[3]);
                Assert.Equal(Color.DimGray, io.Output3.BackColor);
                Assert.Equal(Color.DimGray, io.Input3.BackColor);
            }
            using (var s = new StandIn("CRUX"))
            {
                DigitalIO io = s.Control.DigitalIO1;
                // Both arrays are filled with ones first, so that ROT_Exec and RIN_Exec on CRUX
                // can be seen zeroing them while returning their refusal text.
                io.OutputSignals = new[] { 1, 1, 1, 1, 1, 1, 1, 1 };
                io.InputSignals = new[] { 1, 1, 1, 1, 1, 1, 1, 1 };
                Assert.Equal("", s.Control.WOT_Exec(1, 1));
                Assert.Contains("cannot be used", s.Control.ROT_Exec());
                Assert.Contains("cannot be used", s.Control.RIN_Exec());
                Assert.Equal(new int[8], io.OutputSignals);
                Assert.Equal(new int[8], io.InputSignals);
                Assert.Equal("0 0 0 0 0 0 0 0", string.Join(" ", s.Query("ROT")));
            }
        }

        /// <summary>
        /// WRP and WRE rewrite the pulse and encoder counters separately. Through the menu with
        /// Resolution 0.5, the 100 typed becomes 200 pulses (100 / 0.5), and only axis 2's pulse
        /// counter changes, while RDE2 stays 0.
        /// </summary>
        [Fact]
        public void PresentPositionIsRewrittenByCommandAndByThePositionMenu()
        {
            using (var s = new StandIn())
            {
                Assert.Equal("C\tWRP1", s.Control.WRP_Exec(1, 1234));
                Assert.Equal("C\tWRE1", s.Control.WRE_Exec(1, 555));
                Assert.Equal("1234", s.Query("RDP1")[0]);
                Assert.Equal("555", s.Query("RDE1")[0]);

                AxisControl axis = s.Control.AxisControls1[1];
                axis.Resolution = 0.5;
                ContextMenuStrip menu = axis.contextMenuStrip3;
                // The right click on the box: Mono opens a text box's own edit menu instead, so the
                // source is set as the framework sets it for a control's ContextMenuStrip.
                SetSourceControl.Invoke(menu, new object[] { axis.MotorPosition });
                try
                {
                    menu.Show(axis.MotorPosition, Point.Empty);
                    menu.Items.OfType<ToolStripTextBox>().Single().Text = "100";
                    menu.Close();
                }
                finally
                {
                    // Mono's ContextMenuStrip(IContainer) does not join the container, so the panel
                    // does not dispose a shown menu, whose text box then fails when finalized.
                    menu.Dispose();
                }
                Assert.Equal(200, axis.MotorPulse);
                Assert.Equal("200", s.Query("RDP2")[0]);
                Assert.Equal("0", s.Query("RDE2")[0]);
            }
        }

        [Fact]
        public void NetworkSettingsAreWrittenFromAxisZeroAndReadBack()
        {
            using (var s = new StandIn())
            {
                // Axis 0's parameters are written, not axis 1's. The connection keeps the stand-in's
                // own address and port: RIP and RPT are read back into variables, not into it.
                var zero = s.Control.AxisControls1[0].ari_SysParam2;
                var one = s.Control.AxisControls1[1].ari_SysParam2;
                zero.IPAddress = "127.0.0.2";
                one.IPAddress = "127.0.0.3";
                zero.Port = 5001;
                one.Port = 5002;
                s.Control.Subnetmask = "255.0.0.0";
                zero.SubnetMask = "255.255.0.0";
                s.Control.WIP_Exec();
                s.Control.WPT_Exec();
                s.Control.WSN_Exec();
                Assert.Equal("127 0 0 2", string.Join(" ", s.Query("RIP")));
                Assert.Equal("5001", s.Query("RPT")[0]);
                Assert.Equal("255 255 0 0", string.Join(" ", s.Query("RSN")));

                string address = "";
                int port = 0;
                s.Control.RIP_Exec(ref address);
                s.Control.RPT_Exec(ref port);
                Assert.Equal("127.0.0.2", address);
                Assert.Equal(5001, port);
                s.Control.Subnetmask = "255.255.255.0";
                s.Control.RSN_Exec();
                Assert.Equal("255.255.0.0", s.Control.Subnetmask);
                Assert.Equal("255.255.0.0", one.SubnetMask);
            }
        }

        /// <summary>
        /// The WSY query comes before Connect so that the connect finds SYS 62 already set. The 1s
        /// at places 0 and 3 of the option string become the true entries of OptionalParams, and
        /// PositionOverRideUsable is expected true with them. The servo axis reads ready, on and in
        /// position with no alarm; the pulse-motor axis reads 0 for ready and on.
        /// </summary>
        [Fact]
        public void ServoLampsAndOptionsAreReadOnConnecting()
        {
            using (var s = new StandIn("ARIES", "--options 10010000", connect: false))
            {
                // Axis 1 drives a servo (SYS 62 = 1), axis 2 a pulse motor.
                s.Query("WSY1/62/1");
                s.Control.Connect();
                Assert.Equal(new[] { true, false, false, true, false, false, false, false }, s.Control.OptionalParams);
                Assert.True(s.Control.PositionOverRideUsable);

                AxisControl servo = s.Control.AxisControls1[0];
                AxisControl pulse = s.Control.AxisControls1[1];
                Assert.Equal(new[] { 1, 0 }, new[] { servo.ServoUsed, pulse.ServoUsed });
                Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { servo.ServoRady, servo.ServoOn, servo.InPosition, servo.Alarm });
                Assert.Equal(new[] { 0, 0 }, new[] { pulse.ServoRady, pulse.ServoOn });
            }
        }
    }
}
