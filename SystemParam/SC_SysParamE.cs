/*
 * Holds one motion axis's parameters as a designer Component whose properties are grouped by
 * Category for a property grid. Most setters check the incoming value against a fixed range or
 * list and silently keep the old value when it fails. The two software limits are shown as strings
 * that use "∞" markers for no limit, and each setter keeps CCW and CW from crossing. Twelve
 * SpeedTable objects live in one array and are shown through twelve properties.
 * SpeedClassConverter turns each SpeedTable into comma text and back.
 */
using System;
using System.ComponentModel;

namespace SystemParam
{
	/// <summary>
	/// The default property is Dummy, a constant string that Browsable(false) keeps out of the
	/// grid.
	/// </summary>
	[System.ComponentModel.DefaultProperty("Dummy")]
	public class SC_SysParamE : System.ComponentModel.Component
	{
		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose(true); nothing in this class adds
		/// anything to it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// 定数
		private const int MaximumPulse  = 16777215;		// 最大パルス値

		// プロパティで共通に使用するメンバ変数等
		private int			_ConstantPulse = 5;
		/// <summary>
		/// Starts at 1, and the Resolution setter refuses 0, so the field is never zero.
		/// </summary>
		private double		_Resolution = 1;

		#region 原点復帰関連

		private int			_OrgOffset = 0;
		/// <summary>
		/// The default, 4, lies inside the 1 to 17 range that the OrgType setter accepts.
		/// </summary>
		private int			_OrgType = 4;

		#endregion

		#region モーションコントロール関連

		private int			_PmPrescale = 0;
		private int			_PmRotateChange = 0;
		private int			_LimitSwap = 0;
		private int			_BacklashPulse = 0;
		private int			_BacklashType = 0;
		/// <summary>
		/// Starts at 2 and is stored unchanged by the AccCurve setter.
		/// </summary>
		private int			_AccCurve = 2;

		#endregion

		#region ソフトウェアリミット関連

		/// <summary>
		/// Integer division truncates toward zero, so these start at -8388607 and 8388607. Those
		/// two values are the "no limit" sentinels that the string properties show as "-∞" and "∞".
		/// </summary>
		private int			_CcwSoftLimit = -MaximumPulse/2;
		private int			_CwSoftLimit = MaximumPulse/2;
		#endregion

		#region シグナルロジック関連

		private int			_CwLimitLogic = 0;
		private int			_CcwLimitLogic = 0;
		private int			_NOrgSignalLogic = 0;
		private int			_OrgSignalLogic = 0;

		#endregion

		#region エンコーダ関連

		/// <summary>
		/// The EncMultiplicity setter accepts only 1, 2 or 4.
		/// </summary>
		private int			_EncMultiplicity = 4;
		private int			_EncPrescale = 0;
		private int			_EncCalcDen = 1;
		private int			_EncCalcNum = 1;
		private double		_EncResolution = 1;
		/// <summary>
		/// Kept between 1 and 9 by the EncRoudOff setter.
		/// </summary>
		private int			_EncRoudOff = 2;
		private int			_EncRotateChange = 0;
		private int			_EncSyncWrite = 0;
		
		#endregion

		#region フィードバック関連

		private int			_FeedBack = 0;
		/// <summary>
		/// RetryCount and WaitTime each accept 1 to 10000, so both defaults of 100 sit inside the
		/// range.
		/// </summary>
		private int			_RetryCount = 100;
		private int			_WaitTime = 100;

		#endregion

		#region モータドライバ関連

		private int			_Excitation = 1;
		/// <summary>
		/// The setter accepts only 0.35, 0.75 or 1.44, matched exactly.
		/// </summary>
		private double		_Current = 0.75;
		private double		_MicroStep = 2;
		
		#endregion

		#region 非常停止関連

		private int			_StopEmg = 0;

		#endregion

		#region トリガ関連

