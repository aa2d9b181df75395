/*
 * Holds one controller's system parameters as a designer Component whose public properties a
 * property grid can show, grouped by Category and labelled by Description. Each value lives in a
 * private backing field, and most setters check the incoming value and keep the previous one when
 * it falls outside the accepted set. A few setters coerce instead, and a few store whatever they
 * get. The two software limits are ints shown as strings, with infinity markers standing for "no
 * limit". Each limit's setter clamps against the other's current value, so the order in which they
 * are assigned matters. Twelve SpeedTable objects sit in a public array that per-slot properties
 * read and write, and a nested converter turns a table to and from comma-separated text.
 */
using System;
using System.ComponentModel;
using System.Text;

/// ==================================================
/// 
/// Ari_SysParamクラス
/// 
/// 2019/05/13：PermitRange、RetryCount、WaitTimeの値の上限を10万から1万に修正
/// 
/// ==================================================

namespace SystemParam
{
    /// <summary>
    /// Some properties come in pairs that share one backing field: a hidden raw form
    /// (Browsable(false)) and a visible checked or translated form. Writing either form changes
    /// what the other returns.
    /// </summary>
    public class Ari_SysParam:Component
    {
        /// <summary>
        /// Upper bound for the prescale, backlash, offset and encoder ranges. Half of it marks the
        /// soft-limit sentinels: -67108864 for CCW and 67108863 for CW.
        /// </summary>
        const int MaximumPulse = 134217728;

        /// <summary>
        /// Released by Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Field initializers have already set every default before the constructor body runs.
        /// </summary>
        public Ari_SysParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the instance with the container, so disposing the container also disposes this
        /// component.
        /// </summary>
        public Ari_SysParam(IContainer container)
        {
            //
            // SystemParamクラスのデバイスデザイナのサポートに必要です
            //
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Hidden from the property grid and always returns the same constant text, whatever the
        /// other settings hold.
        /// </summary>
        [Browsable(false)]
        [Description("印刷用のダミープロパティ")]
        public string Dummy
        {
            get
            {
                return "ARIES";
            }
        }


        #region 駆動制御

        /// <summary>
        /// Any non-zero double is accepted, negative values included. A zero is rejected and the
        /// previous resolution kept.
        /// </summary>
        double _Resolution = 1;    // 制御分解能
        [Category("駆動制御")]
        [Description("制御分解能\nGUIの表示に使用されます")]
        [DefaultValue("1")]
        public double Resolution
        {
            get
            {
                return _Resolution;
            }
            set
            {
                // The int literal converts to 0.0, so double.Equals(double) is used; 0.0 and -0.0
                // both compare equal and are refused.
                if (value.Equals(0) == false)
                {
                    _Resolution = value;
                }
            }
        }

        /// <summary>
        /// Accepts 0 through 134217728 inclusive. A negative value or anything larger leaves the
        /// old prescale in place.
        /// </summary>
        int _PmPrescale = 0;      // Sys No.6
        [Category("駆動制御")]
        [Description("SYS No.6: パルス値のプリスケール\n0～134,217,728")]
        [DefaultValue(0)]
        public int PmPrescale
        {
            get
            {
                return _PmPrescale;
            }
            set
            {
                if (value >= 0 && Math.Abs(MaximumPulse) >= value)
                {
                    _PmPrescale = value;
                }
            }
        }

        /// <summary>
        /// Only 0 or 1 is stored; any other value is ignored and the current direction stays.
        /// </summary>
        int _PmRotateChange = 0;  // Sys No.7
        [Category("駆動制御")]
        [Description("SYS No.7: モータパルスの加算方向\n0：CW方向　1：CCW方向")]
        [DefaultValue(0)]
        public int PmRotateChange
        {
            get
            {
                return _PmRotateChange;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _PmRotateChange = value;
                }
            }
        }

        /// <summary>
        /// Only 0 or 1 is accepted, with the same keep-old-value rule as the other two-state
        /// settings.
        /// </summary>
        int _LimitSwap = 0;       // Sys No.8
        [Category("駆動制御")]
        [Description("SYS No.8: リミット信号の入れ替え\n0：なし　1：逆転")]
        [DefaultValue(0)]
        public int LimitSwap
        {
            get
            {
                return _LimitSwap;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _LimitSwap = value;
                }
            }
        }

        /// <summary>
        /// Accepts only 1 or 2. For example, 0 or 3 leaves the default of 2 unchanged.
        /// </summary>
        int _PmClock = 2;         // Sys No.9
        [Category("駆動制御")]
        [Description("SYS No.9: パルス出力方式の切り替え\n1：1CLK　2：2CLK")]
        [DefaultValue(2)]
        public int PmClock
        {
            get
            {
                return _PmClock;
            }
            set
            {
                if (value > 0 && value <= 2)
                {
                    _PmClock = value;
                }
            }
        }

        /// <summary>
        /// Stored with no range check, so values other than the two named in the description can be
        /// written.
        /// </summary>
        int _PmLogic = 0;         // Sys No.10
        [Category("駆動制御")]
        [Description("SYS No.10: パルス出力論理切り替え\n0：正　1：負")]
        [DefaultValue(0)]
        public int PmLogic
        {
            get
            {
                return _PmLogic;
            }
            set
            {
                _PmLogic = value;
            }
        }

