using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing;

namespace StageControl
{
    /// <summary>
    /// UserControl for controlling the stage.
    /// </summary>
    public partial class StageControl : UserControl
    {
        /// <summary>
        /// Gets or sets a value indicating whether the scan is currently running.
        /// </summary>
        /// <remarks>
        /// This property determines the scanning state by checking the background color of the Scan control in the CounterControl.
        /// When set to true, the Scan control's background color is set to Lime, indicating that the scan is running.
        /// When set to false, the background color is reverted to Gainsboro, indicating that the scan is not running.
        /// </remarks>
        /// <value>
        /// <c>true</c> if the scan is running; otherwise, <c>false</c>.
        /// </value>
        private bool ScanFlag
        {
            get
            {
                // The scan state lives only in the Scan button's colour, so any code that
                // recolours that button also starts or stops the scan as seen here.
                return CounterControl.Instance.Scan.BackColor.Equals(Color.Lime);
            }
            set
            {
                if (value)
                {
                    CounterControl.Instance.Scan.BackColor = Color.Lime;
                }
                else
                {
                    CounterControl.Instance.Scan.BackColor = Color.Gainsboro;
                }
            }
        }

        /// <summary>
        /// Gets the number of data points in the Cygnus setup.
        /// </summary>
        public int NumbersOfDataInCyg
        {
            get
            {
                return CounterControl.Instance.NumbersOfData;
            }
        }