		/// <summary>
		/// Holds 0 or 2, never 1; see TrgSource for how 1 is mapped.
		/// </summary>
		private int			_TrgSource = 0;
		private int			_TrgEdge = 0;
		private int			_TrgPitch = 1;

		#endregion

		#region 速度テーブル関連
		
		/// <summary>
		/// Each of the twelve entries is built with its own index, so SpeedTable(int) loads that
		/// slot's preset. Slots 0 to 9 back SpeedNo0 to SpeedNo9, and 10 and 11 back Speed_Hi and
		/// Speed_Lo. The array itself is hidden from the grid, and its entries are reached through
		/// those properties.
		/// </summary>
		[Browsable(false)]
		public SpeedTable[] SpeedTables = {
											  new SpeedTable(0),new SpeedTable(1),new SpeedTable(2),
											  new SpeedTable(3),new SpeedTable(4),new SpeedTable(5),
											  new SpeedTable(6),new SpeedTable(7),new SpeedTable(8),
											  new SpeedTable(9),new SpeedTable(10),new SpeedTable(11)
										   };
		
		#endregion


		public SC_SysParamE()
		{
			// Called by both constructors; it only creates the components container.
			InitializeComponent();
		}

		public SC_SysParamE(System.ComponentModel.IContainer container)
		{
			// Registering with the container first means the container's own disposal also
			// disposes this component.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// BrowsableをＦＡＬＳＥに設定して、非表示になるように
		/// プロパティには、特に意味はありません。
		/// </summary>
		[Browsable(false), Description("印刷用のダミープロパティ")]
		public string Dummy
		{
			get { return "SC"; }
		}

		#region プロパティ

		#region モーションコントロール関連

		[Category("Motion Control"),
		Description("Resolution\nThis value is used to display on GUI."),
		DefaultValue("1")]
		public double Resolution
		{
			get { return this._Resolution; }
			set
			{
				// value.Equals(0) binds to double.Equals(double), so only exactly 0.0 is refused.
				// Negative and fractional values are stored.
				if ( !value.Equals(0) ) _Resolution = value;
			}
		}
		#endregion

		#region 原点復帰関連
		
		[Category("Origin Return"),
		Description("The offset value from the mechanical origin"),
		DefaultValue(0)]
		public int OrgOffset
		{
			get { return this._OrgOffset; }
			set
			{
				// Offsets beyond ±16777215 are dropped silently.
				if( MaximumPulse >= Math.Abs(value) ) _OrgOffset = value;
			}
		}

		[Category("Origin Return"),
		Description("ORG Type\n1-17"),
		DefaultValue(4)]
		public int OrgType
		{
			get { return this._OrgType; }
			set
			{
				// Accepts 1 to 17, the range in the description.
				if( 0 < value && value <= 17) _OrgType = value;
			}
		}
		#endregion

		#region モーションコントロール関連

		[Category("Motion Control"),
		Description("Prescale for Motror Pulse"),
		DefaultValue(0)]
		public int PmPrescale
		{
			get { return this._PmPrescale; }
			set
			{
				// Accepts 0 through 16777215; negatives and larger values are ignored.
				if( 0 <= value && value <= MaximumPulse ) _PmPrescale = value;
			}
		}

		[Category("Motion Control"),
		Description("Additional direction of Motror Pulse"),
		DefaultValue(0)]
		public int PmRotateChange
		{
			get { return this._PmRotateChange; }
			set
			{
				// Only 0 or 1 is stored; any other value leaves the field as it was.
				if( value.Equals(0) || value.Equals(1)) _PmRotateChange = value;
			}
		}

		[Category("Motion Control"),
		Description("Limit Swap"),
		DefaultValue(0)]
		public int LimitSwap
		{
			get { return _LimitSwap; }
			set
			{
				if( value.Equals(0) || value.Equals(1)) _LimitSwap = value;
			}
		}

		[Category("Motion Control"),
		Description("Pulse for Backlash Correction\n0-16,777,215"),
		DefaultValue(0)]
		public int BacklashPulse
		{
			get { return this._BacklashPulse; }
			set
			{
				// Math.Abs of the positive constant is the constant itself, so the accepted range
				// is 0 to 16777215, the same as PmPrescale.
				if( 0 <= value && value <= Math.Abs(MaximumPulse) ) _BacklashPulse = value;
			}
		}
		
		[Category("Motion Control"),
		Description("Backlush Correction Type\n0: None 1-4: Backlush Type"),
		DefaultValue(0)]
		public int BacklashType
		{
			get { return this._BacklashType; }
			set
			{
				// Stored unchanged, whatever the value.
				_BacklashType = value;
			}
		}

		[Category("Moton Control"),
		Description("Acc-Dec Pattern\n1-5"),
		DefaultValue(2)]
		public int AccCurve
		{
			get { return this._AccCurve; }
			set
			{
				// Stored unchanged, whatever the value.
				_AccCurve = value;
			}
		}

		[Category("Moion Control"),
		Description("Constant Pulse"),
		DefaultValue(5)]
		public int ConstantPulse
		{
			get { return this._ConstantPulse; }
			set
			{
				// A value from 1 to 16777215 is kept; the field starts at the grid default, 5.
				if ( 0 < value && value <= Math.Abs(MaximumPulse)) _ConstantPulse = value;
			}
		}
		#endregion

		#region ソフトウェアリミット関連

		#region ソフトウェアリミットソフトウェア利用
		/// <summary>
		/// Gives the raw number, including the sentinel -8388607, to code that needs an int rather
		/// than the "-∞" text.
		/// </summary>
		[Browsable(false)]
		public int CcwLimitPulse
		{
			get { return _CcwSoftLimit; }
		}
		#endregion
		#region GUI利用のソフトウェアリミット
		[Category("Software Limit"),
		Description("CCW Limit"),
		DefaultValue("-∞")]
		public string CcwSoftLimit
		{
			get
			{
				// The setter never stores anything below -8388607, so "-∞" is shown exactly when
				// the field holds that sentinel.
				if( _CcwSoftLimit <= -MaximumPulse/2 ) return "-∞";
				else return this._CcwSoftLimit.ToString();
			}
			set
			{
				// Either "-∞" or an empty string resets the limit to the sentinel, meaning no CCW
				// limit.
				if( value.Equals("-∞") || value.Equals("") )
				{
					_CcwSoftLimit = -MaximumPulse/2;
				}
				else
				{
					int temp;
					// Text that Convert.ToInt32 cannot parse, including out-of-range numbers, keeps
					// the current limit.
					try {  temp = System.Convert.ToInt32(value); }
					catch(Exception) { temp = _CcwSoftLimit; }

					// Any number at or below the sentinel is clamped to it, so it reads back as
					// "-∞".
					if ( temp <= -MaximumPulse/2 ) _CcwSoftLimit = -MaximumPulse/2;
					else
					{
						// A value above the CW limit is pulled to one below it. With CW at 1000,
						// entering "2000" stores 999, while "1000" is kept as is.
						if (temp > CwLimitPulse)
						{
							_CcwSoftLimit = CwLimitPulse-1;
						}
						else
						{
							_CcwSoftLimit = temp;
						}
					}

				}
			}
		}
		#endregion
		#endregion

		#region GUI利用のソフトウェアリミットCWリミット
		[Browsable(false)]
		public int CwLimitPulse
		{
			// Raw CW limit, including the sentinel 8388607, for code that needs the number rather
			// than "∞".
			get { return _CwSoftLimit; }
		}

		[Category("Software Limit"),
		Description("CW Limit"),
		DefaultValue("∞")]
		public string CwSoftLimit
		{
			get
			{
				// Mirrors the CCW getter: the setter never stores above 8388607, so "∞" means the
				// sentinel is held.
				if( _CwSoftLimit >= MaximumPulse/2 ) return "∞";
				else return this._CwSoftLimit.ToString();
			}
			set
			{
				// Either "∞" or an empty string resets the limit to the sentinel, meaning no CW
				// limit.
				if( value.Equals("∞") || value.Equals("") )
				{
					_CwSoftLimit = MaximumPulse/2;
				}
				else
				{
					
					int temp;
					// As on the CCW side, text that cannot be parsed falls back to the current
					// limit, which then runs through the checks below.
					try { temp = System.Convert.ToInt32(value); }
					catch(Exception) { temp = _CwSoftLimit; }

					// Values at or above the "∞" value of MaximumPulse/2 (8388607) are stored as
					// that value, as on the CCW side.
					if ( temp >= MaximumPulse/2 ) _CwSoftLimit = MaximumPulse/2;
					else
					{
						// A value below the CCW limit is pushed to one above it. With CCW at -500,
						// entering "-800" stores -499, while "-500" is kept.
						if (temp < CcwLimitPulse) 
						{
							_CwSoftLimit = CcwLimitPulse+1;
						}
						else
						{
							_CwSoftLimit = temp;
						}
					}
				}
			}
		}
		#endregion
		#endregion
		
		#region シグナルロジック関連

		[Category("Signal Logic"),
		Description("CW Limit Signal Logic"),
		DefaultValue(0)]
		public int CwLimitLogic
		{
			get { return this._CwLimitLogic; }
			set
			{
				// This setter and the other three signal-logic setters store only 0 or 1 and
				// ignore any other value.
				if( value.Equals(0) || value.Equals(1)) _CwLimitLogic = value;
			}
		}

		[Category("Signal Logic"),
		Description("CCW Limit Signal Logic"),
		DefaultValue(0)]
		public int CcwLimitLogic
		{
			get { return this._CcwLimitLogic; }
			set
			{
				if( value.Equals(0) || value.Equals(1)) _CcwLimitLogic = value;
			}
		}

		[Category("Signal Logic"),
		Description("NORG Signal Logic"),
		DefaultValue(0)]
		public int NOrgSignalLogic
		{
			get { return this._NOrgSignalLogic; }
			set
			{
				if( value.Equals(0) || value.Equals(1)) _NOrgSignalLogic = value;
			}
		}

		[Category("Signal Logic"),
		Description("ORG Signal Logic\n0: Normal 1: Inverse"),
		DefaultValue(0)]
		public int OrgSignalLogic
		{
			get { return this._OrgSignalLogic; }
			set
			{
				if( value.Equals(0) || value.Equals(1)) _OrgSignalLogic = value;
			}
		}
		#endregion

		#region エンコーダ関連

		[Category("Encoder"),
		Description("Multiplicity of Encoder"),
		DefaultValue(4)]
		public int EncMultiplicity
		{
			get { return this._EncMultiplicity; }
			set
			{
				// Only 1, 2 and 4 reach the assignment; values such as 3 or 8 match no case and
				// are dropped.
				switch ( value )
				{
					case 1: 
					case 2:
					case 4: _EncMultiplicity = value; break;
				}
			}
		}

		[Category("Encoder"),
		Description("Prescale of Encoder\n0-16,777,215"),
		DefaultValue(0)]
		public int EncPrescale
		{
			get { return this._EncPrescale; }
			set
			{
				// Accepts 0 through 16777215, the same range as PmPrescale.
				if( 0 <= value && value <= MaximumPulse ) _EncPrescale = value;
			}
		}

		[Category("Encoder"),
		Description("Denominator of Conversion Factor\n1-16,777215"),
		DefaultValue(1)]
		public int EncCalcDen
		{
			get { return this._EncCalcDen; }
			set
			{
				// The lower bound of 1 here and in EncCalcNum keeps both parts of the conversion
				// factor nonzero.
				if( 1 <= value && value <= MaximumPulse ) _EncCalcDen = value;
			}
		}

		[Category("Encoder"),
		Description("Numerator of Conversion Factor\n1-16,777,215"),
		DefaultValue(1)]
		public int EncCalcNum
		{
			get { return this._EncCalcNum; }
			set
			{
				if( 1 <= value && value <= MaximumPulse ) _EncCalcNum = value;
			}
		}

		[Category("Encoder"),
		Description("Encoder Resolution")]
		public double EncResolution
		{
			get { return this._EncResolution; }
			set
			{
				// Stored unchanged, zero and negative values included, unlike Resolution.
				_EncResolution = value;
			}
		}

		/// <summary>
		/// Hidden from the grid; the setter keeps values from 1 to 9.
		/// </summary>
		[Browsable(false)]
		public int EncRoudOff
		{
			get { return _EncRoudOff; }
			set 
			{
				if (value > 0 && value < 10) _EncRoudOff = value;
			}
		}

		[Category("Encoder"),
		Description("Change of Encoder Rotation Direction")]
		public int EncRotateChange
		{
			get { return this._EncRotateChange; }
			set
			{
				// Only 0 or 1 is stored.
				if( value.Equals(0) || value.Equals(1)) _EncRotateChange = value;
			}
		}

		[Category("Encoder"),
		Description("Encoder Reset Synchronized with Origin Return\n0: Not Synchronized 1: Synchronized")]
		public int EncSyncWrite
		{
			get { return this._EncSyncWrite; }
			set
			{
				if( value.Equals(0) || value.Equals(1)) _EncSyncWrite = value;
			}
		}
		#endregion

		#region フィードバック関連
		
		[Category("Feedback"),
		Description("Feedback Type\n0: Non; 1: Only Positioning 2: Always")]
		public int FeedBack
		{
			get { return this._FeedBack; }
			set
			{
				// Accepts 0, 1 or 2, the three types listed in the description.
				if( 0 <= value && value <= 2 ) _FeedBack = value;
			}
		}

		[Category("Feedback"),
		Description("Retry Conut\n1-10,000")]
		public int RetryCount
		{
			get { return this._RetryCount; }
			set
			{
				// 1 to 10000; zero and negative counts are ignored.
				if( 0 < value && value <= 10000 ) _RetryCount = value;
			}
		}

		[Category("Feedback"),
		Description("Waite Time for Retry")]
		public int WaitTime
		{
			get { return this._WaitTime; }
			set
			{
				// Uses the same 1 to 10000 range as RetryCount.
				if( 0 < value && value <= 10000 ) _WaitTime = value;
			}
		}
		#endregion

		#region モータドライバ関連

		[Category("Motor Driver"),
		Description("Motor Excitation\n0: OFF 1: ON")]
		public int Excitation
		{
			get { return this._Excitation; }
			set
			{
				// Only 0 or 1 is stored.
				if( value.Equals(0) || value.Equals(1)) _Excitation = value;
			}
		}

		[Category("Motor Driver"),
		Description("Motor Current\nItis necessary to set RUN of the motor driver."),
		DefaultValue(0.75),Browsable(false)]
		public double Current
		{
			get { return this._Current; }
			set 
			{
				// A value is kept only if double.Equals finds it exactly equal to one entry. For
				// example, 0.7 or 0.7499 leaves the current value unchanged.
				Double[] available = {0.35, 0.75, 1.44 };
				foreach(Double aval in available)
				{
					if(aval.Equals(value))
					{
						_Current = value;
						break;
					}
				}
			}
		}

		[Category("Motor Driver"),
		Description("Micro-Step Setting No.\nIt is necessary to set MS1 of the motor deiver."),
		DefaultValue(2),Browsable(false)]
		public double MicroStep
		{
			get { return this._MicroStep; }
			set
			{
				// Fifteen allowed settings, matched with the same exact-equality rule as Current;
				// anything else is ignored.
				Double[] available = { 1, 2, 2.5, 4, 8, 10, 16, 20, 25, 40, 80, 100, 125, 200, 250 };
				foreach(Double aval in available)
				{
					if(aval.Equals(value))
					{
						_MicroStep = value;
						break;
					}
				}
			}
		}
		#endregion

		#region 非常停止関連

		[Category("Emergency Stop"),
		Description("Emergency Stop Mode\n0: Slowdown 1: Immediately")]
		public int StopEmg
		{
			// Read-only. The field is assigned only by its initializer, so this reports 0.
			get { return _StopEmg; }
		}
		#endregion

		#region トリガ関連

		[Category("Trigger Output"),
		Description("Source 0: MotorPulse 1: Encoder "), Browsable(false), DefaultValue(0)]
		public int TrgSource
		{
			get
			{
				// Reports 0 when 0 is stored and 1 for any other stored value.
				if (0 == _TrgSource) return this._TrgSource;
				return 1;
			}
			set
			{
				// 0 is stored as 0, while 1 and 2 are both stored as 2, and other values are
				// ignored. Tracing it, setting 1 stores 2, and the getter then returns 1.
				switch ( value )
				{	
					case 0: this._TrgSource = value; break;
					case 1: this._TrgSource = 2; break;
					case 2: this._TrgSource = value; break;
				}
			}
		}

		[Category("Trigger Output"),
		Description("Edge of Trigger Signal\0: Leading Edge 1: Trailing Edge"),DefaultValue(0),Browsable(false)]
		public int TrgEdge
		{
			get { return this._TrgEdge; }
			set
			{
				// Only 0 or 1 reaches the assignment.
				switch ( value )
				{
					case 0:
					case 1:_TrgEdge = value; break;
				}
			}
		}

		[Category("Trigger Output"),
		Description("Division Ratio for Encoder Pulse\n1 - 1000"),DefaultValue(0),Browsable(false)]
		public int TrgPitch
		{
			get { return _TrgPitch; }
			set
			{
				// Accepts 1 to 1000.
				if( 0 < value && value <= 1000 ) _TrgPitch = value;
			}
		}
		#endregion

		#region 速度テーブル関連
		// No.0 プロパティ
		[Description("Speed Table No.0")]
		public SpeedTable SpeedNo0
		{
			// The getter returns the array element itself, so grid edits to its sub-properties
			// change SpeedTables[0] in place. The setter replaces the element, and the same
			// pattern holds for the eleven properties below.
			get { return SpeedTables[0]; }
			set { SpeedTables[0] = value; }
		}

		// No.1 プロパティ
		[Description("Speed Table No.1")]
		public SpeedTable SpeedNo1
		{
			get { return SpeedTables[1]; }
			set { SpeedTables[1] = value; }
		}

		// No.2 プロパティ
		[Description("Speed Table No.2")]
		public SpeedTable SpeedNo2
		{
			get { return SpeedTables[2]; }
			set { SpeedTables[2] = value; }
		}

		// No.3 プロパティ
		[Description("Speed Table No.3")]
		public SpeedTable SpeedNo3
		{
			get { return SpeedTables[3]; }
			set { SpeedTables[3] = value; }
		}

		// No.4 プロパティ
		[Description("Speed Table No.4")]
		public SpeedTable SpeedNo4
		{
			get { return SpeedTables[4]; }
			set { SpeedTables[4] = value; }
		}

		// No.5 プロパティ
		[Description("Speed Table No.5")]
		public SpeedTable SpeedNo5
		{
			get { return SpeedTables[5]; }
			set { SpeedTables[5] = value; }
		}

		// No.6 プロパティ
		[Description("Speed Table No.6")]
		public SpeedTable SpeedNo6
		{
			get { return SpeedTables[6]; }
			set { SpeedTables[6] = value; }
		}

		// No.7 プロパティ
		[Description("Speed Table No.7")]
		public SpeedTable SpeedNo7
		{
			get { return SpeedTables[7]; }
			set { SpeedTables[7] = value; }
		}

		// No.8 プロパティ
		[Description("Speed Table No.8")]
		public SpeedTable SpeedNo8
		{
			get { return SpeedTables[8]; }
			set { SpeedTables[8] = value; }
		}

		// No.9 プロパティ
		[Description("Speed Table No.9")]
		public SpeedTable SpeedNo9
		{
			get { return SpeedTables[9]; }
			set { SpeedTables[9] = value; }
		}

		// Speed_Hi プロパティ
		[Description("Speed Table of JoyStick (Hi)")]
		public SpeedTable Speed_Hi
		{
			// Slot 10 starts with the preset 10, 8000, 50, 15 from SpeedTable(10).
			get { return SpeedTables[10]; }
			set { SpeedTables[10] = value; }
		}

		// Speed_Lo プロパティ
		[Description("Speed Table of JoyStick (Lo)")]
		public SpeedTable Speed_Lo
		{
			// Slot 11 starts with the preset 5, 200, 1, 1 from SpeedTable(11).
			get { return SpeedTables[11]; }
			set { SpeedTables[11] = value; }
		}

		/// <summary>
		/// 使用されているリソースの後処理
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only when disposing is true, that is, through Dispose()
			// rather than a finalizer. The base call runs in both cases.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// 速度テーブルのTypeConverter
		/// </summary>
		public class SpeedClassConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// クラスのインスタンスからほかの型へ指定された変換を実行できるかどうかを返す
			/// </summary>
			/// <param name="context">型変換を行うために使用できるコンテキストを明示</param>
			/// <param name="destinationType">型変換を行おうとしている型</param>
			/// <returns></returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				// Reports true for a SpeedTable target. ConvertTo itself formats only to string
				// and hands every other target to the base class.
				if (destinationType == typeof(SpeedTable))
					return true;
            
				return base.CanConvertTo(context, destinationType);
			}
 
