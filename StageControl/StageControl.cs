/*
 * Turns operator requests into serial commands for a multi-axis motor controller: multi-axis
 * positioning (MPS, or SPS linear interpolation), origin return, oscillation, reset and the jog
 * buttons. Requests either arrive as arrays aligned by position (PM number, positioning mode,
 * speed, pulse) or are built from AxisControl panels, and the panel overloads pass them on to the
 * array versions. The array versions skip the whole request when any axis is flagged in
 * AxesDormant, leave out panels whose motor cable is disconnected, and add the remaining panels to
 * MovingAxisOnGUI. They then fill serialControl1.Param with the command, the header PM number and
 * the appended parameters before calling SendRemoteCommand. The button handlers update the panels,
 * issue the moves and run BusyLoop to follow the moving axes, while the jog press and release
 * handlers swap their event subscriptions and share JogBtnStatus and PM_NumberOfJogButton.
 */
namespace StageControl
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading.Tasks;
    using SystemParam;

    public partial class StageControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Moves several axes from four arrays aligned by position: PM number, positioning mode
        /// (PositioningMode.APS or RPS), speed, and target or offset pulse. PM numbers are 1-based,
        /// because AxesDormant and AxesParams are indexed by PM number minus one.
        /// </summary>
        public void MPS_Exec(int[] PM_Numbers, int[] Positionings, int[] Speeds, int[] MotorPulse)
        {
            try
            {
                // One dormant axis drops the whole request without any message; the other axes are
                // not moved either.
                if (Array.ConvertAll(PM_Numbers, x => AxesDormant[x - 1]).Contains(true))
                {
                    return;
                }

                // Two copies of the PM list are kept. _PM_Numbers[0] is a work list that is
                // consumed as panels are matched. _PM_Numbers[1] is the kept list that is finally
                // sent, trimmed in step with _Positionings, _Speeds and _MotorPulse.
                var _PM_Numbers = new[] { new ArrayList(PM_Numbers), new ArrayList(PM_Numbers) };
                var _Positionings = new ArrayList(Positionings);
                var _Speeds = new ArrayList(Speeds);
                var _MotorPulse = new ArrayList(MotorPulse);
                var _Index = new ArrayList();
                var _PmNo = new ArrayList();

                // Each panel searches the work list for its own PM number, and the first match is
                // consumed, so one list entry serves at most one panel. A PM number that matches
                // no panel stays in the kept list and is still sent. Example: for request {1, 2,
                // 3} with PM 2's cable disconnected, the kept lists hold PM 1 and 3, and _Index
                // holds the panel indexes of PM 1 and 3.
                for (var i = 0; i < ControlAxesCount; i++)
                {
                    for (var j = 0; j < _PM_Numbers[0].Count; j++)
                    {
                        if (!_PM_Numbers[0][j].Equals(AxisControls1[i].PM_Number))
                        {
                            continue;
                        }

                        if (AxisControls1[i].MotorCableConnected)
                        {
                            // A connected axis is recorded as a pair: its panel index goes into
                            // _Index and its PM number into _PmNo. The relative clamping further
                            // down reads both lists at the same position.
                            Parallel.Invoke
                                (
                                    () => _Index.Add(i),
                                    () => _PmNo.Add(_PM_Numbers[0][j])
                                );
                        }
                        else
                        {
                            // The removals use the entry's place in the kept list, so the arrays
                            // stay aligned whatever the order of the PM list.
                            var k = _PM_Numbers[1].IndexOf(_PM_Numbers[0][j]);
                            Parallel.Invoke
                                (
                                    () => _PM_Numbers[1].RemoveAt(k),
                                    () => _Positionings.RemoveAt(k),
                                    () => _Speeds.RemoveAt(k),
                                    () => _MotorPulse.RemoveAt(k)
                                );
                        }

                        // The loop breaks right after this removal, so the shifted positions in
                        // the work list are never read by this inner loop.
                        _PM_Numbers[0].RemoveAt(j);
                        break;
                    }
                }

                // The ArrayList holds boxed values, so they are turned back into ints to index
                // AxisControls1.
                var Index = Array.ConvertAll(_Index.ToArray(), i => Convert.ToInt32(i));

                // Every panel is deselected, including panels outside this request, before the
                // matched axes are marked as moving.
                Parallel.ForEach(AxisControls1, Axis1 =>
                {
                    Axis1.Selected = false;
                });

                for (var i = 0; i < Index.Length; i++)
                {
                    // The opposite positioning button is disabled while the axis moves, so an
                    // absolute move cannot be mixed with a relative one on the same axis. The
                    // axis's own positioning is found by its PM number.
                    switch (Positionings[Array.IndexOf(PM_Numbers, AxisControls1[Index[i]].PM_Number)])
                    {
                        case PositioningMode.APS:
                            AxisControls1[Index[i]].REL.Enabled = false;
                            break;
                        case PositioningMode.RPS:
                            AxisControls1[Index[i]].ABS.Enabled = false;
                            break;
                    }

                    // Matched axes join MovingAxisOnGUI before any command is sent. This loop
                    // still reads the caller's original arrays, because they are replaced only in
                    // the next step.
                    MovingAxisOnGUI.Add(AxisControls1[Index[i]]);
                }

                // The parameters are reassigned to the trimmed lists. From here on, PM_Numbers,
                // Positionings, Speeds and MotorPulse hold only the axes to be sent, and they stay
                // aligned by position.
                Parallel.Invoke
                    (
                        () =>
                        {
                            PM_Numbers = Array.ConvertAll(_PM_Numbers[1].ToArray(), value => Convert.ToInt32(value));
                        },
                        () =>
                        {
                            Positionings = Array.ConvertAll(_Positionings.ToArray(), value => Convert.ToInt32(value));
                        },
                        () =>
                        {
                            Speeds = Array.ConvertAll(_Speeds.ToArray(), value => Convert.ToInt32(value));
                        },
                        () =>
                        {
                            MotorPulse = Array.ConvertAll(_MotorPulse.ToArray(), value => Convert.ToInt32(value));
                        }
                    );

                // Two or more remaining axes on a non-HTS controller go out as one MPS command
                // with clamped pulses, after MPI_Exec. Otherwise each axis gets its own APS_Exec
                // or RPS_Exec, and its pulse is not clamped here. If no axes remain, the loop in
                // the else branch does nothing.
                if (PM_Numbers.Length > 1 && !IsHTS)
                {
                    MPI_Exec(PM_Numbers, Positionings, Speeds);
                    for (var i = 0; i < PM_Numbers.Length; i++)
                    {
                        // A new Ari_SysParam is made for each axis and given that axis's CW and
                        // CCW limits from AxesParams. The limit pulses compared below are read
                        // back from this object.
                        var SoftLimits = new Ari_SysParam();

                        Parallel.Invoke
                            (
                                () => SoftLimits.CwSoftLimit = AxesParams[PM_Numbers[i] - 1].CwLimit,
                                () => SoftLimits.CcwSoftLimit = AxesParams[PM_Numbers[i] - 1].CcwLimit
                            );

                        switch (Positionings[i])
                        {
                            case PositioningMode.APS:
                                // In absolute mode the target is clamped into the limit range.
                                // With CwLimitPulse 5000 and CcwLimitPulse -5000, a target of 7000
                                // becomes 5000, -6000 becomes -5000, and 3000 is sent unchanged.
                                if (MotorPulse[i] > SoftLimits.CwLimitPulse)
                                {
                                    MotorPulse[i] = SoftLimits.CwLimitPulse;
                                }
                                else if (MotorPulse[i] < SoftLimits.CcwLimitPulse)
                                {
                                    MotorPulse[i] = SoftLimits.CcwLimitPulse;
                                }

                                break;
                            case PositioningMode.RPS:
                                // For a relative move the current position CurrentPulse is added before the
                                // limit test. For example, at CurrentPulse = 4000 with a CW limit of 5000, a
                                // request of +2000 is cut to +1000.
                                var CurrentPulse = 0;

                                // CurrentPulse is taken from the panel's MotorPulse when the PM
                                // number is found among the connected axes in _PmNo. The panel is
                                // looked up through Index at the same position. If _PmNo is empty,
                                // CurrentPulse stays 0.
                                for (var i1 = 0; i1 < _PmNo.Count; i1++)
                                {
                                    if (PM_Numbers[i].Equals(_PmNo[i1]))
                                    {
                                        CurrentPulse = AxisControls1[Index[i1]].MotorPulse;
                                        break;
                                    }

                                    RDP_Exec(PM_Numbers[i], ref CurrentPulse);
                                }

                                // The clamp rewrites the offset, not a target, so the value sent
                                // for a relative axis is still relative.
                                if (CurrentPulse + MotorPulse[i] > SoftLimits.CwLimitPulse)
                                {
                                    MotorPulse[i] = SoftLimits.CwLimitPulse - CurrentPulse;
                                }
                                else if (CurrentPulse + MotorPulse[i] < SoftLimits.CcwLimitPulse)
                                {
                                    MotorPulse[i] = SoftLimits.CcwLimitPulse - CurrentPulse;
                                }

                                break;
                        }
                    }

                    // The clamped pulses are sent with their own PM numbers: the first pulse, then
                    // a (PM number, pulse) pair for each further axis, then a trailing 1.
                    serialControl1.Param.SendingCommand = "MPS";
                    serialControl1.Param.SendingPmNo = PM_Numbers[0];
                    serialControl1.Param.SendingParameterAppend(MotorPulse[0]);
                    // Example: PM numbers {1, 3} with pulses {100, -200} give header PM 1 and the
                    // parameters 100, 3, -200, 1.
                    for (var i = 1; i < MotorPulse.Length; i++)
                    {
                        serialControl1.Param.SendingParameterAppend(PM_Numbers[i]);
                        serialControl1.Param.SendingParameterAppend(MotorPulse[i]);
                    }

                    serialControl1.Param.SendingParameterAppend(1);
                    serialControl1.SendRemoteCommand(3000);
                }
                else
                {
                    // Each axis is sent on its own, in list order, with its own speed from Speeds.
                    for (var i = 0; i < PM_Numbers.Length; i++)
                    {
                        if (Positionings[i].Equals(PositioningMode.APS))
                        {
                            APS_Exec(PM_Numbers[i], Speeds[i], MotorPulse[i]);
                        }
                        else
                        {
                            RPS_Exec(PM_Numbers[i], Speeds[i], MotorPulse[i]);
                        }
                    }
                }

                // Only the axes that were matched get their button color changed; each axis's
                // positioning is found by its PM number.
                Parallel.For(0, Index.Length, i =>
                {
                    // The lookup uses the trimmed PM_Numbers. It still holds every matched axis,
                    // because only disconnected axes were removed.
                    switch (Positionings[Array.IndexOf(PM_Numbers, AxisControls1[Index[i]].PM_Number)])
                    {
                        case PositioningMode.APS:
                            AxisControls1[Index[i]].ChangeButtonColor(AxisControls1[Index[i]].ABS, 1);
                            break;
                        case PositioningMode.RPS:
                            AxisControls1[Index[i]].ChangeButtonColor(AxisControls1[Index[i]].REL, 1);
                            break;
                    }
                });
            }
            catch (Exception ex)
            {
                // The message box is shown here, and the bare throw rethrows the same exception
                // with its stack trace. So callers and the panel overloads still see the failure.
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds the aligned arrays from panels, one entry per panel, all with the same
        /// Positioning. Each pulse comes from the panel's ABS_Pulse or REL_Pulse. A Positioning
        /// other than APS or RPS leaves that pulse at 0.
        /// </summary>
        protected internal void MPS_Exec(AxisControl[] MovingAxes, int Positioning)
        {
            try
            {
                var PM_Numbers = new int[MovingAxes.Length];
                var positionings = new int[MovingAxes.Length];
                var speeds = new int[MovingAxes.Length];
                var motorPulse = new int[MovingAxes.Length];

                for (var i = 0; i < MovingAxes.Length; i++)
                {
                    PM_Numbers[i] = MovingAxes[i].PM_Number;
                    positionings[i] = Positioning;
                    speeds[i] = MovingAxes[i].Speed;
                    switch (Positioning)
                    {
                        case PositioningMode.APS:
                            motorPulse[i] = MovingAxes[i].ABS_Pulse;
                            break;
                        case PositioningMode.RPS:
                            motorPulse[i] = MovingAxes[i].REL_Pulse;
                            break;
                    }
                }

                MPS_Exec(PM_Numbers, positionings, speeds, motorPulse);
            }
            catch
            {
                // Only rethrows; the array overload has already shown any message.
                throw;
            }
        }

        /// <summary>
        /// Positions arrive in physical units and are turned into pulses by dividing by each axis's
        /// resolution and rounding to the nearest pulse, so 1.0 at a resolution of 0.3 gives 3
        /// pulses and 0.3 at a resolution of 0.1 gives 3.
        /// </summary>
        protected internal void MPS_Exec(AxisControl[] MovingAxes, double[] MotorPositions, int Positioning)
        {
            try
            {
                var PM_Numbers = new int[MovingAxes.Length];
                var positionings = new int[MovingAxes.Length];
                var speeds = new int[MovingAxes.Length];
                var motorPulse = new int[MovingAxes.Length];

                for (var i = 0; i < PM_Numbers.Length; i++)
                {
                    PM_Numbers[i] = MovingAxes[i].PM_Number;
                    positionings[i] = Positioning;
                    // Convert.ToInt32 rounds halves to the even neighbour, so 2.5 at a resolution
                    // of 1.0 gives 2 pulses and 3.5 gives 4. A quotient outside the int range, or
                    // a resolution of zero, makes the conversion throw. MotorPositions is read at
                    // the same position as MovingAxes.
                    motorPulse[i] = Convert.ToInt32(MotorPositions[i] / MovingAxes[i].Resolution);
                    speeds[i] = MovingAxes[i].Speed;
                }

                MPS_Exec(PM_Numbers, positionings, speeds, motorPulse);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends one MPS command that numbers the axes from PM 1 upward by array position, with no
        /// dormant, cable or limit checks. Example: {100, 200, 300} gives header PM 1 with 100,
        /// then 2, 200, 3, 300 and the trailing 1. An empty array throws at MotorPulse[0].
        /// </summary>
        public void MPS_Exec(int[] MotorPulse)
        {
            try
            {
                serialControl1.Param.SendingCommand = "MPS";
                serialControl1.Param.SendingPmNo = 1;
                serialControl1.Param.SendingParameterAppend(MotorPulse[0]);

                for (var i = 1; i < MotorPulse.Length; i++)
                {
                    serialControl1.Param.SendingParameterAppend(i + 1);
                    serialControl1.Param.SendingParameterAppend(MotorPulse[i]);
                }

                serialControl1.Param.SendingParameterAppend(1);
                serialControl1.SendRemoteCommand(3000);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Moving_Click reads this flag to decide whether a selection of one to three axes is sent
        /// as SPS instead of MPS.
        /// </summary>
        public bool SpsUsed { get => spsUsed; set => spsUsed = value; }

        /// <summary>
        /// Linear interpolation move in which all axes share one Positioning and one Speed. It runs
        /// only on ARI/TAU/HTS or CRX controllers; on any other controller the method returns
        /// without sending.
        /// </summary>
        public void SPS_Exec(int[] PM_Numbers, int[] MotorPulse, int Positioning, int Speed)
        {
            try
            {
                if (IsARIorTAUorHTS || IsCRX)
                {
                    // The same all-or-nothing dormant check as in MPS_Exec.
                    if (Array.ConvertAll(PM_Numbers, x => AxesDormant[x - 1]).Contains(true))
                    {
                        return;
                    }

                    // The same panel matching and cable filtering as in MPS_Exec, but only the
                    // pulse list is trimmed alongside the kept PM list.
                    var _PM_Numbers = new[] { new ArrayList(PM_Numbers), new ArrayList(PM_Numbers) };
                    var _MotorPulse = new ArrayList(MotorPulse);
                    var _Index = new ArrayList();
                    var _PmNo = new ArrayList();

                    for (var i = 0; i < ControlAxesCount; i++)
                    {
                        for (var j = 0; j < _PM_Numbers[0].Count; j++)
                        {
                            if (!_PM_Numbers[0][j].Equals(AxisControls1[i].PM_Number))
                            {
                                continue;
                            }

                            if (AxisControls1[i].MotorCableConnected)
                            {
                                Parallel.Invoke
                                    (
                                        () => _Index.Add(i),
                                        () => _PmNo.Add(_PM_Numbers[0][j])
                                    );
                            }
                            else
                            {
                                var k = _PM_Numbers[1].IndexOf(_PM_Numbers[0][j]);
                                Parallel.Invoke
                                    (
                                        () => _PM_Numbers[1].RemoveAt(k),
                                        () => _MotorPulse.RemoveAt(k)
                                    );
                            }

                            _PM_Numbers[0].RemoveAt(j);
                            break;
                        }
                    }

                    var Index = Array.ConvertAll(_Index.ToArray(), i => Convert.ToInt32(i));

                    Parallel.ForEach(AxisControls1, Axis1 =>
                    {
                        Axis1.Selected = false;
                    });

                    for (var i = 0; i < Index.Length; i++)
                    {
                        // Because the Positioning is shared, every matched axis has the same
                        // opposite button disabled.
                        switch (Positioning)
                        {
                            case PositioningMode.APS:
                                AxisControls1[Index[i]].REL.Enabled = false;
                                break;
                            case PositioningMode.RPS:
                                AxisControls1[Index[i]].ABS.Enabled = false;
                                break;
                        }

                        MovingAxisOnGUI.Add(AxisControls1[Index[i]]);
                    }

                    Parallel.Invoke
                        (
                            () =>
                            {
                                PM_Numbers = Array.ConvertAll(_PM_Numbers[1].ToArray(), value => Convert.ToInt32(value));
                            },
                            () =>
                            {
                                MotorPulse = Array.ConvertAll(_MotorPulse.ToArray(), value => Convert.ToInt32(value));
                            }
                        );

                    // With a single axis there is nothing to interpolate, so a plain APS or RPS
                    // command is sent; with none (every cable disconnected) nothing is sent.
                    if (PM_Numbers.Length > 1)
                    {
                        // For relative moves, each offset is turned into an absolute target by
                        // adding the position that RDP_Exec reads for that axis. So the SPS
                        // command always carries targets, and the limit test compares targets.
                        // Example: a position of 4000 with an offset of +500 becomes the target
                        // 4500.
                        if (Positioning.Equals(PositioningMode.RPS))
                        {
                            var CurrentPulse = 0;
                            for (var i = 0; i < PM_Numbers.Length; i++)
                            {
                                RDP_Exec(PM_Numbers[i], ref CurrentPulse);
                                MotorPulse[i] += CurrentPulse;
                            }
                        }

                        // Unlike MPS_Exec, a target outside the limits raises an exception instead
                        // of being clamped, and nothing is sent. Every panel with that PM number
                        // is checked. Example: a target of 6000 against a CwLimitPulse of 5000
                        // throws the CW message.
                        for (var i = 0; i < PM_Numbers.Length; i++)
                        {
                            for (var j = 0; j < AxisControls1.Length; j++)
                            {
                                if (!AxisControls1[j].PM_Number.Equals(PM_Numbers[i]))
                                {
                                    continue;
                                }

                                if (MotorPulse[i] > AxisControls1[j].CwLimitPulse)
                                {
                                    throw new Exception(string.Format("Input motorpulse of PM{0} is over CW limit.",
                                        AxisControls1[j].PM_Number));
                                }

                                if (MotorPulse[i] < AxisControls1[j].CcwLimitPulse)
                                {
                                    throw new Exception(string.Format("Input motorpulse of PM{0} is under CCW limit.",
                                        AxisControls1[j].PM_Number));
                                }
                            }
                        }

                        // The SPS flag is set on the matched axes only after every limit check has
                        // passed.
                        Parallel.For(0, Index.Length, i =>
                        {
                            AxisControls1[Index[i]].SPS = true;
                        });

                        serialControl1.Param.SendingCommand = "SPS";
                        serialControl1.Param.SendingPmNo = PM_Numbers[0];
                        serialControl1.Param.SendingParameterAppend(MotorPulse[0]);
                        for (var i = 1; i < PM_Numbers.Length; i++)
                        {
                            serialControl1.Param.SendingParameterAppend(PM_Numbers[i]);
                            serialControl1.Param.SendingParameterAppend(MotorPulse[i]);
                        }

                        // The shared Speed and a trailing 1 follow the pulse pairs. Example: PM
                        // {1, 2}, pulses {100, 200} and speed 3 give header PM 1 and the
                        // parameters 100, 2, 200, 3, 1.
                        serialControl1.Param.SendingParameterAppend(Speed);
                        serialControl1.Param.SendingParameterAppend(1);
                        serialControl1.SendRemoteCommand(3000);
                        // When the reply is not OK, a warning is shown in Japanese if Language is
                        // "ja" and in English otherwise. After the box is closed with OK, an
                        // exception with the same text is thrown.
                        if (!IsReplyOK("SPS"))
                        {
                            string message;
                            switch (Language)
                            {
                                case "ja":
                                    message = "現在のパラメータでは直線補間は使えません。";
                                    break;
                                default:
                                    message = "Linear interpolation can not be used with this parameter.";
                                    break;
                            }

                            if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                throw new Exception(message);
                            }
                        }
                    }
                    else if (PM_Numbers.Length.Equals(1))
                    {
                        // A single axis is sent with the pulse as given. The relative-to-absolute
                        // conversion above runs only when there are several axes, so an RPS offset
                        // stays an offset here.
                        if (Positioning.Equals(PositioningMode.APS))
                        {
                            APS_Exec(PM_Numbers[0], Speed, MotorPulse[0]);
                        }
                        else
                        {
                            RPS_Exec(PM_Numbers[0], Speed, MotorPulse[0]);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the SPS arguments from panels. The first panel's Speed is used for all axes, so
        /// MovingAxes must have at least one element. A Positioning other than APS or RPS falls
        /// back to the ABS pulses.
        /// </summary>
        protected internal void SPS_Exec(AxisControl[] MovingAxes, int Positioning)
        {
            try
            {
                var PM_Numbers = Array.ConvertAll(MovingAxes, Axis => Axis.PM_Number);
                var speed = MovingAxes[0].Speed;
                int[] motorPulse;
                switch (Positioning)
                {
                    case PositioningMode.APS:
                        motorPulse = Array.ConvertAll(MovingAxes, Axis => Axis.ABS_Pulse);
                        break;
                    case PositioningMode.RPS:
                        motorPulse = Array.ConvertAll(MovingAxes, Axis => Axis.REL_Pulse);
                        break;
                    default:
                        motorPulse = Array.ConvertAll(MovingAxes, Axis => Axis.ABS_Pulse);
                        break;
                }

                SPS_Exec(PM_Numbers, motorPulse, Positioning, speed);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gives a new array of the panels' Selected flags, in AxisControls1 order, each time it is
        /// read.
        /// </summary>
        private bool[] SelectedAxisControl =>
            Array.ConvertAll(AxisControls1, Axis => Axis.Selected);

        /// <summary>
        /// Origin return for one axis, skipped without a message when the axis is dormant.
        /// </summary>
        public void ORG_Exec(int PM_Number, int Speed)
        {
            try
            {
                if (AxesDormant[PM_Number - 1])
                {
                    return;
                }

                if (IsSC)
                {
                    // On an SC controller, homing takes two commands: PMS sends the speed, and PMH
                    // is sent only when the reply status is "C".
                    serialControl1.Param.SendingCommand = "PMS";
                    serialControl1.Param.SendingPmNo = PM_Number;
                    serialControl1.Param.SendingParameterAppend(Speed);
                    serialControl1.SendRemoteCommand(3000);
                    if (serialControl1.Param.ReceivedStatus.Equals("C"))
                    {
                        if (serialControl1.Param.ReceivedStatus.Equals("C"))
                        {
                            serialControl1.Param.SendingCommand = "PMH";
                            serialControl1.Param.SendingPmNo = PM_Number;
                            serialControl1.SendRemoteCommand(3000);
                        }
                    }
                }
                else
                {
                    switch (ControllerType)
                    {
                        case "CRUX":
                        case "CRUX-A":
                        case "CRUX-D":
                        case "ARIES":
                        case "TAURUS":
                        case "HTS-16C-4":
                            // The listed controller types take a single ORG command that carries
                            // the speed and a trailing 1.
                            serialControl1.Param.SendingCommand = "ORG";
                            serialControl1.Param.SendingPmNo = PM_Number;
                            serialControl1.Param.SendingParameterAppend(Speed);
                            serialControl1.Param.SendingParameterAppend(1);
                            break;
                    }

                    serialControl1.SendRemoteCommand();
                }
            }
            catch
            {
                throw;
            }
        }

        public void ORG_Exec(int PM_Number, int Speed, ref string ReceivedText)
        {
            try
            {
                ORG_Exec(PM_Number, Speed);
                // Copies the control's ReceivedText after the command, so the caller gets the
                // reply through the ref parameter.
                ReceivedText = this.ReceivedText;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Homes the axis behind a panel, then marks it on screen and waits for it to finish.
        /// </summary>
        public void ORG_Exec(AxisControl AxisControl1)
        {
            try
            {
                ORG_Exec(AxisControl1.PM_Number, AxisControl1.Speed);
                if (Axes.Contains(AxisControl1.PM_Number))
                {
                    // Axes is indexed in step with AxisControls1 here. Every panel whose position
                    // holds this PM number gets its Recover button colored and joins
                    // MovingAxisOnGUI.
                    for (var i = 0; i < ControlAxesCount; i++)
                    {
                        if (Axes[i].Equals(AxisControl1.PM_Number))
                        {
                            AxisControls1[i].ChangeButtonColor(AxisControls1[i].Recover, 1);
                            MovingAxisOnGUI.Add(AxisControls1[i]);
                        }
                    }
                }

                // Waits twice, 500 ms apart, until the axis reports a motor pulse of 0 or is no
                // longer busy (stopped short of the origin), so a brief zero during the approach is
                // checked again. A BusyLoop already running follows the axis, which is now in
                // MovingAxisOnGUI, so the waiting is left to it.
                for (var i = 0; i < 2; i++)
                {
                    do
                    {
                        if (BusyLoopRunning)
                        {
                            return;
                        }

                        BusyLoop();
                    } while (!AxisControl1.MotorPulse.Equals(0) && !AxisControl1.BusyStatus.Equals(0));
                    MillisecTimer(500);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Homes the given panels one after another, in array order.
        /// </summary>
        public void ORG_Exec(AxisControl[] AxisControls1)
        {
            try
            {
                for (var i = 0; i < AxisControls1.Length; i++)
                {
                    ORG_Exec(AxisControls1[i]);

                    // Only on CRX does the next axis wait: Busy is read at the loop's position in
                    // the passed array and polled every 500 ms until it is false. Other
                    // controllers go straight on to the next panel.
                    if (!IsCRX)
                    {
                        continue;
                    }

                    while (Busy[i])
                    {
                        MillisecTimer(500);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Oscillation move, sent only on ARI/TAU/HTS or SC controllers. Any other controller gets
        /// nothing, and a dormant axis is skipped without a message.
        /// </summary>
        public void OSC_Exec(int PM_Number, int SpeedNo, int MovingPulse, int OscTime, int PausingTime)
        {
            try
            {
                if (IsARIorTAUorHTS || IsSC)
                {
                    if (AxesDormant[PM_Number - 1])
                    {
                        return;
                    }
                    serialControl1.Param.SendingCommand = "OSC";
                    serialControl1.Param.SendingPmNo = PM_Number;
                    // ARIES, TAURUS and HTS-16C-4 take the four values as given. Any other type
                    // reaching this switch gets a fixed eight-value layout in which OscTime is
                    // doubled (5 becomes 10) and PausingTime is not sent. Both layouts end with
                    // the trailing 1.
                    switch (ControllerType)
                    {
                        case "ARIES":
                        case "TAURUS":
                        case "HTS-16C-4":
                            {
                                serialControl1.Param.SendingParameterAppend(SpeedNo);
                                serialControl1.Param.SendingParameterAppend(MovingPulse);
                                serialControl1.Param.SendingParameterAppend(OscTime);
                                serialControl1.Param.SendingParameterAppend(PausingTime);
                            }
                            break;
                        default:
                            {
                                serialControl1.Param.SendingParameterAppend(2);
                                serialControl1.Param.SendingParameterAppend(0);
                                serialControl1.Param.SendingParameterAppend(SpeedNo);
                                serialControl1.Param.SendingParameterAppend(1);
                                serialControl1.Param.SendingParameterAppend(MovingPulse);
                                serialControl1.Param.SendingParameterAppend(OscTime * 2);
                                serialControl1.Param.SendingParameterAppend(0);
                                serialControl1.Param.SendingParameterAppend(0);
                            }
                            break;
                    }

                    serialControl1.Param.SendingParameterAppend(1);
                    serialControl1.SendRemoteCommand(1000);
                }
            }
            catch
            {
                throw;
            }
        }

        public void OSC_Exec(int PM_Number, int SpeedNo, int MovingPulse, int OscTime, int PausingTime, ref string ReceivedText)
        {
            try
            {
                OSC_Exec(PM_Number, SpeedNo, MovingPulse, OscTime, PausingTime);
                // Returns the reply text the same way as the ORG_Exec overload with a ref
                // parameter.
                ReceivedText = this.ReceivedText;
            }
            catch
            {
                throw;
            }
        }

        public void OSC_Exec(AxisControl Axis, int OscTime, int PausingTime)
        {
            try
            {
                // The panel's Speed is passed as the speed number, and its REL_Pulse as the pulse
                // for each swing.
                OSC_Exec(Axis.PM_Number, Axis.Speed, Axis.REL_Pulse, OscTime, PausingTime);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends RST. The confirmation text is built only for an OK reply and shown only when
        /// Message is true. ReceivedText is returned whether or not the reply was OK.
        /// </summary>
        public string RST_Exec(bool Message)
        {
            try
            {
                serialControl1.SendRemoteCommand("RST", 1000);
                if (IsReplyOK("RST"))
                {
                    var MessageText = "";
                    switch (Language)
                    {
                        case "ja":
                            MessageText = "コントローラをリセットしました。";
                            break;
                        default:
                            MessageText = "We reset the controller.";
                            break;
                    }

                    if (Message)
                    {
                        _ = MessageBox.Show(MessageText, Application.ProductName, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning).Equals(DialogResult.OK);
                    }
                }
                return ReceivedText;
            }
            catch
            {
                throw;
            }
        }

        public void RST_Exec()
        {
            try
            {
                // A silent reset: no message box, and the reply text is discarded.
                _ = RST_Exec(false);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Jog press handler. A short tap steps the axis by one pulse, while a hold drives it
        /// toward the button's limit until the button is released. Only the left button acts.
        /// JogBtnStatus blocks a second press, the handler unsubscribes itself and subscribes
        /// JogButtonMouseUp, and the finally block subscribes it again.
        /// </summary>
        protected internal void JogButtonMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
                {
                    if (JogBtnStatus)
                    {
                        return;
                    }

                    JogBtnStatus = true;
                    ((Button)sender).MouseDown -= JogButtonMouseDown;
                    ((Button)sender).MouseUp += JogButtonMouseUp;

                    // While any axis is busy the press does nothing. JogBtnStatus stays true until
                    // JogButtonMouseUp clears it.
                    if (Busy.Contains(true))
                    {
                        return;
                    }

                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        var Index = 0;
                        var pulse = 0;
                        var Direc = 1;
                        // The controls are visited in turn on this thread, which owns them; the
                        // control that owns the sender button sets Index and Direc.
                        Array.ForEach(AxisControls1, AxisControl1 =>
                        {
                            if (AxisControl1.Selected)
                            {
                                AxisControl1.Selected = false;
                            }

                            if (AxisControl1.JogCwButton.Equals(sender) || AxisControl1.JogCcwButton.Equals(sender))
                            {
                                Index = AxisControl1.Index;
                                if (AxisControl1.RotateChange.Equals(1))
                                {
                                    Direc = -1;
                                }

                                // The image index is raised by 2 to show the pressed image, and
                                // only from indexes 0 or 1 and only when neither limit status is
                                // set.
                                if (AxisControl1.CcwLimitStatus.Equals(0) && AxisControl1.CwLimitStats.Equals(0))
                                {
                                    switch (((Button)sender).ImageIndex)
                                    {
                                        case 0:
                                        case 1:
                                            ((Button)sender).ImageIndex = ((Button)sender).ImageIndex + 2;
                                            break;
                                    }
                                }
                            }
                        });

                        // A hold drives to CwLimitPulse for "CW" or CcwLimitPulse for "CCW". A tap
                        // steps by Direc: with RotateChange 0, CW gives +1 and CCW gives -1, and
                        // with RotateChange 1 these signs flip. Any other button text returns at
                        // once.
                        if (((Button)sender).Text.Equals("CW"))
                        {
                            pulse = AxisControls1[Index].CwLimitPulse;
                        }
                        else
                        {
                            if (((Button)sender).Text.Equals("CCW"))
                            {
                                pulse = AxisControls1[Index].CcwLimitPulse;
                                // A tap on CCW steps toward CCW.
                                Direc = -Direc;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // The 100 ms wait tells a tap from a hold. If JogBtnStatus is already
                        // false, the release handler has run and the press is treated as a tap.
                        MillisecTimer(100);

                        if (JogBtnStatus.Equals(false))
                        {
                            RPS_Exec(AxisControls1[Index].PM_Number, AxisControls1[Index].Speed, Direc);
                            switch (((Button)sender).ImageIndex)
                            {
                                case 2:
                                case 3:
                                    ((Button)sender).ImageIndex = ((Button)sender).ImageIndex - 2; break;
                            }

                        }
                        else
                        {
                            // For a hold, the PM number is stored first so that JogButtonMouseUp
                            // knows which axis to stop.
                            PM_NumberOfJogButton = AxisControls1[Index].PM_Number;
                            APS_Exec(AxisControls1[Index].PM_Number, AxisControls1[Index].Speed, pulse);
                        }

                        MovingAxisOnGUI.Add(AxisControls1[Index]);

                        // If BusyLoop is not running it is started here. Otherwise this waits in
                        // 10 ms steps until Busy at the panel's Index clears.
                        if (BusyLoopRunning.Equals(false))
                        {
                            BusyLoop();
                        }
                        else
                        {
                            do
                            {
                                MillisecTimer(10);
                            } while (Busy[Index]);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // This runs even after an early return. All panels are enabled again, the press
                // handler is subscribed again, and the button gets its resting image: 0 for "CW",
                // 1 for any other text.
                Array.ForEach(AxisControls1, AxisControl1 => AxisControl1.Enabled = true);
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
                {
                    ((Button)sender).MouseDown += JogButtonMouseDown;
                    if (((Button)sender).Text.Equals("CW"))
                    {
                        ((Button)sender).ImageIndex = 0;
                    }
                    else
                    {
                        ((Button)sender).ImageIndex = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Jog release handler. The button's Tag must hold the panel index as a boxed int, or the
        /// cast throws.
        /// </summary>
        protected internal void JogButtonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
                {
                    ((Button)sender).MouseUp -= JogButtonMouseUp;
                    var Index = (int)((Button)sender).Tag;
                    // PM_NumberOfJogButton is nonzero only after a hold. STP with the panel's jog
                    // stop mode is sent only while the pulse is strictly between the limits. At a
                    // limit the APS move has already reached its target.
                    if (PM_NumberOfJogButton > 0)
                    {
                        if (AxisControls1[Index].MotorPulse < AxisControls1[Index].CwLimitPulse &&
                            AxisControls1[Index].MotorPulse > AxisControls1[Index].CcwLimitPulse)
                        {
                            serialControl1.Param.SendingCommand = "STP";
                            serialControl1.Param.SendingPmNo = PM_NumberOfJogButton;
                            serialControl1.Param.SendingParameterAppend(AxisControls1[Index].StopModeForJogBtn);
                            serialControl1.ReplyListAddCommand("STP");
                            serialControl1.SendRemoteCommand(100000);
                        }
                    }

                    // Clearing JogBtnStatus here tells a press handler that is still inside its
                    // 100 ms wait that this was a tap.
                    JogBtnStatus = false;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
                {
                    // Reset to 0 so that a later tap is not mistaken for a hold.
                    PM_NumberOfJogButton = 0;
                }
            }
        }

        /// <summary>
        /// Loads the speed table for the panel's selected speed. On an SC controller, RSY_Exec is
        /// first called with 22. RTB_Exec fills the empty array through the ref parameter, and the
        /// result is handed to the panel.
        /// </summary>
        private void GetAxisControlSpeedTable(AxisControl AxisControl1)
        {
            try
            {
                if (IsSC)
                {
                    RSY_Exec(AxisControl1, 22);
                }

                var speedTableParams = new int[0];
                RTB_Exec(AxisControl1.PM_Number, AxisControl1.Speed, ref speedTableParams);
                AxisControl1.SetSelectedSpeedTableParam(speedTableParams);
            }
            catch
            {
                throw;
            }
        }

        public bool JogBtnStatus{
            get => _JogButtonStatus;
            set => _JogButtonStatus = value;
        }
        public int PM_NumberOfJogButton
        {
            get
            {
                return _PM_NumberOfJogButton;
            }
            set
            {
                // Only a PM number found in Axes, or 0 to clear, is stored. Any other value is
                // ignored, and the previous value stays.
                if (Axes.Contains(value) || value.Equals(0))
                {
                    _PM_NumberOfJogButton = value;
                }
            }
        }

        /// <summary>
        /// Moves the axis whose ABS button was clicked, then every other selected axis. Each axis
        /// gets its own ABS_Exec with its own speed and ABS_Pulse. The clicked axis is not moved
        /// twice, even when it is selected.
        /// </summary>
        public void ABS_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var Axis1 in AxisControls1)
                {
                    if (Axis1.ABS.Equals(sender))
                    {
                        ABS_Exec(Axis1.PM_Number, Axis1.Speed, Axis1.ABS_Pulse);
                    }
                }

                for (var i = 0; i < AxisControls1.Length; i++)
                {
                    if (AxisControls1[i].Selected && !AxisControls1[i].ABS.Equals(sender))
                    {
                        ABS_Exec(AxisControls1[i].PM_Number, AxisControls1[i].Speed, AxisControls1[i].ABS_Pulse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected internal virtual void Moving_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsARIorTAU)
                {
                    // Firmware versions starting with 1.0, 1.1 or 1.2 on ARI/TAU use the
                    // single-axis ABS and REL handlers and return here. The finally block still
                    // runs BusyLoop.
                    switch (Version.Substring(0, 3))
                    {
                        case "1.0":
                        case "1.1":
                        case "1.2":
                            switch (((Button)sender).Text)
                            {
                                case "ABS":
                                    ABS_Click(sender, e);
                                    break;
                                case "REL":
                                    REL_Click(sender, e);
                                    break;
                            }

                            return;
                    }
                }

                // Any button text other than "REL" is treated as absolute positioning.
                int positioning = PositioningMode.APS;
                switch (((Button)sender).Text)
                {
                    case "REL":
                        positioning = PositioningMode.RPS;
                        break;
                }

                // Sized for every axis panel, then cut to the selected ones.
                var movingAxes = new AxisControl[ControlAxesCount];

                for (var i = 0; i < ControlAxesCount; i++)
                {
                    if (AxisControls1[i].ABS.Equals(sender) || AxisControls1[i].REL.Equals(sender))
                    {
                        // Clicking the button of a busy axis stops that axis with slow-down
                        // instead of starting a move, and nothing else is sent.
                        if (AxisControls1[i].BusyStatus.Equals(1))
                        {
                            STP_Exec(AxisControls1[i], StopMode.SlowDown);
                            return;
                        }

                        AxisControls1[i].Selected = true;
                    }
                }

                int j = 0;
                for (var i = 0; i < ControlAxesCount; i++)
                {
                    if (AxisControls1[i].Selected.Equals(true))
                    {
                        movingAxes[j] = AxisControls1[i];
                        j++;
                    }
                }

                // The array is cut to the number of selected panels found, so it holds no null
                // entries.
                Array.Resize(ref movingAxes, j);

                // SPS is used only when SpsUsed is set, one to three axes are selected and the
                // controller is not SC. In that case the buttons are colored before sending; every
                // other case goes through MPS_Exec.
                if (SpsUsed && SelectedAxisCount > 0 && SelectedAxisCount < 4 && !IsSC)
                {
                    foreach (var AxisControl1 in movingAxes)
                    {
                        switch (positioning)
                        {
                            case PositioningMode.APS:
                                AxisControl1.ChangeButtonColor(AxisControl1.ABS);
                                break;
                            case PositioningMode.RPS:
                                AxisControl1.ChangeButtonColor(AxisControl1.REL);
                                break;
                        }
                    }
                    SPS_Exec(movingAxes, positioning);
                }
                else
                {
                    MPS_Exec(movingAxes, positioning);
                }

                // Only panels not already listed are added, because MPS_Exec has already added its
                // matched axes.
                foreach (var Axis1 in movingAxes)
                {
                    if (!MovingAxisOnGUI.Contains(Axis1))
                    {
                        MovingAxisOnGUI.Add(Axis1);
                    }
                }

                MillisecTimer(50);
                // After a 50 ms pause, focus moves on from the clicked button to the next control.
                _ = this.SelectNextControl(this, true, true, true, true);
            }
            catch
            {
                throw;
            }
            finally
            {
                // BusyLoop runs after every click, including after the early returns and after an
                // exception.
                BusyLoop();
            }
        }
    }
}
