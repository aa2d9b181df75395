/*
 * Holds the settings of one pulse-motor controller axis as a designer component, so they can be
 * edited in a property grid through the Category, Description and Browsable attributes. Each
 * setter checks its input, and a value out of range is mostly ignored or clamped rather than
 * rejected with an error. ControllerType changes how the Current and MicroStepNo setters behave,
 * so set it before them. The two soft-limit setters clamp against each other so that the CCW limit
 * never exceeds the CW limit. Twelve nested SpeedTable objects hold the speed profiles, and
 * SpeedClassConverter lets each one be edited as comma-separated text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace SystemParam
{

    /// <summary>
    /// Cru_SysParam の概要の説明です。
    /// </summary>
	[System.ComponentModel.DefaultProperty("Dummy")] 
	public class Cru_SysParamE : System.ComponentModel.Component 
	{
		// 最大パルス数
		private const int MaximumPulse = 16777215;

        // ジョグボックスによる移動量
        private int   _JogMovementAmount = 2000;
       
       #region field name

        // コントローラー名
		private string _ControllerType = "CRUX";

        // 分解能
		private double _Resolution = 1.0;

        // 機械原点を0pulseとしたときのオフセット値
		protected internal int _OrgOffset = 0;

        // 原点復帰モードの番号
		private int _OrgType = 4;

        // モーターパルス分周値
		private int _PmPrescale = 0;

        // パルスモーター回転方向
		private int _PmRotateChange = 0;

        // リミットスワップ
		private int _LimitSwap = 0;

        // ソフトリミット-
		private int _CcwSoftLimit = -MaximumPulse/2;

        // ソフトリミット+
		private int _CwSoftLimit  =  MaximumPulse/2-1;
		/// <summary>
		/// Jog stop mode: 1 (the default) or 0. Both StopModeForJog and UsingEmgModeForJog read and
		/// write this field.
		/// </summary>
		private int _StopModeForJog   = 1;

        // リミットセンサー入力論理
        private int _LimitLogic = 0;

        // _NORG入力論理
        private int _NOrgSignalLogic = 0;

		// ORG入力論理
		private int _OrgSignalLogic = 0;

        // 励磁
        private int _Excitation = 1;

        // 電流番号
        private int _CurrentNo = 0;

        // マイクロステップ数
        #region MicroSteps内容
        /*
          0		SYS	"1割"
            1		SYS	"1/1"
            2		SYS	"1/2"
            3		SYS	"1/2.5"
            4		SYS	"1/4"
            5		SYS	"1/5"
            6		SYS	"1/8"
            7		SYS	"1/10"
            8		SYS	"1/20"
            9		SYS	"1/25"
            10		SYS	"1/40"
            11		SYS	"1/50"
            12		SYS	"1/80"
            13		SYS	"1/100"
            14		SYS	"1/125"
            15		SYS	"1/200"
            16		SYS	"1/250"

        */
        #endregion
        private double[] MicroSteps = {
										  0.0,
										  1.0,
										  2.0,
										  2.5,
										  4.0,
										  5.0,
										  8.0,
										  10.0,
										  20.0,
										  25.0,
										  40.0,
										  50.0,
										  80.0,
										  100.0,
										  125.0,
										  200.0,
										  250.0
									  };
        /// <summary>
        /// Index into MicroSteps, not the divisor itself. The default 2 selects 2.0, and 0 is the
        /// state forced for CRUX-A.
        /// </summary>
        private int _MicroStepNo  = 2;

        // 速度テーブル
        [Browsable(false)]
        public SpeedTable[] SpeedTables = new SpeedTable[12]{new SpeedTable(0), new SpeedTable(1), new SpeedTable(2),
																 new SpeedTable(3), new SpeedTable(4), new SpeedTable(5),
																 new SpeedTable(6), new SpeedTable(7), new SpeedTable(8),
																 new SpeedTable(9), new SpeedTable(10), new SpeedTable(11) };
       #endregion

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

		#region properties

		[Browsable(false)]
		public string Dummy{
			// Fixed text that the class-level DefaultProperty attribute points the property grid
			// at.
			get{return "CRUX";}
		}

        [Browsable(false)]
		public	string ControllerType{
			get{return _ControllerType;}
			set{
				// Strings other than the three listed fall through and leave the type unchanged.
				// Choosing CRUX-A also sets the current to -1 and the micro-step to 0, so Current
				// shows "Unavailable" and MicroStepValue gives 0.0. Switching back to another type
				// does not restore either value; they stay until Current or MicroStepNo is set
				// again.
				switch(value){
				case "CRUX":
				case "CRUX-D":
					_ControllerType = value;
					break;
				case "CRUX-A":
					_ControllerType = value;
					_CurrentNo = -1;
					_MicroStepNo = 0;
					break;
				}
			}
		}
        
        [Category("Motion Control")]
		[DefaultValue("1")]
		public double Resolution{
			get{return _Resolution;}
			// Writing zero is ignored and the previous resolution stays. Negative values are
			// accepted.
			set{if(!value.Equals(0d))_Resolution = value;}
		}

		
		[Category("Origin Return")]
		[Description("SYS No.1 The offset value from the mechanical origin")]
        [DefaultValue(0)]
		public int OrgOffset{
			get{return _OrgOffset;}
			// Offsets beyond ±MaximumPulse are dropped and the old offset stays.
			set{if(!(MaximumPulse<Math.Abs(value)))_OrgOffset = value;}
		}

		[Category("Origin Return")]
		[Description("SYS No.2 ORG Type\n1-9")]
		[DefaultValue(4)]
		public int OrgType{
			get{return _OrgType;}
			set{
				// Accepts 1 to 9 inclusive, as described.
				if(value>0 && (!(value>9))){
					_OrgType = value;
				}
			}
		}

		[Category("Motion Control")]
		[Description("SYS No.6 Prescale for Motror Pulse\n0～1324217728")]
		[DefaultValue(0)]
		public int PmPrescale{
			get{return _PmPrescale;}
			set{
				// Accepts 0 up to MaximumPulse (16777215) inclusive; anything else leaves the
				// prescale unchanged.
				if((value>=0) && (!(MaximumPulse<value))){
					_PmPrescale = value;
				}
			}
		}

		[Category("Motion Control")]
		[Description("SYS No.7 Additional direction of Motror Pulse")]
		public int PmRotateChange{
			get{return _PmRotateChange;}
			// Only 0 or 1 is stored; other values are ignored.
			set{if(value.Equals(0)||value.Equals(1))_PmRotateChange = value;}
		}

		[Category("Motion Control")]
		[Description("SYS No.8 Limit Swap\n0: Normal 1: Inverse")]
		[DefaultValue(0)]
		public int LimitSwap{
			get{return _LimitSwap;}
			set{if(value.Equals(0) || value.Equals(1))_LimitSwap = value;}
		}

		[Category("Motion Control")]
		[Description("Jog Box RPS Pulse")]
		[DefaultValue(2000)]
		public int JogMovementAmount{
			get{return _JogMovementAmount;}
			// Magnitude must be below 16777215.
			set{if(Math.Abs(value)<MaximumPulse)_JogMovementAmount = value;}
		}

		[Browsable(false)]
		public int CcwLimitPulse{
			// Raw pulse value of the CCW soft limit, used by the CwSoftLimit setter to keep the
			// limits ordered.
			get{return _CcwSoftLimit;}
		}
		
		[Category("Software Limit")]
		[Description("CCW Software Limit\nPlease input by pulse.")]
		[DefaultValue("-∞")]
		public string CcwSoftLimit{
			get{
				// -MaximumPulse/2 truncates to -8388607. A stored value at or below that is shown
				// as "-∞" rather than as a number.
				if(_CcwSoftLimit > -MaximumPulse/2){
					return _CcwSoftLimit.ToString();
				}
				else{
					return "-∞";
				}
			}
			set{
				// Both "-∞" and an empty string mean no limit and store -8388607.
				if(value.Equals("-∞") || value.Equals("")){
					_CcwSoftLimit = -MaximumPulse/2;
				}
                else{
                    int tempVal;
                    try{
                        tempVal = Convert.ToInt32(value);
                    }
                    catch(Exception){
                        // Text that does not parse as an int keeps the previous value.
                        tempVal = _CcwSoftLimit;
                    }

                    // Clamps the parsed value into the range from -8388607 to the CW limit. For
                    // example, with the CW limit at 1000, input "2000" stores 999, while "1000" is
                    // kept as is, so the two limits may end up equal.
                    if(tempVal <= -MaximumPulse/2){
                        _CcwSoftLimit = -MaximumPulse/2;
                    }
                    else{
                        if(tempVal > CwLimitPulse){
                            _CcwSoftLimit = CwLimitPulse-1;
                        }
                        else{
                            _CcwSoftLimit = tempVal;
                        }
                    }
                }
			}
		}

		[Browsable(false)]
		public int CwLimitPulse{
			// Raw pulse value of the CW soft limit, used by the CcwSoftLimit setter to keep the
			// limits ordered.
			get{return _CwSoftLimit;}
		}

		[Category("Software Limit")]
		[Description("CW Software Limit\nPlease input by pulse.")]
		[DefaultValue("∞")]
		public string CwSoftLimit{
			get{
				// MaximumPulse/2-1 is 8388606. Values at or above it display as "∞".
				if(_CwSoftLimit < MaximumPulse/2-1){
					return _CwSoftLimit.ToString();
				}
				else{
					return "∞";
				}
			}
			set{
				if(value.Equals("∞") || value.Equals("")){
					_CwSoftLimit = MaximumPulse/2-1;
				}
                else{
                    int tempVal;
                    try{
                        tempVal = Convert.ToInt32(value);
                    }
                    catch(Exception){
                        // Text that does not parse as an int keeps the previous value.
                        tempVal = _CwSoftLimit;
                    }

                    // Mirror of the CCW clamp. Input at or above 8388606 becomes 8388606. With the
                    // CCW limit at -500, input "-800" stores -499, and "-500" is kept as is.
                    if(tempVal >= MaximumPulse/2-1){
                        _CwSoftLimit = MaximumPulse/2-1;
                    }
                    else{
                        if(tempVal < CcwLimitPulse){
                            _CwSoftLimit = CcwLimitPulse+1;
                        }
                        else{
                            _CwSoftLimit = tempVal;
                        }
                    }
                }
			}
		}

		[Category("Motion Control")]
		[Description("Stop Mode for JOG Button")]
		[DefaultValue(1)]
		[Browsable(false)]
		public int StopModeForJog{
			get{return _StopModeForJog;}
			set{
				// Any nonzero value is normalised to 1, so the field only ever holds 0 or 1.
				if(value.Equals(0)){
					_StopModeForJog = value;
				}
				else{
					_StopModeForJog = 1;
				}
			}
		}

		[Category("Motion Control")]
		[Description("Using EmgMode for JOG Button")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool UsingEmgModeForJog{
			get{
				// Boolean view of the same field used by StopModeForJog: 1 maps to true and 0 to
				// false. This is the browsable way to edit the jog stop mode.
				if(_StopModeForJog.Equals(1)){
					return true;
				}
				else{
					return false;
				}
			}
			set{
				if(value){
					_StopModeForJog = 1;
				}
				else{
					_StopModeForJog = 0;
				}
			}
		}

		[Category("Signal Logic")]
		[Description("SYS No.21 Limit Signal Logic\n0：NC　1：NO")]
		[DefaultValue(0)]
		public int LimitLogic{
			get{return _LimitLogic;}
			set{if(value.Equals(0) || value.Equals(1))_LimitLogic = value;}
		}

        [Category("Signal Logic")]
        [Description("SYS No.22 NORG Signal Logic\n0：NO　1：NC")]
        [DefaultValue(0)]
        public int NOrgSignalLogic{
            get{return _NOrgSignalLogic;}
            set{if(value.Equals(0) || value.Equals(1))_NOrgSignalLogic = value;}
        }

		[Category("Signal Logic")]
		[Description("SYS No.23ORG Signal Logic\n0：NO　1：NC")]
		[DefaultValue(0)]
		public int OrgSignalLogic{
			get{return _OrgSignalLogic;}
			set{if(value.Equals(0) || value.Equals(1))_OrgSignalLogic = value;}
		}

		[Category("Motor Driver")]
		[Description("SYS No.61 Motor Excitation\n0: OFF 1: ON")]
		[DefaultValue(1)]
		public int Excitation{
			get{return _Excitation;}
			set{if(value.Equals(0) || value.Equals(1))_Excitation = value;}
		}
		
        [Browsable(false)]
        public int CurrentNo{
            get{return _CurrentNo;}
            // Stores any number without checks. Current's getter shows "Unavailable" for values
            // outside 0-2.
            set{_CurrentNo = value;}
        }

        [Category("Motor Driver")]
        [Description("SYS No.67 Motor Current\n0: 0.75A 1: 0.35A 2：1.4A（Only CRUX-D）")]
        [DefaultValue("0.75A")]
        public string Current{
            get{
                switch (_CurrentNo){
                    case 0:
                        return "0.75A";
                    case 1:
                        return "0.35A";
                    case 2:   // CRUX-Dのみ1.4Aの設定ができる
                        return "1.4A";
                 default:
						return "Unavailable";
                    
                }
            }
            set{
				// On CRUX-A any text forces the current to -1.
				if(ControllerType.Equals("CRUX-A")){
					_CurrentNo = -1;
				}
				else{
					// Splitting on 'A' drops a trailing unit, so "0.75A" becomes "0.75". A bare
					// index such as "1" selects 0.35A. The 1.4A setting is taken only on CRUX-D;
					// on CRUX it, and any unrecognised text, leaves the current unchanged.
					switch(value.Split('A')[0]){
							 case "0.75":
						 case "0":
							 _CurrentNo = 0;
							 break;
						 case "0.35":
						 case "1":
							 _CurrentNo = 1;
							 break;
						 case "1.4":
						 case "1.40": // CRUX-Dのみ1.4Aの設定ができる
							 if(ControllerType.Equals("CRUX-D")){
								 _CurrentNo = 2;
							 }
							 break;
						 default:
							 break;
					 }
				}
			}
		}

        [Category("Motor Driver")]
        [Description("SYS No.66 Micro-Step Setting No.\n1-16")]
        [DefaultValue(2)]
        public string MicroStepNo{
            get {
				// Index 0 shows a fixed text. Any other index is shown as the index number, not
				// the divisor; use MicroStepValue for the divisor.
				switch(_MicroStepNo){
					case 0:
						return "Unavailavle";
					default:
						return MicroStepNumber.ToString();
				}
            }
            set {
				if(ControllerType.Equals("CRUX-A")){
					MicroStepNumber = 0;
				}
				else{
					// Convert.ToInt32 throws on text that is not an integer. Zero and negative
					// numbers are ignored, and MicroStepNumber then rejects indexes past the end
					// of MicroSteps, so this setter only stores 1 to 16.
					int tempVal = Convert.ToInt32(value);
					
					if(tempVal>0){
						MicroStepNumber = tempVal;
					}
				}
			}
        }        

        [Browsable(false)]
        public int MicroStepNumber{
            get{return _MicroStepNo;}
            set{
                // Accepts 0 to 16, which matches the 17 entries of MicroSteps. Index 0 is allowed
                // here, which lets ControllerType and the CRUX-A path select it.
                if(value>=0 && value<MicroSteps.Length){
                    _MicroStepNo = value;
                }
            }
        }

        [Category("Motor Driver")]
        [Description("Micro-Step Devision Number")]
        public double MicroStepValue{
            get{
                // Looks up the divisor for the current index. For example, index 6 gives 8.0.
                return MicroSteps[_MicroStepNo];
            }
        }
        
		#region Speed Table

		#region Speed Table  Properties

		[Description("Speed Table No.0")]
		public SpeedTable SpeedNo0{
			get{return SpeedTables[0];}
			set{SpeedTables[0] = value;}
		}

		[Description("Speed Table No.1")]
		public SpeedTable SpeedNo1{
			get{return SpeedTables[1];}
			set{SpeedTables[1] = value;}
		}

		[Description("Speed Table No.2")]
		public SpeedTable SpeedNo2{
			get{return SpeedTables[2];}
			set{SpeedTables[2] = value;}
		}

		[Description("Speed Table No.3")]
		public SpeedTable SpeedNo3{
			get{return SpeedTables[3];}
			set{SpeedTables[3] = value;}
		}

		[Description("Speed Table No.4")]
		public SpeedTable SpeedNo4{
			get{return SpeedTables[4];}
			set{SpeedTables[4] = value;}
		}

		[Description("Speed Table No.5")]
		public SpeedTable SpeedNo5{
			get{return SpeedTables[5];}
			set{SpeedTables[5] = value;}
		}

		[Description("Speed Table No.6")]
		public SpeedTable SpeedNo6{
			get{return SpeedTables[6];}
			set{SpeedTables[6] = value;}
		}

		[Description("Speed Table No.7")]
		public SpeedTable SpeedNo7{
			get{return SpeedTables[7];}
			set{SpeedTables[7] = value;}
		}

		[Description("Speed Table No.8")]
		public SpeedTable SpeedNo8{
			get{return SpeedTables[8];}
			set{SpeedTables[8] = value;}
		} 

		[Description("Speed Table No.9")]
		public SpeedTable SpeedNo9{
			get{return SpeedTables[9];}
			set{SpeedTables[9] = value;}
		}

		#endregion

		[TypeConverterAttribute(typeof(SpeedClassConverter))]
		[Category("Speed Table")]
		public class SpeedTable{

			/// <summary>
			/// A parameterless table gets the same values as jog table 9.
			/// SpeedClassConverter.ConvertFrom relies on this constructor before it overwrites the
			/// fields.
			/// </summary>
			public SpeedTable(){
				InputData(500,10000,52,2);
			}

			protected internal SpeedTable(int No){
				// Numbers outside 0-11 match no case, so all four fields keep their default of
				// zero.
				switch(No){
						// Jog operation table 
					case 0: InputData(500,1000,16,2); break;
					case 1: InputData(500,2000,20,2); break;
					case 2: InputData(500,3000,24,2); break;
					case 3: InputData(500,4000,28,2); break;
					case 4: InputData(500,5000,32,2); break;
					case 5: InputData(500,6000,36,2); break;
					case 6: InputData(500,7000,40,2); break;
					case 7: InputData(500,8000,44,2); break;
					case 8: InputData(500,9000,48,2); break;
					case 9: InputData(500,10000,52,2);break;

						// Setup speed table using at the origin return
					case 10: InputData(10,8000,50,2); break;

						// Changed ratio for CW/CCW limit sw speed table
					case 11: InputData(5,4000,25,2); break;
				}
			}

			private int _StartSpeed;
			[Description("Start Speed [PPS]")]
			public int StartSpeed{
				get{return _StartSpeed;}
				set{_StartSpeed = value;}
			}

			private int _TopSpeed;
			[Description("Top Speed [PPS]")]
			public int TopSpeed{
				get{return _TopSpeed;}
				set{_TopSpeed = value;}
			}

			private int _AccTime;
			[Description("Acc Time [10msec]")]
			public int AccTime{
				get{return _AccTime;}
				set{_AccTime = value;}
			}

			[Description("Dec Time [10msec]")]
			public int DecTime{
				// Read-only copy of AccTime, so deceleration always takes the same time as
				// acceleration.
				get{return _AccTime;}
			}

			private int _AccCurve;
			[Description("Acc-Dec Pattern\n1: Reactangular 2: Tapezpidal")]
			public int AccCurve{
				get{return _AccCurve;}
				set{
					// Only 1 or 2 is stored; other values leave the pattern unchanged.
					if(value>0 && value<=2){
						_AccCurve = value;
					}
				}
			}

			/// <summary>
			/// Writes all four fields directly, skipping the range check that the AccCurve setter
			/// applies.
			/// </summary>
			public void InputData(int startSpeed,int topSpeed,int accTime,int accCurve){
				_StartSpeed = startSpeed;
				_TopSpeed = topSpeed;
				_AccTime = accTime;
				_AccCurve = accCurve;
			}
		}

		#region SpeedClassConverter

		/// <summary>
		/// Lets the property grid show a SpeedTable as one line of text and edit that text, while
		/// still expanding the table into its individual properties.
		/// </summary>
		public class SpeedClassConverter : ExpandableObjectConverter{


			public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType){
				if(destinationType == typeof(SpeedTable)){
					return true;
				}
				return base.CanConvertTo(context, destinationType);
			}

			public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context
				, System.Globalization.CultureInfo culture, object value, System.Type destinationType){

				// Builds "start,top,acc,curve". For example, table 0 becomes "500,1000,16,2".
				// DecTime is left out because it always equals AccTime.
				if(destinationType == typeof(string) && value is SpeedTable){
					SpeedTable sp = (SpeedTable)value;
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append(sp.StartSpeed);
					sb.Append(",");
					sb.Append(sp.TopSpeed);
					sb.Append(",");
					sb.Append(sp.AccTime);
					sb.Append(",");
					sb.Append(sp.AccCurve);

					return sb.ToString();
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}

			public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
			{
				if(sourceType == typeof(string)){return true;}
				return base.CanConvertFrom(context, sourceType);
			}

			public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context
				, System.Globalization.CultureInfo culture, object value)
			{
				if(value is string){
					// Expects the four-field layout that ConvertTo writes, in the same order. The
					// result starts from the parameterless defaults, so an AccCurve value other
					// than 1 or 2 is ignored and leaves 2 in place.
					string[] parts = value.ToString().Split(',');
					SpeedTable sp = new SpeedTable();

					sp.StartSpeed = Convert.ToInt32(parts[0]);
					sp.TopSpeed = Convert.ToInt32(parts[1]);
					sp.AccTime = Convert.ToInt32(parts[2]);
					sp.AccCurve = Convert.ToInt32(parts[3]);

					return sp;
				}
				return base.ConvertFrom(context, culture, value);
			}
		}

		#endregion
		#endregion

		#endregion
		
		#region constructor method

		public Cru_SysParamE()
		{
			// この呼び出しは、コンポーネント デザイナで必要とされます。
			InitializeComponent();	
		}

		/// <summary>
		/// Registers the component with the designer's container before creating its own inner
		/// container, so the owner's disposal reaches it.
		/// </summary>
		public Cru_SysParamE(System.ComponentModel.IContainer container)
		{
			// この呼び出しは、コンポーネント デザイナで必要とされます。
			container.Add(this);
			InitializeComponent();
		}
		#endregion
		#region Field Data
       
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The inner container is released only on explicit disposal. It is skipped during
            // finalization and when InitializeComponent has not run.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
        }
		#endregion
    }
}