			/// <summary>
			/// クラスのインスタンスからほかの型へ指定された変換を実行
			/// </summary>
			/// <param name="context">型変換を行うために使用できるコンテキストを明示</param>
			/// <param name="culture">使用するカルチャを指示</param>
			/// <param name="value">型変換を行おうとしている型</param>
			/// <param name="destinationType">型変換を行おうとしている型</param>
			/// <returns></returns>
			public override object ConvertTo(ITypeDescriptorContext context,
				System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				// Writes the four values in the order Start, Top, Acc, Dec. Table 0 becomes
				// "500,5000,24,24", the layout ConvertFrom reads back.
				if (destinationType == typeof(string) && value is SpeedTable)
				{
					SpeedTable st = (SpeedTable)value;
					
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append(st.StartSpeed); sb.Append(",");
					sb.Append(st.TopSpeed); sb.Append(",");
					sb.Append(st.AccTime); sb.Append(",");
					sb.Append(st.DecTime);

					return sb.ToString();
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}

			/// <summary>
			/// テーブルエディタの設定
			/// </summary>
			/// <param name="context">型変換を行うために使用できるコンテキストを明示</param>
			/// <param name="sourceType">型変換を行おうとしている型</param>
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				// Accepting strings lets the grid parse the comma text that a user types into the
				// collapsed row.
				if (sourceType == typeof(string))
				{
					return true;
				}

				return base.CanConvertFrom(context, sourceType);
			}

