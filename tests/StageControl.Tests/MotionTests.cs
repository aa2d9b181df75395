namespace StageControl.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// The motion jobs: positions and status, absolute, relative, several-axis and interpolated
    /// moves, the speed table chosen on a panel, origin return (ARIES and SC) and jog, each
    /// checked in the control and in the stand-in.
    /// </summary>
    public class MotionTests
    {
        /// <summary>
        /// A plain left click with no position, shared by every jog handler call here in place of a
        /// real mouse event.
        /// </summary>
        private static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        [Fact]
        public void ReadPositionsAndStatusShowsEveryAxisAsTheControllerHasIt()
        {
            using (var s = new StandIn())
            {
                // Axis 2 is moved behind the control's back, into a CW limit of 3000.
                s.Query("WSY2/14/3000");
                s.Query("APS2/4/5000/1");
                s.Control.ReadPositionsAndStatus(s.Control.AxisControls1);
                // Busy is indexed from 0, so axis 2, still moving toward its limit at this first
                // read, shows at index 1.
                Assert.Equal(new[] { false, true, false, false }, s.Control.Busy);

                // The 800 ms pause is what lets the move end, so the second read finds every axis
                // idle.
                s.Control.MillisecTimer(800);
                s.Control.ReadPositionsAndStatus(s.Control.AxisControls1);
                var x = s.Control.AxisControls1[0];
                var y = s.Control.AxisControls1[1];
                Assert.Equal(new[] { false, false, false, false }, s.Control.Busy);
                // Motor and encoder counts both stop at 3000, the CW limit written by WSY2, not at
                // the 5000 target given to APS2.
                Assert.Equal(3000, y.MotorPulse);
                Assert.Equal(3000, y.EncoderPulse);
                // StatusSignals: CW limit, CCW limit, NORG, ORG.
                Assert.Equal(new[] { 1, 0, 0, 0 }, y.StatusSignals);
                // Axis 1 was never moved in this test, so of its four signals only NORG is on.
                Assert.Equal(new[] { 0, 0, 1, 0 }, x.StatusSignals);
                Assert.Contains("I have a connection to ARIES Ver.1.5.0.", s.Control.StatusText);
            }
        }

        [Fact]
        public void CheckStatusLoopEndsWithTheEmergencyText()
        {
            using (var s = new StandIn())
            {
                // A stop request ends the loop, and a later start polls again.
                Later(300, () => s.Control.StopRequest = true);
                // This call returns only because the stop request set 300 ms later is seen while
                // the loop pumps messages.
                s.Control.CheckStatusLoop();
                Assert.False(s.Control.StatusLoopRunning);
                // Cleared so that the second loop starts without a stop still pending.
                s.Control.StopRequest = false;

                var ticks = 0;
                // The first tick, 300 ms into the loop, starts the move and presses the switch.
                // Ticks past 15, about 16 × 300 = 4800 ms, force an end.
                var timer = new Timer { Interval = 300 };
                timer.Tick += (sender, e) =>
                {
                    if (++ticks == 1)
                    {
                        // While the loop polls, an axis moves and the emergency switch stops it.
                        s.Query("APS2/4/3000/1");
                        s.PressEmergency();
                    }
                    else if (ticks > 15)
                    {
                        // Safety: the loop must not hang the test when it misses the signal.
                        s.Control.StopRequest = true;
                    }
                };
                timer.Start();
                s.Control.CheckStatusLoop();
                // Disposed only after the loop returns, since the timer has to tick while
                // CheckStatusLoop is running.
                timer.Dispose();

                Assert.Contains("I detected the EMG signal.", s.Control.StatusText);
                // The timer's safety branch is the only code here that sets StopRequest during
                // this loop, and it is expected to be false afterwards.
                Assert.False(s.Control.StopRequest);
                Assert.False(s.Control.StatusLoopRunning);
                Assert.Equal(1, s.Control.DigitalIO1.EmergencySignal);
                var stopped = s.Query("RDP2")[0];
                Assert.NotEqual("3000", stopped);
                Assert.Equal(stopped, s.Control.AxisControls1[1].MotorPulse.ToString());
            }
        }

        [Fact]
        public void AbsButtonMovesTheAxisToTheTypedPosition()
        {
            using (var s = new StandIn())
            {
                var axis = s.Control.AxisControls1[2];
                axis.ABS_Position.Text = "2000";
                // The click must complete without AnswerDialogs collecting any dialog.
                Assert.Empty(StandIn.AnswerDialogs(() => axis.ABS.PerformClick()));

                Assert.Equal(2000, axis.MotorPulse);
                // REL must be usable again once the ABS move has finished.
                Assert.True(axis.REL.Enabled);
                Assert.Equal("2000", s.Query("RDP3")[0]);
            }
        }

        [Fact]
        public void RelMovesByTheAmountInTheDirectionOfDir()
        {
            using (var s = new StandIn())
            {
                var axis = s.Control.AxisControls1[0];
                // Moves PM1 from 0 by 1500 pulses with speed table 4, giving the starting point
                // for the panel test below.
                s.Control.REL_Exec(1, 4, 1500);
                s.WaitIdle();
                Assert.Equal(1500, axis.MotorPulse);

                axis.REL_Position.Text = "500";
                // One DIR click reverses the direction, so the 500 typed below is taken off: 1500
                // − 500 = 1000.
                axis.DIR.PerformClick();
                Assert.Empty(StandIn.AnswerDialogs(() => axis.REL.PerformClick()));
                Assert.Equal(1000, axis.MotorPulse);
                Assert.True(axis.ABS.Enabled);
                Assert.Equal("1000", s.Query("RDP1")[0]);
            }
        }

        [Fact]
        public void SpeedTableChosenOnThePanelIsReadAndTakesTheNextMove()
        {
            using (var s = new StandIn())
            {
                var axis = s.Control.AxisControls1[0];
                // Table 3 is rewritten behind the control's back to 300 pulses/s: 270 pulses take
                // 0.9 s with it, 0.27 s at most with any other table.
                s.Query("WTB1/3/100/300/30/40/3");
                // Choosing index 3 must bring the table rewritten above back into the panel: start
                // speed 100 and top speed 300.
                axis.SPEED.SelectedIndex = 3;
                Assert.Equal(new[] { 100, 300 }, new[] { axis.StartSpeed, axis.TopSpeed });

                axis.ABS_Position.Text = "270";
                var watch = Stopwatch.StartNew();
                Assert.Empty(StandIn.AnswerDialogs(() => axis.ABS.PerformClick()));
                // The 850 ms floor sits just under the 0.9 s that table 3 needs, leaving room for
                // timer slack. Any quicker table would finish far below it.
                Assert.InRange(watch.ElapsedMilliseconds, 850, 5000);
                Assert.Equal(270, axis.MotorPulse);
            }
        }

        [Fact]
        public void AMoveAskedOfAMovingAxisStopsItInstead()
        {
            using (var s = new StandIn())
            {
                // Table 0 (1000 pulses/s) takes the full second for 5000 pulses.
                s.Control.ABS_Exec(1, 0, 5000);
                // After 200 ms the second-long move is under way. The read refreshes the panels
                // before the second ABS_Exec is asked.
                s.Control.MillisecTimer(200);
                s.Control.ReadPositionsAndStatus(s.Control.AxisControls1);
                s.Control.ABS_Exec(1, 4, 100);
                s.WaitIdle();

                var stopped = s.Control.AxisControls1[0].MotorPulse;
                // The range 101..4999 excludes both targets, so the axis neither finished the
                // first move nor went on to 100.
                Assert.InRange(stopped, 101, 4999);
                Assert.Equal(stopped.ToString(), s.Query("RDP1")[0]);
            }
        }

        [Fact]
        public void AbsOnSelectedPanelsMovesThoseAxesAndClampsATargetToTheSoftLimit()
        {
            using (var s = new StandIn())
            {
                // The user sets the CW soft limit of axis 4 in its property grid.
                var y = s.Control.AxisControls1[1];
                var w = s.Control.AxisControls1[3];
                w.ari_SysParam2.CwSoftLimit = "2000";
                s.Control.PutAxisParams(w);
                y.ABS_Position.Text = "1500";
                w.ABS_Position.Text = "6000";
                // Selecting w makes it join the ABS click made on y's panel, each axis taking its
                // own typed target.
                w.SelectButton.PerformClick();

                Assert.Empty(StandIn.AnswerDialogs(() => y.ABS.PerformClick()));

                // Axis 4's 6000 is clamped to its 2000 CW soft limit, while the two unselected
                // panels stay at 0.
                Assert.Equal(new[] { 0, 1500, 0, 2000 }, s.Control.AxisControls1.Select(a => a.MotorPulse));
                Assert.Equal(new[] { "0", "1500", "0", "2000" }, new[] { 1, 2, 3, 4 }.Select(pm => s.Query("RDP" + pm)[0]));

                // A PM list out of panel order, with No.1's motor cable disconnected (both limit
                // inputs on): No.1 is left out, and No.2 and No.3 each take their own move.
                var x = s.Control.AxisControls1[0];
                var z = s.Control.AxisControls1[2];
                x.SetStatus(new[] { 0, 0, 0, 1, 1 });
                // The four arrays pair up by position: PM3 gets 0/4/900, PM1 0/4/700 and PM2
                // 1/4/500. The expected readings are PM3 at 900 and PM2 at 2000, its earlier 1500
                // plus 500.
                Assert.Empty(StandIn.AnswerDialogs(() =>
                    s.Control.MPS_Exec(new[] { 3, 1, 2 }, new[] { 0, 0, 1 }, new[] { 4, 4, 4 }, new[] { 900, 700, 500 })));
                // This is checked before WaitIdle, while the moves may still run. No.2 and No.3
                // were given different values in the second array and end with opposite buttons
                // enabled.
                Assert.Equal(new[] { false, true, true, false }, new[] { y.ABS.Enabled, y.REL.Enabled, z.ABS.Enabled, z.REL.Enabled });
                s.WaitIdle();
                Assert.Equal(new[] { "0", "2000", "900" }, new[] { 1, 2, 3 }.Select(pm => s.Query("RDP" + pm)[0]));
            }

            // Five panels on a five-axis controller, all selected.
            using (var s = new StandIn(extra: "--axes 5", connect: false))
            {
                s.Control.ControlAxesCount = 5;
                s.Control.Connect();
                foreach (var a in s.Control.AxisControls1)
                {
                    a.ABS_Position.Text = "100";
                    // Panel 0 stays unselected because its own ABS button is clicked below; the
                    // other four join that click.
                    if (a.Index > 0)
                    {
                        a.SelectButton.PerformClick();
                    }
                }
                Assert.Empty(StandIn.AnswerDialogs(() => s.Control.AxisControls1[0].ABS.PerformClick()));
                Assert.Equal(new[] { "100", "100", "100", "100", "100" }, new[] { 1, 2, 3, 4, 5 }.Select(pm => s.Query("RDP" + pm)[0]));
            }
        }

        [Fact]
        public void InterpolationMovesTheSelectedAxesSoThatTheyArriveTogether()
        {
            using (var s = new StandIn())
            {
                var x = s.Control.AxisControls1[0];
                var y = s.Control.AxisControls1[1];
                // With SpsUsed set, the ABS click with y selected is expected to carry both axes
                // together, as the sample below checks.
                s.Control.SpsUsed = true;
                x.ABS_Position.Text = "4000";
                y.ABS_Position.Text = "400";
                y.SelectButton.PerformClick();

                // 4000 pulses take 0.8 s; on its own, y's 400 pulses would end after 0.2 s.
                var yMovingHalfway = false;
                // Fires at 400 ms, halfway through x's 0.8 s, when y can still be busy only if its
                // move has been stretched to x's time.
                var sample = new Timer { Interval = 400 };
                sample.Tick += (sender, e) =>
                {
                    sample.Stop();
                    yMovingHalfway = y.BusyStatus.Equals(1);
                };
                sample.Start();
                Assert.Empty(StandIn.AnswerDialogs(() => x.ABS.PerformClick()));
                sample.Dispose();

                Assert.True(yMovingHalfway);
                Assert.Equal(new[] { 4000, 400 }, new[] { x.MotorPulse, y.MotorPulse });
                Assert.Equal("4000", s.Query("RDP1")[0]);
                Assert.Equal("400", s.Query("RDP2")[0]);

                // No.1's motor cable disconnected: it is left out of a PM list out of panel order,
                // and a move of No.1 alone sends nothing.
                x.SetStatus(new[] { 0, 0, 0, 1, 1 });
                // PM3 goes to 300 and PM2 to 200, while the excluded PM1 stays at 4000. The second
                // call, with PM1 alone, changes nothing.
                s.Control.SPS_Exec(new[] { 3, 1, 2 }, new[] { 300, 100, 200 }, 0, 4);
                s.Control.SPS_Exec(new[] { 1 }, new[] { 100 }, 0, 4);
                s.WaitIdle();
                Assert.Equal(new[] { "4000", "200", "300" }, new[] { 1, 2, 3 }.Select(pm => s.Query("RDP" + pm)[0]));
            }
        }

        [Fact]
        public void InterpolationRefusesATargetBeyondASoftLimitAndMovesNothing()
        {
            using (var s = new StandIn())
            {
                s.Control.AxisControls1[1].ari_SysParam2.CwSoftLimit = "2000";
                s.Control.AxisControls1[0].ari_SysParam2.CcwSoftLimit = "-500";

                // The limits are set only in the panels' grids, and each refused call leaves both
                // axes at 0, as the RDP and STR reads below show.
                var over = Assert.Throws<Exception>(() => s.Control.SPS_Exec(new[] { 1, 2 }, new[] { 1000, 3000 }, 0, 4));
                Assert.Equal("Input motorpulse of PM2 is over CW limit.", over.Message);
                // In the first call PM1's 1000 is within range, so PM2's 3000 over 2000 is the one
                // named. In this call PM1's −1000 is under −500.
                var under = Assert.Throws<Exception>(() => s.Control.SPS_Exec(new[] { 1, 2 }, new[] { -1000, 0 }, 0, 4));
                Assert.Equal("Input motorpulse of PM1 is under CCW limit.", under.Message);

                Assert.Equal("0", s.Query("RDP1")[0]);
                Assert.Equal("0", s.Query("RDP2")[0]);
                Assert.Equal("0", s.Query("STR2")[0]);
            }
        }

        [Fact]
        public void RecoverReturnsTheAxisToOriginWhateverTheAbsTextHolds()
        {
            StandIn.WithinSeconds(10, s =>
            {
                var axis = s.Control.AxisControls1[0];
                s.Control.ABS_Exec(1, 4, 2000);
                s.WaitIdle();
                axis.ABS_Position.Text = "500";
                // 500 is left in the ABS field, yet the axis must end at 0, so origin return does
                // not use that text.
                Assert.Empty(StandIn.AnswerDialogs(() => axis.Recover.PerformClick()));

                Assert.Equal(0, axis.MotorPulse);
                // At the origin both limit signals are off and NORG and ORG are on.
                Assert.Equal(new[] { 0, 0, 1, 1 }, axis.StatusSignals);
                Assert.Equal("0", s.Query("RDP1")[0]);
            });

            // SC models home through PMS (speed) and PMH; the stand-in refuses ORG there.
            using (var s = new StandIn("SC-410"))
            {
                s.Query("APS1/4/1500/1");
                s.Control.MillisecTimer(500);
                // A homing speed the controller refuses: PMS answers E and PMH is not sent.
                string reply = null;
                // This overload hands back the controller's reply through the ref argument, so the
                // refusal can be checked. The axis is then expected to stay at 1500.
                s.Control.ORG_Exec(1, 12, ref reply);
                Assert.Equal("E\tPMS1\t102", reply);
                s.WaitIdle();
                Assert.Equal(1500, s.Control.AxisControls1[0].MotorPulse);

                s.Control.ORG_Exec(1, 4);
                s.WaitIdle();
                Assert.Equal(0, s.Control.AxisControls1[0].MotorPulse);
                Assert.Equal("0", s.Query("RDP1")[0]);
                Assert.Equal("1", s.Query("STR1")[2]);
            }
        }

        [Fact]
        public void HeldJogRunsTowardTheSoftLimitAndStopsOnRelease()
        {
            using (var s = new StandIn())
            {
                var axis = s.Control.AxisControls1[0];
                // The far limit cannot be reached in 400 ms, so the stop below comes from the
                // release, not from the limit.
                axis.ari_SysParam2.CwSoftLimit = "100000";
                var release = new Timer { Interval = 400 };
                release.Tick += (sender, e) =>
                {
                    release.Stop();
                    s.Control.JogButtonMouseUp(axis.JogCwButton, Left);
                };
                release.Start();
                // Runs until the timer's MouseUp 400 ms later; the timer is disposed only after it
                // returns.
                s.Control.JogButtonMouseDown(axis.JogCwButton, Left);
                release.Dispose();

                var stopped = axis.MotorPulse;
                Assert.InRange(stopped, 1, 99999);
                Assert.Equal(stopped.ToString(), s.Query("RDP1")[0]);
                // After release no jog button is recorded for any PM, and the jog flag is cleared.
                Assert.Equal(0, s.Control.PM_NumberOfJogButton);
                Assert.False(s.Control.JogBtnStatus);
            }
        }

        [Fact]
        public void JogTapStepsOnePulseTheWayOfThePressedButton()
        {
            using (var s = new StandIn())
            {
                var axis = s.Control.AxisControls1[0];
                Tap(s, axis.JogCcwButton);
                // A CCW tap steps exactly one pulse, 0 to −1, and the CW tap below brings the axis
                // back to 0.
                Assert.Equal(-1, axis.MotorPulse);
                Assert.Equal("-1", s.Query("RDP1")[0]);

                Tap(s, axis.JogCwButton);
                Assert.Equal(0, axis.MotorPulse);
                Assert.Equal("0", s.Query("RDP1")[0]);
            }

            // A CRUX-A axis whose rotation is reversed steps the other way.
            using (var s = new StandIn("CRUX-A"))
            {
                var axis = s.Control.AxisControls1[0];
                // Setting PmRotateChange to 1 reverses the sense, so a CW tap reads −1.
                axis.cru_SysParam2.PmRotateChange = 1;
                Tap(s, axis.JogCwButton);
                Assert.Equal("-1", s.Query("RDP1")[0]);
            }
        }

        [Fact]
        public void HomeClickedAgainOrBesideAnotherMoveLeavesTheControlUsable()
        {
            StandIn.WithinSeconds(20, s =>
            {
                var x = s.Control.AxisControls1[0];
                var y = s.Control.AxisControls1[1];
                s.Query("APS1/4/5000/1");
                s.WaitIdle();

                // A second Home click during the origin return stops it short of the origin.
                Later(300, () => x.Recover.PerformClick());
                // The inner click, queued 300 ms ahead, lands while this outer Recover click is
                // still pumping messages.
                Assert.Empty(StandIn.AnswerDialogs(() => x.Recover.PerformClick()));
                Assert.InRange(x.MotorPulse, 1, 4999);
                Assert.Equal(x.MotorPulse.ToString(), s.Query("RDP1")[0]);

                // Home on No.2 while No.1 moves: both finish.
                s.Query("APS2/4/1000/1");
                s.WaitIdle();
                x.ABS_Position.Text = "-3000";
                Later(200, () => y.Recover.PerformClick());
                // x travels to −3000 while y's origin return from 1000 starts 200 ms into the
                // move; both must end where expected.
                Assert.Empty(StandIn.AnswerDialogs(() => x.ABS.PerformClick()));
                Assert.Equal(new[] { -3000, 0 }, new[] { x.MotorPulse, y.MotorPulse });
                Assert.Equal(new[] { 0, 0, 1, 1 }, y.StatusSignals);
                // y's Home button must not still be Lime once both jobs are over.
                Assert.NotEqual(Color.Lime, y.Recover.BackColor);

                // The control is still usable: Home on No.1 returns it to the origin.
                Assert.Empty(StandIn.AnswerDialogs(() => x.Recover.PerformClick()));
                Assert.Equal(0, x.MotorPulse);
                Assert.Equal("0", s.Query("RDP1")[0]);
            });
        }

        /// <summary>Runs the action once, after the given time, on the thread that pumps messages.</summary>
        private static void Later(int milliseconds, Action action)
        {
            // The timer disposes itself on its first tick, so the action runs only once.
            var timer = new Timer { Interval = milliseconds };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                action();
            };
            timer.Start();
        }

        /// <summary>Presses the jog button and releases it within the 100 ms of a tap.</summary>
        private static void Tap(StandIn s, Button button)
        {
            // The 20 ms release is well inside the tap window, so the press counts as a one-pulse
            // tap, not a held jog.
            var release = new Timer { Interval = 20 };
            release.Tick += (sender, e) =>
            {
                release.Stop();
                s.Control.JogButtonMouseUp(button, Left);
            };
            release.Start();
            s.Control.JogButtonMouseDown(button, Left);
            release.Dispose();
        }
    }
}