        /// <summary>
        /// Executes the scan operation.
        /// 
        /// CBI_Exec() executes CBS command of each selected channels, and reset their counter value. 
        /// LSP_Reset() sets the count start position to axis controls to the current position
        /// SPS_Exec() moves the scan axes to the scan start points when they are not zero
        /// 
        ///     if (SelectContScanMode) 
        ///     ---[Continuous mode] 
        ///     LSP_Exec()  Sets the counting start position of each selected channel based on the main axis.
        ///     RCS_Exec()  Resuming motor control that was invalidated by LSP_Exec().
        ///     SPS_Exec()  Moves motor to the end of the scan.
        ///     BusyLoop()  Waiting for end of command notification.
        ///     CheckAndReadCygnusData()    Reading, storing, and displaying count data.
        ///     SetIntegralCountsOnCounterControl()
        ///     SetCountDataToChartOnCounterControl()
        ///     
        ///     else
        ///     ---[Stepping mode]
        ///     MPS_Exec()          Move motor by the step width.       
        ///     BusyLoop()          Waiting for end of command notification.
        ///     CST_Exec()          CST(channel Nuber/Reset/Dwell time)
        ///     while
        ///         DoEvents()      Waiting for the dwell time without stalling the GUI.
        ///     CheckAndReadCygnusData()
        ///     SetIntegralCountsOnCounterControl()
        ///     SetCountDataToChartOnCounterControl()
        /// </summary>
        public void Scan_Exec()
        {
            try
            {
                int MainAxisIndex = CygMainAxisIndex;
                int SlaveAxisIndex = CygSlaveAxisIndex;

                int[] Positionings;
                int[] Speeds;
                int[][] Counts = new int[2][];
                for (int Ch = 0; Ch < Counts.Length; Ch++)
                    Counts[Ch] = new int[NumbersOfDataInCyg];

                /* generate LSP & SPS command */
                CBI_Exec();
                RemoveDataFromChartOnCounterControl();

                // The count start is reset before the start position is stored and before any
                // offset move, so the stored position is where the stage stood when Scan was
                // pressed.
                LSP_Reset();
                SetScanStartPosition(MotorPositions); // Store scan start position
                // The move to the offset start is sent only when at least one start point is
                // non-zero. With one axis and a zero offset, no move is made.
                if (CygStartPoints[0].Equals(0))
                {
                    if (CygStartPoints.Length > 1)
                    {
                        if (!CygStartPoints[1].Equals(0))
                        {
                            SPS_Exec(CygScanAxes, CygStartPoints, PositioningMode.RPS, CounterControl.Instance.Speed);
                            BusyLoop();
                        }
                    }
                }
                else
                {
                    SPS_Exec(CygScanAxes, CygStartPoints, PositioningMode.RPS, CounterControl.Instance.Speed);
                    BusyLoop();
                }

                /* 
                 * ここからスキャン開始，指定座標に移動します
                 */
                if (!ScanFlag)
                {
                    return;
                }

                if (SelectContScanMode)
                {
                    for (int k = 0; k < CygSelectedChannels.Length; k++)
                    {
                        // Every selected channel gets its counting start from the main axis only,
                        // spaced by CygInterval.
                        LSP_Exec(CygSelectedChannels[k], CygInterval, CygScanAxes[0], CygnusReset.CounterReset); // Enter counting start position based on main axis
                        RCS_Exec(CygSelectedChannels[k]);                                 // Restart LSP
                    }
                    // Continuous mode drives all scan axes to CygScanWidth at the single panel
                    // speed and counts while they move.
                    SPS_Exec(CygScanAxes, CygScanWidth, PositioningMode.RPS, CounterControl.Instance.Speed); //Move to the end of the spec
                    BusyLoop();
                    CheckAndReadCygnusData(CygSelectedChannels, ref Counts);
                    SetIntegralCountsOnCounterControl(Counts);
                    SetCountDataToChartOnCounterControl(Counts);
                }
                else
                {
                    if (CygScanAxes.Length == 1)
                    {
                        // Stepping uses each axis's own speed and always steps in the positive
                        // direction.
                        Speeds = new int[] { this.AxisControls1[MainAxisIndex].Speed };
                        Positionings = new int[] { PositioningMode.RPS };
                    }
                    else
                    {
                        Speeds = new int[] { this.AxisControls1[MainAxisIndex].Speed, this.AxisControls1[SlaveAxisIndex].Speed };
                        Positionings = new int[] { PositioningMode.RPS, PositioningMode.RPS };
                    }

                    // Stepping mode rebuilds the buffer with one row per selected channel and one
                    // slot per row. It grows by one slot after each step, so after step n each row
                    // holds n+2 slots and the last one stays 0 until the next step fills it.
                    Counts = new int[CygSelectedChannels.Length][];
                    for (int Ch = 0; Ch < Counts.Length; Ch++)
                        Counts[Ch] = new int[1];

                    /*
                    * Let Cygnus count data for a specified amount of dwell time at every stepping point.
                    */
                    for (int Step = 0; Step < NumbersOfDataInCyg; Step++)
                    {
                        // Element 0 of each row is read below, so the read must leave at least one
                        // value for every selected channel.
                        int[][] StepCounts = new int[][] { new int[] { }, new int[] { } };

                        MPS_Exec(CygScanAxes, Positionings, Speeds, StepWidths);

                        BusyLoop();

                        // CST is given a tenth of Timer, which CST_Exec caps at 200. For example,
                        // Timer 500 sends 50.
                        CST_Exec(CounterControl.Instance.Timer / 10);
                        // The wait is Timer plus 100 ms measured on the wall clock. Timer 500
                        // waits about 600 ms. DoEvents keeps the window live and lets the stop
                        // click arrive.
                        var StartTime = System.DateTime.Now;
                        do
                        {
                            Application.DoEvents();
                        } while (StartTime.AddMilliseconds((CounterControl.Instance.Timer + 100)) >= System.DateTime.Now);

                        CheckAndReadCygnusData(CygSelectedChannels, ref StepCounts);

                        for (int Ch = 0; Ch < CygSelectedChannels.Length; Ch++)
                        {
                            Counts[Ch][Step] = StepCounts[Ch][0];
                        }

                        SetIntegralCountsOnCounterControl(Counts);
                        // Counts holds the whole scan so far, so the chart is redrawn from it.
                        RemoveDataFromChartOnCounterControl();
                        SetCountDataToChartOnCounterControl(Counts);

                        /*
                         * reserve space for new step data
                         */
                        for (int Ch = 0; Ch < CygSelectedChannels.Length; Ch++)
                        {
                            Array.Resize(ref Counts[Ch], Counts[Ch].Length + 1);
                        }

                        // A second click on Scan runs the handler again through DoEvents, which
                        // sends STP and clears the flag, so this check is what ends the stepping
                        // loop early.
                        if (!ScanFlag)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the continuous scan mode is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the continuous scan mode is selected; otherwise, <c>false</c>.
        /// </value>
        public bool SelectContScanMode
        {
            get
            {
                return CounterControl.Instance.SelectedContScanMode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the stepping mode is selected.
        /// </summary>
        public bool SelectStepScanMode
        {
            get
            {
                return CounterControl.Instance.SelectedStepScanMode;
            }
        }

        /// <summary>
        /// Gets the scan start position of motors .
        /// </summary>
        /// <returns>The scan start position.</returns>
        public double[] ScanStartPosition
        {
            get { return _ScanStartPosition; }
        }

        /// <summary>
        /// Sets the scan start position.
        /// </summary>
        /// <param name="Position">The position to set.</param>
        public void SetScanStartPosition(double[] Position)
        {
            try
            {
                // The array is kept as given, not copied, so later changes to it show through
                // ScanStartPosition.
                _ScanStartPosition = Position;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the scanning process.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        public void Scan_Exec(object sender, EventArgs e)
        {
            try
            {
                // The same button both starts and stops. A click while the flag is set sends STP
                // instead of starting.
                if (ScanFlag)
                {
                    STP_Exec(StopMode.SlowDown);
                    ScanFlag = false;                    
                }
                else
                {                    
                    ScanFlag = true;
                    if (CounterControl.Instance.ScanModeSelected)
                    {
                        Scan_Exec();    // scan mode
                    }
                    else
                    {
                        FixedTime_Exec(); // monitor mode
                    }
                }
            }
            catch 
            {
                throw;
            }
            finally
            {
                // The flag is cleared on every exit, including the stop branch and any exception,
                // so the button always returns to Gainsboro.
                ScanFlag = false;
            }
        }

        /// <summary>
        /// Saves the Cygnus count data to a file.
        /// </summary>
        /// <param name="Data">The Cygnus data to be saved.</param>
        /// 
        public void SaveCygnusCountData(CygnusData Data)
        {
            try
            {
                while (true)
                {
                    // The file counter is advanced until the name is free, so an existing file is
                    // never overwritten even though FileMode.Create would truncate it.
                    if (File.Exists(CounterControl.Instance.DataFileFullPath))
                    {
                        CounterControl.Instance.DataFileCountUp();
                    }
                    else
                    {
                        break;
                    }
                }
                TempTextBuilder.Clear();
                int index = 1;
                // Line one lists the axis names, separated by commas. If AxisNames is empty, no
                // line break is written and the positions start on the same line.
                foreach (string Name in Data.AxisNames)
                {
                    TempTextBuilder.Append(Name);
                    if (index < Data.AxisNames.Length)
                    {
                        TempTextBuilder.Append(",");
                    }
                    else
                    {
                        TempTextBuilder.Append("\r\n");
                    }
                    index++;
                }
                index = 1;
                foreach (double Position in Data.MotrorPositionsOnGUI)
                {
                    TempTextBuilder.Append(Position);
                    if (index < Data.MotrorPositionsOnGUI.Length)
                    {
                        TempTextBuilder.Append(",");
                    }
                    else
                    {
                        TempTextBuilder.Append("\r\n");
                    }
                    index++;
                }
                TempTextBuilder.Append("Main axis,Scan offset,Scan width,interval,Speed");
                if (CygScanAxes.Length.Equals(2))
                {
                    TempTextBuilder.Append(",Slave axis,Scan offset, Scan Width");
                }
                // Offsets, width and interval are held in pulses and written in axis units. For
                // example, 100 pulses at a resolution of 0.002 writes 0.2.
                TempTextBuilder.Append(string.Format("\r\n{0},{1},{2},{3},{4}", AriesAxisNames[CygMainAxisIndex],
                                                                                CygStartPoints[0] * Resolutions[CygMainAxisIndex],
                                                                                CygScanWidth[0] * Resolutions[CygMainAxisIndex],
                                                                                CygInterval * Resolutions[CygMainAxisIndex],
                                                                                CounterControl.Instance.Speed));
                if (CygScanAxes.Length.Equals(2))
                {
                    TempTextBuilder.Append(string.Format(",{0},{1},{2}", AriesAxisNames[CygSlaveAxisIndex],
                                                                         CygStartPoints[1] * Resolutions[CygSlaveAxisIndex],
                                                                         CygScanWidth[1] * Resolutions[CygSlaveAxisIndex]));
                }

                TempTextBuilder.Append("\r\n# Count data\r\n");
                // The count header always names two channel columns, CygnusChannels[0] and [1].
                TempTextBuilder.Append(string.Format("{0},Ch.{1},Ch.{2}\r\n", AriesAxisNames[CygMainAxisIndex], CygnusChannels[0], CygnusChannels[1]));
                index = 0;
                // Row 0 of CountData supplies the main-axis offsets, and each is written added to
                // the main axis's start. Later rows supply the counts and must be at least as
                // long as row 0.
                foreach (double Step in Data.CountData[0])
                {
                    int Channel = 0;
                    foreach (double[] Datum in Data.CountData)
                    {
                        switch (Channel)
                        {
                            case 0:
                                TempTextBuilder.Append((Data.MotrorPositionsOnGUI[CygMainAxisIndex] + Step));
                                break;
                            default:
                                TempTextBuilder.Append(string.Format(",{0}", Data.CountData[Channel][index]));
                                break;
                        }
                        Channel++;
                    }
                    TempTextBuilder.Append("\r\n");
                    index++;
                }

                // The file is created once the text is built, so a failure before leaves no file
                // open. Encoding.UTF8 writes a byte order mark at the start of the file. Disposing
                // the writer also closes FileStream.
                FileStream FileStream = new FileStream(CounterControl.Instance.DataFileFullPath, FileMode.Create, FileAccess.ReadWrite);
                using (StreamWriter writer = new StreamWriter(FileStream, Encoding.UTF8))
                {
                    writer.Write(TempText);
                }

                // Counting up after the write means the next save starts from a fresh name.
                CounterControl.Instance.DataFileCountUp();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the CST command.
        /// </summary>
        /// <param name="ch">The channel number.</param>
        /// <param name="reset">The reset value.</param>
        /// <param name="timer">The timer value.</param>
        public void CST_Exec(int ch, int reset, int timer)
        {
            try
            {
                // The timer argument is clamped to 1..200 except that 0 passes unchanged. Negative
                // values become 1 and values above 200 become 200.
                if (timer < 0)
                {
                    timer = 1;
                }
                else if (timer > 200)
                {
                    timer = 200;
                }
                // This sends text such as CST1/1/50 and waits up to 3000 ms for the reply.
                serialControl1.Param.SendingText = String.Format("CST{0}/{1}/{2}", ch, reset, timer);
                serialControl1.SendRemoteCommand(3000);
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the CST command for the specified channels and timer.
        /// </summary>
        /// <param name="channels">The channels to execute the command on.</param>
        /// <param name="timer">The timer value.</param>
        public void CST_Exec(int[] channels, int timer)
        {
            try
            {
                foreach (var channel in channels)
                {
                    // These overloads always pass CounterReset, so every channel is cleared when it
                    // starts.
                    CST_Exec(channel, CygnusReset.CounterReset, timer);
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Executes the CST command.
        /// </summary>
        /// <param name="timer">The timer value.</param>
        public void CST_Exec(int timer)
        {
            try
            {
                foreach (var channel in CygSelectedChannels)
                {
                    CST_Exec(channel, CygnusReset.CounterReset, timer);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the CED command for a specific channel.
        /// </summary>
        /// <param name="channel">The channel number.</param>
        public void CED_Exec(int channel)
        {
            try
            {
                serialControl1.Param.SendingText = String.Format("CED{0}", channel);
                serialControl1.SendRemoteCommand(3000);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Executes the LAT command for the specified channel.
        /// </summary>
        /// <param name="channel">The channel number.</param>
        public void LAT_Exec(int channel)
        {
            try
            {
                serialControl1.Param.SendingText = String.Format("LAT{0}", channel);
                serialControl1.SendRemoteCommand(3000);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the CED command.
        /// </summary>
        public void CED_Exec()
        {
            try
            {
                // Channel 0 is passed as the channel argument.
                CED_Exec(0);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the fixed time operation.
        /// </summary>
        public void FixedTime_Exec()
        {
            try
            {
                int[][] MemoryBuf = new int[][] { new int[] { }, new int[] { } };

                // Both totals are zeroed on the panel before counting so an old value is not shown
                // during the wait.
                SetIntegralCountsOnCounterControl(new int[][] { new int[] { 0 }, new int[] { 0 } });

                CBI_Exec();

                RemoveDataFromChartOnCounterControl();

                LSP_Reset();

                CST_Exec((CounterControl.Instance.Timer / 10));

                var StartTime = DateTime.Now;
                // The monitor wait is Timer plus 1000 ms. Timer 2000 sends CST 200 and waits about
                // 3000 ms. The 10 ms sleep keeps the loop from spinning.
                do
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                } while (StartTime.AddMilliseconds((CounterControl.Instance.Timer + 1000)) >= System.DateTime.Now);

                CheckAndReadCygnusData(CygSelectedChannels, ref MemoryBuf);

                SetIntegralCountsOnCounterControl(MemoryBuf);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the Trigger Frame Request (TFR) function.
        /// </summary>
        /// <param name="OutputTime">The output time value.</param>
        /// <returns>The response from the TFR command.</returns>
        public string TFR_Exec(int OutputTime)
        {
            try
            {
                // The output time is sent followed by /1, and the reply text is returned.
                serialControl1.Param.SendingText = String.Format("TFR{0}/1", OutputTime);
                return serialControl1.SendRemoteCommand(3000);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a single trigger frame request (TFR) and performs related operations.
        /// </summary>
        /// <param name="sender">The sender object that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        public void TFR_Exec(object sender, EventArgs e)
        {
            try
            {
                if (OneShotTriggerFlag)
                {
                    return;
                }

                // The flag is set before any DoEvents so a second click during the pulse returns
                // at the check above.
                _OneShotTriggerFlag = true;
                TFR_ButtonBackColor = ((Button)sender).BackColor;
                if (sender.GetType().Equals(typeof(Button)))
                {
                    ((Button)sender).BackColor = Color.Lime;
                }

                // The start time is taken before the command is sent, so the wait covers the send
                // as well.
                DateTime StartTime = DateTime.Now;

                TFR_Exec(TFR_OutPutTime);

                // The wait ends when TFR_OutPutTime has passed or when StopRequest is set,
                // whichever comes first.
                do
                {
                    Application.DoEvents();
                    if (StartTime.AddMilliseconds(TFR_OutPutTime) <= System.DateTime.Now)
                    {
                        return;
                    }
                } while (!StopRequest);

            }
            catch
            {
                throw;
            }
            finally
            {
                ((Button)sender).BackColor = TFR_ButtonBackColor;
                _OneShotTriggerFlag = false;
            }
        }

        /// <summary>
        /// Gets or sets the output time for a trigger frame request.
        /// </summary>
        public int TFR_OutPutTime
        {
            get { return _TFR_OutputTime; }
            set
            {
                // Only 1..1000 is accepted. Any other value is ignored and the previous time is
                // kept.
                if ((value > 0) && (value <= 1000))
                {
                    _TFR_OutputTime = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color of the trigger frame request (TFR) button.
        /// </summary>
        public System.Drawing.Color TFR_ButtonBackColor
        {
            get { return _TFR_ButtonBackColor; }
            set { _TFR_ButtonBackColor = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the one-shot trigger flag is set.
        /// </summary>
        public Boolean OneShotTriggerFlag
        {
            get { return _OneShotTriggerFlag; }
        }

        /// <summary>
        /// Executes the TRS command to set the trigger.
        /// </summary>
        /// <param name="PM_Number">The PM number.</param>
        /// <param name="TrgType">The trigger type.</param>
        public void TRS_Exec(int PM_Number, int TrgType)
        {
            try
            {
                int[] PM_Numbers = new int[] { 1, 2 };

                // Only PM 1 or 2 with type 0..3 is sent. Anything else returns without sending and
                // without an error.
                if (PM_Numbers.Contains(PM_Number))
                {
                    switch (TrgType)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            serialControl1.Param.SendingText = String.Format("TRS{0}/{1}", PM_Number, TrgType);
                            serialControl1.SendRemoteCommand(1000);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the TRG command to set the trigger source and divider ratio.
        /// </summary>
        /// <param name="PM_Number">The PM number.</param>
        /// <param name="Source">The trigger source.</param>
        /// <param name="DividerRatio">The divider ratio.</param>
        public void TRG_Exec(int PM_Number, int Source, int DividerRatio)
        {
            try
            {
                // Nothing is done unless IsARI is set, including validation.
                if (IsARI)
                {
                    int[] PM_Numbers = { 1, 2 };
                    if (!PM_Numbers.Contains(PM_Number))
                    {
                        throw new Exception("We can use only PM1 or PM2 as the source of trigger");
                    }

                    int index = PM_Number - 1;
                    if ((Source >= 0) && (Source <= 4))
                    {
                        // The cached source and ratio skip a WSY write when the value is
                        // unchanged. The cache must match the device for this to hold.
                        if (!Source.Equals(_TriggerSource[index]))
                        {
                            WSY_Exec(PM_Number, 51, Source);
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                    // The source is cached before the divider is checked, so it stays updated even
                    // when a bad divider then throws.
                    _TriggerSource[PM_Number - 1] = Source;

                    if ((DividerRatio > 0) && (DividerRatio <= 100000))
                    {
                        // The divider goes to register 54 for sources 1..3 and register 53 for the
                        // others.
                        int SYS_Number = 53;
                        switch (Source)
                        {
                            case 1:
                            case 2:
                            case 3:
                                SYS_Number = 54;
                                break;
                        }
                        if (!DividerRatio.Equals(_TriggerDivRatio[index]))
                        {
                            WSY_Exec(PM_Number, SYS_Number, DividerRatio);
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                    _TriggerDivRatio[index] = DividerRatio;

                    // The trigger is set to type 0 after every successful TRG.
                    TRS_Exec(PM_Number, 0);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Trigger frame generation command
        /// </summary>
        /// <param name="PM_Number"></param>
        /// <param name="Source"></param>
        /// <param name="DividerRatio"></param>
        public void TRG_Exec(int PM_Number, int Source, double DividerRatio)
        {
            try
            {
                int DividerPulses = 0;
                // Source 0 divides by the motor resolution and source 1 by the encoder resolution.
                // For example, 0.5 / 0.001 gives 500. Any other source leaves 0, which the int
                // overload rejects when IsARI is set. Convert.ToInt32 rounds halves to even, so
                // 2.5 becomes 2.
                switch (Source)
                {
                    case TriggerSource.MotorPulse:
                        DividerPulses = Convert.ToInt32(DividerRatio / Resolutions[PM_Number - 1]);
                        break;
                    case TriggerSource.ENC_1:
                        DividerPulses = Convert.ToInt32(DividerRatio / EncResolutions[PM_Number - 1]);
                        break;
                }
                TRG_Exec(PM_Number, Source, DividerPulses);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes the TRG command to generate a trigger frame based on the specified PM number, source, and divider ratio.
        /// </summary>
        /// <param name="PM_Number">The PM number.</param>
        /// <param name="Source">The source of the trigger, either "ENC" or "enc".</param>
        /// <param name="DividerRatio">The divider ratio.</param>
        public void TRG_Exec(int PM_Number, string Source, double DividerRatio)
        {
            try
            {
                int SourceNo = TriggerSource.MotorPulse;
                // Only "ENC" and "enc" select source 1. Any other text, such as "Enc", selects 0.
                // A null Source throws.
                if ((Source.Equals("ENC")) || (Source.Equals("enc")))
                {
                    SourceNo = TriggerSource.ENC_1;
                }
                TRG_Exec(PM_Number, SourceNo, DividerRatio);
            }
            catch
            {
                throw;
            }
        }

        public bool LoggingComToFile
        {
            get => serialControl1.LoggingComInBackground;
            set => serialControl1.LoggingComInBackground = value;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the logging combo boxes.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void LoggingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripComboBox ComboBox = (ToolStripComboBox)sender;
                // Index 0 is "Logging ON" and any other index means off. Both logging boxes share
                // this handler.
                switch (ComboBox.SelectedIndex)
                {
                    case 0:
                        LoggingComToFile = true;
                        break;
                    default:
                        LoggingComToFile = false;
                        break;
                }
            }
            catch (Exception _Exception)
            {
                throw _Exception;
            }
        }

        public void MakeContextMenuOfSelectPort()
        {
            ComPortComboBox.Items.Clear();
            for (int i = 0; i < AvailablePortNames.Length; i++)
                ComPortComboBox.Items.Add(AvailablePortNames[i]);
            // IndexOf gives -1 when the name or rate is not in the list, which leaves the box with
            // no selection.
            ComPortComboBox.SelectedIndex = ComPortComboBox.Items.IndexOf(PortName);
            // The lookup text must match the item strings exactly, including the "Baudrate: "
            // prefix.
            BaudRateComboBox.SelectedIndex = BaudRateComboBox.Items.IndexOf("Baudrate: " + Baudrate.ToString());
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Rs232cSelected)
            {
                serialControl1.PortClose();
            }
            // The port list is rebuilt each time the menu opens, so it shows AvailablePortNames at
            // that moment.
            MakeContextMenuOfSelectPort();
            PrepareLoggingComboBox(LoggingComboBox1);
        }

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The boxes show the address and port in use, which Closed writes back.
                IpAddress.Text = IPAddress;
                tcpIpPort.Text = TcpIPPort.ToString();
                PrepareLoggingComboBox(LoggingComboBox2);
            }
            catch
            {
                throw;
            }
        }

        private void PrepareLoggingComboBox(ToolStripComboBox LoggingComboBox)
        {
            try
            {
                // Setting SelectedIndex raises the change handler, which writes the same value
                // back.
                if (LoggingComToFile)
                {
                    LoggingComboBox.SelectedIndex = 0;
                }
                else
                {
                    LoggingComboBox.SelectedIndex = 1;
                }
            }
            catch
            {
                throw;
            }
        }

        private void ComPortComboBox_SelectedIndexChanged(object LoggingComboBox, EventArgs e)
        {
            try
            {
                PortName = ComPortComboBox.SelectedItem.ToString();
            }
            catch
            {
                throw;
            }
        }

        private void BaudRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var SenderBox = (ToolStripComboBox)sender;
                // Text that matches no case leaves Baudrate unchanged.
                switch (SenderBox.SelectedItem.ToString())
                {
                    case "Baudrate: 115200":
                        Baudrate = 115200;
                        break;
                    case "Baudrate: 57600":
                        Baudrate = 57600;
                        break;
                    case "Baudrate: 38400":
                        Baudrate = 38400;
                        break;
                    case "Baudrate: 19200":
                        Baudrate = 19200;
                        break;
                    case "Baudrate: 9600":
                        Baudrate = 9600;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        private void IpAddress_TextChanged(object sender, EventArgs e)
        {
            // IPAddress is updated on every keystroke, so it can hold partial text while the user
            // is typing.
            IPAddress = IpAddress.Text;
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ComPortComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.BaudRateComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.LoggingComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.IpAddress = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tcpIpPort = new System.Windows.Forms.ToolStripTextBox();
            this.LoggingComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.serialControl1 = new SerialControl.SerialControl(this.components);
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(274, 101);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog1_FileOk);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog1_FileOk);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1,
            this.StatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 82);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(277, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Meiryo UI", 12F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComPortComboBox,
            this.BaudRateComboBox,
            this.LoggingComboBox1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(186, 121);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ComPortComboBox
            // 
            this.ComPortComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComPortComboBox.Name = "ComPortComboBox";
            this.ComPortComboBox.Size = new System.Drawing.Size(150, 37);
            this.ComPortComboBox.SelectedIndexChanged += new System.EventHandler(this.ComPortComboBox_SelectedIndexChanged);
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownWidth = 141;
            this.BaudRateComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BaudRateComboBox.Items.AddRange(new object[] {
            "Baudrate: 115200",
            "Baudrate: 57600",
            "Baudrate: 38400",
            "Baudrate: 19200",
            "Baudrate: 9600"});
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(150, 23);
            this.BaudRateComboBox.SelectedIndexChanged += new System.EventHandler(this.BaudRateComboBox_SelectedIndexChanged);
            // 
            // LoggingComboBox1
            // 
            this.LoggingComboBox1.AutoCompleteCustomSource.AddRange(new string[] {
            "Logging ON",
            "Logging OFF"});
            this.LoggingComboBox1.BackColor = System.Drawing.SystemColors.Window;
            this.LoggingComboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoggingComboBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LoggingComboBox1.Items.AddRange(new object[] {
            "Logging ON",
            "Logging OFF"});
            this.LoggingComboBox1.Name = "LoggingComboBox1";
            this.LoggingComboBox1.Size = new System.Drawing.Size(150, 23);
            this.LoggingComboBox1.SelectedIndexChanged += new System.EventHandler(this.LoggingComboBox_SelectedIndexChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.IpAddress,
            this.ToolStripMenuItem2,
            this.tcpIpPort,
            this.LoggingComboBox2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip2.ShowImageMargin = false;
            this.contextMenuStrip2.Size = new System.Drawing.Size(186, 117);
            this.contextMenuStrip2.Text = "TCP/IP Client";
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem1.Text = "TCP/IP Address";
            // 
            // IpAddress
            // 
            this.IpAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.Size = new System.Drawing.Size(150, 19);
            this.IpAddress.Text = "192.168.1.120";
            this.IpAddress.TextChanged += new System.EventHandler(this.IpAddress_TextChanged);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            this.ToolStripMenuItem2.Size = new System.Drawing.Size(185, 22);
            this.ToolStripMenuItem2.Text = "TCP/IP Port No.";
            // 
            // tcpIpPort
            // 
            this.tcpIpPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tcpIpPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcpIpPort.Name = "tcpIpPort";
            this.tcpIpPort.Size = new System.Drawing.Size(150, 19);
            this.tcpIpPort.Text = "12321";
            // 
            // LoggingComboBox2
            // 
            this.LoggingComboBox2.BackColor = System.Drawing.SystemColors.Window;
            this.LoggingComboBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoggingComboBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LoggingComboBox2.Items.AddRange(new object[] {
            "Logging ON",
            "Logging OFF"});
            this.LoggingComboBox2.Name = "LoggingComboBox2";
            this.LoggingComboBox2.Size = new System.Drawing.Size(150, 23);
            this.LoggingComboBox2.SelectedIndexChanged += new System.EventHandler(this.LoggingComboBox_SelectedIndexChanged);
            // 
            // serialControl1
            // 
            this.serialControl1.Baudrate = 9600;
            this.serialControl1.IPAddress = "192.168.1.120";
            this.serialControl1.LengthOfLog = 65535;
            this.serialControl1.LoggingComInBackground = true;
            this.serialControl1.PortName = "COM1";
            this.serialControl1.RS232CSelected = false;
            this.serialControl1.TcpIPPort = 12321;
            this.serialControl1.TcpIpSelected = true;
            // 
            // StageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StageControl";
            this.Size = new System.Drawing.Size(277, 104);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        [DataContract]
        public partial class AxisParams : IExtensibleDataObject
        {
            private ExtensionDataObject _ExtensionData;
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData
            {
                get { return _ExtensionData; }
                set { _ExtensionData = value; }
            }

            /// <summary>
            /// DataContract property for axis name
            /// </summary>
            [DataMember(Order = 3)]
            public String AxisName { get => _AxisName; set => _AxisName = value; }
            /// <summary>
            /// Property for Selected axis
            /// </summary>
            public Boolean Selected { get => _Selected; set => _Selected = value; }
            /// <summary>
            /// DataContract property for display mode of AbsPosition
            /// P: Motor position, E :Encoder position
            /// </summary>
            [DataMember(Order = 4)]
            public String DispMode
            {
                get => _DispMode;
                set
                {
                    // Only "P" and "E" are kept. Other values, including ones read back from a
                    // file, are ignored and the previous value stays.
                    switch (value)
                    {
                        case "P":
                        case "E":
                            _DispMode = value;
                            break;
                    }
                }
            }
            /// <summary>
            /// DataContract property for absolute position(Motor position or Encoder pulse)
            /// </summary>
            [DataMember(Order = 5)]
            public String ABS_Position { get => _ABS_Position; set => _ABS_Position = value; }
            /// <summary>
            /// DataContract property for relative position(Motor position of Encoder pulse)
            /// </summary>
            [DataMember(Order = 6)]
            public String REL_Position { get => _REL_Position; set => _REL_Position = value; }
            /// <summary>
            /// DataContract property for Motor Resolution
            /// </summary>
            [DataMember(Order = 7)]
            public Double QuantityPerPulse { get => _QuantityPerPulse; set => _QuantityPerPulse = value; }
            /// <summary>
            /// DataContract property for encoder resolution
            /// </summary>
            [DataMember(Order = 8)]
            public Double EncResolutions { get => _EncResolutions; set => _EncResolutions = value; }
            /// <summary>
            /// DataContract property for motor position unit
            /// </summary>
            [DataMember(Order = 9)]
            public String MotorPositionUnit { get => _MotorPositionUnit; set => _MotorPositionUnit = value; }
            /// <summary>
            /// DataContract property for encoder unit
            /// </summary>
            [DataMember(Order = 10)]
            public String EncoderUnit { get => _EncoderUnit; set => _EncoderUnit = value; }
            /// <summary>
            /// DataContract property for sign
            /// </summary>
            [DataMember(Order = 11)]
            public String Sign
            {
                get => _Sign; set
                {
                    // Full-width plus and minus are normalised to ASCII. Any other text is
                    // ignored.
                    switch (value)
                    {
                        case "+":
                        case "＋":
                            _Sign = "+";
                            break;
                        case "-":
                        case "－":
                            _Sign = "-";
                            break;
                    }
                }
            }

            /// <summary>
            /// DataContract property for axis speed
            /// </summary>
            [DataMember(Order = 12)]
            public int Speed
            {
                get => _Speed;
                set
                {
                    // Only speeds 0..9 are kept. Other values are ignored.
                    int[] Speeds = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                    if (Speeds.Contains(value))
                    {
                        _Speed = value;
                    }
                }
            }

            /// <summary>
            /// DataContract property for Cw limit
            /// </summary>
            [DataMember(Order = 13)]
            public String CwLimit
            {
                get => _CwLimit; set => _CwLimit = value;
            }
        }
    }
}