			/// <summary>
			/// エディタ型からクラスのインスタンスへ指定された変換を実行
			/// </summary>
			/// <param name="context">型変換を行うために使用できるコンテキストを明示</param>
			/// <param name="culture">使用するカルチャを指示</param>
			/// <param name="value">型変換を行おうとしている型</param>
			/// <returns></returns>
			public override object ConvertFrom(ITypeDescriptorContext context,
											   System.Globalization.CultureInfo culture, object value)
			{
				if (value is string)
				{
					// Parts are read by position. Fewer than four parts throws
					// IndexOutOfRangeException, and non-integer text throws from Convert.ToInt32.
					// Extra parts are ignored, and spaces around numbers are allowed, so "500,
					// 5000, 24, 24" works.
					string[] parts = value.ToString().Split(new char[] {',' });
					// The parameterless constructor fills defaults first, and all four are then
					// overwritten from the parts.
					SpeedTable sp = new SpeedTable();
					sp.StartSpeed = Convert.ToInt32(parts[0]);
					sp.TopSpeed   = Convert.ToInt32(parts[1]);
					sp.AccTime    = Convert.ToInt32(parts[2]);
					sp.DecTime    = Convert.ToInt32(parts[3]);

					return sp;
				}

				return base.ConvertFrom(context, culture, value);
			}
		}

