/*
 * Runs the Cygnus counter panel and the counter commands against StandIn's two channels. Panel
 * opens the panel returned by the static CounterControl.Instance through the CYG button and sets a
 * known scan. StoredCounts reads back what a channel stored, so the panel's chart, count boxes and
 * data files can be compared with it. Each panel test hides the panel in finally, and data files
 * go to a fresh temporary folder that is deleted at the end. Command tests read channel state
 * through RCS and compare ReceivedText before and after, to show that a refused command sent
 * nothing.
 */
namespace StageControl.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using Xunit;

    /// <summary>
    /// The Cygnus counter panel (monitor and scan), the counter commands and the trigger output,
    /// against the ARIES stand-in and its two counter channels.
    /// </summary>
    public class CounterTests
    {
        /// <summary>Opens the counter panel with the CNT button and sets main axis No.1, both channels, no slave axis.</summary>
        private static CounterControl Panel(StandIn s, bool scan, int width, int interval, int dwell)
        {
            s.Control.DigitalIO1.CYG.PerformClick();
            CounterControl panel = CounterControl.Instance;
            panel.ScanMode.Checked = scan;
            panel.MonitorMode.Checked = !scan;
            panel.MainAxis.SelectedIndex = 0;
            panel.SlaveAxis.SelectedIndex = 0;
            panel.MainStart.Value = 0;
            panel.MainWidth.Value = width;
            panel.Interval.Value = interval;
            // Speed index 4 is the number the data file's header later reports under Speed, as in
            // "Theta,0,1000,100,4".
            panel.SpeedNo.SelectedIndex = 4;
            panel.DwellTime.Value = dwell;
            panel.Channel1.Checked = true;
            panel.Channel2.Checked = true;
            panel.AutoSave.Checked = false;
            return panel;
        }

        /// <summary>The counts stored on a channel of the stand-in (RCN fields after next, end and two times).</summary>
        private static int[] StoredCounts(StandIn s, int ch, int start = 1) =>
            s.Query($"RCN{ch}/10/{start}").Skip(4).Select(int.Parse).ToArray();

        /// <summary>
        /// In monitor mode the Scan button turns Lime while counting and back to Gainsboro when
        /// done. Each channel stores exactly one count, which the boxes show in N0 format, and
        /// channel 1 has stopped (field 1 of RCS1 is 0).
        /// </summary>
        [Fact]
        public void MonitorModeShowsTheFixedTimeTotalsOfBothChannels()
        {
            using (var s = new StandIn())
            {
                CounterControl panel = Panel(s, false, 1000, 100, 100);
                try
                {
                    var colours = new List<Color>();
                    panel.Scan.BackColorChanged += (sender, e) => colours.Add(panel.Scan.BackColor);
                    panel.Scan.PerformClick();

                    Assert.Equal(new[] { Color.Lime, Color.Gainsboro }, colours);
                    int[] ch1 = StoredCounts(s, 1), ch2 = StoredCounts(s, 2);
                    Assert.Single(ch1);
                    Assert.Single(ch2);
                    Assert.InRange(ch1[0], 1, int.MaxValue);
                    Assert.Equal(ch1[0].ToString("N0"), panel.Count1.Text);
                    Assert.Equal(ch2[0].ToString("N0"), panel.Count2.Text);
                    Assert.Equal("0", s.Query("RCS1")[1]);
                }
                finally
                {
                    panel.Hide();
                }
            }
        }

        /// <summary>
        /// A width of 1000 at interval 100 gives 10 points, the first at X = 50, the middle of
        /// 0..100. Both series get 10 points, and series 0 matches channel 1's stored counts. The
        /// file name joins DataFileName with a four-digit number (scan_0001.csv), and the number
        /// moves on to 2 after saving. Six header lines come before the 10 data lines, with
        /// AxisName used in the header.
        /// </summary>
        [Fact]
        public void ContinuousScanPlotsOnePointPerIntervalAndSavesThemToTheDataFile()
        {
            using (var s = new StandIn())
            {
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                CounterControl panel = Panel(s, true, 1000, 100, 10);
                try
                {
                    panel.ContScanMode.Checked = true;
                    panel.AutoSave.Checked = true;
                    panel.DataFolder.Text = folder;
                    panel.DataFileName.Text = "scan";
                    panel.DataFileNumber.Value = 1;
                    s.Control.AxisControls1[0].AxisName = "Theta";
                    panel.Scan.PerformClick();

                    var points = panel.chart1.Series[0].Points;
                    int[] counts = StoredCounts(s, 1);
                    Assert.Equal(10, points.Count);
                    Assert.Equal(10, panel.chart1.Series[1].Points.Count);
                    Assert.Equal(counts, points.Select(p => (int)p.YValues[0]).ToArray());
                    Assert.Equal(1000, s.Control.AxisControls1[0].MotorPulse);
                    Assert.Equal("1000", s.Query("RDP1")[0]);

                    string[] lines = File.ReadAllLines(Path.Combine(folder, "scan_0001.csv"));
                    Assert.Equal(6 + 10, lines.Length);
                    Assert.Equal("Main axis,Scan offset,Scan width,interval,Speed", lines[2]);
                    Assert.Equal("Theta,0,1000,100,4", lines[3]);
                    Assert.Equal("# Count data", lines[4]);
                    Assert.Equal("Theta,Ch.1,Ch.2", lines[5]);
                    Assert.StartsWith("50," + counts[0] + ",", lines[6]);
                    Assert.Equal(2, panel.DataFileNumber.Value);
                }
                finally
                {
                    panel.Hide();
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// Width 300 at interval 100 gives X = 50, 150 and 250. Channel 1's first stored count
        /// equals the last point, while Count1 shows the sum of all three points. Axis No.1 stays
        /// at 3000 and No.2 ends at 300. Three files are saved, one per step, and sorting them by
        /// name puts the fullest last.
        /// </summary>
        [Fact]
        public void StepScanOfAxisTwoPlotsEachPointOnceAndItsLastDataFileHoldsTheWholeScan()
        {
            using (var s = new StandIn())
            {
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                // Axis No.1 stands at 3000 while the scan runs over No.2 from 0.
                s.Control.ABS_Exec(1, 4, 3000);
                s.WaitIdle();
                CounterControl panel = Panel(s, true, 300, 100, 50);
                try
                {
                    panel.MainAxis.SelectedIndex = 1;
                    panel.StepScanMode.Checked = true;
                    panel.AutoSave.Checked = true;
                    panel.DataFolder.Text = folder;
                    panel.DataFileNumber.Value = 1;
                    panel.Scan.PerformClick();

                    var points = panel.chart1.Series[0].Points;
                    Assert.Equal(new[] { 50.0, 150, 250 }, points.Select(p => p.XValue).ToArray());
                    Assert.Equal(StoredCounts(s, 1)[0], points[2].YValues[0]);
                    Assert.Equal(points.Sum(p => p.YValues[0]).ToString("N0"), panel.Count1.Text);
                    Assert.Equal(new[] { 3000, 300 }, new[] { s.Control.AxisControls1[0].MotorPulse, s.Control.AxisControls1[1].MotorPulse });
                    Assert.Equal("1", s.Query("RCS2")[2]);
                    // Each step saves the scan so far in the next numbered file, at No.2's positions.
                    string[] files = Directory.GetFiles(folder).OrderBy(f => f).ToArray();
                    Assert.Equal(3, files.Length);
                    string[] lines = File.ReadAllLines(files[2]);
                    Assert.Equal(6 + 3, lines.Length);
                    Assert.Equal(new[] { "50", "150", "250" }, lines.Skip(6).Select(l => l.Split(',')[0]));
                }
                finally
                {
                    panel.Hide();
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// CBI clears channel 1, then LSP sets it to latch every 100 pulses of axis 1. A move to
        /// 2500 stores 25 counts (2500 / 100), which RCS_Exec puts at index 2 of
        /// CygnusParameters[0]. RCN_Exec reads in blocks of 10, so 25 counts take three blocks, and
        /// elements 10..19 match the counts stored from 11.
        /// </summary>
        [Fact]
        public void LatchedCountsAreStoredWhileTheAxisMovesAndReadInBlocks()
        {
            using (var s = new StandIn())
            {
                StageControl c = s.Control;
                c.CBI_Exec(1);
                c.LSP_Exec(1, 100, 1, 0);
                Assert.Equal(new[] { "1", "1", "0", "1", "100", "1" }, s.Query("RCS1"));
                c.APS_Exec(1, 4, 2500);
                s.WaitIdle();

                c.RCS_Exec(1);
                Assert.Equal(new[] { 1, 1, 25, 1, 100, 1 }, c.CygnusParameters[0]);
                int[] data = new int[0];
                c.RCN_Exec(1, 25, 1, ref data);
                Assert.Equal(25, data.Length);
                Assert.Equal(StoredCounts(s, 1, 11), data.Skip(10).Take(10));
                // A block is appended whole: asking for 5 still gives the first block of 10.
                c.RCN_Exec(1, 5, 1, ref data);
                Assert.Equal(StoredCounts(s, 1), data);

                // Out-of-range channel, latch pitch or axis: LSP is not sent at all.
                c.RCS_Exec(1);
                string before = c.ReceivedText;
                c.LSP_Exec(3, 100, 1, 1);
                c.LSP_Exec(1, 40000, 1, 1);
                c.LSP_Exec(1, 100, 9, 1);
                c.CBI_Exec(3);
                Assert.Equal(before, c.ReceivedText);
                Assert.Equal(new[] { "1", "1", "25", "1", "100", "1" }, s.Query("RCS1"));
            }
        }

        /// <summary>
        /// The loop polls RCS1 every 100 ms for up to 4 s, until channel 1's field 1 drops to 0,
        /// before its 2000 ms time is read. CED with no channel then stops both channels. LAT(1)
        /// sets field 2 of RCS1 to 2 while RCS2 stays at 1, and CBI(1) sets only channel 1 back to
        /// 0.
        /// </summary>
        [Fact]
        public void CstClampsTheGateTimeAndEachCounterCommandReachesTheChannelsItNames()
        {
            using (var s = new StandIn())
            {
                StageControl c = s.Control;
                // The gate time (10 ms units) is clamped to 1..200: channel 2 counts for 10 ms,
                // channel 1 for 2 s, and each stores its count at the gate's end (RCN's time field).
                c.CST_Exec(2, 1, -5);
                c.CST_Exec(1, 1, 500);
                c.MillisecTimer(100);
                Assert.Equal("10", s.Query("RCN2/1/1")[2]);
                var end = DateTime.Now.AddSeconds(4);
                while (s.Query("RCS1")[1] != "0" && DateTime.Now < end)
                {
                    c.MillisecTimer(100);
                }
                Assert.Equal("2000", s.Query("RCN1/1/1")[2]);

                // CED without a channel ends both; LAT and CBI reach only the channel named.
                c.CST_Exec(new[] { 1, 2 }, 100);
                c.CED_Exec();
                Assert.Equal(new[] { "0", "0" }, new[] { s.Query("RCS1")[1], s.Query("RCS2")[1] });
                c.LAT_Exec(1);
                Assert.Equal(new[] { "2", "1" }, new[] { s.Query("RCS1")[2], s.Query("RCS2")[2] });
                c.CBI_Exec(1);
                Assert.Equal(new[] { "0", "1" }, new[] { s.Query("RCS1")[2], s.Query("RCS2")[2] });
            }
        }

        /// <summary>
        /// Setting 1001 after 300 leaves 300 in place, as the TFR300 command shows, so 1001 is
        /// refused. The click lasts at least the 300 ms pulse, lights TFR Lime and then Gainsboro,
        /// and leaves OneShotTriggerFlag false.
        /// </summary>
        [Fact]
        public void TriggerButtonLightsForThePulseWidth()
        {
            using (var s = new StandIn())
            {
                StageControl c = s.Control;
                c.TFR_OutPutTime = 300;
                c.TFR_OutPutTime = 1001;
                var colours = new List<Color>();
                c.DigitalIO1.TFR.BackColorChanged += (sender, e) => colours.Add(c.DigitalIO1.TFR.BackColor);
                var watch = Stopwatch.StartNew();
                c.DigitalIO1.TFR.PerformClick();

                Assert.InRange(watch.ElapsedMilliseconds, 300, 2000);
                Assert.Equal(new[] { Color.Lime, Color.Gainsboro }, colours);
                Assert.Equal("C\tTFR300", c.ReceivedText);
                Assert.False(c.OneShotTriggerFlag);
            }
        }

        /// <summary>
        /// TRG_Exec writes the source to SYS 51 and the divider to SYS 54 for source 2 or to SYS 53
        /// for source 0, then sends TRS, whose reply is the last received. The same values a second
        /// time write nothing, as the SYS values altered through StandIn show. The text overload
        /// divides its value by the axis's encoder resolution: 300 x EncResolutions[1] gives 300.
        /// Axis 3, source 5 and divider 0 throw, yet after the source-3 call SYS 51 reads 3. TRS
        /// sends nothing for axis 3 or source 4.
        /// </summary>
        [Fact]
        public void TriggerSourceAndDividerAreWrittenOnlyWhenChanged()
        {
            using (var s = new StandIn())
            {
                StageControl c = s.Control;
                c.TRG_Exec(1, 2, 10);
                Assert.Equal(new[] { "51", "2" }, s.Query("RSY1/51"));
                Assert.Equal(new[] { "54", "10" }, s.Query("RSY1/54"));
                Assert.Equal("C\tTRS1", c.ReceivedText);

                // Unchanged values are not written again (the stand-in's are altered behind its back).
                s.Query("WSY1/51/0");
                s.Query("WSY1/54/1");
                c.TRG_Exec(1, 2, 10);
                Assert.Equal("0", s.Query("RSY1/51")[1]);
                Assert.Equal("1", s.Query("RSY1/54")[1]);

                // Source 0 divides through SYS 53; the encoder source of the text overload through 54.
                c.TRG_Exec(1, 0, 25);
                Assert.Equal(new[] { "0", "25" }, new[] { s.Query("RSY1/51")[1], s.Query("RSY1/53")[1] });
                c.TRG_Exec(2, "ENC", 300 * c.EncResolutions[1]);
                Assert.Equal(new[] { "1", "300" }, new[] { s.Query("RSY2/51")[1], s.Query("RSY2/54")[1] });

                Assert.Throws<Exception>(() => c.TRG_Exec(3, 0, 5));
                Assert.Throws<Exception>(() => c.TRG_Exec(1, 5, 5));
                Assert.Throws<Exception>(() => c.TRG_Exec(1, 3, 0));
                Assert.Equal("3", s.Query("RSY1/51")[1]);

                c.TRS_Exec(2, 3);
                Assert.Equal("C\tTRS2", c.ReceivedText);
                c.RCS_Exec(1);
                string before = c.ReceivedText;
                c.TRS_Exec(3, 0);
                c.TRS_Exec(1, 4);
                Assert.Equal(before, c.ReceivedText);
            }
        }
    }
}