        /// <summary>
        /// Same range as PmPrescale, 0 through 134217728. Out-of-range input is dropped silently.
        /// </summary>
        int _BacklashPulse = 0;   // Sys No.11
        [Category("駆動制御")]
        [Description("SYS No.11: バックラッシュ補正のパルス数\n0～134,217,728")]
        [DefaultValue(0)]
        public int BacklashPulse
        {
            get
            {
                return _BacklashPulse;
            }
            set
            {
                if (value >= 0 && value <= Math.Abs(MaximumPulse))
                {
                    _BacklashPulse = value;
                }
            }
        }

        /// <summary>
        /// No validation: any int is stored, including values outside the 0 to 4 range that the
        /// description names.
        /// </summary>
        int _BacklashType = 0;    // Sys No.12
        [Category("駆動制御")]
        [Description("SYS No.12: バックラッシュ補正方法\n0：補正なし　1～4：補正方式選択")]
        [DefaultValue(0)]
        public int BacklashType
        {
            get
            {
                return _BacklashType;
            }
            set
            {
                _BacklashType = value;
            }
        }


        /// <summary>
        /// Shared backing for CcwLimitPulse and CcwSoftLimit. The initial -67108864 is the sentinel
        /// that the CcwSoftLimit getter shows as "-∞".
        /// </summary>
        int _CcwSoftLimit = -MaximumPulse/2;
        /// <summary>
        /// Raw int access that bypasses the parsing, the sentinel handling and the clamp against
        /// the CW limit performed by CcwSoftLimit.
        /// </summary>
        [Browsable(false)]
        public int CcwLimitPulse
        {
            get
            {
                return _CcwSoftLimit;
            }
            set
            {
                _CcwSoftLimit = value;
            }
        }

        /// <summary>
        /// Stored as given. Nothing in this class consults it when reading or writing the limit
        /// values themselves.
        /// </summary>
        int _SoftLimitSetting = 0;  // Sys No.13
        [Category("ソフトウェアリミット")]
        [Description("SYS No.13: コントローラのソフトウェアリミットを設定します。\n0：不使用　1：使用")]
        [DefaultValue(0)]
        public int SoftLimitSetting
        {
            get
            {
                return _SoftLimitSetting;
            }
            set
            {
                _SoftLimitSetting = value;
            }
        }

        /// <summary>
        /// String form of the CCW limit, so the grid can show "-∞" instead of the sentinel number.
        /// It reads and writes _CcwSoftLimit, which it shares with CcwLimitPulse.
        /// </summary>
        [Category("ソフトウェアリミット")]
        [Description("SYS No.15: CCW方向のソフトウェアリミットです。\nパルスで入力してください。")]
        [DefaultValue("-∞")]
        public string CcwSoftLimit
        {
            get
            {
                // Any stored value at or below -67108864 reads as "-∞". For example, -67108863 is
                // still shown as the number.
                if (_CcwSoftLimit > -MaximumPulse/2)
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
                 // "-∞" and the empty string both reset to the no-limit value. Text that does not
                 // parse as an Int32 keeps the current limit.
                 if (value.Equals("-∞") || value.Equals(""))
                 {
                     _CcwSoftLimit = -MaximumPulse / 2;
                 }
                 else
                 {
                     int tempVal;
                     // Convert.ToInt32 throws on non-numeric text or text outside the Int32 range.
                     // Falling back to the current limit sends that value back through the same
                     // clamps below.
                     try
                     {
                         tempVal = Convert.ToInt32(value);
                     }
                     catch (Exception)
                     {
                         tempVal = _CcwSoftLimit;
                     }

                     // Traced with the CW limit at 1000: "2000" stores 999, "500" stores 500, and
                     // "-70000000" stores -67108864, which reads back as "-∞". The clamp reads the
                     // CW value current at the moment of the call.
                     if (tempVal > -MaximumPulse/2)
                     {
                         if (tempVal > CwLimitPulse)
                         {
                             _CcwSoftLimit = CwLimitPulse - 1;
                         }
                         else
                         {
                             _CcwSoftLimit = tempVal;
                         }
                     }
                     else 
                     {
                         _CcwSoftLimit = -MaximumPulse / 2;
                     }
                 }
            }
        }

        /// <summary>
        /// Shared backing for CwLimitPulse and CwSoftLimit. The initial 67108863 is the sentinel
        /// that the CwSoftLimit getter shows as "∞".
        /// </summary>
        int _CwSoftLimit = MaximumPulse/2 -1;
        /// <summary>
        /// Raw int access with none of the clamping that CwSoftLimit applies, so it can store a
        /// value below the CCW limit.
        /// </summary>
        [Browsable(false)]
        public int CwLimitPulse
        {
            get
            {
                return _CwSoftLimit;
            }
            set
            {
                _CwSoftLimit = value;
            }
        }