		/// <summary>
		/// 速度テーブルクラス
		/// </summary>
		[TypeConverter(typeof(SpeedClassConverter)),Category("Speed Table")]
		public class SpeedTable
		{
			// メンバ変数
			private int _StartSpeed;
			private int _TopSpeed;
			private int _AccTime;
			private int _DecTime;

			/// <summary>
			/// コンストラクタ（プロパティ参照用）
			/// </summary>
			public SpeedTable()
			{
				// These defaults equal the preset for slot 9.
				this.InputData(500, 10000, 52, 52);
			}

			/// <summary>
			/// コンストラクタ（速度テーブル初期値用）
			/// </summary>
			/// <param name="No">速度テーブルの指定</param>
			protected internal SpeedTable(int No)
			{
				// 速度テーブルの設定
				switch ( No )
				{
					// An index outside 0 to 11 matches no case and leaves all four fields at 0.
					// For slots 1 to 9, top speed rises by 1000 from 2000 and both times rise by 4
					// from 20; slot 9 therefore gets 10000 and 52.
					case 0:
						this.InputData(500, 5000, 24, 24);
						break;
					case 1:
						this.InputData(500, 2000, 20, 20);
						break;
					case 2:
						this.InputData(500, 3000, 24, 24);
						break;
					case 3:
						this.InputData(500, 4000, 28, 28);
						break;
					case 4:
						this.InputData(500, 5000, 32, 32);
						break;
					case 5:
						this.InputData(500, 6000, 36, 36);
						break;
					case 6:
						this.InputData(500, 7000, 40, 40);
						break;
					case 7:
						this.InputData(500, 8000, 44, 44);
						break;
					case 8:
						this.InputData(500, 9000, 48, 48);
						break;
					case 9:
						this.InputData(500, 10000, 52, 52);
						break;
					case 10:
						this.InputData(10, 8000, 50, 15);
						break;
					case 11:
						this.InputData(5, 200, 1, 1);
						break;
				}
			} 
			#region プロパティ

