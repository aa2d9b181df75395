/*
 * Holds the parameter set of a CRUX motion controller as a designer component whose properties can
 * be edited in a property grid: origin return, drive control, soft limits, signal logic, motor
 * driver settings and twelve speed tables. Most setters check their input and silently keep the
 * old value when it is out of range, so a caller cannot tell from the setter whether a change took
 * effect. Several properties are string views over integer fields (soft limits, current,
 * micro-step number), turning text such as "∞" or "0.75A" into the stored value and back. Setting
 * ControllerType to "CRUX-A" also resets the current and micro-step indices, and the Current and
 * MicroStepNo setters read ControllerType, so the type should be set before those two. Speed
 * tables are nested SpeedTable objects shown and parsed through SpeedClassConverter as
 * comma-separated text.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace SystemParam
{
	#region ＣＲＵＸシステムパラメータクラス
	/// <summary>
	/// System Parameter Compenent
	/// </summary>
	[DefaultProperty("Dummy")]
	public class Cru_SysParam : Component
	{
		#region フィールド・定数
		/// <summary>
		/// Bound checked by OrgOffset, PmPrescale and JogMovementAmount; the soft limits use their
		/// own -8388607 and 8388606 markers instead.
		/// </summary>
		const int MaximumPulse = 16777215;
		int _JogMovementAmount = 2000;

		string _ControllerType = "CRUX";
		double _Resolution = 1;
		protected internal int _OrgOffset = 0;
		int _OrgType = 4;
		int _PmPrescale = 0;
		int _PmRotateChange = 0;
		int _LimitSwap = 0;
		/// <summary>
		/// This value and 8388606 in the CW field act as "no limit" markers: the string properties
		/// show them as "-∞" and "∞", and both setters clamp into this range.
		/// </summary>
		int _CcwSoftLimit = -8388607;
		int _CwSoftLimit = 8388606;
		int _StopModeForJog = 1;
		int _LimitLogic = 0;
		int _NOrgSignalLogic = 0;
		int _OrgSignalLogic = 0;
		int _Excitation = 1;
		/// <summary>
		/// Index read by the Current property: 0, 1 and 2 map to 0.75A, 0.35A and 1.4A, and -1 (set
		/// for CRUX-A) reads as "Unavailable".
		/// </summary>
		int _CurrentNo = 0;
		/// <summary>
		/// マイクロステップ分割数テーブル
		/// </summary>
		readonly double[] MicroSteps = { 0, 1, 2, 2.5, 4, 5, 8, 10, 20, 25, 40, 50, 80, 100, 125, 200, 250 };
		/// <summary>
		/// Index into MicroSteps, so the default 2 gives a divisor of MicroSteps[2] = 2; index 0,
		/// whose entry is 0, is the value used for CRUX-A.
		/// </summary>
		int _MicroStepNo = 2;

		/// <summary>
		/// Twelve tables built from the SpeedTable(No) presets 0 to 11; only 0 to 9 have SpeedNoN
		/// properties, so entries 10 and 11 are reachable through this array alone.
		/// </summary>
		[Browsable(false)]
		public SpeedTable[] SpeedTables =
		{ 
		  new SpeedTable(0), new SpeedTable(1), new SpeedTable(2), new SpeedTable(3),
		  new SpeedTable(4), new SpeedTable(5), new SpeedTable(6), new SpeedTable(7),
		  new SpeedTable(8), new SpeedTable(9), new SpeedTable(10), new SpeedTable(11)
		};

		System.ComponentModel.IContainer components = null;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Parameter Construct.
		/// </summary>
		public Cru_SysParam()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// This call is needed for the Designer.
		/// </summary>
		/// <param name="container"></param>
		public Cru_SysParam(System.ComponentModel.IContainer container)
		{
			// Registers with the given container before creating the inner components container,
			// so the outer container disposes this component along with itself.
			container.Add(this);
			InitializeComponent();
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// Named by the class's DefaultProperty attribute; it returns a fixed string and is hidden
		/// from the grid.
		/// </summary>
		[Browsable(false)]
		public string Dummy => "CRUX";

		[Browsable(false)]
		public string ControllerType
		{
			get
			{
				return _ControllerType;
			}
			set
			{
				// Unknown controller names are ignored and the previous type stays. "CRUX-A" also
				// moves current and micro-step to the indices that read as unavailable, so Current
				// and MicroStepValue match a controller without those settings.
				switch (value)
				{
					case "CRUX":
					case "CRUX-D":
						_ControllerType = value;
						break;
					case "CRUX-A":
						_ControllerType = value;
						_CurrentNo = -1;
						_MicroStepNo = 0;
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// 制御分解能を取り出し／変更する。
		/// 単位は設定による
		/// 例）１、０．１、０．０１、０．００１
		/// 同様に速度の単位も決まる
		/// </summary>
		/// <returns></returns>
		[Category("駆動制御"),
		 Description("制御分解能"),
		 DefaultValue("1")]
		public double Resolution
		{
			get { return _Resolution; }
			// A resolution of zero is refused and the previous one is kept.
			set { if (!value.Equals(0)) { _Resolution = value; } }
		}

		/// <summary>
		/// 原点オフセット値を取り出し／変更する
		/// </summary>
		/// <returns></returns>
		[Category("原点復帰"),
		 Description("SYS No.1 原点オフセット値"),
		 DefaultValue(0)]
		public int OrgOffset
		{
			get { return _OrgOffset; }
			// Offsets beyond ±MaximumPulse are dropped and the old offset stays.
			set { if (MaximumPulse >= Math.Abs(value)) { _OrgOffset = value; } }
		}

		/// <summary>
		/// 原点復帰方式を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("原点復帰"),
		 Description("SYS No.2 原点復帰方式\n1～9"),
		 DefaultValue(4)]
		public int OrgType
		{
			get { return _OrgType; }
			// Accepts 1 to 9. Anything else keeps the current method.
			set { if (value > 0 && value <= 9) { _OrgType = value; } }
		}

		/// <summary>
		/// 現在位置およびコマンド位置のプリスケール値を取り出し／変更する
		/// パルス値をｘ分倍したもの　例）１０倍したいならば１０を設定する。
		/// </summary>
		/// <returns></returns>
		[Category("駆動制御"),
		 Description("SYS No.6 パルス値のプリスケール\n0～1324217728"),
		 DefaultValue(0)]
		public int PmPrescale
		{
			get { return _PmPrescale; }
			set { if (value >= 0 && value <= MaximumPulse) { _PmPrescale = value; } }
		}

		/// <summary>
		/// 現在位置およびコマンド位置の加算モードを取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("駆動制御"),
		 Description("SYS No.7 モータパルスの加算方向\n0：CW方向　1：CCW方向"),
		 DefaultValue(0)]
		public int PmRotateChange
		{
			get { return _PmRotateChange; }
			// Values other than 0 and 1 are ignored; the same two-value check guards LimitSwap and
			// the signal-logic and excitation properties below.
			set { if (value.Equals(0) || value.Equals(1)) { _PmRotateChange = value; } }
		}

		/// <summary>
		/// Limit信号の入れ替えを取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("駆動制御"),
		 Description("SYS No.8 リミット信号の入れ替え\n0：なし　1：逆転"),
		 DefaultValue(0)]
		public int LimitSwap
		{
			get { return _LimitSwap; }
			set { if (value.Equals(0) || value.Equals(1)) { _LimitSwap = value; } }
		}

		/// <summary>
		/// ジョグ移動量を取り出し／変更する
		/// </summary>
		/// <returns></returns>
		[Category("駆動制御"),
		 Description("ジョグボックス移動量"),
		 DefaultValue(2000)]
		public int JogMovementAmount
		{
			get { return _JogMovementAmount; }
			// The bound is strict here: ±16777215 itself is refused, while OrgOffset accepts it.
			set { if (Math.Abs(value) < MaximumPulse) { _JogMovementAmount = value; } }
		}

		/// <summary>
		/// -(CCW)方向リミット値を取り出す
		/// </summary>
		/// <returns></returns>
		[Browsable(false)]
		public int CcwLimitPulse => _CcwSoftLimit;

		/// <summary>
		/// -(CCW)方向リミット値を取り出し／変更する
		/// </summary>
		/// <returns></returns>
		[Category("ソフトウェアリミット"),
		 Description("CCW方向のソフトウェアリミットです。\nパルスで入力してください。"),
		 DefaultValue("-∞")]

		public string CcwSoftLimit
		{
			get
			{
				// Anything at or below the -8388607 marker displays as "-∞"; other values show as
				// plain pulse counts.
				if (_CcwSoftLimit > -8388607)
				{
					return _CcwSoftLimit.ToString();
				}
				else
				{
					return "-∞";
				}
			}
			set
			{
				// Both "-∞" and empty text reset to no CCW limit.
				if (value.Equals("-∞") || value.Equals(""))
				{
					_CcwSoftLimit = -8388607;
				}
				else
				{
					int pulsenum;
					try
					{
						pulsenum = Convert.ToInt32(value);
					}
					catch (Exception)
					{
						// Text that will not parse as an integer keeps the current CCW limit.
						pulsenum = _CcwSoftLimit;
					}
					// The marker clamp comes first, then the check against the CW limit. Example
					// with CW at 1000: "5000" stores 999, "1000" stores 1000, "-9000000" stores
					// -8388607.
					if (pulsenum <= -8388607)
					{
						_CcwSoftLimit = -8388607;
					}
					else
					{
						if (pulsenum > CwLimitPulse)
						{
							_CcwSoftLimit = CwLimitPulse - 1;
						}
						else
						{
							_CcwSoftLimit = pulsenum;
						}
					}
				}
			}
		}

		/// <summary>
		/// +(CW)方向リミット値を取り出す
		/// </summary>
		/// <returns></returns>
		[Browsable(false)]
		public int CwLimitPulse => _CwSoftLimit;

		/// <summary>
		/// +(CW)方向リミット値を取り出し／変更する
		/// </summary>
		/// <returns></returns>
		[Category("ソフトウェアリミット"),
		 Description("CW方向のソフトウェアリミットです。\nパルスで入力してください。"),
		 DefaultValue("∞")]
		public string CwSoftLimit
		{
			get
			{
				if (_CwSoftLimit < 8388606)
				{
					return _CwSoftLimit.ToString();
				}
				else
				{
					return "∞";
				}
			}
			set
			{
				// Both "∞" and empty text reset to no CW limit.
				if (value.Equals("∞") || value.Equals(""))
				{
					_CwSoftLimit = 8388606;
				}
				else
				{
					int pulsenum;
					try
					{
						pulsenum = Convert.ToInt32(value);
					}
					catch (Exception)
					{
						// Text that will not parse as an integer keeps the current CW limit.
						pulsenum = _CwSoftLimit;
					}
					// Example with CCW at -500: "9000000" stores 8388606, "-800" stores -499,
					// "200" stores 200.
					if (pulsenum >= 8388606)
					{
						_CwSoftLimit = 8388606;
					}
					else
					{
						// Keeps CW strictly above CCW: a value below the current CCW limit becomes
						// CCW+1, as in Cru_SysParamE.
						if (pulsenum < CcwLimitPulse)
						{
							_CwSoftLimit = CcwLimitPulse + 1;
						}
						else
						{
							_CwSoftLimit = pulsenum;
						}
					}
				}
			}
		}

		/// <summary>
		/// ジョグ停止方式を取り出し／変更する
		/// </summary>
		/// <returns></returns>
		[Category("駆動制御"),
		 Description("JOGボタンの停止方式"),
		 DefaultValue(1),
		 Browsable(false)
		 ]
		public int StopModeForJog
		{
			get { return _StopModeForJog; }
			// Any value other than 0 is stored as 1, so this setter only ever leaves 0 or 1 in the
			// field.
			set { if (value.Equals(0)) { _StopModeForJog = value; } else { _StopModeForJog = 1; } }
		}

		[Category("駆動制御"),
		 Description("JOGボタンを緊急停止にする"),
		 DefaultValue(true),
		 Browsable(true)
		 ]
		public bool UsingEmgModeForJog
		{
			// Shares _StopModeForJog with StopModeForJog: true means mode 1, false means mode 0.
			get => _StopModeForJog.Equals(1);
			set { if (value) { _StopModeForJog = 1; } else { _StopModeForJog = 0; } }
		}


		/// <summary>
		/// CW方向リミット信号の論理を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("信号論理"),
		 Description("SYS No.21 CWリミット信号論理の変更\n0：NC　1：NO"),
		 DefaultValue(0)]
		public int LimitLogic
		{
			get { return _LimitLogic; }
			set { if (value.Equals(0) || value.Equals(1)) { _LimitLogic = value; } }
		}

		/// <summary>
		/// 原点近接センサ信号の論理を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("信号論理"),
		 Description("SYS No.22 原点近接センサ信号論理の変更\n0：NO　1：NC"),
		 DefaultValue(0)]
		public int NOrgSignalLogic
		{
			get { return _NOrgSignalLogic; }
			set { if (value.Equals(0) || value.Equals(1)) { _NOrgSignalLogic = value; } }
		}

		/// <summary>
		/// 原点センサ信号の論理を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("信号論理"),
		 Description("SYS No.23 原点センサ信号論理の変更\n0：NO　1：NC"),
		 DefaultValue(0)]
		public int OrgSignalLogic
		{
			get { return _OrgSignalLogic; }
			set { if (value.Equals(0) || value.Equals(1)) { _OrgSignalLogic = value; } }
		}

		/// <summary>
		/// 励磁（パワーオンホールド）を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("モータドライバ"),
		 Description("SYS No.61 モータ励磁\n0：励磁OFF　1：励磁ON"),
		 DefaultValue(1)]
		public int Excitation
		{
			get { return _Excitation; }
			set { if (value.Equals(0) || value.Equals(1)) { _Excitation = value; } }
		}

		/// <summary>
		/// モータ電流値（ハードリミット値）を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Browsable(false)]
		public int CurrentNo
		{
			get { return _CurrentNo; }
			// No range check here; an index outside 0 to 2 makes Current read "Unavailable".
			set { _CurrentNo = value; }
		}

		/// <summary>
		/// モータ電流値（ハードリミット値）を取り出し／変更する。
		/// </summary>
		/// <returns></returns>
		[Category("モータドライバ"),
		 Description("SYS No.67 モータ電流値\n0：0.75A　1：0.35A 2：1.4A（Only CRUX-D）"),
		 DefaultValue("0.75A")]
		public string Current
		{
			get
			{
				switch (_CurrentNo)
				{
					case 0:
						return "0.75A";
					case 1:
						return "0.35A";
					case 2:
						return "1.4A";
					default:
						return "Unavailable";
				}
			}
			set
			{
				// On CRUX-A any input just stores -1 again.
				if (ControllerType.Equals("CRUX-A"))
				{
					_CurrentNo = -1;
					return;
				}
				// Text before the first 'A' picks the index, so "0.75A" and "0" both give 0.
				// "1.4A" is taken only on CRUX-D and otherwise leaves the index unchanged, as does
				// unrecognised text.
				switch (value.Split('A')[0])
				{
					case "0.75":
					case "0":
						_CurrentNo = 0;
						break;
					case "0.35":
					case "1":
						_CurrentNo = 1;
						break;
					case "1.4":
					case "1.40":
						if (ControllerType.Equals("CRUX-D")) { _CurrentNo = 2; }
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// モータの分割数設定番号を取り出し／変更する。
		/// 1～16、分割数1～250
		/// </summary>
		/// <returns></returns>
		[Category("モータドライバ"),
		 Description("SYS No.66 マイクロステップ分割数設定番号\n1〜16"),
		 DefaultValue(2)]
		public string MicroStepNo
		{
			get
			{
				// Index 0 shows as unavailable; any other index is shown as the index number
				// itself, not the divisor from MicroSteps.
				switch (_MicroStepNo)
				{
					case 0:
						return "Unavailavle";
					default:
						return MicroStepNumber.ToString();
				}
			}
			set
			{
				// "CRUX-A" forces index 0 whatever the text. Otherwise the text is parsed as an
				// integer: Convert.ToInt32 throws on non-numeric text, and zero or negative
				// numbers are ignored, so index 0 is reached only through this branch or
				// MicroStepNumber.
				if (ControllerType.Equals("CRUX-A"))
				{
					MicroStepNumber = 0;
				}
				else
				{
					int no = Convert.ToInt32(value);
					if (no > 0)
					{
						MicroStepNumber = no;
					}
				}
			}
		}

		/// <summary>
		/// マイクロステップ分割数の整数格納用Index
		/// </summary>
		/// <returns></returns>
		[Browsable(false)]
		public int MicroStepNumber
		{
			get { return _MicroStepNo; }
			// Accepts 0 to 16, the valid indices of the 17-entry MicroSteps table; for example, 3
			// selects 2.5 and 16 selects 250.
			set { if (value >= 0 && value < MicroSteps.Length) { _MicroStepNo = value; } }
		}

		/// <summary>
		/// マイクロステップ分割数を取り出す
		/// </summary>
		/// <returns></returns>
		[Category("モータドライバ"),
		 Description("マイクロステップ分割数"),
		 ]
		public double MicroStepValue => MicroSteps[_MicroStepNo];

		/// <summary>
		/// Each SpeedNoN property reads or replaces an element of SpeedTables, so assigning one
		/// swaps the object in the array rather than copying values into it.
		/// </summary>
		[Description("速度テーブル No.0")]
		public SpeedTable SpeedNo0
		{
			get { return SpeedTables[0]; }
			set { SpeedTables[0] = value; }
		}
		[Description("速度テーブル No.1")]
		public SpeedTable SpeedNo1
		{
			get { return SpeedTables[1]; }
			set { SpeedTables[1] = value; }
		}
		[Description("速度テーブル No.2")]
		public SpeedTable SpeedNo2
		{
			get { return SpeedTables[2]; }
			set { SpeedTables[2] = value; }
		}
		[Description("速度テーブル No.3")]
		public SpeedTable SpeedNo3
		{
			get { return SpeedTables[3]; }
			set { SpeedTables[3] = value; }
		}
		[Description("速度テーブル No.4")]
		public SpeedTable SpeedNo4
		{
			get { return SpeedTables[4]; }
			set { SpeedTables[4] = value; }
		}
		[Description("速度テーブル No.5")]
		public SpeedTable SpeedNo5
		{
			get { return SpeedTables[5]; }
			set { SpeedTables[5] = value; }
		}
		[Description("速度テーブル No.6")]
		public SpeedTable SpeedNo6
		{
			get { return SpeedTables[6]; }
			set { SpeedTables[6] = value; }
		}
		[Description("速度テーブル No.7")]
		public SpeedTable SpeedNo7
		{
			get { return SpeedTables[7]; }
			set { SpeedTables[7] = value; }
		}
		[Description("速度テーブル No.8")]
		public SpeedTable SpeedNo8
		{
			get { return SpeedTables[8]; }
			set { SpeedTables[8] = value; }
		}
		[Description("速度テーブル No.9")]
		public SpeedTable SpeedNo9
		{
			get { return SpeedTables[9]; }
			set { SpeedTables[9] = value; }
		}
		#endregion

		#region ＲＥＯ
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The inner components container is released only on an explicit Dispose, before the
			// base Component cleanup runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region 速度テーブルクラス
		/// <summary>
		/// ＣＲＵＸ速度テーブルの取り出し／新規設定するクラス
		/// </summary>
		[TypeConverterAttribute(typeof(SpeedClassConverter)),
		 Category("速度テーブル")]
		public class SpeedTable
		{
			int _StartSpeed;
			int _TopSpeed;
			int _AccTime;
			int _AccCurve;

			/// <summary>
			/// SpeedTable Construct
			/// </summary>
			public SpeedTable()
			{
				// ConvertFrom uses this constructor, which starts from the same values as preset
				// 9.
				InputData(500, 10000, 52, 2);
			}

			protected internal SpeedTable(int No)
			{
				// Presets 0 to 9 start at 1000 PPS and 16, adding 1000 to top speed and 4 to
				// acceleration time per step; 10 and 11 use their own values. Any other number
				// leaves all four fields at zero.
				switch (No)
				{
					case 0:
						InputData(500, 1000, 16, 2);
						break;
					case 1:
						InputData(500, 2000, 20, 2);
						break;
					case 2:
						InputData(500, 3000, 24, 2);
						break;
					case 3:
						InputData(500, 4000, 28, 2);
						break;
					case 4:
						InputData(500, 5000, 32, 2);
						break;
					case 5:
						InputData(500, 6000, 36, 2);
						break;
					case 6:
						InputData(500, 7000, 40, 2);
						break;
					case 7:
						InputData(500, 8000, 44, 2);
						break;
					case 8:
						InputData(500, 9000, 48, 2);
						break;
					case 9:
						InputData(500, 10000, 52, 2);
						break;
					case 10:
						InputData(10, 8000, 50, 2);
						break;
					case 11:
						InputData(5, 4000, 25, 2);
						break;
				}
			}

			/// <summary>
			/// 速度テーブルの[0]スタート速度を取り出し／変更する
			/// </summary>
			/// <returns></returns>
			[Description("スタート速度 [PPS]")]
			public int StartSpeed
			{
				get { return _StartSpeed; }
				set { _StartSpeed = value; }
			}

			/// <summary>
			/// 速度テーブルの[1]最高速度を取り出し／変更する。
			/// </summary>
			/// <returns></returns>
			[Description("最高速度 [PPS]")]
			public int TopSpeed
			{
				get { return _TopSpeed; }
				set { _TopSpeed = value; }
			}

			/// <summary>
			/// 速度テーブルの[2]加速時間を取り出し／変更する。
			/// </summary>
			/// <returns></returns>
			[Description("加速時間 [10msec]")]
			public int AccTime
			{
				// Also read back as DecTime, so acceleration and deceleration times are always
				// equal.
				get { return _AccTime; }
				set { _AccTime = value; }
			}

			/// <summary>
			/// 速度テーブルの[2]減速時間を取り出す。
			/// </summary>
			/// <returns></returns>
			[Description("減速時間 [10msec]")]
			public int DecTime => _AccTime;

			/// <summary>
			/// 速度テーブルの[3]加減速カーブを取り出し／変更する。
			/// </summary>
			/// <returns></returns>
			[Description("加減速パターン\n1：矩形　2：台形")]
			public int AccCurve
			{
				get { return _AccCurve; }
				// Only 1 or 2 is taken; InputData writes the field directly without this check.
				set { if (value > 0 && value <= 2) { _AccCurve = value; } }
			}

			/// <summary>
			/// 速度テーブルのデータを一括入力するメソッド
			/// </summary>
			/// <param name="startSpeed">スタート速度</param>
			/// <param name="topSpeed">最高速度</param>
			/// <param name="accTime">加減速時間 10ms単位</param>
			/// <param name="accCurve">加減速カーブ</param>
			public void InputData(int startSpeed, int topSpeed, int accTime, int accCurve)
			{
				// Assigns all four fields with no range checks, including AccCurve.
				_StartSpeed = startSpeed;
				_TopSpeed = topSpeed;
				_AccTime = accTime;
				_AccCurve = accCurve;
			}
		}
		#endregion

		#region 速度テーブルクラス　型コンバーター
		/// <summary>
		/// SystemParam.SpeedTableのTypeコンバータ
		/// </summary>
		public class SpeedClassConverter : ExpandableObjectConverter
		{
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				// Reports conversion to SpeedTable itself as supported; other targets, string
				// included, go to ExpandableObjectConverter.
				if (destinationType == typeof(SpeedTable))
				{
					return true;
				}
				return base.CanConvertTo(context, destinationType);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				// Writes the four values comma-separated in field order, so preset 0 becomes
				// "500,1000,16,2", which ConvertFrom reads back in the same order.
				if (destinationType == typeof(string) && value is SpeedTable)
				{
					SpeedTable st = value as SpeedTable;
					StringBuilder sb = new StringBuilder();
					sb.Append(st.StartSpeed);
					sb.Append(",");
					sb.Append(st.TopSpeed);
					sb.Append(",");
					sb.Append(st.AccTime);
					sb.Append(",");
					sb.Append(st.AccCurve);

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
					// Needs at least four comma-separated integers: fewer parts throw
					// IndexOutOfRangeException, and non-numeric parts throw from Convert.ToInt32.
					// An AccCurve other than 1 or 2 is refused by its setter, which leaves the
					// constructor's 2.
					string[] parts = value.ToString().Split(',');
					SpeedTable st = new SpeedTable();
					st.StartSpeed = Convert.ToInt32(parts[0]);
					st.TopSpeed = Convert.ToInt32(parts[1]);
					st.AccTime = Convert.ToInt32(parts[2]);
					st.AccCurve = Convert.ToInt32(parts[3]);

					return st;
				}
				// Values that are not strings go to the base converter.
				return base.ConvertFrom(context, culture, value);
			}
		}
		#endregion
	}
	#endregion
}