        /// <summary>
        /// Mirror of CcwSoftLimit for the CW side. Because each setter clamps against the other's
        /// current value, loading both limits in sequence can alter the second: with CCW at 500,
        /// setting CW to "100" stores 501.
        /// </summary>
        [Category("ソフトウェアリミット")]
        [Description("SYS No.14 CW方向のソフトウェアリミットです。\nパルスで入力してください。")]
        [DefaultValue("∞")]
        public string CwSoftLimit
        {
            get
            {
                // Values at or above 67108863 read as "∞". For example, 67108862 is shown as the
                // number.
                if (_CwSoftLimit < MaximumPulse/2 -1)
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
                // "∞" and the empty string both reset to the no-limit value. Text that does not
                // parse as an Int32 keeps the current limit.
                if (value.Equals("∞") || value.Equals(""))
                {
                    _CwSoftLimit = MaximumPulse / 2 - 1;
                }
                else
                {
                    int tempVal;
                    try
                    {
                        tempVal = Convert.ToInt32(value);
                    }
                    catch (Exception)
                    {
                        tempVal = _CwSoftLimit;
                    }

                    // A parsed value at or above 67108863 is stored as the no-limit value, which
                    // the getter shows as "∞". A value below the current CCW limit is raised to
                    // CCW limit + 1.
                    if (tempVal < MaximumPulse / 2 - 1)
                    {
                        if (tempVal < CcwLimitPulse)
                        {
                            _CwSoftLimit = CcwLimitPulse + 1;
                        }
                        else
                        {
                            _CwSoftLimit = tempVal;
                        }
                    }
                    else
                    {
                        _CwSoftLimit = MaximumPulse / 2 - 1;
                    }
                }
            }
        }

        /// <summary>
        /// No range check and no DefaultValue attribute, unlike most neighbouring properties. Any
        /// int, including zero or negative, is stored.
        /// </summary>
        int _TopSpeedLimit = 50000; // Sys No.16
        [Category("駆動制御")]
        [Description("SYS No.16: 最高速度制限値")]
        public int TopSpeedLimit
        {
            get
            {
                return _TopSpeedLimit;
            }
            set
            {
                _TopSpeedLimit = value;
            }
        }

        /// <summary>
        /// Coerces rather than rejects: 0 is stored as 0, and every other value, for example 5 or
        /// -1, becomes 1.
        /// </summary>
        int _StopModeForJog = 1;
        [Category("駆動制御")]
        [Description("JOGボタンの停止方式")]
        [DefaultValue(1)]
        [Browsable(false)]
        public int StopModeForJog
        {
            get
            {
                return _StopModeForJog;
            }
            set
            {
                if (value.Equals(0))
                {
                    _StopModeForJog = value;
                }
                else
                {
                    _StopModeForJog = 1;
                }
            }
        }

        /// <summary>
        /// Grid-visible boolean view of the hidden StopModeForJog field. True maps to 1 and false
        /// to 0, so either property changes the other.
        /// </summary>
        [Category("駆動制御")]
        [Description("JOGボタンを緊急停止にする")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool UsingEmgModeForJog
        {
            get
            {
                return _StopModeForJog.Equals(1);
            }
            set
            {
                if (value)
                {
                    _StopModeForJog = 1;
                }
                else
                {
                    _StopModeForJog = 0;
                }
            }
        }

        #endregion 駆動制御


        #region 原点復帰

        /// <summary>
        /// Range check is symmetric around zero, unlike the prescale and backlash values, which
        /// must be non-negative.
        /// </summary>
        int _OrgOffset = 0;  // Sys No.1
        [Category("原点復帰")]
        [Description("SYS No.1: 原点オフセット値")]
        [DefaultValue(0)]
        public int OrgOffset
        {
            get
            {
                return _OrgOffset;
            }
            set
            {
                // Offsets from -134217728 to 134217728 are accepted.
                if (MaximumPulse >= Math.Abs(value))
                {
                    _OrgOffset = value;
                }
            }
        }

        /// <summary>
        /// Accepts 1 through 15. Zero, negatives and 16 or more keep the current method.
        /// </summary>
        int _OrgType = 4;       // Sys No.2
        [Category("原点復帰")]
        [Description("SYS No.2: 原点復帰方式\n1～15")]
        [DefaultValue(4)]
        public int OrgType
        {
            get
            {
                return _OrgType;
            }
            set
            {
                if (value > 0 && value <= 15)
                {
                    _OrgType = value;
                }
            }
        }

        /// <summary>
        /// The upper bound works out to 500 * 1000 * 10 = 5,000,000 PPS. Zero or negative speeds
        /// are refused.
        /// </summary>
        int _OrgScanSpeed = 500; // Sys No.3
        [Category("原点復帰")]
        [Description("SYS No.3: 原点サーチ時の速度(PPS)")]
        [DefaultValue(500)]
        public int OrgScanSpeed
        {
            get
            {
                return _OrgScanSpeed;
            }
            set
            {
                if (value > 0 && value <= 500 * 1000 * 10)
                {
                    _OrgScanSpeed = value;
                }
            }
        }

        #endregion 原点復帰

        #region 信号論理

        /// <summary>
        /// Two-state signal logic; any value other than 0 or 1 is ignored.
        /// </summary>
        int _LimitLogic = 0;    // Sys No.21
        [Category("信号論理")]
        [Description("SYS No.21: リミット信号論理の変更\n0：NC　1：NO")]
        [DefaultValue(0)]
        public int LimitLogic
        {
            get
            {
                return _LimitLogic;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _LimitLogic = value;
                }
            }
        }