			/// <summary>
			/// This property and the other three store their values unchecked; no range is enforced
			/// on speeds or times.
			/// </summary>
			[Description("Start Speed [PPS]")]
			public int StartSpeed
			{
				get { return _StartSpeed; }
				set { _StartSpeed = value; }
			}
            
			[Description("Top Speed [PPS]")]
			public int TopSpeed
			{
				get { return _TopSpeed; }
				set { _TopSpeed = value; }
			}
            
			[Description("Acc Time [10msec]")]
			public int AccTime
			{
				get { return _AccTime; }
				set { _AccTime = value; }
			}

			[Description("Dec Time [10msec]")]
			public int DecTime
			{
				get { return _DecTime; }
				set { _DecTime = value; }
			}
			#endregion

			#region メソッド
			/// <summary>
			/// 速度テーブル設定
			/// </summary>
			/// <param name="startSpeed">立ち上がり速度（SpeedStartからSpeedTopまでの加速で処理を行う）</param>
			/// <param name="topSpeed">高速速度の上限設定（40,000[pps])</param>
			/// <param name="accTime">スピードを変化させる時間[10msec]</param>
			/// <param name="decTime">スピードを変化させる時間[10msec]</param>
			public void InputData(int startSpeed, int topSpeed, int accTime, int decTime )
			{
				// Overwrites all four fields with no validation; both constructors fill the table
				// through this method.
				this._StartSpeed = startSpeed;
				this._TopSpeed = topSpeed;
				this._AccTime= accTime;
				this._DecTime = decTime;
			} 
			#endregion
		}
		#endregion
	}
}
