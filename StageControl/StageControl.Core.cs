using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace StageControl
{
    /// <summary>
    /// The part of the control that holds its state, creates the axis panels, connects to the
    /// controller and sends the basic motion and status commands.
    /// </summary>
    public partial class StageControl : UserControl
    {
        #region Fields
        private bool _BusyLoopRunnning = false;
        private bool _ReadPositionsAndStatusRunnning = false;
        private bool _StatusLoopRunning = false;
        private bool _ProgrammableGridRunning = false;
        private bool _JogButtonStatus = false;
        private bool _ErrorMsgFlag = false;
        private bool _OneShotTriggerFlag = false;
        private int _PM_NumberOfJogButton = 0;
        // 1 ms, the same default as ConfigData.TriggerWidth.
        private int _TFR_OutputTime = 1;
        private Color _TFR_ButtonBackColor = Color.Gainsboro;
        // Cached trigger source and divider of PM1 and PM2 (TRG_Exec).
        private int[] _TriggerSource = new int[2];
        private int[] _TriggerDivRatio = new int[2];
        private double[] _ScanStartPosition = new double[0];
        private int[] _Counts = new int[0];
        private bool spsUsed = false;
        private ArrayList _MovingAxisOnGUI = ArrayList.Synchronized(new ArrayList());
        private StringBuilder TempTextBuilder = new StringBuilder();
        // The control whose UpdateSystemParameters the shared PropertyForm's SEND calls.
        private static StageControl SendOwner;

        private int _ControlAxesCount = 4;
        // Before a controller is connected every PM number is offered.
        private int[] _AriesAxes = Enumerable.Range(1, 32).ToArray();
        private int[] _AriesCounters = new int[0];
        private AxisParams[] _AxisControlParams = new AxisParams[32];
        private bool[] _OptionalParams = new bool[8];
        private string _ControllerType = "";
        private string _Version = "";
        private bool _Connected = false;
        private bool _PortAvailable = false;
        private bool _StopRequest = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the control with ControlAxesCount axis panels and the digital I/O panel.
        /// </summary>
        public StageControl()
        {
            InitializeComponent();

            for (int i = 0; i < _AxisControlParams.Length; i++)
            {
                // A panel starts with its command buttons enabled, so a saved entry does too.
                _AxisControlParams[i] = new AxisParams
                {
                    ABS_Enabled = true,
                    REL_Enabled = true,
                    Recover_Enabled = true
                };
            }

            DigitalIO1 = new DigitalIO();
            DigitalIO1.Visible = false;
            DigitalIO1.EMG.Click += EMG_Click;
            foreach (Button Output in new[] { DigitalIO1.Output0, DigitalIO1.Output1, DigitalIO1.Output2, DigitalIO1.Output3,
                DigitalIO1.Output4, DigitalIO1.Output5, DigitalIO1.Output6, DigitalIO1.Output7 })
            {
                Output.Click += WOT_Click;
            }
            DigitalIO1.TFR.Click += TFR_Exec;
            DigitalIO1.CYG.Click += CYG_Click;

            CreateAxisControls();

            contextMenuStrip2.Closed += ContextMenuStrip2_Closed;
            // Both interface menus offer the settings file, through the dialogs and their FileOk
            // handlers. The file is opened once its dialog has closed, so that
            // the status loop that Connect starts does not run inside the dialog's modal loop.
            saveFileDialog1.Filter = openFileDialog1.Filter = "StageControl (*.cmxp)|*.cmxp|XML (*.xml)|*.xml";
            openFileDialog1.FileName = "";
            openFileDialog1.FileOk -= OpenFileDialog1_FileOk;
            foreach (ContextMenuStrip Menu in new[] { contextMenuStrip1, contextMenuStrip2 })
            {
                Menu.Items.Add(Language.Equals("ja") ? "設定を保存..." : "Save settings...", null, (sender, e) => saveFileDialog1.ShowDialog());
                Menu.Items.Add(Language.Equals("ja") ? "設定を開く..." : "Open settings...", null, (sender, e) =>
                {
                    if (openFileDialog1.ShowDialog().Equals(DialogResult.OK))
                    {
                        OpenFileDialog1_FileOk(openFileDialog1, new CancelEventArgs());
                    }
                });
            }
            SelectedInterFacelEvent += StageControl_SelectedInterFacelEvent;
            StageControl_SelectedInterFacelEvent(this, new SelectedInterfacelArgs(serialControl1.SelectedInterface));
        }

        /// <summary>
        /// The panels and, below them, the status strip, so the strip does not cover the panels.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size Panels = tableLayoutPanel1.GetPreferredSize(proposedSize);
            return new Size(Panels.Width, Panels.Height + statusStrip1.Height);
        }

        /// <summary>
        /// Rebuilds the axis panels and lays them out in tableLayoutPanel1, the digital I/O panel
        /// in the last row.
        /// </summary>
        private void CreateAxisControls()
        {
            try
            {
                tableLayoutPanel1.SuspendLayout();
                tableLayoutPanel1.Controls.Clear();
                if (AxisControls1 != null)
                {
                    foreach (AxisControl Old in AxisControls1)
                    {
                        Old.Dispose();
                    }
                }
                tableLayoutPanel1.RowStyles.Clear();
                tableLayoutPanel1.RowCount = _ControlAxesCount + 1;

                AxisControls1 = new AxisControl[_ControlAxesCount];
                for (int i = 0; i < _ControlAxesCount; i++)
                {
                    AxisControl Axis1 = new AxisControl();
                    Axis1.Index = i;
                    Axis1.PM_No_Init(Array.ConvertAll(AriesAxes, x => (object)x));
                    Axis1.PM_Number = AriesAxes[Math.Min(i, AriesAxes.Length - 1)];
                    Axis1.ABS.Click += Moving_Click;
                    Axis1.REL.Click += Moving_Click;
                    Axis1.Recover.Click += Recover_Click;
                    Axis1.SelectButton.Click += Axis1.SelectButton_Click;
                    Axis1.JogCwButton.MouseDown += JogButtonMouseDown;
                    Axis1.JogCcwButton.MouseDown += JogButtonMouseDown;
                    Axis1.SYS.Click += SYS_Click;
                    Axis1.contextMenuStrip3.Closed += RewitePositionalPulse;
                    Axis1.SPEED.SelectedIndexChanged += SPEED_SelectedIndexChanged;
                    SetToolTip(Axis1);
                    AxisControls1[i] = Axis1;

                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    tableLayoutPanel1.Controls.Add(Axis1, 0, i);
                }
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tableLayoutPanel1.Controls.Add(DigitalIO1, 0, _ControlAxesCount);
                tableLayoutPanel1.ResumeLayout();
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Axes
        /// <summary>
        /// The axis panels, Index 0..ControlAxesCount-1.
        /// </summary>
        [Browsable(false)]
        public AxisControl[] AxisControls1 { get; private set; }

        /// <summary>
        /// How many axis panels the control shows. A controller with fewer axes reduces it on
        /// Connect.
        /// </summary>
        [Category("Axis")]
        [DefaultValue(4)]
        [Description("The number of axis panels.")]
        public int ControlAxesCount
        {
            get
            {
                return _ControlAxesCount;
            }
            set
            {
                if (value > 0 && value <= 32 && !value.Equals(_ControlAxesCount))
                {
                    _ControlAxesCount = value;
                    CreateAxisControls();
                }
            }
        }

        /// <summary>
        /// The PM numbers the connected controller has.
        /// </summary>
        [Browsable(false)]
        public int[] AriesAxes
        {
            get { return _AriesAxes; }
        }

        /// <summary>
        /// The PM number of each axis panel, in AxisControls1 order.
        /// </summary>
        [Browsable(false)]
        public int[] Axes
        {
            get { return Array.ConvertAll(AxisControls1, Axis1 => Axis1.PM_Number); }
        }

        /// <summary>
        /// Index PM-1: true for a PM number the controller does not have.
        /// </summary>
        [Browsable(false)]
        public bool[] AxesDormant
        {
            get { return Enumerable.Range(1, 32).Select(x => !AriesAxes.Contains(x)).ToArray(); }
        }

        /// <summary>
        /// The saved settings of each axis, index PM-1; the same array as AxisControlParams.
        /// </summary>
        [Browsable(false)]
        public AxisParams[] AxesParams
        {
            get { return _AxisControlParams; }
        }

        [Browsable(false)]
        public AxisParams[] AxisControlParams
        {
            get { return _AxisControlParams; }
            set { _AxisControlParams = value; }
        }

        /// <summary>
        /// The axis names, index PM-1: the panel's name where a panel shows that PM number.
        /// </summary>
        [Browsable(false)]
        public string[] AriesAxisNames
        {
            get
            {
                string[] Names = Array.ConvertAll(AxesParams, x => x.AxisName);
                foreach (AxisControl Axis1 in AxisControls1)
                {
                    if (Axis1.PM_Number > 0)
                    {
                        Names[Axis1.PM_Number - 1] = Axis1.AxisName;
                    }
                }
                return Names;
            }
        }

        /// <summary>
        /// Each axis's position in axis units, in AxisControls1 order.
        /// </summary>
        [Browsable(false)]
        public double[] MotorPositions
        {
            get { return Array.ConvertAll(AxisControls1, Axis1 => Axis1.MotorPulse * Axis1.Resolution); }
        }

        /// <summary>
        /// True for each axis that reports busy, in AxisControls1 order.
        /// </summary>
        [Browsable(false)]
        public bool[] Busy
        {
            get { return Array.ConvertAll(AxisControls1, Axis1 => !Axis1.BusyStatus.Equals(0)); }
        }

        [Browsable(false)]
        public int SelectedAxisCount
        {
            get { return AxisControls1.Count(Axis1 => Axis1.Selected); }
        }

        /// <summary>
        /// The axis index that AxisControl.SetIndexOnButton wrote into the button's Tag
        /// ("index,Colour"); -1 where the Tag carries none.
        /// </summary>
        protected internal int BtnIndex(Button Btn1)
        {
            int Index;
            if (Btn1.Tag != null && int.TryParse(Btn1.Tag.ToString().Split(',')[0], out Index))
            {
                return Index;
            }
            return -1;
        }

        /// <summary>
        /// Copies the panel's settings into its entry of AxesParams.
        /// </summary>
        protected internal void PutAxisParams(AxisControl AxisControl1)
        {
            try
            {
                if (AxisControl1.PM_Number < 1)
                {
                    return;
                }
                AxisParams Params = AxesParams[AxisControl1.PM_Number - 1];
                Params.AxisName = AxisControl1.AxisName;
                Params.Selected = AxisControl1.Selected;
                Params.DispMode = AxisControl1.DISP.Text;
                Params.ABS_Position = AxisControl1.ABS_Position.Text;
                Params.REL_Position = AxisControl1.REL_Position.Text;
                Params.QuantityPerPulse = AxisControl1.Resolution;
                Params.EncResolutions = AxisControl1.EncResolution;
                Params.MotorPositionUnit = AxisControl1.MotorUnit.Text;
                Params.EncoderUnit = AxisControl1.EncoderUnit.Text;
                Params.Sign = AxisControl1.Sign;
                Params.Speed = AxisControl1.Speed;
                Params.CwLimit = AxisControl1.CwLimit;
                Params.CcwLimit = AxisControl1.CcwLimit;
                Params.ABS_Enabled = AxisControl1.ABS.Enabled;
                Params.ABS_Color = AxisControl1.ABS.BackColor;
                Params.REL_Enabled = AxisControl1.REL.Enabled;
                Params.REL_Color = AxisControl1.REL.BackColor;
                Params.Recover_Enabled = AxisControl1.Recover.Enabled;
                Params.Recover_Color = AxisControl1.Recover.BackColor;
                Params.BusyStatus = AxisControl1.BusyStatus;
                Params.MouseWheelPls = AxisControl1.MouseWheelPulse;
                Params.StopModeForJog = AxisControl1.StopModeForJogBtn;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the panel's entry of AxesParams to the panel.
        /// </summary>
        protected internal void GetAxisParams(AxisControl AxisControl1)
        {
            try
            {
                if (AxisControl1.PM_Number < 1)
                {
                    return;
                }
                AxisParams Params = AxesParams[AxisControl1.PM_Number - 1];
                AxisControl1.AxisName = Params.AxisName;
                AxisControl1.Resolution = Params.QuantityPerPulse;
                AxisControl1.EncResolution = Params.EncResolutions;
                AxisControl1.SelectDispMode(Params.DispMode);
                AxisControl1.ABS_Position.Text = Params.ABS_Position;
                AxisControl1.REL_Position.Text = Params.REL_Position;
                AxisControl1.MotorUnit.Text = Params.MotorPositionUnit;
                AxisControl1.EncoderUnit.Text = Params.EncoderUnit;
                AxisControl1.Sign = Params.Sign;
                AxisControl1.SPEED.SelectedIndex = Params.Speed;
                AxisControl1.CwLimit = Params.CwLimit;
                AxisControl1.CcwLimit = Params.CcwLimit;
                AxisControl1.ABS.Enabled = Params.ABS_Enabled;
                AxisControl1.ABS.BackColor = Params.ABS_Color;
                AxisControl1.REL.Enabled = Params.REL_Enabled;
                AxisControl1.REL.BackColor = Params.REL_Color;
                AxisControl1.Recover.Enabled = Params.Recover_Enabled;
                AxisControl1.Recover.BackColor = Params.Recover_Color;
                AxisControl1.MouseWheelPulse = Params.MouseWheelPls;
                AxisControl1.StopModeForJogBtn = Params.StopModeForJog;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The digital I/O panel, shown for the ARIES family.
        /// </summary>
        [Browsable(false)]
        public DigitalIO DigitalIO1 { get; private set; }

        private string TempText
        {
            get { return TempTextBuilder.ToString(); }
        }
        #endregion

        #region Controller
        /// <summary>
        /// The active input language, the same rule as AxisControl.Language: "ja" selects the
        /// Japanese parameter set (*_SysParam), anything else the English one (*_SysParamE).
        /// </summary>
        [Browsable(false)]
        public string Language
        {
            get { return InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName; }
        }

        [Browsable(false)]
        public string ControllerType
        {
            get { return _ControllerType; }
        }

        /// <summary>
        /// The firmware version the controller reported.
        /// </summary>
        [Browsable(false)]
        public string Version
        {
            get { return _Version; }
        }

        [Browsable(false)]
        public string VersionText
        {
            get { return _Version; }
        }

        public bool IsARI
        {
            get { return ControllerType.Equals("ARIES"); }
        }

        public bool IsARIorTAU
        {
            get { return IsARI || ControllerType.Equals("TAURUS"); }
        }

        public bool IsARIorTAUorHTS
        {
            get { return IsARIorTAU || IsHTS; }
        }

        public bool IsHTS
        {
            get { return ControllerType.Equals("HTS-16C-4"); }
        }

        public bool IsCRX
        {
            get { return new[] { "CRUX", "CRUX-A", "CRUX-D" }.Contains(ControllerType); }
        }

        public bool IsSC
        {
            get { return new[] { "SC-020", "SC-200", "SC-210", "SC-400", "SC-410", "SC-800" }.Contains(ControllerType); }
        }

        [Browsable(false)]
        public bool Connected
        {
            get { return _Connected; }
        }

        [Browsable(false)]
        public bool PortAvailable
        {
            get { return _PortAvailable; }
        }

        /// <summary>
        /// Ends the waiting loops (BusyLoop, CheckStatusLoop, MillisecTimer); Connect clears it.
        /// </summary>
        [Browsable(false)]
        public bool StopRequest
        {
            get { return _StopRequest; }
            set { _StopRequest = value; }
        }

        /// <summary>
        /// The controller's option flags (ROPT), read on Connect.
        /// </summary>
        [Browsable(false)]
        public bool[] OptionalParams
        {
            get { return _OptionalParams; }
        }

        /// <summary>
        /// The counter (Cygnus) channels the controller has; none off ARIES.
        /// </summary>
        [Browsable(false)]
        public int[] AriesCounters
        {
            get { return _AriesCounters; }
        }

        /// <summary>
        /// Opens the selected interface, identifies the controller, finds its axes and counters,
        /// prepares the axis panels, reads positions and status, and then lets CheckStatusLoop
        /// run once the caller returns to the message loop.
        /// </summary>
        public void Connect()
        {
            try
            {
                StopRequest = false;
                _Connected = false;
                _PortAvailable = false;
                foreach (AxisControl Axis1 in AxisControls1)
                {
                    PutAxisParams(Axis1);
                }
                serialControl1.PortClose();
                serialControl1.ReplyList.Clear();

                try
                {
                    serialControl1.SendRemoteCommand("IDN", 1000);
                }
                catch (Exception)
                {
                    switch (Language)
                    {
                        case "ja":
                            StatusText = "通信ポートを開けません。";
                            break;
                        default:
                            StatusText = "I can not open the port.";
                            break;
                    }
                    return;
                }
                _PortAvailable = true;
                if (!IsReplyOK("IDN") || serialControl1.Param.RecievedParameters.Length < 2)
                {
                    switch (Language)
                    {
                        case "ja":
                            StatusText = "コントローラから応答がありません。";
                            break;
                        default:
                            StatusText = "The controller does not answer.";
                            break;
                    }
                    return;
                }
                _ControllerType = serialControl1.Param.RecievedParameters[0];
                _Version = serialControl1.Param.RecievedParameters[1];

                // The axes are the PM numbers the controller answers with "C".
                List<int> Found = new List<int>();
                for (int PM_Number = 1; PM_Number <= 32; PM_Number++)
                {
                    serialControl1.Param.SendingCommand = "RDP";
                    serialControl1.Param.SendingPmNo = PM_Number;
                    serialControl1.SendRemoteCommand(500);
                    if (IsReplyOK("RDP"))
                    {
                        Found.Add(PM_Number);
                    }
                }
                if (Found.Count.Equals(0))
                {
                    return;
                }
                _AriesAxes = Found.ToArray();
                if (AriesAxes.Length < ControlAxesCount)
                {
                    ControlAxesCount = AriesAxes.Length;
                }
                for (int i = 0; i < ControlAxesCount; i++)
                {
                    AxisControls1[i].ControllerType = ControllerType;
                    AxisControls1[i].PM_No_Init(Array.ConvertAll(AriesAxes, x => (object)x));
                    AxisControls1[i].PM_Number = AriesAxes[i];
                    GetAxisParams(AxisControls1[i]);
                    if (IsARIorTAUorHTS)
                    {
                        // ServoUsed (SYS 62) decides whether the servo lamps are read.
                        RSY_Exec(AxisControls1[i], 62);
                    }
                }
                _Connected = true;

                if (IsARI)
                {
                    CheckCustomMadeFunction();
                    List<int> Counters = new List<int>();
                    for (int ch = 1; ch <= 8; ch++)
                    {
                        serialControl1.Param.SendingText = String.Format("RCS{0}", ch);
                        serialControl1.SendRemoteCommand(500);
                        if (IsReplyOK("RCS"))
                        {
                            Counters.Add(ch);
                        }
                    }
                    _AriesCounters = Counters.ToArray();
                }
                else
                {
                    _AriesCounters = new int[0];
                }
                CounterControl.Instance.CygnusChannels = AriesCounters;
                if (IsARI)
                {
                    CygnusInitialize();
                }
                DigitalIO1.Visible = IsARIorTAUorHTS;

                ReadPositionsAndStatus(AxisControls1);

                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(CheckStatusLoop));
                }
                else
                {
                    HandleCreated += StartStatusLoop;
                }
            }
            catch
            {
                throw;
            }
        }

        private void StartStatusLoop(object sender, EventArgs e)
        {
            HandleCreated -= StartStatusLoop;
            BeginInvoke(new MethodInvoker(CheckStatusLoop));
        }

        /// <summary>
        /// The status strip offers the settings menu of the selected interface.
        /// </summary>
        private void StageControl_SelectedInterFacelEvent(object sender, SelectedInterfacelArgs e)
        {
            statusStrip1.ContextMenuStrip = TcpIplSelected ? contextMenuStrip2 : contextMenuStrip1;
        }
        #endregion

        #region Event handlers of the axis panels
        /// <summary>
        /// Opens the system parameters of the clicked axis in the property form.
        /// </summary>
        private void SYS_Click(object sender, EventArgs e)
        {
            try
            {
                int Index = BtnIndex((Button)sender);
                if (Index < 0 || Index >= ControlAxesCount)
                {
                    return;
                }
                PropertyGridInit(AxisControls1[Index]);
                // The form is shared, so SEND is handed to the control that opened it.
                if (SendOwner != null)
                {
                    PropertyForm.Instance.SEND.Click -= SendOwner.UpdateSystemParameters;
                }
                SendOwner = this;
                PropertyForm.Instance.SEND.Click += UpdateSystemParameters;
                PropertyForm.Instance.Show();
                PropertyForm.Instance.BringToFront();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// A speed table chosen on a panel is read from the connected controller.
        /// </summary>
        private void SPEED_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Connected)
                {
                    foreach (AxisControl Axis1 in AxisControls1)
                    {
                        if (Axis1.SPEED.Equals(sender))
                        {
                            GetAxisControlSpeedTable(Axis1);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Reads the status of the axis (busy, NORG, ORG, CW limit, CCW limit, in-position,
        /// emergency) and shows it.
        /// </summary>
        protected internal void STR_Exec(AxisControl AxisControl1)
        {
            try
            {
                serialControl1.Param.SendingCommand = "STR";
                serialControl1.Param.SendingPmNo = AxisControl1.PM_Number;
                serialControl1.SendRemoteCommand(1000);
                if (IsReplyOK("STR") && serialControl1.Param.RecievedParameters.Length >= 7)
                {
                    int[] Status = Array.ConvertAll(serialControl1.Param.RecievedParameters, x => Convert.ToInt32(x));
                    // The ARIES family reports in-position as well.
                    AxisControl1.SetStatus(Status.Take(IsARIorTAUorHTS ? 6 : 5).ToArray());
                    if (!DigitalIO1.EmergencySignal.Equals(Status[6]))
                    {
                        DigitalIO1.EmergencySignal = Status[6];
                        SetToolTip(DigitalIO1);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        protected internal void STR_Exec(AxisControl[] AxisControls)
        {
            try
            {
                foreach (AxisControl Axis1 in AxisControls)
                {
                    STR_Exec(Axis1);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the motor pulse of the PM number; Pulse keeps its value without a valid reply.
        /// </summary>
        public void RDP_Exec(int PM_Number, ref int Pulse)
        {
            try
            {
                serialControl1.Param.SendingCommand = "RDP";
                serialControl1.Param.SendingPmNo = PM_Number;
                serialControl1.SendRemoteCommand(1000);
                if (IsReplyOK("RDP"))
                {
                    Pulse = Convert.ToInt32(serialControl1.Param.RecievedParameters[0]);
                }
            }
            catch
            {
                throw;
            }
        }

        protected internal void RDP_Exec(AxisControl AxisControl1)
        {
            try
            {
                int Pulse = AxisControl1.MotorPulse;
                RDP_Exec(AxisControl1.PM_Number, ref Pulse);
                AxisControl1.MotorPulse = Pulse;
            }
            catch
            {
                throw;
            }
        }

        protected internal void RDP_Exec(AxisControl[] AxisControls)
        {
            try
            {
                foreach (AxisControl Axis1 in AxisControls)
                {
                    RDP_Exec(Axis1);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the encoder pulse of the axis.
        /// </summary>
        protected internal void RDE_Exec(AxisControl AxisControl1)
        {
            try
            {
                serialControl1.Param.SendingCommand = "RDE";
                serialControl1.Param.SendingPmNo = AxisControl1.PM_Number;
                serialControl1.SendRemoteCommand(1000);
                if (IsReplyOK("RDE"))
                {
                    AxisControl1.EncoderPulse = Convert.ToInt32(serialControl1.Param.RecievedParameters[0]);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Absolute move; the controller replies at once and the axis reports busy while it moves.
        /// </summary>
        public void APS_Exec(int PM_Number, int Speed, int MotorPulse)
        {
            try
            {
                MoveCommand("APS", PM_Number, Speed, MotorPulse);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Relative move; the controller replies at once and the axis reports busy while it moves.
        /// </summary>
        public void RPS_Exec(int PM_Number, int Speed, int MotorPulse)
        {
            try
            {
                MoveCommand("RPS", PM_Number, Speed, MotorPulse);
            }
            catch
            {
                throw;
            }
        }

        private void MoveCommand(string Command, int PM_Number, int Speed, int MotorPulse)
        {
            serialControl1.Param.SendingCommand = Command;
            serialControl1.Param.SendingPmNo = PM_Number;
            serialControl1.Param.SendingParameterAppend(Speed);
            serialControl1.Param.SendingParameterAppend(MotorPulse);
            serialControl1.Param.SendingParameterAppend(ReplyType.Quick);
            serialControl1.SendRemoteCommand(1000);
            if (!IsReplyOK(Command))
            {
                ErrorMessageShow();
            }
        }

        /// <summary>
        /// Stops every axis; Mode is a StopMode.
        /// </summary>
        public void STP_Exec(int Mode)
        {
            try
            {
                STP_Exec(0, Mode);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Stops one axis (PM number 0: every axis); Mode is a StopMode.
        /// </summary>
        public void STP_Exec(int PM_Number, int Mode)
        {
            try
            {
                serialControl1.Param.SendingCommand = "STP";
                serialControl1.Param.SendingPmNo = PM_Number;
                serialControl1.Param.SendingParameterAppend(Mode);
                serialControl1.SendRemoteCommand(1000);
            }
            catch
            {
                throw;
            }
        }

        protected internal void STP_Exec(AxisControl AxisControl1, int Mode)
        {
            try
            {
                STP_Exec(AxisControl1.PM_Number, Mode);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends each axis's positioning (PositioningMode) and speed table for the following MPS.
        /// </summary>
        public void MPI_Exec(int[] PM_Numbers, int[] Positionings, int[] Speeds)
        {
            try
            {
                for (int i = 0; i < PM_Numbers.Length; i++)
                {
                    serialControl1.Param.SendingCommand = "MPI";
                    serialControl1.Param.SendingPmNo = PM_Numbers[i];
                    serialControl1.Param.SendingParameterAppend(Positionings[i]);
                    serialControl1.Param.SendingParameterAppend(Speeds[i]);
                    serialControl1.SendRemoteCommand(1000);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one system parameter; a refusal is shown when ErrorMsgFlag is set.
        /// </summary>
        public void WSY_Exec(int PM_Number, int SYS_Number, int Value)
        {
            try
            {
                serialControl1.Param.SendingCommand = "WSY";
                serialControl1.Param.SendingPmNo = PM_Number;
                serialControl1.Param.SendingParameterAppend(SYS_Number);
                serialControl1.Param.SendingParameterAppend(Value);
                serialControl1.SendRemoteCommand(3000);
                if (!IsReplyOK("WSY"))
                {
                    ErrorMessageShow();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes every system parameter that RSY_Exec(AxisControl, n) reads for this controller
        /// family, from the same fields, and returns the numbers the controller refused.
        /// </summary>
        protected internal int[] WSY_Exec(AxisControl AxisControl1)
        {
            try
            {
                List<int> Refused = new List<int>();
                object Params = SysParamOf(AxisControl1);
                foreach (KeyValuePair<int, string> Item in SysNumbers)
                {
                    WSY_Exec(AxisControl1.PM_Number, Item.Key, SysParamValue(Params, Item.Value));
                    if (!IsReplyOK("WSY"))
                    {
                        Refused.Add(Item.Key);
                    }
                }
                return Refused.ToArray();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the axis's system parameters and speed tables from the controller and shows that
        /// axis's parameter set in the property form.
        /// </summary>
        protected internal void PropertyGridInit(AxisControl AxisControl1)
        {
            try
            {
                foreach (int SYS_Number in SysNumbers.Select(x => x.Key).Distinct())
                {
                    RSY_Exec(AxisControl1, SYS_Number);
                }
                RTB_Exec(AxisControl1);
                if (IsARIorTAUorHTS)
                {
                    // The form shows, and SEND writes back, the controller's own network settings.
                    RIP_Exec();
                    RPT_Exec();
                    RSN_Exec();
                }
                PropertyForm.Instance.propertyGrid1.SelectedObject = SysParamOf(AxisControl1);
                PropertyForm.Instance.PM_Number = AxisControl1.PM_Number;
                PropertyForm.Instance.PropertyChanged = false;
                PropertyForm.Instance.TcpIpParamChanged = false;
                SetToolTip(PropertyForm.Instance);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The axis's parameter set for this controller family and Language.
        /// </summary>
        private object SysParamOf(AxisControl AxisControl1)
        {
            bool ja = Language.Equals("ja");
            if (IsSC)
            {
                return ja ? (object)AxisControl1.sC_SysParam1 : AxisControl1.sC_SysParam2;
            }
            if (IsCRX)
            {
                return ja ? (object)AxisControl1.cru_SysParam1 : AxisControl1.cru_SysParam2;
            }
            return ja ? (object)AxisControl1.ari_SysParam1 : AxisControl1.ari_SysParam2;
        }

        private static int SysParamValue(object Params, string Path)
        {
            object Value = Params;
            foreach (string Name in Path.Split('.'))
            {
                Value = Value.GetType().GetProperty(Name).GetValue(Value, null);
            }
            return Convert.ToInt32(Value);
        }

        /// <summary>
        /// The system parameter numbers that RSY_Exec(AxisControl, n) stores for this controller
        /// family, with the property that holds its wire value (the same names in both language sets).
        /// </summary>
        private KeyValuePair<int, string>[] SysNumbers
        {
            get
            {
                string[] Table;
                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-400":
                        Table = new[] { "1 SpeedNo0.StartSpeed", "2 SpeedNo0.TopSpeed", "3 SpeedNo0.AccTime", "4 SpeedNo0.DecTime",
                            "5 OrgOffset", "6 PmPrescale", "7 BacklashPulse", "8 BacklashType", "9 OrgType", "15 PmRotateChange",
                            "16 CwLimitLogic", "17 CcwLimitLogic", "18 NOrgSignalLogic", "19 OrgType", "20 LimitSwap", "21 Excitation",
                            "22 AccCurve", "23 ConstantPulse", "24 EncCalcDen", "25 EncCalcNum", "26 EncMultiplicity", "27 EncPrescale",
                            "28 EncRoudOff", "29 FeedBack", "31 RetryCount", "32 WaitTime", "33 EncRotateChange", "34 EncSyncWrite" };
                        break;
                    case "SC-210":
                    case "SC-410":
                    case "SC-800":
                        Table = new[] { "1 SpeedNo0.StartSpeed", "2 SpeedNo0.TopSpeed", "3 SpeedNo0.AccTime", "4 SpeedNo0.DecTime",
                            "5 OrgOffset", "6 PmPrescale", "7 BacklashPulse", "8 BacklashType", "9 OrgType", "15 PmRotateChange",
                            "16 CwLimitLogic", "17 CcwLimitLogic", "18 NOrgSignalLogic", "19 OrgType", "20 LimitSwap", "21 Excitation",
                            "22 AccCurve", "23 ConstantPulse", "24 EncCalcDen", "25 EncCalcNum", "26 EncMultiplicity", "27 EncPrescale",
                            "29 FeedBack", "31 RetryCount", "32 WaitTime", "33 EncRotateChange", "34 EncSyncWrite",
                            "48 TrgSource", "49 TrgPitch", "50 TrgEdge" };
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        Table = new[] { "1 OrgOffset", "2 OrgType", "6 PmPrescale", "7 PmRotateChange", "8 LimitSwap", "21 LimitLogic",
                            "22 NOrgSignalLogic", "23 OrgSignalLogic", "61 Excitation", "66 MicroStepNumber", "67 CurrentNo",
                            "68 JogMovementAmount" };
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        Table = new[] { "1 OrgOffset", "2 OrgType", "3 OrgScanSpeed", "6 PmPrescale", "7 PmRotateChange", "8 LimitSwap",
                            "9 PmClock", "10 PmLogic", "11 BacklashPulse", "12 BacklashType", "13 SoftLimitSetting", "14 CwLimitPulse",
                            "15 CcwLimitPulse", "16 TopSpeedLimit", "21 LimitLogic", "22 NOrgSignalLogic", "23 OrgSignalLogic",
                            "31 EncMultiplicity", "32 EncPrescale", "33 EncCalcNum", "34 EncCalcDen", "35 EncRotateChange",
                            "36 EncZphaseLogic", "37 EncSyncWrite", "41 FeedBack", "42 PermitRange", "43 RetryCount", "44 WaitTime",
                            "51 TrgSource", "52 TrgEdge", "53 TrgPitch", "54 TrgEncPitch", "55 TrgPulseWidthNo", "56 TrgLogic",
                            "61 Excitation", "62 ServoUsed", "63 ServoAlarmValid", "65 MictoStepMode", "99 StopEmg" };
                        break;
                    default:
                        Table = new string[0];
                        break;
                }
                return Array.ConvertAll(Table, x => new KeyValuePair<int, string>(Convert.ToInt32(x.Split(' ')[0]), x.Split(' ')[1]));
            }
        }
        #endregion
    }
}
