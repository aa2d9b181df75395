/*
 * Holds one controller's built-in axis parameters as a designer component whose public properties
 * are edited in a property grid, grouped by their Category attributes. Most setters check the
 * input against a fixed range or set and silently keep the old value when it fails, so a bad entry
 * never throws from a range check. The two soft-limit string properties turn text into pulse
 * counts and stop a typed CCW limit from passing the CW limit, and the CW limit from passing the
 * CCW one; each setter reads the other side through its read-only pulse property. Twelve
 * SpeedTable objects in SpeedTables back the SpeedNo0 to SpeedNo9, Speed_Hi and Speed_Lo
 * properties. SpeedClassConverter turns a table into a comma-separated string for display and back
 * again for editing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace SystemParam
{
	/// <summary>
	/// SC内蔵の専用パラメータ
	/// </summary>
	[DefaultProperty("Dummy")]
	public class SC_SysParam : System.ComponentModel.Component
	{
		#region 定数

		/// <summary>
		/// Upper bound for pulse-valued settings: the prescales, backlash pulses, encoder
		/// coefficients and ConstantPulse accept values up to this bound, and OrgOffset accepts it
		/// in either sign.
		/// </summary>
		private const int MaximumPulse = 16777215;		// 印加パルス限界値

		#endregion 定数

		#region メンバ変数

		// SC内蔵プロパティー
		private int _ConstantPulse = 5;	// 低速領域のメータパルス数

		/// <summary>
		/// Starts at 1, and the Resolution setter never lets it become zero.
		/// </summary>
		private double _Resolution = 1;	// モータドライバの分解能
		private int _OrgOffset = 0;	// 原点オフセット値
		private int _OrgType = 4;	// 原点復帰方式
		private int _PmPrescale = 0;	// モータパルスのプリスケール値
		private int _PmRotateChange = 0;	// モータパルスの加算方向
		private int _LimitSwap = 0;	// リミット信号の入れ替え有効/無効の選択
		private int _BacklashPulse = 0;	// バックラッシュ補正のパルス値
		private int _BacklashType = 0;	// バックラッシュ補正

		private int _AccCurve = 2;	// 加減速方式

		/// <summary>
		/// Starts at -8388607, the floor that CcwSoftLimit shows as the minus-infinity sign; the
		/// setter clamps anything lower to this value.
		/// </summary>
		private int _CcwSoftLimit = -8388607;	// CCW方向のソフトウェアリミットのパルス値
		/// <summary>
		/// Starts at 8388607, the ceiling that CwSoftLimit shows as the infinity sign; the setter
		/// clamps anything higher to this value.
		/// </summary>
		private int _CwSoftLimit = 8388607;	// CW方向のソフトウェアリミットのパルス値

		private int _CwLimitLogic = 0;	// CWリミット信号論理の変更
		private int _CcwLimitLogic = 0;	// CCWリミット信号論理の変更
		private int _NOrgSignalLogic = 0;	// 原点近接センサ信号論理の変更
		private int _OrgSignalLogic = 0;	// 原点センサ信号論理の変更

		/// <summary>
		/// Starts at 4, one of the three multipliers that EncMultiplicity accepts.
		/// </summary>
		private int _EncMultiplicity = 4;	// エンコーダパルスの逓倍
		private int _EncPrescale = 0;	// エンコーダパルス入力値の直前の分子係数
		private int _EncCalcDen = 1;	// エンコーダ値の換算係数の分母
		private int _EncCalcNum = 1;	// エンコーダ値の換算係数の分子
		private double _EncResolution = 1;	// エンコーダの分解能
		/// <summary>
		/// Its setter keeps it between 1 and 9.
		/// </summary>
		private int _EncRoudOff = 2;	// エンコーダ値の取り込み遅れ
		private int _EncRotateChange = 0;	// エンコーダ加算方向
		private int _EncSyncWrite = 0;	// 原点復帰時のエンコーダ座標の同期

		private int _FeedBack = 0;	// フィードバック制御の制御方式
		private int _RetryCount = 100;	// リトライ回数
		private int _WaitTime = 100;	// フィードバック動作の繰り返しの停止時間

		private int _Excitation = 1;	// モータ励磁の励磁状態の設定
		/// <summary>
		/// Starts at 0.75, one of the three exact values that the Current setter accepts.
		/// </summary>
		private double _Current = 0.75;	// モータ電流値の電流割合
		private double _MicroStep = 2;	// モータ駆動時のマイクロステップ設定

		private int _StopEmg = 0;	// 緊急停止モードの動作形態
		/// <summary>
		/// Holds the internal code 0 or 2 rather than 0 or 1; TrgSource translates between this
		/// stored code and its public 0/1 value.
		/// </summary>
		private int _TrgSource = 0;	// トリガ信号源の選択
		private int _TrgEdge = 0;	// トリガ信号のエッジの選択
		private int _TrgPitch = 1;	// トリガ信号の分周比設定

		// SC内蔵変数
		[Browsable(false)]
		public SpeedTable[] SpeedTables = { new SpeedTable(0), new SpeedTable(1),
											  new SpeedTable(2), new SpeedTable(3),
											  new SpeedTable(4), new SpeedTable(5),
											  new SpeedTable(6), new SpeedTable(7),
											  new SpeedTable(8), new SpeedTable(9),
											  new SpeedTable(10), new SpeedTable(11)};
		#endregion メンバ変数

		/// <summary>
		/// Created by InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region コンストラクタ

		/// <summary>
		/// Both constructors leave every setting at its field initializer, so a new instance starts
		/// from the defaults above, including the twelve preset speed tables.
		/// </summary>
		public SC_SysParam()
		{
			// この呼び出しは、コンポーネント デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// Registers this component with the given container before initializing it; a null
		/// container throws at the Add call.
		/// </summary>
		public SC_SysParam(System.ComponentModel.IContainer container)
		{
			// この呼び出しは、コンポーネント デザイナで必要です。
			container.Add(this);
			InitializeComponent();

		}

		#endregion コンストラクタ

		#region プロパティ

		/// <summary>
		/// 印刷用のダミープロパティ
		/// </summary>
		[Browsable(false),
		Description("印刷用のダミープロパティ")]
		public string Dummy
		{
			// Returns a constant string so that the DefaultProperty attribute on the class has a
			// member to point at; it holds no setting.
			get { return "SC"; }
		}

		#region 駆動系の制御

		/// <summary>
		/// 制御分解能
		/// </summary>
		[Category("駆動制御"),
		Description("制御分解能"),
        DefaultValue("1")]
		public double Resolution
		{
			get
			{
				return this._Resolution;
			}
			set
			{
				// Only exact zero is rejected; negative and fractional resolutions are stored as
				// given.
				if (!value.Equals(0))
				{
					this._Resolution = value;
				}
			}
		}

		#endregion

		#region 原点復帰

		/// <summary>
		/// 原点オフセット値
		/// </summary>
		[Category("原点復帰"),
		Description("原点オフセット値"),
		DefaultValue(0)]
		public int OrgOffset
		{
			get
			{
				return this._OrgOffset;
			}
			set
			{
				// Offsets beyond ±MaximumPulse are rejected.
				if (!(MaximumPulse < Math.Abs(value)))
				{
					this._OrgOffset = value;
				}
			}
		}

		/// <summary>
		/// 原点リターン実行時のモード
		/// </summary>
		[Category("原点復帰"),
		Description("原点復帰方式\n1～17"),
		DefaultValue(4)]
		public int OrgType
		{
			get
			{
				return this._OrgType;
			}
			set
			{
				// Accepts 1 to 17, and out-of-range input is silently ignored.
				if (0 < value && value <= 17)
				{
					this._OrgType = value;
				}
			}
		}

		#endregion

		#region SC駆動制御

		/// <summary>
		/// パルス値のプリスケール
		/// </summary>
		[Category("駆動制御"),
		Description("パルス値のプリスケール\n0～16,777,215"),
		DefaultValue(0)]
		public int PmPrescale
		{
			get
			{
				return this._PmPrescale;
			}
			set
			{
				// Zero is allowed here, whereas EncCalcDen and EncCalcNum require at least 1.
				if (0 <= value && value <= MaximumPulse)
				{
					this._PmPrescale = value;
				}
			}
		}

		/// <summary>
		/// モータパルスの加算方向
		/// </summary>
		[Category("駆動制御"),
		Description("モータパルスの加算方向\n0：CW方向　1：CCW方向"),
		DefaultValue(0)]
		public int PmRotateChange
		{
			get
			{
				return this._PmRotateChange;
			}
			set
			{
				// Any value other than 0 or 1 leaves the direction unchanged; the flag properties
				// below use the same 0/1 check.
				if (value.Equals(0) || value.Equals(1))
				{
					this._PmRotateChange = value;
				}
			}
		}

		/// <summary>
		/// リミット信号の入れ替え
		/// </summary>
		[Category("駆動制御"),
		Description("リミット信号の入れ替え\n0：なし　1：逆転"),
		DefaultValue(0)]
		public int LimitSwap
		{
			get
			{
				return this._LimitSwap;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._LimitSwap = value;
				}
			}
		}

		/// <summary>
		/// バックラッシュ補正値
		/// </summary>
		[Category("駆動制御"),
		Description("バックラッシュ補正のパルス数\n0～16,777,215"),
		DefaultValue(0)]
		public int BacklashPulse
		{
			get
			{
				return this._BacklashPulse;
			}
			set
			{
				if (0 <= value && value <= Math.Abs(MaximumPulse))
				{
					this._BacklashPulse = value;
				}
			}
		}

		/// <summary>
		/// バックラッシュ補正方法
		/// </summary>
		[Category("駆動制御"),
		Description("バックラッシュ補正方法\n0：補正なし　1～4：補正方式選択"),
		DefaultValue(0)]
		public int BacklashType
		{
			get
			{
				return this._BacklashType;
			}
			set
			{
				this._BacklashType = value;
			}
		}

		/// <summary>
		/// 加減速方式
		/// </summary>
		[Category("駆動制御"),
		Description("加減速方式選択\n1～5"),
		DefaultValue(2)]
		public int AccCurve
		{
			get
			{
				return this._AccCurve;
			}
			set
			{
				this._AccCurve = value;
			}
		}

		/// <summary>
		/// 低速領域のメータパルス数
		/// </summary>
		[Category("駆動制御"),
		Description("減速後停止までのパルス数\n1～16,777,215"),
		DefaultValue(5)]
		public int ConstantPulse
		{
			get
			{
				return this._ConstantPulse;
			}
			set
			{
				// Zero and negative counts are ignored, so the stored count is always at least 1.
				if (0 < value && value <= Math.Abs(MaximumPulse))
				{
					this._ConstantPulse = value;
				}
			}
		}
		#endregion

		#region ソフトウェアリミット

		/// <summary>
		/// CCW方向のソフトウェアリミットのパルス値
		/// </summary>
		[Browsable(false)]
		public int CcwLimitPulse
		{
			// Raw pulse view of the CCW limit, hidden from the grid; the CwSoftLimit setter reads
			// it to keep the two limits ordered.
			get
			{
				return this._CcwSoftLimit;
			}
		}

		/// <summary>
		/// CCW側のソフトウェアリミット
		/// </summary>
		[Category("ソフトウェアリミット"),
		Description("CCW方向のソフトウェアリミットです。\nパルスで入力してください。"),
        DefaultValue("-∞")]
		public string CcwSoftLimit
		{
			get
			{
				// Any stored value at or below the floor is shown as the minus-infinity sign
				// instead of a number.
				if (this._CcwSoftLimit <= -8388607)
				{
					return "-" + (char)0x221E;
				}
				else
				{
					return this._CcwSoftLimit.ToString();
				}
			}
			set
			{
				// The minus-infinity text and the empty string both restore the floor, so clearing
				// the grid cell gives the same result as the default.
				if (value.Equals("-" + (char)0x221E) || value.Equals(""))
				{
					this._CcwSoftLimit = -8388607;
				}
				else
				{
					int pulse;
					try
					{
						// Numbers outside the int range, such as 99999999999, throw
						// OverflowException and also reach the catch below.
						pulse = Convert.ToInt32(value);
					}
					catch (Exception)
					{
						// Text that does not parse keeps the current limit instead of throwing.
						pulse = this._CcwSoftLimit;
					}
					// Anything at or below the floor collapses to it before the CW comparison; for
					// example, -9000000 stores -8388607.
					if (pulse <= -8388607)
					{
						this._CcwSoftLimit = -8388607;
					}
					else
					{
						// A value past the CW limit is pulled to one pulse below it. With
						// CwLimitPulse at 1000, input 1500 stores 999, while input 1000 is stored
						// as is.
						if (pulse > this.CwLimitPulse)
						{
							this._CcwSoftLimit = this.CwLimitPulse - 1;
						}
						else
						{
							this._CcwSoftLimit = pulse;
						}
					}
				}
			}
		}

		/// <summary>
		/// CW方向のソフトウェアリミットのパルス値
		/// </summary>
		[Browsable(false)]
		public int CwLimitPulse
		{
			// Raw pulse view of the CW limit, hidden from the grid; the CcwSoftLimit setter reads
			// it for its ordering check.
			get
			{
				return this._CwSoftLimit;
			}
		}

		/// <summary>
		/// CW方向のソフトウェアリミット
		/// </summary>
		[Category("ソフトウェアリミット"),
		Description("CW方向のソフトウェアリミットです。\nパルスで入力してください。"),
        DefaultValue("∞")]
		public string CwSoftLimit
		{
			get
			{
				if (8388607 <= this._CwSoftLimit)
				{
					return ((char)0x221E).ToString();
				}
				else
				{
					return this._CwSoftLimit.ToString();
				}
			}
			set
			{
				// The infinity text or an empty string sets the limit back to its ceiling.
				if (value.Equals(((char)0x221E).ToString()) || value.Equals(""))
				{
					this._CwSoftLimit = 8388607;
				}
				else
				{
					int pulse;
					try
					{
						pulse = Convert.ToInt32(value);
					}
					catch (Exception)
					{
						// Text that does not parse keeps the current limit.
						pulse = this._CwSoftLimit;
					}
					// Inputs at or above 8388607 collapse to 8388607, which the getter shows as ∞.
					if (8388607 <= pulse)
					{
						this._CwSoftLimit = 8388607;
					}
					else
					{
						// Mirrors the CCW rule: with CcwLimitPulse at -500, input -800 stores
						// -499, while input -500 is stored as is.
						if (pulse < this.CcwLimitPulse)
						{
							this._CwSoftLimit = this.CcwLimitPulse + 1;
						}
						else
						{
							this._CwSoftLimit = pulse;
						}
					}
				}
			}
		}

		#endregion ソフトウェアリミット

		#region 信号論理

		/// <summary>
		/// CWリミット信号論理の変更
		/// </summary>
		[Category("信号論理"),
		Description("CWリミット信号論理の変更\n0：正　1：負"),
		DefaultValue(0)]
		public int CwLimitLogic
		{
			get
			{
				return this._CwLimitLogic;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._CwLimitLogic = value;
				}
			}
		}

		/// <summary>
		/// CCWリミット信号論理の変更
		/// </summary>
		[Category("信号論理"),
		Description("CCWリミット信号論理の変更\n0：正　1：負"),
		DefaultValue(0)]
		public int CcwLimitLogic
		{
			get
			{
				return this._CcwLimitLogic;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._CcwLimitLogic = value;
				}
			}
		}

		/// <summary>
		/// 原点近接センサ信号論理の変更
		/// </summary>
		[Category("信号論理"),
		Description("原点近接センサ信号論理の変更\n0：正　1：負"),
		DefaultValue(0)]
		public int NOrgSignalLogic
		{
			get
			{
				return this._NOrgSignalLogic;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._NOrgSignalLogic = value;
				}
			}
		}

		/// <summary>
		/// 原点センサ信号論理の変更
		/// </summary>
		[Category("信号論理"),
		Description("原点センサ信号論理の変更\n0：正　1：負"),
		DefaultValue(0)]
		public int OrgSignalLogic
		{
			get
			{
				return this._OrgSignalLogic;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._OrgSignalLogic = value;
				}
			}
		}

		#endregion 信号論理

		#region エンコーダ

		/// <summary>
		/// エンコーダパルスの逓倍
		/// </summary>
		[Category("エンコーダ"),
		Description("エンコーダ値の逓倍\n1：1逓倍　2：2逓倍　4：4逓倍"),
		DefaultValue(4)]
		public int EncMultiplicity
		{
			get
			{
				return this._EncMultiplicity;
			}
			set
			{
				// Only 1, 2 and 4 are accepted; 3, 0 or any other value reaches the default branch
				// and is ignored.
				switch (value)
				{
					case 1:
					case 2:
					case 4:
						this._EncMultiplicity = value;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// エンコーダパルス入力値の直前の分子係数
		/// </summary>
		[Category("エンコーダ"),
		Description("エンコーダ値のプリスケール\n0～16777215"),
		DefaultValue(0)]
		public int EncPrescale
		{
			get
			{
				return this._EncPrescale;
			}
			set
			{
				if (0 <= value && value <= MaximumPulse)
				{
					this._EncPrescale = value;
				}
			}
		}

		/// <summary>
		/// エンコーダ値の換算係数の分母
		/// </summary>
		[Category("エンコーダ"),
		Description("エンコーダ値の換算係数の分母\n1～16777215"),
		DefaultValue(1)]
		public int EncCalcDen
		{
			get
			{
				return this._EncCalcDen;
			}
			set
			{
				// Both coefficients start at 1 and refuse anything below 1, so neither can ever
				// hold zero.
				if (1 <= value && value <= MaximumPulse)
				{
					this._EncCalcDen = value;
				}
			}
		}

		/// <summary>
		/// エンコーダ値の換算係数の分子
		/// </summary>
		[Category("エンコーダ"),
		Description("エンコーダ値の換算係数の分子\n1～16777215"),
		DefaultValue(1)]
		public int EncCalcNum
		{
			get
			{
				return this._EncCalcNum;
			}
			set
			{
				if (1 <= value && value <= MaximumPulse)
				{
					this._EncCalcNum = value;
				}
			}
		}

		/// <summary>
		/// エンコーダの分解能
		/// </summary>
		[Category("エンコーダ"),
		Description("エンコーダの分解能")]
		public double EncResolution
		{
			get
			{
				return this._EncResolution;
			}
			set
			{
				this._EncResolution = value;
			}
		}

		/// <summary>
		/// エンコーダ値の取り込み遅れ
		/// </summary>
		[Browsable(false)]
		public int EncRoudOff
		{
			get
			{
				return this._EncRoudOff;
			}
			set
			{
				// Accepts 1 to 9; both 0 and 10 are ignored.
				if (0 < value && value < 10)
				{
					this._EncRoudOff = value;
				}
			}
		}

		/// <summary>
		/// エンコーダ加算方向
		/// </summary>
		[Category("エンコーダ"),
		Description("エンコーダ加算方向\n0：CW方向　1：CCW方向")]
		public int EncRotateChange
		{
			get
			{
				return this._EncRotateChange;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._EncRotateChange = value;
				}
			}
		}

		/// <summary>
		/// 原点復帰時のエンコーダ座標の同期
		/// </summary>
		[Category("原点復帰"),
		Description("原点復帰時のエンコーダ座標同期\n0：同期しない　1：同期する")]
		public int EncSyncWrite
		{
			get
			{
				return this._EncSyncWrite;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._EncSyncWrite = value;
				}
			}
		}

		#endregion

		#region フィードバック制御

		/// <summary>
		/// フィードバック制御の制御方式
		/// </summary>
		[Category("フィードバック"),
		Description("フィードバック制御方式\n0：補正なし　1：位置決め時のみ補正　2：常時補正")]
		public int FeedBack
		{
			get
			{
				return this._FeedBack;
			}
			set
			{
				// Accepts the three modes 0, 1 and 2; anything else is ignored.
				if (0 <= value && value <= 2)
				{
					this._FeedBack = value;
				}
			}
		}

		/// <summary>
		/// リトライ回数
		/// </summary>
		[Category("フィードバック"),
		Description("リトライ回数\n1～10,000")]
		public int RetryCount
		{
			get
			{
				return this._RetryCount;
			}
			set
			{
				// RetryCount and WaitTime both accept 1 to 10000, so 0 and 10001 leave the current
				// value in place.
				if (0 < value && value <= 10000)
				{
					this._RetryCount = value;
				}
			}
		}

		/// <summary>
		/// フィードバック動作の繰り返しの停止時間
		/// </summary>
		[Category("フィードバック"),
		Description("フィードバックの繰り返しの停止時間\n1～10,000[msec]")]
		public int WaitTime
		{
			get
			{
				return this._WaitTime;
			}
			set
			{
				if (0 < value && value <= 10000)
				{
					this._WaitTime = value;
				}
			}
		}

		#endregion

		#region モータ駆動

		/// <summary>
		/// モータ励磁の励磁状態の設定
		/// </summary>
		[Category("モータドライバ"),
		Description("モータ励磁\n0：励磁OFF　1：励磁ON")]
		public int Excitation
		{
			get
			{
				return this._Excitation;
			}
			set
			{
				if (value.Equals(0) || value.Equals(1))
				{
					this._Excitation = value;
				}
			}
		}

		/// <summary>
		/// モータ電流値の電流割合
		/// </summary>
		[Category("モータドライバ"),
		Description("モータ電流値\n内部ドライバのRUNの設定変更が必要です"),
		DefaultValue(0.75),
		Browsable(false)]
		public double Current
		{
			get
			{
				return this._Current;
			}
			set
			{
				// Uses exact double comparison, so only a value equal to one of these three
				// constants is stored; a computed 0.7500000001 is ignored.
				double[] available = { 0.35, 0.75, 1.44 };
				foreach (double allowed in available)
				{
					if (allowed.Equals(value))
					{
						this._Current = value;
						break;
					}
				}
			}
		}

		/// <summary>
		/// モータ駆動時のマイクロステップ設定
		/// </summary>
		[Category("モータドライバ"),
		Description("マイクロステップ設定番号\n内部ドライバのMS1の設定変更が必要です"),
		DefaultValue(2),
		Browsable(false)]
		public double MicroStep
		{
			get
			{
				return this._MicroStep;
			}
			set
			{
				// Applies the same exact-match rule over fifteen allowed settings; 3, for example,
				// is not in the list and leaves the setting unchanged.
				double[] available = { 1, 2, 2.5, 4, 8, 10, 16, 20,
							   25, 40, 80, 100, 125, 200, 250 };
				foreach (double allowed in available)
				{
					if (allowed.Equals(value))
					{
						this._MicroStep = value;
						break;
					}
				}
			}
		}

		#endregion モータ駆動

		#region その他

		/// <summary>
		/// 緊急停止モードの動作形態
		/// </summary>
		[Category("緊急停止"),
		Description("緊急停止モード\n0：減速停止　1：緊急停止")]
		public int StopEmg
		{
			// セーフティーのため、読み込みのみ可能
			get
			{
				// Stays at its initial 0 for the life of the object, because no member of this
				// class writes _StopEmg.
				return this._StopEmg;
			}
		}

		#endregion

		#region トリガ出力

		/// <summary>
		/// トリガ信号源の選択
		/// </summary>
		[Category("トリガ出力"),
		Description("トリガ信号源の選択\n0：モータパルス　1：エンコーダパルス"),
		Browsable(false),
		DefaultValue(0)]
		public int TrgSource
		{
			get
			{
				// Any nonzero stored code reads back as 1, so the stored 2 appears to callers as
				// 1.
				if (this._TrgSource == 0)
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
			set
			{
				// Public 1 is stored as 2, and 2 is also accepted directly. Setting 1 stores 2 and
				// reading gives 1 again, so the public value round-trips.
				switch (value)
				{
					case 0:
					case 2:
						this._TrgSource = value;
						break;
					case 1:
						this._TrgSource = 2;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// トリガ信号のエッジの選択
		/// </summary>
		[Category("トリガ出力"),
		Description("トリガ信号のエッジの選択\n0；立上がり　1：立下り"),
		DefaultValue(0),
		Browsable(false)]
		public int TrgEdge
		{
			get
			{
				return this._TrgEdge;
			}
			set
			{
				switch (value)
				{
					case 0:
					case 1:
						this._TrgEdge = value;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// トリガ信号の分周比設定
		/// </summary>
		[Category("トリガ出力"),
		Description("トリガ信号の分周比設定\n1～1000"),
		DefaultValue(0),
		Browsable(false)]
		public int TrgPitch
		{
			get
			{
				return this._TrgPitch;
			}
			set
			{
				// Accepts 1 to 1000; zero and negative ratios are ignored.
				if (1 <= value && value <= 1000)
				{
					this._TrgPitch = value;
				}
			}
		}

		#endregion トリガ出力

		#region 速度テーブル

		/// <summary>
		/// Each SpeedNoN property, along with Speed_Hi and Speed_Lo, exposes one slot of
		/// SpeedTables by a fixed index. Writing through the property and writing the array element
		/// change the same slot.
		/// </summary>
		[Description("速度テーブル No.0")]
		public SpeedTable SpeedNo0
		{
			get
			{
				return this.SpeedTables[0];
			}
			set
			{
				this.SpeedTables[0] = value;
			}
		}

		[Description("速度テーブル No.1")]
		public SpeedTable SpeedNo1
		{
			get
			{
				return this.SpeedTables[1];
			}
			set
			{
				this.SpeedTables[1] = value;
			}
		}

		[Description("速度テーブル No.2")]
		public SpeedTable SpeedNo2
		{
			get
			{
				return this.SpeedTables[2];
			}
			set
			{
				this.SpeedTables[2] = value;
			}
		}

		[Description("速度テーブル No.3")]
		public SpeedTable SpeedNo3
		{
			get
			{
				return this.SpeedTables[3];
			}
			set
			{
				this.SpeedTables[3] = value;
			}
		}

		[Description("速度テーブル No.4")]
		public SpeedTable SpeedNo4
		{
			get
			{
				return this.SpeedTables[4];
			}
			set
			{
				this.SpeedTables[4] = value;
			}
		}

		[Description("速度テーブル No.5")]
		public SpeedTable SpeedNo5
		{
			get
			{
				return this.SpeedTables[5];
			}
			set
			{
				this.SpeedTables[5] = value;
			}
		}

		[Description("速度テーブル No.6")]
		public SpeedTable SpeedNo6
		{
			get
			{
				return this.SpeedTables[6];
			}
			set
			{
				this.SpeedTables[6] = value;
			}
		}

		[Description("速度テーブル No.7")]
		public SpeedTable SpeedNo7
		{
			get
			{
				return this.SpeedTables[7];
			}
			set
			{
				this.SpeedTables[7] = value;
			}
		}

		[Description("速度テーブル No.8")]
		public SpeedTable SpeedNo8
		{
			get
			{
				return this.SpeedTables[8];
			}
			set
			{
				this.SpeedTables[8] = value;
			}
		}

		[Description("速度テーブル No.9")]
		public SpeedTable SpeedNo9
		{
			get
			{
				return this.SpeedTables[9];
			}
			set
			{
				this.SpeedTables[9] = value;
			}
		}

		/// <summary>
		/// Index 10 holds the preset built by SpeedTable(10), and Speed_Lo below uses index 11.
		/// </summary>
		[Description("ジョイスティック高速の速度テーブル")]
		public SpeedTable Speed_Hi
		{
			get
			{
				return this.SpeedTables[10];
			}
			set
			{
				this.SpeedTables[10] = value;
			}
		}

		[Description("ジョイスティック低速の速度テーブル")]
		public SpeedTable Speed_Lo
		{
			get
			{
				return this.SpeedTables[11];
			}
			set
			{
				this.SpeedTables[11] = value;
			}
		}

		#endregion

		#region 内部クラス　SpeedTable

		/// <summary>
		/// 速度テーブルの型コンバータ
		/// </summary>
		public class SpeedClassConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// Reports SpeedTable as a target type; ConvertTo itself formats only to string and
			/// hands every other request to the base converter.
			/// </summary>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(SpeedTable))
				{
					return true;
				}

				return base.CanConvertTo(context, destinationType);
			}

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
							object value, Type destinationType)
			{
				// Formats the four values in the order StartSpeed, TopSpeed, AccTime, DecTime.
				// Preset 9, for example, shows as 500,10000,52,52.
				if (destinationType == typeof(System.String) && value is SpeedTable)
				{
					SpeedTable st = (SpeedTable)value;

					StringBuilder sb = new StringBuilder();
					sb.Append(st.StartSpeed);
					sb.Append(",");
					sb.Append(st.TopSpeed);
					sb.Append(",");
					sb.Append(st.AccTime);
					sb.Append(",");
					sb.Append(st.DecTime);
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

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,
												object value)
			{
				if (value is string)
				{
					// Expects the same four comma-separated integers in the same order, such as
					// 500,2000,20,20. Fewer parts throw IndexOutOfRangeException, non-numeric
					// parts throw from Convert.ToInt32, and parts after the fourth are ignored.
					string[] parts = value.ToString().Split(',');
					// The result is a new object rather than the one previously shown, built from
					// the default constructor and then overwritten field by field.
					SpeedTable st = new SpeedTable();
					st.StartSpeed = Convert.ToInt32(parts[0]);
					st.TopSpeed = Convert.ToInt32(parts[1]);
					st.AccTime = Convert.ToInt32(parts[2]);
					st.DecTime = Convert.ToInt32(parts[3]);

					return st;
				}
				return base.ConvertFrom(context, culture, value);
			}
		}

		/// <summary>
		/// Mutable holder of one speed profile. The TypeConverter attribute lets the grid show it
		/// as the four-value string and expand it into its properties.
		/// </summary>
		[Category("速度テーブル"),
		TypeConverter(typeof(SpeedClassConverter))]
		public class SpeedTable
		{	// 速度テーブルのサブクラス
			#region メンバ変数

			private int _StartSpeed; // スタート速度
			private int _TopSpeed;   // 最高速度
			private int _AccTime;    // 加速時間
			private int _DecTime;    // 減速時間
			#endregion メンバ変数

			#region コンストラクタ
			/// <summary>
			/// Starts from the same values as preset 9; ConvertFrom uses this constructor and then
			/// replaces all four fields.
			/// </summary>
			public SpeedTable()
			{
				InputData(500, 10000, 52, 52);
			}

			// 内部処理用　初期化指定時に使用
			protected internal SpeedTable(int No)
			{
				// Numbers 1 to 9 raise the top speed by 1000 and both ramp times by 4 per step,
				// from 2000 and 20 at 1 up to 10000 and 52 at 9. Number 0 repeats preset 4's top
				// speed with shorter times. Numbers 10 and 11 are the joystick high and low
				// tables, and any other number leaves all four fields at zero.
				switch (No)
				{
					case 0:
						InputData(500, 5000, 24, 24);
						break;

					case 1:
						InputData(500, 2000, 20, 20);
						break;

					case 2:
						InputData(500, 3000, 24, 24);
						break;

					case 3:
						InputData(500, 4000, 28, 28);
						break;

					case 4:
						InputData(500, 5000, 32, 32);
						break;

					case 5:
						InputData(500, 6000, 36, 36);
						break;

					case 6:
						InputData(500, 7000, 40, 40);
						break;

					case 7:
						InputData(500, 8000, 44, 44);
						break;

					case 8:
						InputData(500, 9000, 48, 48);
						break;

					case 9:
						InputData(500, 10000, 52, 52);
						break;

					case 10:
						InputData(10, 8000, 50, 15);
						break;

					case 11:
						InputData(5, 200, 1, 1);
						break;

					default:
						break;
				}
			}
			#endregion

			#region プロパティ

			/// <summary>
			/// スタート速度
			/// </summary>
			[Description("スタート速度 [PPS]")]
			public int StartSpeed
			{
				get
				{
					return this._StartSpeed;
				}
				set
				{
					this._StartSpeed = value;
				}
			}

			/// <summary>
			/// 最高速度
			/// </summary>
			[Description("最高速度 [PPS]")]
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
			/// 加速時間
			/// </summary>
			[Description("加速時間 [10msec]")]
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

			/// <summary>
			/// 減速時間
			/// </summary>
			[Description("減速時間 [10msec]")]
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

			#endregion プロパティ

			#region パブリックメソッド

			/// <summary>
			/// 速度テーブルを引数の値で更新する
			/// </summary>
			/// <param name="startSpeed">スタート速度[pps]</param>
			/// <param name="topSpeed">最高速度[pps]</param>
			/// <param name="accTime">加速時間[10msec]</param>
			/// <param name="decTime">減速時間[10msec]</param>
			public void InputData(int startSpeed, int topSpeed, int accTime, int decTime)
			{
				// Overwrites all four fields at once without range checks; both constructors build
				// their values through this method.
				this._StartSpeed = startSpeed;
				this._TopSpeed = topSpeed;
				this._AccTime = accTime;
				this._DecTime = decTime;
			}

			#endregion パブリックメソッド
		}

		#endregion 内部クラス　SpeedTable
		#endregion プロパティ

		#region 共通処理

		/// 使用されているリソースに後処理を実行します。
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit dispose, not on a finalizer call.
			// components stays null until InitializeComponent runs, which the null check allows
			// for, and base.Dispose runs on both paths.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion 共通処理
	}
}