        /// <summary>
        /// Same 0-or-1 check as LimitLogic. Note that the meaning of 0 differs from LimitLogic's
        /// according to the descriptions.
        /// </summary>
        int _NOrgSignalLogic = 0;   // Sys No.22
        [Category("信号論理")]
        [Description("SYS No.22: 原点近接センサ信号論理の変更\n0：NO　1：NC")]
        [DefaultValue(0)]
        public int NOrgSignalLogic
        {
            get
            {
                return _NOrgSignalLogic;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _NOrgSignalLogic = value;
                }
            }
        }
        
        /// <summary>
        /// Same 0-or-1 rule as the proximity-sensor logic above.
        /// </summary>
        int _OrgSignalLogic = 0;    // Sys No.23
        [Category("信号論理")]
        [Description("SYS No.23: 原点センサ信号論理の変更\n0：NO　1：NC")]
        [DefaultValue(0)]
        public int OrgSignalLogic
        {
            get
            {
                return _OrgSignalLogic;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _OrgSignalLogic = value;
                }
            }
        }

        #endregion 信号論理

        #region エンコーダ
        /// <summary>
        /// Only 1, 2 or 4 are stored. A 3, for example, falls to the default branch and leaves the
        /// current multiplier.
        /// </summary>
        int _EncMultiplicity = 4;   // Sys No.31
        [Category("エンコーダ")]
        [Description("SYS No.31: エンコーダ値の逓倍\n1：1逓倍　2：2逓倍　4：4逓倍")]
        [DefaultValue(4)]
        public int EncMultiplicity
        {
            get
            {
                return _EncMultiplicity;
            }
            set
            {
                switch (value)
                {
                    case 1:
                        _EncMultiplicity = value;
                        break;
                    case 2:
                        _EncMultiplicity = value;
                        break;
                    case 4:
                        _EncMultiplicity = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts 0 through 134217728, matching the pulse prescale range.
        /// </summary>
        int _EncPrescale = 0;   // Sys No.32
        [Category("エンコーダ")]
        [Description("SYS No.32: エンコーダ値のプリスケール\n0～134,217,728}")]
        [DefaultValue(0)]
        public int EncPrescale
        {
            get
            {
                return _EncPrescale;
            }
            set
            {
                if (value >= 0 && value <= MaximumPulse)
                {
                    _EncPrescale = value;
                }
            }
        }

        /// <summary>
        /// The lower bound of 1 means this setter can never make the denominator zero; the default
        /// is also 1.
        /// </summary>
        int _EncCalcDen = 1;    // Sys No.34
        [Category("エンコーダ")]
        [Description("SYS No.34: エンコーダ値の換算係数の分母\n1～134,217,728")]
        [DefaultValue(1)]
        public int EncCalcDen
        {
            get
            {
                return _EncCalcDen;
            }
            set
            {
                if (value >= 1 && value <= MaximumPulse)
                {
                    _EncCalcDen = value;
                }
            }
        }

        /// <summary>
        /// Same 1 through 134217728 range as the denominator, so the factor built from the pair is
        /// always positive.
        /// </summary>
        int _EncCalcNum = 1;    // Sys No.33
        [Category("エンコーダ")]
        [Description("SYS No.33: エンコーダ値の換算係数の分子\n1～134,217,728}")]
        [DefaultValue(1)]
        public int EncCalcNum
        {
            get
            {
                return _EncCalcNum;
            }
            set
            {
                if (value >= 1 && value <= MaximumPulse)
                {
                    _EncCalcNum = value;
                }
            }
        }

        /// <summary>
        /// Same rule as Resolution: a zero value is refused and any other double, negative
        /// included, is kept.
        /// </summary>
        double _EncResolution = 1;   // エンコーダ分解能
        [Category("エンコーダ")]
        [Description("エンコーダの分解能")]
        public double EncResolution
        {
            get
            {
                return _EncResolution;
            }
            set
            {
                if (value.Equals(0) == false)
                {
                    _EncResolution = value;
                }
            }
        }
        /// <summary>
        /// Two-state direction flag; values other than 0 and 1 leave it unchanged.
        /// </summary>
        int _EncRotateChange = 0;   // Sys No.35
        [Category("エンコーダ")]
        [Description("SYS No.35: エンコーダ加算方向\n0：CW方向　1：CCW方向")]
        [DefaultValue(0)]
        public int EncRotateChange
        {
            get
            {
                return _EncRotateChange;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _EncRotateChange = value;
                }
            }
        }

        /// <summary>
        /// Defaults to 1 rather than 0. Only 0 and 1 pass the switch; everything else is discarded.
        /// </summary>
        int _EncZphaseLogic = 1;    // Sys No.36
        [Category("エンコーダ")]
        [Description("SYS No.36: エンコーダZ相論理\n0：正　1：負")]
        [DefaultValue(1)]
        public int EncZphaseLogic
        {
            get
            {
                return _EncZphaseLogic;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _EncZphaseLogic = value;
                        break;
                    case 1:
                        _EncZphaseLogic = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Kept in the encoder region but placed in the origin-return grid category. Only 0 or 1 is
        /// stored.
        /// </summary>
        int _EncSyncWrite = 0;  // Sys No.37
        [Category("原点復帰")]
        [Description("SYS No.37: 原点復帰時のエンコーダ座標同期\n0：同期しない　1：同期する")]
        [DefaultValue(0)]
        public int EncSyncWrite
        {
            get
            {
                return _EncSyncWrite;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _EncSyncWrite = value;
                }
            }
        }

        #endregion エンコーダ

        #region フィードバック

        int _FeedBack = 0;      // Sys No.41
        [Category("フィードバック")]
        [Description("SYS No.41: フィードバック制御方式\n0：補正なし　1：位置決め時のみ補正　2：常時補正")]
        [DefaultValue(0)]
        public int FeedBack
        {
            get
            {
                return _FeedBack;
            }
            set
            {
                // Accepts the three modes listed in the description, 0 to 2.
                if (value >= 0 && value <= 2)
                {
                    _FeedBack = value;
                }
            }
        }

        /// <summary>
        /// Unlike RetryCount and WaitTime, zero is allowed here; the range is 0 through 10,000.
        /// </summary>
        int _PermitRange = 1;   // Sys No.42
        [Category("フィードバック")]
        [Description("SYS No.42: フィードバックの許容範囲\n0～10,000")]
        [DefaultValue("1")]
        public int PermitRange
        {
            get
            {
                return _PermitRange;
            }
            set
            {
                if (value >= 0 && value <= 10000)
                {
                    _PermitRange = value;
                }
            }
        }

        /// <summary>
        /// Must be at least 1 and at most 10,000. Zero or negative counts are refused.
        /// </summary>
        int _RetryCount = 100;  // Sys No.43
        [Category("フィードバック")]
        [Description("SYS No.43: リトライ回数\n1～10,000")]
        [DefaultValue(100)]
        public int RetryCount
        {
            get
            {
                return _RetryCount;
            }
            set
            {
                if (value > 0 && value <= 10000)
                {
                    _RetryCount = value;
                }
            }
        }

        /// <summary>
        /// Accepts 1 through 10,000 with the same keep-old-value rule as RetryCount.
        /// </summary>
        int _WaitTime = 100;    // Sys No.44
        [Category("フィードバック")]
        [Description("SYS No.44: フィードバックの繰り返しの停止時間\n1～10,000[msec]")]
        [DefaultValue(100)]
        public int WaitTime
        {
            get
            {
                return _WaitTime;
            }
            set
            {
                if (value > 0 && value <= 10000)
                {
                    _WaitTime = value;
                }
            }
        }

        #endregion フィードバック

        #region モータドライバ

        /// <summary>
        /// Two-state flag defaulting to 1; only 0 or 1 replaces it.
        /// </summary>
        int _Excitation = 1;    // Sys No.61
        [Category("モータドライバ")]
        [Description("No.61: モータ励磁\n0：励磁OFFまたはサーボOFF 1：励磁ONまたはサーボON")]
        [DefaultValue(1)]
        public int Excitation
        {
            get
            {
                return _Excitation;
            }
            set
            {
                if (value.Equals(0) || value.Equals(1))
                {
                    _Excitation = value;
                }
            }
        }

        /// <summary>
        /// Stored without any check, so any int value is kept.
        /// </summary>
        int _ServoUsed = 0;      // Sys No.62
        [Category("モータドライバ")]
        [Description("SYS No.62: サーボモータ仕様\n0：パルスモータ使用 1：サーボモータ使用")]
        [DefaultValue(0)]
        public int ServoUsed
        {
            get
            {
                return _ServoUsed;
            }
            set
            {
                _ServoUsed = value;
            }
        }

        /// <summary>
        /// Only 0 or 1 is stored. ServoAlarmUsed reads this same field.
        /// </summary>
        int _ServoAlarmVarid = 0; // Sys No.63 
        [Category("モータドライバ")]
        [Description("SYS No.63: サーボアラーム\n0：無効 1：有効")]
        [DefaultValue(0)]
        public int ServoAlarmValid
        {
            get
            {
                return _ServoAlarmVarid;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _ServoAlarmVarid = value;
                        break;
                    case 1:
                        _ServoAlarmVarid = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Read-only, and true only when _ServoAlarmVarid is 1 (valid).
        /// </summary>
        [Browsable(false)]
        public bool ServoAlarmUsed
        {
            get
            {
                return _ServoAlarmVarid.Equals(1);
            }
        }

        /// <summary>
        /// Two-state switch; any value outside 0 and 1 is ignored.
        /// </summary>
        int _MicroStepMode = 0;    // Sys No.65
        [Category("モータドライバ")]
        [Description("SYS No.65: マイクロステップM1/M2の切り替え\n0：M1 1：M2")]
        [DefaultValue(0)]
        public int MictoStepMode
        {
            get
            {
                return _MicroStepMode;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _MicroStepMode = value;
                        break;
                    case 1:
                        _MicroStepMode = value;
                        break;
                    default:
                        break;
                }
            }
        }

        # endregion モータドライバ


        #region 緊急停止

        /// <summary>
        /// Only 0 or 1 is accepted; anything else keeps the current stop mode.
        /// </summary>
        int _StopEmg = 0;    // Sys No.99
        [Category("緊急停止")]
        [Description("SYS No.99: 緊急停止モード\n0：減速停止　1：緊急停止")]
        [DefaultValue(0)]
        public int StopEmg
        {
            get
            {
                return _StopEmg;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _StopEmg = value;
                        break;
                    case 1:
                        _StopEmg = value;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion 緊急停止
        
        #region トリガ出力

        /// <summary>
        /// Accepts 0, 1, 2 or 4 to match the listed sources. A 3 is ignored like any other unlisted
        /// value.
        /// </summary>
        int _TrgSource = 0;       // Sys No.51
        [Category("トリガ出力")]
        [Description("SYS No.51: トリガ信号源の選択\n0：モータパルス　1：エンコーダパルス（1逓倍）\n2：エンコーダパルス（2逓倍）　\n4：エンコーダパルス（4逓倍） ")]
        [DefaultValue(0)]
        [Browsable(false)]
        public int TrgSource
        {
            get
            {
                return _TrgSource;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _TrgSource = value;
                        break;
                    case 1:
                        _TrgSource = value;
                        break;
                    case 2:
                        _TrgSource = value;
                        break;
                    case 4:
                        _TrgSource = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Hidden from the grid; two-state edge selection with the usual 0-or-1 check.
        /// </summary>
        int _TrgEdge = 0;       // Sys No.52
        [Category("トリガ出力")]
        [Description("SYS No.52:トリガ信号のエッジの選択\n0；立上がり　1：立下り")]
        [DefaultValue(0)]
        [Browsable(false)]
        public int TrgEdge
        {
            get
            {
                return _TrgEdge;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _TrgEdge = value;
                        break;
                    case 1:
                        _TrgEdge = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts 1 through 100,000. Zero would give no division ratio, and it is refused along
        /// with negatives.
        /// </summary>
        int _TrgPitch = 1;      // Sys No.53 
        [Category("トリガ出力")]
        [Description("SYS No.53: モータパルス分周比設定\n1～100,000")]
        [DefaultValue(1)]
        [Browsable(false)]
        public int TrgPitch
        {
            get
            {
                return _TrgPitch;
            }
            set
            {
                if (value > 0 && value <= 100000)
                {
                    _TrgPitch = value;
                }
            }
        }

        /// <summary>
        /// Same 1 through 100,000 range as TrgPitch.
        /// </summary>
        int _TrgEncPitch = 1;   // Sys No.54
        [Category("トリガ出力")]
        [Description("SYS No.54: エンコーダパルス分周比設定\n1〜100,000")]
        [DefaultValue(1)]
        [Browsable(false)]
        public int TrgEncPitch
        {
            get
            {
                return _TrgEncPitch;
            }
            set
            {
                if (value > 0 && value <= 100000)
                {
                    _TrgEncPitch = value;
                }
            }
        }

        /// <summary>
        /// Holds a width code from 1 to 4, not microseconds. TrgPulseWidthNo reads and writes the
        /// code with no check, so any int can land here.
        /// </summary>
        int _TrgPulseWidth = 2;     // Sys No.55
        [Browsable(false)]
        public int TrgPulseWidthNo
        {
            get
            {
                return _TrgPulseWidth;
            }
            set
            {
                _TrgPulseWidth = value;
            }
        }

        /// <summary>
        /// Translates between the stored code and microseconds: code 1 gives 1, 2 gives 10, 3 gives
        /// 100, and 4 gives 1000.
        /// </summary>
        [Category("トリガ出力")]
        [Description("SYS No.55: トリガ出力のパルス幅[μsec]")]
        [DefaultValue(100)]
        [Browsable(false)]
        public int TrgPulseWidth
        {
            get
            {
                switch (_TrgPulseWidth)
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
                        // An unrecognised code, for example one written through TrgPulseWidthNo,
                        // reads as 100.
                        return 100;
                }
            }
            set
            {
                // Accepts either a code or a microsecond value. Setting 100 or 3 both store code
                // 3, which reads back as 100; 1 is both a code and 1 μs. Any other value, such as
                // 50, is ignored.
                switch (value)
                {
                    case 1:
                        _TrgPulseWidth = 1;
                        break;
                    case 2:
                        _TrgPulseWidth = 2;
                        break;
                    case 10:
                        _TrgPulseWidth = 2;
                        break;
                    case 3:
                        _TrgPulseWidth = 3;
                        break;
                    case 100:
                        _TrgPulseWidth = 3;
                        break;
                    case 4:
                        _TrgPulseWidth = 4;
                        break;
                    case 1000:
                        _TrgPulseWidth = 4;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Two-state output logic; only 0 and 1 are stored.
        /// </summary>
        int _TrgLogic = 0;      // Sys No.56
        [Category("トリガ出力")]
        [Description("SYS No.56: トリガ出力の論理切替")]
        [DefaultValue(0)]
        [Browsable(false)]
        public int TrgLogic
        {
            get
            {
                return _TrgLogic;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _TrgLogic = value;
                        break;
                    case 1:
                        _TrgLogic = value;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion トリガ出力


        #region 速度テーブル

        /// <summary>
        /// Slot index equals the table number passed to the SpeedTable constructor. Slots 10 and 11
        /// back Speed_Hi and Speed_Lo. As a public field, both the array and its elements can be
        /// replaced from outside.
        /// </summary>
        [Browsable(false)]
        public SpeedTable[] SpeedTables = new SpeedTable[]
        {
            new SpeedTable(0), new SpeedTable(1), new SpeedTable(2), new SpeedTable(3),
            new SpeedTable(4), new SpeedTable(5), new SpeedTable(6), new SpeedTable(7),
            new SpeedTable(8), new SpeedTable(9), new SpeedTable(10), new SpeedTable(11)
        };

        /// <summary>
        /// Returns the object held in slot 0, not a copy, so editing its members through the grid
        /// changes the stored table. Assigning replaces the slot. The same holds for SpeedNo1
        /// through SpeedNo9.
        /// </summary>
        [Description("速度テーブル No.0")]
        public SpeedTable SpeedNo0
        {
            get
            {
                return SpeedTables[0];
            }
            set
            {
                SpeedTables[0] = value;
            }
        }

        [Description("速度テーブル No.1")]
        public SpeedTable SpeedNo1
        {
            get
            {
                return SpeedTables[1];
            }
            set
            {
                SpeedTables[1] = value;
            }
        }

        [Description("速度テーブル No.2")]
        public SpeedTable SpeedNo2
        {
            get
            {
                return SpeedTables[2];
            }
            set
            {
                SpeedTables[2] = value;
            }
        }

        [Description("速度テーブル No.3")]
        public SpeedTable SpeedNo3
        {
            get
            {
                return SpeedTables[3];
            }
            set
            {
                SpeedTables[3] = value;
            }
        }

        [Description("速度テーブル No.4")]
        public SpeedTable SpeedNo4
        {
            get
            {
                return SpeedTables[4];
            }
            set
            {
                SpeedTables[4] = value;
            }
        }

        [Description("速度テーブル No.5")]
        public SpeedTable SpeedNo5
        {
            get
            {
                return SpeedTables[5];
            }
            set
            {
                SpeedTables[5] = value;
            }
        }

        [Description("速度テーブル No.6")]
        public SpeedTable SpeedNo6
        {
            get
            {
                return SpeedTables[6];
            }
            set
            {
                SpeedTables[6] = value;
            }
        }

        [Description("速度テーブル No.7")]
        public SpeedTable SpeedNo7
        {
            get
            {
                return SpeedTables[7];
            }
            set
            {
                SpeedTables[7] = value;
            }
        }

        [Description("速度テーブル No.8")]
        public SpeedTable SpeedNo8
        {
            get
            {
                return SpeedTables[8];
            }
            set
            {
                SpeedTables[8] = value;
            }
        }

        [Description("速度テーブル No.9")]
        public SpeedTable SpeedNo9
        {
            get
            {
                return SpeedTables[9];
            }
            set
            {
                SpeedTables[9] = value;
            }
        }

        /// <summary>
        /// Reads and writes slot 10, which starts with the values built by SpeedTable(10).
        /// </summary>
        [Description("ジョイスティック高速の速度テーブル")]
        public SpeedTable Speed_Hi
        {
            get
            {
                return SpeedTables[10];
            }
            set
            {
                SpeedTables[10] = value;
            }
        }

        /// <summary>
        /// Reads and writes slot 11, which starts with the values built by SpeedTable(11).
        /// </summary>
        [Description("ジョイスティック低速の速度テーブル")]
        public SpeedTable Speed_Lo
        {
            get
            {
                return SpeedTables[11];
            }
            set
            {
                SpeedTables[11] = value;
            }
        }

        /// <summary>
        /// Lets the grid expand a SpeedTable into its members and show or edit the whole table as
        /// one comma-separated line.
        /// </summary>
        private class SpeedClassConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// Reports SpeedTable as a supported destination; every other destination type is left
            /// to ExpandableObjectConverter.
            /// </summary>
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                if (destinationType == typeof(SpeedTable))
                {
                    return true;
                }

                return base.CanConvertTo(context, destinationType);
            }



            /// <summary>
            /// Writes the five members in a fixed order: start, top, acceleration, deceleration,
            /// pattern. Table 0's defaults, for example, become "500,1000,16,16,2", the order
            /// ConvertFrom expects.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && value is SpeedTable)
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
                    sb.Append(",");
                    sb.Append(st.AccDecPattern);

                    return sb.ToString();
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }

            /// <summary>
            /// Accepting string input is what routes edited text to ConvertFrom.
            /// </summary>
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
                    // Reads the first five comma-separated parts in the ConvertTo order and
                    // ignores any extras. Fewer than five parts, or a part that is not an integer,
                    // makes the conversion throw.
                    string[] parts = value.ToString().Split(',');

                    // A fresh table is built, so the result replaces the slot's object rather than
                    // changing it. The pattern still passes the AccDecPattern coercion.
                    SpeedTable st = new SpeedTable();

                    st.StartSpeed = Convert.ToInt32(parts[0]);
                    st.TopSpeed = Convert.ToInt32(parts[1]);
                    st.AccTime = Convert.ToInt32(parts[2]);
                    st.DecTime = Convert.ToInt32(parts[3]);
                    st.AccDecPattern = Convert.ToInt32(parts[4]);

                    return st;
                }

                return base.ConvertFrom(context, culture, value);
            }
        }

        /// <summary>
        /// One speed profile. Only AccDecPattern checks its input; the speeds and times accept any
        /// int.
        /// </summary>
        [TypeConverter(typeof(SpeedClassConverter))]
        [Category("速度テーブル")]
        public class SpeedTable
        {
            /// <summary>
            /// Uses the same values as SpeedTable(9).
            /// </summary>
            public SpeedTable()
            {
                InputData(500, 10000, 52, 52, 2);
            }

            /// <summary>
            /// Picks preset values by table number. A number outside 0 to 11 matches no case and
            /// leaves the speeds and times at 0 with the pattern at its initializer value of 2.
            /// </summary>
            protected internal SpeedTable(int No)
            {
                switch (No)
                {
                    case 0:
                        // Tables 0 to 9 step the top speed by 1000 and both ramp times by 4 per
                        // table: table 9 reaches 10000 PPS with 52 for each ramp.
                        InputData(500, 1000, 16, 16, 2);
                        break;

                    case 1:
                        InputData(500, 2000, 20, 20, 2);
                        break;
                    case 2:
                        InputData(500, 3000, 24, 24, 2);
                        break;
                    case 3:
                        InputData(500, 4000, 28, 28, 2);
                        break;
                    case 4:
                        InputData(500, 5000, 32, 32, 2);
                        break;
                    case 5:
                        InputData(500, 6000, 36, 36, 2);
                        break;
                    case 6:
                        InputData(500, 7000, 40, 40, 2);
                        break;
                    case 7:
                        InputData(500, 8000, 44, 44, 2);
                        break;
                    case 8:
                        InputData(500, 9000, 48, 48, 2);
                        break;
                    case 9:
                        InputData(500, 10000, 52, 52, 2);
                        break;
                    case 10:
                        // The two joystick tables use pattern 3 with a longer acceleration than
                        // deceleration, and a much lower start speed than tables 0 to 9.
                        InputData(10, 8000, 50, 15, 3);
                        break;
                    case 11:
                        InputData(5, 4000, 25, 10, 3);
                        break;
                }
            }
           

            int _StartSpeed;
            [Description("スタート速度 [PPS]")]
            public int StartSpeed
            {
                get
                {
                    return _StartSpeed;
                }
                set
                {
                    _StartSpeed = value;
                }
            }

            int _TopSpeed;
            [Description("最高速度 [PPS]")]
            public int TopSpeed
            {
                get
                {
                    return _TopSpeed;
                }
                set
                {
                    _TopSpeed = value;
                }
            }

            /// <summary>
            /// Counted in 10 ms units, so the default of 52 corresponds to 520 ms.
            /// </summary>
            int _AccTime;
            [Description("加速時間 [10msec]")]
            public int AccTime
            {
                get
                {
                    return _AccTime;
                }
                set
                {
                    _AccTime = value;
                }
            }

            /// <summary>
            /// Same 10 ms unit as AccTime; table 10's value of 15 means 150 ms.
            /// </summary>
            int _DecTime;
            [Description("減速時間 [10msec]")]
            public int DecTime
            {
                get
                {
                    return _DecTime;
                }
                set
                {
                    _DecTime = value;
                }
            }

            /// <summary>
            /// Coerces rather than rejects: 1, 2 and 3 are stored, and anything else, for example 0
            /// or 7, becomes 2.
            /// </summary>
            int _AccDecPattern = 2;
            [Description("加減速パターン\n1：矩形　2：台形　3：S字")]
            public int AccDecPattern
            {
                get
                {
                    return _AccDecPattern;
                }
                set
                {
                    switch (value)
                    {
                        case 1: _AccDecPattern = value; break;
                        case 2: _AccDecPattern = value; break;
                        case 3: _AccDecPattern = value; break;
                        default: _AccDecPattern = 2; break;
                    }
                }
            }

            /// <summary>
            /// Writes the fields directly, so a pattern passed here skips the 1-to-3 coercion that
            /// the AccDecPattern setter applies.
            /// </summary>
            public void InputData(int startSpeed, int topSpeed, int accTime, int decTime, int pattern)
            {
                _StartSpeed = startSpeed;
                _TopSpeed = topSpeed;
                _AccTime = accTime;
                _DecTime = decTime;
                _AccDecPattern = pattern;
            }
        }
        #endregion 速度テーブル

        #region TcpIp設定

        /// <summary>
        /// Four-byte backing store for IPAddress. The setter only replaces it with another
        /// four-element array, so the getter's four indexes stay in range.
        /// </summary>
        byte[] _IPAddress = new byte[] { 192, 168, 1, 120 };
        [Category("TCP/IP")]
        [Description("IPアドレス")]
        public string IPAddress
        {
            get
            {
                // Formats each byte as a decimal octet joined by dots.
                return String.Format( "{0}.{1}.{2}.{3}", _IPAddress[0], _IPAddress[1], _IPAddress[2], _IPAddress[3]);
            }

            // Text is split on dots and each part converted to a byte. A part outside 0 to 255 or
            // not numeric throws, and the catch keeps the old address. A string with three or five
            // parts converts but fails the length check, so it is ignored too.
            set
            {
                try
                {
                    byte[] resValue = Array.ConvertAll(value.Split('.'), x => System.Convert.ToByte(x));

                    if (resValue.Length.Equals(4))
                    {
                        _IPAddress = resValue;
                    }
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Four-byte store for the mask, replaced only by a four-element array.
        /// </summary>
        byte[] _SubnetMask = new byte[]{255, 255, 255, 0};
        [Category("TCP/IP")]
        [Description("サブネットマスク")]
        [DefaultValue("255.255.255.0")]
        public string SubnetMask
        {
            get
            {
                return String.Format("{0}.{1}.{2}.{3}", _SubnetMask[0], _SubnetMask[1], _SubnetMask[2], _SubnetMask[3]);
            }

            set
            {
                try
                {
                    // Same parse as IPAddress. Any part that fails byte conversion, or a part
                    // count other than four, leaves the mask unchanged; a null value also ends in
                    // the catch.
                    byte[] resValue = Array.ConvertAll(value.Split('.'), Elemet => Convert.ToByte(Elemet));
                    
                    if (resValue.Length.Equals(4))
                    {
                        _SubnetMask = resValue;
                    }
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Stored without a range check, so values outside the TCP port range can be held.
        /// </summary>
        int _Port = 12321;
        [Category("TCP/IP")]
        [Description("ポート番号")]
        [DefaultValue("12321")]
        public int Port
        {
            get
            {
                return _Port;
            }

            set
            {
                _Port = value;
            }
        }
        #endregion TcpIp設定

        /// <summary>
        /// Disposes the components container when disposing is true and it exists, then lets
        /// Component release its own state.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

    }
}
