/*
 * Holds one motion-controller axis's system parameters as a designer Component that a PropertyGrid
 * edits. The Category, Description, DefaultValue and Browsable attributes decide how each property
 * is grouped, explained and shown. Most setters check the value and silently keep the old one when
 * it is out of range, while a few store anything given. The two soft-limit string properties read
 * each other's raw pulse values so the CCW limit stays at or below the CW limit, and two JOG
 * properties share one backing field. Twelve nested SpeedTable objects live in one array that
 * named properties index into, and a private converter turns each table to and from
 * comma-separated text.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace SystemParam
{
	/// <summary>
	/// Summary description for Ari_SysParamE.
	/// </summary>
	public class Ari_SysParamE : Component
	{
		#region [Setting Values]

		/// <summary>
		/// Maximum Pulse Value
		/// </summary>
		const int MaximumPulse = 134217728;

		///
		/// [Motion Control]
		/// 
		/// Resolution
		private double _Resolution = 1;

		///
		/// [Origin Return]
		/// 
		/// SYS No.1   The offset value from the mechanical origin.
		private int _OrgOffset = 0;

		///
		/// [Origin Return]
		/// 
		/// SYS No.2  ORG Type
		private int _OrgType = 4;

		///
		/// [Origin Return]
		/// 
		/// SYS No.3  Speed for Searching Origin
		private int _OrgScanSpeed = 500;

		///
		/// [Motion Control]
		/// 
		/// SYS No.6  Prescale for Motror Pulse
		private int _PmPrescale = 0;

		///
		/// [Motion Control]
		/// 
		/// SYS No.7  Additional direction of Motror Pulse 0: CW 1: CCW
		private int _PmRotateChange = 0;

		///
		/// [Motion Control]
		/// 
		/// SYS No.8  It makes CW and CCW Limit switchs swapped.
		private int _LimitSwap = 0;

		///
		/// [Motion Control]
		/// 
		/// Clock of Motor Pulse Output
		private int _PmClock = 2;

		///
		/// [Motion Control]
		/// 
		/// SYS No.10 Logic of Motor Pulse Output
		private int _PmLogic = 0;

		///
		/// [Motion Control]
		/// 
		/// SYS No.11  Pulse for Backlash Correction
		private int _BacklashPulse = 0;

		///
		/// [Motion Control]
		/// 
		/// SYS No.12  Backlush Correction Type
		private int _BacklashType = 0;

		///
		/// [Software Limit]
		/// 
		/// SYS No.15  CCW Software Limit ( pulse )
		private int _CcwSoftLimit = -67108864;

		///
		/// [Software Limit]
		/// 
		/// SYS No.13  Software Limit Setting 0: None 1:Used
		private int _SoftLimitSetting = 0;

		///
		/// [Software Limit]
		/// 
		/// SYS No.14  CW Software Limit ( pulse )
		private int _CwSoftLimit = 67108863;

		///
		/// [Motion Control]
		/// 
		/// SYS No.16  Top Speed Limit ( PPS )
		private int _TopSpeedLimit = 50000;

		///
		/// [Motion Control]
		/// 
		/// SYS No.17  Stop Mode for JOG  0:Soft 1:Immediately
		private int _StopModeForJog = 1;

		///
		/// [Signal Logic]
		/// 
		/// SYS No.21  Limit Signal Logic
		private int _LimitLogic = 0;

		///
		/// [Signal Logic]
		/// 
		/// SYS No.22  NORG Signal Logic
		private int _NOrgSignalLogic = 0;

		///
		/// [Signal Logic]
		/// 
		/// SYS No.23  ORG Signal Logic
		private int _OrgSignalLogic = 0;

		///
		/// [Encoder]
		/// 
		/// SYS No.31  Multiplicity of Encoder
		private int _EncMultiplicity = 4;

		///
		/// [Encoder]
		/// 
		/// SYS No.32  Prescale of Encoder
		private int _EncPrescale = 0;

		///
		/// [Encoder]
		/// 
		/// SYS No.34  Denominator of Conversion Factor
		private int _EncCalcDen = 1;

		///
		/// [Encoder]
		/// 
		/// SYS No.33  Numerator of Conversion Factor
		private int _EncCalcNum = 1;

		///
		/// [Encoder]
		/// 
		/// Encoder Resolution
		private double _EncResolution = 1;
		/// 
		/// [Encoder]
		/// 
		/// SYS No.35  Change of Encoder Rotation Direction
		private int _EncRotateChange = 0;

		///
		/// [Encoder]
		/// 
		/// SYS No.36 Encoder ZPhase Logic
		private int _EncZphaseLogic = 1;

		///
		/// [Encoder]
		/// 
		/// SYS No.37  Encoder Reset Synchronized with Origin Return
		private int _EncSyncWrite = 0;

		///
		/// [Feedback]
		/// 
		/// SYS No.41  Feedback Type
		private int _FeedBack = 0;

		///
		/// [Feedback]
		/// 
		/// SYS No.42  Permitted Range
		private int _PermitRange = 1;

		///
		/// [Feedback]
		/// 
		/// SYS No.43  Retry Conut
		private int _RetryCount = 100;

		///
		/// [Feedback]
		/// 
		/// SYS No.44  Waiting Time for Retry [msec]
		private int _WaitTime = 100;

		///
		/// [Motor Driver]
		/// 
		/// No.61  Motor Excitation  0=Off 1=On
		private int _Excitation = 1;

		///
		/// [Motor Driver]
		/// 
		/// SYS No.62  Servo Motor Used 0: Pulse Motor 1:Servo Motor 
		private int _ServoUsed = 0;

		///
		/// [Motor Driver]
		/// 
		/// SYS No.63  Servo Alarm Variable 0: invalid 1: valid
		private int _ServoAlarmVarid = 0;

		///
		/// [Motor Driver]
		/// 
		/// SYS No.65  MicroStep Mode Change
		private int _MicroStepMode = 0;

		///
		/// [Emergency Stop]
		/// 
		/// SYS No.99  Emergency Stop Mode
		private int _StopEmg = 0;

		///
		/// [Trigger Output]
		/// 
		/// SYSNo.51  Trigger Output Source
		private int _TrgSource = 0;

		///
		/// [Trigger Output]
		/// 
		/// SYSNo.52  Trigger Output Edge
		private int _TrgEdge = 0;

		///
		/// [Trigger Output]
		/// 
		/// SYSNo.53  Division Ratio of Motor Pulse
		private int _TrgPitch = 1;

		///
		/// [Trigger Output]
		/// 
		/// SYSNo.54  Division Ratio of Encoder Pulse
		private int _TrgEncPitch = 1;

		///
		/// [Trigger Output]
		/// 
		/// SYSNo.55  Trigger Output Pulse Width
		private int _TrgPulseWidth = 2;

		///
		/// [Trigger Output]
		/// 
		/// SYSNo.56  Trigger Output Logic
		private int _TrgLogic = 0;

		///
		/// [TCP/IP]
		/// 
		/// IP Address
		private byte[] _IPAddress = new byte[] { 192, 168, 1, 120 };

		///
		/// [TCP/IP]
		/// 
		/// Subnet Mask
		private byte[] _SubnetMask = new byte[] { 255, 255, 255, 0 };

		///
		/// [TCP/IP]
		/// 
		/// Port No.
		private int _Port = 12321;

		#endregion

		#region [Constructor / Distructor]

		// constrctor
		public Ari_SysParamE()
		{
			// InitializeComponent is empty, so construction leaves only the field initializers'
			// defaults in place.
			InitializeComponent();
		}

		/// <summary>
		/// Adding this component to the container lets the container's own Dispose dispose it as
		/// well; the container must not be null, since Add is called on it directly.
		/// </summary>
		public Ari_SysParamE(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
		#endregion


		/// <summary>
		/// 印刷用のダミープロパティ
		/// </summary>
		[Browsable(false), Description("印刷用のダミープロパティ")]
		public string Dummy => "ARIES";

		[Category("Motion Control"),
		Description("Resolution\nThis value is used to display on GUI."),
		DefaultValue("1")]
		public double Resolution
		{
			get
			{
				return this._Resolution;
			}
			set
			{
				// The int literal converts to double, so this compares against 0.0. Only an exact
				// zero is rejected and the previous resolution stays; negative and fractional
				// values are accepted.
				if (!value.Equals(0))
				{
					this._Resolution = value;
				}
			}
		}

		[Category("Origin Return"),
		Description("SYS No.1 The offset value from the mechanical origin."),
		DefaultValue(0)
		]
		public int OrgOffset
		{
			get
			{
				return this._OrgOffset;
			}
			// Any value whose magnitude is at most MaximumPulse passes, so offsets of either sign
			// up to 134,217,728 are stored and larger ones are dropped without notice.
			set
			{
				// 設定値の絶対値を取得する...
				if (Ari_SysParamE.MaximumPulse >= Math.Abs(value))
				{
					this._OrgOffset = value;
				}
			}
		}

		[Category("Origin Return"),
		Description("SYS No.2: ORG Type\n1-15"),
		DefaultValue(4)]
		public int OrgType
		{
			get
			{
				return this._OrgType;
			}
			set
			{
				// 設定値のチェック（1〜15）...
				if (value > 0 && value <= 15)
				{
					this._OrgType = value;
				}
			}
		}

		[Category("Origin Return"),
		Description("SYS No.3: Speed for Searching Origin"),
		DefaultValue(500)]
		public int OrgScanSpeed
		{
			get
			{
				return this._OrgScanSpeed;
			}
			set
			{
				// 設定値のチェック（1〜5000000）...
				if (value > 0 && value <= 5000000)
				{
					this._OrgScanSpeed = value;
				}
			}
		}

		[Category("Motion Control"),
		Description("SYS No.6: Prescale for Motror Pulse\n0～134,217,728"),
		DefaultValue(0)]
		public int PmPrescale
		{
			get
			{
				return this._PmPrescale;
			}
			// Zero is allowed here, unlike the encoder conversion factors. The upper bound is
			// MaximumPulse inclusive, and anything outside keeps the current prescale.
			set
			{
				if (value >= 0 && value <= Ari_SysParamE.MaximumPulse)
				{
					this._PmPrescale = value;
				}
			}
		}

		[Category("Motion Control"),
		Description("SYS No.7: Additional direction of Motror Pulse\n0: CW 1: CCW"),
		DefaultValue(0)]
		public int PmRotateChange
		{
			get
			{
				return this._PmRotateChange;
			}
			// The single | evaluates both Equals calls; with plain bool operands the result
			// matches ||, so only 0 or 1 is ever stored through this setter.
			set
			{
				// 設定値のチェック（0〜1；0:CW 1:CCW）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._PmRotateChange = value;
				}
			}
		}

		[Category("Motion Control"),
		Description("SYS No.8: It makes CW and CCW Limit switchs swapped.\n0: Normal 1:Swapped"),
		DefaultValue(0)]
		public int LimitSwap
		{
			get
			{
				return this._LimitSwap;
			}
			set
			{
				// 設定値のチェック（0〜1）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._LimitSwap = value;
				}
			}
		}

		[Category("Motion Control"),
		Description("Clock of Motor Pulse Output"),
		DefaultValue(2)]
		public int PmClock
		{
			get
			{
				return this._PmClock;
			}
			set
			{
				// 設定値のチェック（1〜2）...
				if (value > 0 && value <= 2)
				{
					this._PmClock = value;
				}
			}
		}

		[Category("Motion Control"),
		Description("SYS No.10: Logic of Motor Pulse Output\n0: Positive 1: Negative"),
		DefaultValue(0)]
		public int PmLogic
		{
			get
			{
				return this._PmLogic;
			}
			// Unlike most neighbouring settings, this setter stores any integer, so codes other
			// than the 0 and 1 listed in the description pass through unchanged.
			set
			{
				this._PmLogic = value;
			}
		}

		[Category("Motion Control"),
		Description("SYS No.11: Pulse for Backlash Correction\n0-134,217,728"),
		DefaultValue(0)]
		public int BacklashPulse
		{
			get
			{
				return this._BacklashPulse;
			}
			// Math.Abs of the positive constant returns the same 134,217,728, so the accepted
			// range is simply 0 to MaximumPulse.
			set
			{
				// 設定値のチェック（0〜Ari_SysParamE.MaximumPulse）
				if (value >= 0 && value <= Math.Abs(Ari_SysParamE.MaximumPulse))
				{
					this._BacklashPulse = value;
				}
			}
		}

		[Category("Motion Control"),
		Description("SYS No.12: Backlush Correction Type\n0: None 1-4: Backlush Type"),
		DefaultValue(0)]
		public int BacklashType
		{
			get
			{
				return this._BacklashType;
			}
			// Stored as given, with no check against the 0 to 4 listed in the description.
			set
			{
				this._BacklashType = value;
			}
		}

		/// <summary>
		/// CCWのソフトリミットアドレス取得
		/// </summary>
		[Browsable(false)]
		public int CcwLimitPulse
		{
			get
			{
				return this._CcwSoftLimit;
			}
			// Writes the raw pulse value without the no-limit clamp or the ordering against the CW
			// limit that the CcwSoftLimit string setter applies. CwSoftLimit's setter reads this
			// value as its lower bound.
			set
			{
				this._CcwSoftLimit = value;
			}
		}

		[Category("Software Limit"), Description("SYS No.13: Software Limit Settimg\n0: None 1: Used"), DefaultValue(0)]
		public int SoftLimitSetting
		{
			get
			{
				return this._SoftLimitSetting;
			}
			// Stored as given; this class never reads it, so the soft-limit properties clamp and
			// order values the same way whether it is 0 or 1.
			set
			{
				this._SoftLimitSetting = value;
			}
		}

		/// <summary>
		/// The grid edits the limit as text so that the no-limit value can show as "-∞", and
		/// DefaultValue matches that text. The integer itself lives in _CcwSoftLimit, shared with
		/// CcwLimitPulse.
		/// </summary>
		[Category("Software Limit"), 
		Description("SYS No.15: CCW Software Limit\nPlease input by pulse."), 
		DefaultValue("-∞")]
		public string CcwSoftLimit
		{
			get
			{
				// -67108864 is the "no limit" value on the CCW side. It shows as "-∞", and the
				// same value is used as the default and the clamp below.
				if (this._CcwSoftLimit > -67108864)

				{
					return this._CcwSoftLimit.ToString();
				}
				else
				{
					return "-∞";
				}
			}
			set
			{
				// Both "-∞" and an empty string mean no limit, so the text the getter shows for
				// that case round-trips to the same stored value.
				if (value.Equals("-∞") || value.Equals(""))
				{
					this._CcwSoftLimit = -67108864;
				}
				else
				{
					int val;

					try
					{
						// Text that cannot be converted keeps the old value.
						val = System.Convert.ToInt32(value);
					}
					catch (Exception)
					{
						// Convert.ToInt32 throws FormatException for text such as "abc" and
						// OverflowException beyond the int range. In either case the current value
						// is reused and still passes through the clamps below.
						val = this._CcwSoftLimit;
					}


					
					// Values at or below -67108864, such as -70000000, are clamped to the no-limit
					// value and read back as "-∞".
					if (val <= -67108864)
					{
						this._CcwSoftLimit = -67108864;
					}
					else
					{
						// Only a value strictly above the raw CW limit is pulled down to one pulse
						// below it. With the CW limit at 1000, entering 5000 stores 999, while
						// entering 1000 keeps 1000. Because the comparison uses the CW value
						// current at this moment, the order in which the two limits are set
						// decides which CCW values survive.
						if (val > this.CwLimitPulse)
						{
							this._CcwSoftLimit = this.CwLimitPulse - 1;
						}
						else
						{
							this._CcwSoftLimit = val;
						}
					}
				}
			}
		}

		/// <summary>
		/// CWのソフトリミットアドレス取得
		/// </summary>
		[Browsable(false)]
		public int CwLimitPulse
		{
			get
			{
				return this._CwSoftLimit;
			}
			// Like CcwLimitPulse, this writes the raw value with no clamping or ordering check.
			// CcwSoftLimit's setter reads it as its upper bound.
			set
			{
				this._CwSoftLimit = value;
			}
		}

		/// <summary>
		/// Text counterpart of CwLimitPulse, mirroring CcwSoftLimit with "∞" and 67108863 as the
		/// no-limit pair.
		/// </summary>
		[Category("Software Limit"), 
		Description("SYS No.14: CW Software Limit\nPlease input by pulse."), 
		DefaultValue("∞")
		]
		public string CwSoftLimit
		{
			get
			{
				// Values from 67108863 upward read as "∞". For example, 67108863 shows "∞" and
				// 67108862 shows its number.
				if (this._CwSoftLimit < 67108863)
				{
					return this._CwSoftLimit.ToString();
				}
				else
				{
					return "∞";
				}
			}
			set
			{
				// "∞" or an empty string resets the CW limit to its no-limit value, 67108863. Text
				// that cannot be converted below keeps the old value.
				if (value.Equals("∞") || value.Equals(""))
				{
					this._CwSoftLimit = 67108863;
				}
				else
				{
					int val;

					try
					{
						val = System.Convert.ToInt32(value);
					}
					catch (Exception)
					{
						// As on the CCW side, an unconvertible string reuses the current value,
						// which then still passes through the clamps below.
						val = this._CwSoftLimit;
					}

					// Values at or above 67108863 collapse to the no-limit value and read back as
					// "∞".
					if (val >= 67108863)
					{
						this._CwSoftLimit = 67108863;
					}
					else
					{
						// A value below the raw CCW limit is raised to one pulse above it. With
						// the CCW limit at -500, entering -800 stores -499, while entering -500
						// keeps -500.
						if (val < this.CcwLimitPulse)
						{
							this._CwSoftLimit = this.CcwLimitPulse + 1;
						}
						else
						{
							this._CwSoftLimit = val;
						}
					}
				}
			}
		}

		[Category("Motion Control"), Description("SYS No.16: Top Speed Limit")]
		public int TopSpeedLimit
		{
			get
			{
				return this._TopSpeedLimit;
			}
			// No DefaultValue and no range check. This class never compares the stored value with
			// the SpeedTable top speeds.
			set
			{
				this._TopSpeedLimit = value;
			}
		}

		[Category("Motion Control"), Description("Stop Mode for JOG Button"), DefaultValue(1), Browsable(false)]
		public int StopModeForJog
		{
			get => this._StopModeForJog;
			// Only 0 is kept as given; every other integer, including 2 or -1, becomes 1. Together
			// with UsingEmgModeForJog, this keeps the shared field at 0 or 1.
			set
			{
				if (value.Equals(0))
				{
					this._StopModeForJog = value;
				}
				else
				{
					this._StopModeForJog = 1;
				}
			}
		}

		[Category("Motion Control"), Description("Using EmgMode for JOG Button"), DefaultValue(true), Browsable(true)]
		public bool UsingEmgModeForJog
		{
			// Shares _StopModeForJog with StopModeForJog: true maps to 1 and false to 0. Because
			// StopModeForJog is hidden from the grid, this checkbox is how the grid edits the JOG
			// stop mode.
			get => this._StopModeForJog.Equals(1);
			set
			{
				if (value)
				{
					// 0:Slowdown stop 1:Immediately stop
					this._StopModeForJog = 1;
				}
				else
				{
					this._StopModeForJog = 0;
				}
			}
		}

		[Category("Signal Logic"), Description("SYS No.21: Limit Signal Logic\n0: NC 1: NO"), DefaultValue(0)]
		public int LimitLogic
		{
			get
			{
				return this._LimitLogic;
			}
			set
			{
				// 設定値のチェック（0〜1；0:NC 1:NO）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._LimitLogic = value;
				}
			}
		}

		[Category("Signal Logic"), Description("SYS No.22: NORG Signal Logic\n0: NO 1: NC"), DefaultValue(0)]
		public int NOrgSignalLogic
		{
			get
			{
				return this._NOrgSignalLogic;
			}
			set
			{
				// 設定値のチェック（0〜1；0:NO 1:NC）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._NOrgSignalLogic = value;
				}
			}
		}

		[Category("Signal Logic"), Description("SYS No.23: ORG Signal Logic\n0: NO 1: NC"), DefaultValue(0)]
		public int OrgSignalLogic
		{
			get
			{
				return this._OrgSignalLogic;
			}
			set
			{
				// 設定値のチェック（0〜1；0:NO 1:NC）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._OrgSignalLogic = value;
				}
			}
		}

		[Category("Encoder"), Description("SYS No.31: Multiplicity of Encoder\n1: ×1 2: ×2　4:×4"), DefaultValue(4)]
		public int EncMultiplicity
		{
			get
			{
				return this._EncMultiplicity;
			}
			set
			{
				// 設定値のチェック（1,2,4）...
				switch (value)
				{
					case 1:
					case 2:
					case 4:
						this._EncMultiplicity = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		[Category("Encoder"), Description("SYS No.32: Prescale of Encoder\n0-134,217,728"), DefaultValue(0)]
		public int EncPrescale
		{
			get
			{
				return this._EncPrescale;
			}
			set
			{
				// 設定値のチェック（0〜Ari_SysParamE.MaximumPulse）...
				if (value >= 0 && value <= Ari_SysParamE.MaximumPulse)
				{
					this._EncPrescale = value;
				}
			}
		}

		[Category("Encoder"), Description("SYS No.34: Denominator of Conversion Factor\n1-134,217,728"), DefaultValue(1)]
		public int EncCalcDen
		{
			get
			{
				return this._EncCalcDen;
			}
			// The lower bound of 1 keeps the denominator away from zero. The numerator below uses
			// the same range of 1 to MaximumPulse.
			set
			{
				// 設定値のチェック（1〜Ari_SysParamE.MaximumPulse）...
				if (value >= 1 && value <= Ari_SysParamE.MaximumPulse)
				{
					this._EncCalcDen = value;
				}
			}
		}

		[Category("Encoder"), Description("SYS No.33: Numerator of Conversion Factor\n1-134,217,728"), DefaultValue(1)]
		public int EncCalcNum
		{
			get
			{
				return this._EncCalcNum;
			}
			set
			{
				// 設定値のチェック（1〜Ari_SysParamE.MaximumPulse）...
				if (value >= 1 && value <= Ari_SysParamE.MaximumPulse)
				{
					this._EncCalcNum = value;
				}
			}
		}

		[Category("Encoder"), Description("Encoder Resolution")]
		public double EncResolution
		{
			get
			{
				return this._EncResolution;
			}
			set
			{
				// As with Resolution, only an exact 0.0 is rejected and any other value, negative
				// included, is stored.
				if (!value.Equals(0))
				{
					this._EncResolution = value;
				}
			}
		}

		[Category("Encoder"), Description("SYS  No.35: Change of Encoder Rotation Direction\n0: CW 1: CCW"), DefaultValue(0)]
		public int EncRotateChange
		{
			get
			{
				return this._EncRotateChange;
			}
			set
			{
				// 設定値のチェック（0〜1；0:CW 1:CCW）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._EncRotateChange = value;
				}
			}
		}

		[Category("Encoder"), Description("SYS No.36: Encoder ZPhase Logic\n0: Positive 1: Negative"), DefaultValue(1)]
		public int EncZphaseLogic
		{
			get
			{
				return this._EncZphaseLogic;
			}
			set
			{
				// 設定値のチェック（0〜1）...
				switch (value)
				{
					case 0:
					case 1:
						this._EncZphaseLogic = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		[Category("Encoder"), Description("SYS No.37: Encoder Reset Synchronized with Origin Return\n0: Not Synchronized 1: Synchronized"), DefaultValue(0)]
		public int EncSyncWrite
		{
			get
			{
				return this._EncSyncWrite;
			}
			set
			{
				// 設定値のチェック（0〜1）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._EncSyncWrite = value;
				}
			}
		}

		[Category("Feedback"), Description("SYS No.41: Feedback Type\n0: Non; 1: Only Positioning 2: Always"), DefaultValue(0)]
		public int FeedBack
		{
			get
			{
				return this._FeedBack;
			}
			set
			{
				// 設定値のチェック（0〜2；0:しない 1:位置決め 2:常時）...
				if (value >= 0 && value <= 2)
				{
					this._FeedBack = value;
				}
			}
		}

		[Category("Feedback"), Description("SYS No.42: Permitted Range\n0-10,000"), DefaultValue("1")]
		public int PermitRange
		{
			get
			{
				return this._PermitRange;
			}
			// Zero is accepted here, while RetryCount and WaitTime below require at least 1. All
			// three share the upper bound of 10000.
			set
			{
				// 設定値のチェック（0〜10000）...
				if (value >= 0 && value <= 10000)
				{
					this._PermitRange = value;
				}
			}
		}

		[Category("Feedback"), Description("SYS No.43: Retry Conut\n1-10,000"), DefaultValue(100)]
		public int RetryCount
		{
			get
			{
				return this._RetryCount;
			}
			set
			{
				// 設定値のチェック（1〜10000）...
				if (value > 0 && value <= 10000)
				{
					this._RetryCount = value;
				}
			}
		}

		[Category("Feedback"), Description("SYS No.44: Waiting Time for Retry\n1-10,000[msec]"), DefaultValue(100)]
		public int WaitTime
		{
			get
			{
				return this._WaitTime;
			}
			set
			{
				// 設定値のチェック（1〜10000）...
				if (value > 0 && value <= 10000)
				{
					this._WaitTime = value;
				}
			}
		}

		[Category("Motor Driver"), Description("No.61: Motor Excitation\n0: OFF 1: ON"), DefaultValue(1)]
		public int Excitation
		{
			get
			{
				return this._Excitation;
			}
			set
			{
				// 設定値のチェック（0〜1；0:OFF 1:ON）...
				if (value.Equals(0) | (value.Equals(1)))
				{
					this._Excitation = value;
				}
			}
		}

		[Category("Motor Driver"), Description("SYS No.62: Servo Motor Used\n0: Pulse Motor 1: Servo Motor"), DefaultValue(0)]
		public int ServoUsed
		{
			get
			{
				return this._ServoUsed;
			}
			// There is no range check, so any integer is stored.
			set
			{
				// サーボモータ（0:使用しない 1:使用する）...
				this._ServoUsed = value;
			}
		}

		[Category("Motor Driver")]
		[Description("SYS No.63: Servo ALarm\n0: Pulse Motor 1: Servo Motor")]
		[DefaultValue(0)]
		public int ServoAlarmValid
		{
			get
			{
				return this._ServoAlarmVarid;
			}
			set
			{
				// 設定値のチェック（0〜1）...
				switch (value)
				{
					case 0:
					case 1:
						this._ServoAlarmVarid = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		/// <summary>
		/// Read-only and hidden from the grid, it is derived from the field that ServoAlarmValid
		/// sets, and that setter keeps the field at 0 or 1.
		/// </summary>
		[Browsable(false)]
		public bool ServoAlarmUsed
		{
			get
			{
				// Code 1 means the servo alarm is valid.
				if (this._ServoAlarmVarid.Equals(1))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		[Category("Motor Driver")]
		[Description("SYS No.65: Select MicroStep Mode\n0: M1 1: M2")]
		[DefaultValue(0)]
		public int MictoStepMode
		{
			get
			{
				return this._MicroStepMode;
			}
			set
			{
				// 設定値のチェック（0〜1）...
				switch (value)
				{
					case 0:
					case 1:
						this._MicroStepMode = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		[Category("Emergency Stop"), Description("SYS No.99: Emergency Stop Mode\n0: Slowdown 1: Immediately"), DefaultValue(0)]
		public int StopEmg
		{
			get
			{
				return this._StopEmg;
			}
			set
			{
				// 設定値のチェック（0〜1；0:減速停止 1:即停止）...
				switch (value)
				{
					case 0:
					case 1:
						this._StopEmg = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		[Category("Trigger Output")]
		[Description("SYS No.15: Source 0: MotorPulse 1: Encoder (1 Multiplicity)\n 2: Encoder (2 Multiplicity) 4: Encoder (4 Multiplicity)")]
		[DefaultValue(0)]
		[Browsable(false)]
		public int TrgSource
		{
			get
			{
				return this._TrgSource;
			}
			set
			{
				// 設定値のチェック（0,1,2,4；0:ﾊﾟﾙｽﾓｰﾀ 1:×1ｴﾝｺｰﾀﾞ 2:×2ｴﾝｺｰﾀﾞ 4:×4ｴﾝｺｰﾀﾞ）...
				switch (value)
				{
					case 0:
					case 1:
					case 2:
					case 4:
						this._TrgSource = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		[Category("Trigger Output")]
		[Description("SYS No.52: Edge of Trigger Signal\0: Leading Edge 1: Trailing Edge")]
		[DefaultValue(0)]
		[Browsable(false)]
		public int TrgEdge
		{
			get
			{
				return this._TrgEdge;
			}
			set
			{
				// 設定値のチェック（0,1；0:立ち上がり 1:立ち下がり）...
				switch (value)
				{
					case 0:
					case 1:
						this._TrgEdge = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}

		[Category("Trigger Output")]
		[Description("SYS No.53: Division Ratio for Motor Pulse\n1-100,000")]
		[DefaultValue(1)]
		[Browsable(false)]
		public int TrgPitch
		{
			get
			{
				return this._TrgPitch;
			}
			set
			{
				// 設定値のチェック（1〜100000）
				if (value > 0 && value <= 100000)
				{
					this._TrgPitch = value;
				}
			}
		}

		[Category("Trigger Output")]
		[Description("SYS No.54: Division Ratio for Encoder Pulse\n1 - 100,000")]
		[DefaultValue(1)]
		[Browsable(false)]
		public int TrgEncPitch
		{
			get
			{
				return this._TrgEncPitch;
			}
			set
			{
				// 設定値のチェック（1〜100000）
				if (value > 0 && value <= 100000)
				{
					this._TrgEncPitch = value;
				}
			}
		}

		/// <summary>
		/// Raw width code (1 to 4) behind TrgPulseWidth, written without a check. Storing 7 here
		/// makes TrgPulseWidth read back 100 through its default branch.
		/// </summary>
		[Browsable(false)]
		public int TrgPulseWidthNo
		{
			get
			{
				return this._TrgPulseWidth;
			}
			set
			{
				this._TrgPulseWidth = value;
			}
		}

		[Category("Trigger Output")]
		[Description("SYS No.55: Pulse Width [μsec] of Trigger Output")]
		[DefaultValue(100)]
		[Browsable(false)]
		public int TrgPulseWidth
		{
			// Turns the stored code into microseconds, so the initial code 2 reads as 10. Any code
			// outside 1 to 4 falls back to 100.
			get
			{
				// 設定値のチェック（1.0μsec/10.0μsec/100μsec/1000μsec；1,2,3,4）...
				switch (this._TrgPulseWidth)
				{
					case 1:
						return 1;

					case 2:
						return 10;

					case 3:
						return 100;

					case 4:
						return 1000;

					default:
						return 100;
				}
			}
			// Accepts either form: a code from 1 to 4, or a width of 10, 100 or 1000 µs, maps to
			// the same code. For example, 100 and 3 both store 3, and 1 serves as both code and
			// width. Other values match no case, so the stored code stays.
			set
			{
				// 設定値のチェック（1.0μsec/10.0μsec/100μsec/1000μsec；1,2,3,4）...
				switch (value)
				{
					case 1:
						this._TrgPulseWidth = 1;
						break;
					case 2:
					case 10:
						this._TrgPulseWidth = 2;
						break;
					case 3:
					case 100:
						this._TrgPulseWidth = 3;
						break;
					case 4:
					case 1000:
						this._TrgPulseWidth = 4;
						break;
				}
			}
		}

		[Category("Trigger Output")]
		[Description("SYS No.56: Trigger Output Logic\n 0: Normal 1:Inverce")]
		[DefaultValue(0)]
		[Browsable(false)]
		public int TrgLogic
		{
			get
			{
				return this._TrgLogic;
			}
			set
			{
				// 設定値のチェック（0,1；0:正論理 1:負論理）...
				switch (value)
				{
					case 0:
					case 1:
						this._TrgLogic = value;
						break;
					default:
						// 現在値を設定する...
						break;
				}
			}
		}


		
		/// <summary>
		/// Twelve tables built with their index: 0 to 9 for the numbered speeds, and 10 and 11 for
		/// the joystick Hi and Lo entries. The array is public, so elements can be replaced
		/// directly as well as through the named properties below, and both paths see the same
		/// objects.
		/// </summary>
		[Browsable(false)]
		public SpeedTable[] SpeedTables = { new SpeedTable(0), 
			new SpeedTable(1),
			new SpeedTable(2), 
			new SpeedTable(3),
			new SpeedTable(4),
			new SpeedTable(5),
			new SpeedTable(6),
			new SpeedTable(7),
			new SpeedTable(8),
			new SpeedTable(9),
			new SpeedTable(10),
			new SpeedTable(11)
		};

		[Description("Speed Table No.0")]
		public SpeedTable SpeedNo0
		{
			get => this.SpeedTables[0];
			// Setting replaces the array element, so the new table is also what SpeedTables[0]
			// returns afterwards.
			set => this.SpeedTables[0] = value;
		}

		[Description("Speed Table No.1")]
		public SpeedTable SpeedNo1
		{
			get => this.SpeedTables[1];
			set => this.SpeedTables[1] = value;
		}

		[Description("Speed Table No.2")]
		public SpeedTable SpeedNo2
		{
			get => this.SpeedTables[2];
			set => this.SpeedTables[2] = value;
		}

		[Description("Speed Table No.3")]
		public SpeedTable SpeedNo3
		{
			get => this.SpeedTables[3];
			set => this.SpeedTables[3] = value;
		}

		[Description("Speed Table No.4")]
		public SpeedTable SpeedNo4
		{
			get => this.SpeedTables[4];
			set => this.SpeedTables[4] = value;
		}

		[Description("Speed Table No.5")]
		public SpeedTable SpeedNo5
		{
			get => this.SpeedTables[5];
			set => this.SpeedTables[5] = value;
		}

		[Description("Speed Table No.6")]
		public SpeedTable SpeedNo6
		{
			get => this.SpeedTables[6];
			set => this.SpeedTables[6] = value;
		}

		[Description("Speed Table No.7")]
		public SpeedTable SpeedNo7
		{
			get => this.SpeedTables[7];
			set => this.SpeedTables[7] = value;
		}

		[Description("Speed Table No.8")]
		public SpeedTable SpeedNo8
		{
			get => this.SpeedTables[8];
			set => this.SpeedTables[8] = value;
		}

		[Description("Speed Table No.9")]
		public SpeedTable SpeedNo9
		{
			get => this.SpeedTables[9];
			set => this.SpeedTables[9] = value;
		}

		[Description("Speed Table of JoyStick (Hi)")]
		public SpeedTable Speed_Hi
		{
			get => this.SpeedTables[10];
			// Index 10 holds the joystick Hi defaults; Speed_Lo below uses index 11.
			set => this.SpeedTables[10] = value;
		}

		[Description("Speed Table of JoyStick (Lo)")]
		public SpeedTable Speed_Lo
		{
			get => this.SpeedTables[11];
			set => this.SpeedTables[11] = value;
		}

		/// <summary>
		/// As an ExpandableObjectConverter, it lets the grid expand a SpeedTable into its five
		/// properties while also showing and parsing a one-line text form.
		/// </summary>
		private class SpeedClassConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// Reports SpeedTable as a destination it can convert to, and leaves other destination
			/// types to the base converter.
			/// </summary>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(Ari_SysParamE.SpeedTable))
				{
					return true;
				}

				return base.CanConvertTo(context, destinationType);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				// Only string output of a SpeedTable is handled here: five integers joined by
				// commas in the order start, top, acc, dec and pattern. Table 0 yields
				// "500,1000,16,16,2".
				if (destinationType == typeof(string) && value is Ari_SysParamE.SpeedTable)
				{
					Ari_SysParamE.SpeedTable sp = (SpeedTable)value;
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append(sp.StartSpeed);
					sb.Append(",");
					sb.Append(sp.TopSpeed);
					sb.Append(",");
					sb.Append(sp.AccTime);
					sb.Append(",");
					sb.Append(sp.DecTime);
					sb.Append(",");
					sb.Append(sp.AccDecPattern);

					return sb.ToString();
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}

			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				if (sourceType == typeof(string))
				{
					return true;
				}

				return base.CanConvertFrom(context, sourceType);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
			{
				if (value is string)
				{
					// Parsing expects the same order. Fewer than five parts make the indexing
					// below throw IndexOutOfRangeException, a non-integer part makes
					// Convert.ToInt32 throw FormatException, and parts after the fifth are
					// ignored.
					string[] parts = value.ToString().Split(new[] { ',' });
					// The new table starts from the parameterless defaults, and every value is
					// then overwritten. The pattern goes through the AccDecPattern setter, so
					// anything other than 1 or 3 becomes 2.
					SpeedTable sp = new SpeedTable();

					sp.StartSpeed = System.Convert.ToInt32(parts[0]);
					sp.TopSpeed = System.Convert.ToInt32(parts[1]);
					sp.AccTime = System.Convert.ToInt32(parts[2]);
					sp.DecTime = System.Convert.ToInt32(parts[3]);
					sp.AccDecPattern = System.Convert.ToInt32(parts[4]);

					return sp;
				}
				else
				{
					return base.ConvertFrom(context, culture, value);
				}
			}
		}

		/// <summary>
		/// The TypeConverter attribute ties this class to SpeedClassConverter wherever the grid or
		/// TypeDescriptor converts a SpeedTable.
		/// </summary>
		[TypeConverter(typeof(SpeedClassConverter))]
		[Category("Speed Table")]
		public class SpeedTable
		{
			private int _StartSpeed;
			private int _TopSpeed;
			private int _AccTime;
			private int _DecTime;
			private int _AccDecPattern = 2; // 台形加減速

			/// <summary>
			/// These defaults equal table 9: start 500, top 10000, acceleration and deceleration
			/// time 52, pattern 2.
			/// </summary>
			public SpeedTable()
			{
				this.InputData(500, 10000, 52, 52, 2);
			}

			#region Initialize Speed

			/// <summary>
			/// Tables 0 to 9 step evenly: top speed is 1000 × (No + 1) and acceleration and
			/// deceleration times are 16 + 4 × No, so No = 3 gives 4000 PPS with 28 for both.
			/// Tables 10 and 11 use pattern 3 with a shorter deceleration than acceleration. Any
			/// other No matches no case and leaves speeds and times at 0 with pattern 2 from the
			/// field initializer.
			/// </summary>
			protected internal SpeedTable(int No)
			{
				// 初期値の設定...
				switch (No)
				{
					case 0:
						this.InputData(500, 1000, 16, 16, 2);
						break;
					case 1:
						this.InputData(500, 2000, 20, 20, 2);
						break;
					case 2:
						this.InputData(500, 3000, 24, 24, 2);
						break;
					case 3:
						this.InputData(500, 4000, 28, 28, 2);
						break;
					case 4:
						this.InputData(500, 5000, 32, 32, 2);
						break;
					case 5:
						this.InputData(500, 6000, 36, 36, 2);
						break;
					case 6:
						this.InputData(500, 7000, 40, 40, 2);
						break;
					case 7:
						this.InputData(500, 8000, 44, 44, 2);
						break;
					case 8:
						this.InputData(500, 9000, 48, 48, 2);
						break;
					case 9:
						this.InputData(500, 10000, 52, 52, 2);
						break;
					case 10:
						this.InputData(10, 8000, 50, 15, 3);
						break;
					case 11:
						this.InputData(5, 4000, 25, 10, 3);
						break;
				}
			}
			#endregion

			[Description("Start Speed [PPS]")]
			public int StartSpeed
			{
				get
				{
					return this._StartSpeed;
				}
				// Speeds and times are stored as given, with no range or ordering check between
				// StartSpeed and TopSpeed.
				set
				{
					this._StartSpeed = value;
				}
			}

			[Description("Top Speed [PPS]")]
			public int TopSpeed
			{
				get
				{
					return this._TopSpeed;
				}
				set
				{
					this._TopSpeed = value;
				}
			}

			/// <summary>
			/// Its description gives the unit as 10 ms, so the default of 52 means 520 ms.
			/// </summary>
			[Description("Acc Time [10msec]")]
			public int AccTime
			{
				get
				{
					return this._AccTime;
				}
				set
				{
					this._AccTime = value;
				}
			}

			[Description("Dec Time [10msec]")]
			public int DecTime
			{
				get
				{
					return this._DecTime;
				}
				set
				{
					this._DecTime = value;
				}
			}

			[Description("Acc-Dec Pattern\n1: Reactangular 2: Tapezpidal 3: Sigmoid")]
			public int AccDecPattern
			{
				get
				{
					return this._AccDecPattern;
				}
				// 1 and 3 are kept; any other value, including 0 or 4, becomes the trapezoidal 2.
				// This setter therefore never leaves an unknown pattern.
				set
				{
					switch (value)
					{
						case 1:
						case 3:
							this._AccDecPattern = value;
							break;
						default:
							// 台形加減速(2)...
							this._AccDecPattern = 2;
							break;
					}
				}
			}

			/// <summary>
			/// Writes the five fields directly, so the pattern bypasses the AccDecPattern mapping.
			/// The constructors in this class pass only 2 or 3.
			/// </summary>
			public void InputData(int startSpeed, int topSpeed, int accTime, int decTime, int pattern)
			{
				this._StartSpeed = startSpeed;
				this._TopSpeed = topSpeed;
				this._AccTime = accTime;
				this._DecTime = decTime;
				this._AccDecPattern = pattern;
			}
		}

		[Category("TCP/IP")]
		[Description("IP Address")]
		public string IPAddress
		{
			get
			{
				// Formats the four stored bytes as dotted decimal. The setter stores only
				// four-element arrays, so indexes 0 to 3 always exist.
				return $"{this._IPAddress[0].ToString()}.{this._IPAddress[1].ToString()}.{this._IPAddress[2].ToString()}.{this._IPAddress[3].ToString()}";
			}
			set
			{
				try
				{
					// Each dot-separated part must convert to a byte: "300" throws
					// OverflowException, an empty part or letters throw FormatException, and a
					// null string throws on Split. The bare catch swallows all of these. A parse
					// that succeeds with three or five parts is dropped by the length check, and a
					// stored array is always the new one built here.
					byte[] orgIpAddress = Array.ConvertAll(value.Split(new char[] { '.' }), Element => System.Convert.ToByte(Element));
					if (orgIpAddress.Length.Equals(4))
					{
						// バイト列の配列に入っている値をAddressに格納…
						this._IPAddress = orgIpAddress;
					}
				}
				catch
				{
					// 変換できない時は現在値のまま…
				}
			}
		}

		/// <summary>
		///                    ****** TCP/IP ****** 
		///                       ◆Subnet Mask
		/// </summary>
		[Category("TCP/IP")]
		[Description("Subnet Mask")]
		[DefaultValue("255.255.255.0")]
		public string SubnetMask
		{
			get
			{
				return $"{this._SubnetMask[0]}.{this._SubnetMask[1]}.{this._SubnetMask[2]}.{this._SubnetMask[3]}";
			}
			// Follows the same rules as IPAddress: a failed byte conversion or a null string is
			// swallowed by the catch and leaves the current mask.
			set
			{
				try
				{
					// バイト列に分割して変換…
					byte[] subMask = Array.ConvertAll(value.Split(new char[] { '.' }), Element => System.Convert.ToByte(Element));
					// バイト列が４つあるとき…
					if (subMask.Length.Equals(4))
					{
						this._SubnetMask = subMask;
					}
				}
				catch
				{
					// 変換できない時は現在値のまま…
				}
			}
		}

		#region mover_If プロパティ

		[Category("TCP/IP")]
		[Description("Port No.")]
		[DefaultValue("12321")]
		public int Port
		{
			get
			{
				return this._Port;
			}
			// Stored as given, with no range check.
			set
			{
				this._Port = value;
			}
		}

		#endregion
        #region 非公開メンバ
        /// <summary>
        /// 後始末に使用するオブジェクト リソースの一覧
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 後始末
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、それ以外の場合は false</param>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this class, so this branch is skipped and only the
			// base Component disposal runs.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更な
		/// どしないでください。
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
