/*
 * Shows and edits one motion axis as a WinForms user control: motor and encoder position readouts,
 * absolute and relative target boxes, a speed table selector, and LED-style buttons that reflect
 * status signals pushed in through properties such as BusyStatus and SetStatus. Nearly every
 * setting property picks one of six parameter components by the exact ControllerType string and by
 * the current input language, using the first set of each family for "ja" and the second
 * otherwise. Positions are shown in units equal to pulses times Resolution, formatted by
 * PosFormat, and turned back into pulses by dividing by the same resolution. Button tags hold
 * "index,color" text, which Index writes and the color routines read to light a button. Two
 * context menus collect a rewrite position into RewriteValue and a per-notch wheel amount into
 * MouseWheelPulse, raising RewritePosition and MousWheelPlsChanged for callers to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace StageControl
{
  #region ステージ制御ユーザーコントロール

  /// <summary>
  /// ステージ制御可能なユーザーコントロールです。
  /// </summary>
  public partial class AxisControl : UserControl
  {
    #region 宣言

    #region プライベート フィールド

    /// <summary>
    /// Array position of this control among its siblings; only the Index setter writes it, and that
    /// setter also copies it into the tags of the combo box and buttons.
    /// </summary>
    private int _Index;

    /// <summary>ステージ用文字列ビルダー</summary>
    private StringBuilder TempTextBuilder = new StringBuilder();

    /// <summary>ステージのコントローラー型番</summary>
    private string _ControllerType = "ARIES";

    /// <summary>ステージのビジー状態</summary>
    private int _BusyStatus = 0;

    /// <summary>ステージのスリーポイント運転処理ステータス</summary>
    private int _SPS = 0;

    /// <summary>ステージの原点近接センサステータス</summary>
    private int _NorgStaus = 0;

    /// <summary>ステージの原点センサステータス</summary>
    private int _OrgStatus = 0;

    /// <summary>ステージのCW方向のリミットセンサステータス</summary>
    private int _CwLimitStats = 0;

    /// <summary>ステージのCCW方向のリミットセンサステータス</summary>
    private int _CcwLimitStatus = 0;

    /// <summary>ステージで選択されている速度テーブルの中身</summary>
    private int[] _SelectedSpeedTable = new int[7];

    /// <summary>ステージのサーボレディー信号</summary>
    private int _ServoRady = 0;

    /// <summary>ステージのサーボオン信号</summary>
    private int _ServoOn = 0;

    /// <summary>ステージのインポジション信号</summary>
    private int _InPosition = 0;

    /// <summary>ステージのアラーム信号</summary>
    private int _Alarm = 0;

    /// <summary>ステージのパルス書き換え値</summary>
    private double _RewriteValue = 0;

    #endregion プライベート フィールド

    #region プロテクテッド・プロテクテッド 内部 フィールド

    /// <summary>ステージのパルス書き換え受入れ</summary>
    protected internal bool RewritePosition = false;

    #endregion プロテクテッド フィールド

    #region プライベート プロパティ

    /// <summary>
    /// ステージのマウスホイールスクロール当たりの送りパルス量
    /// </summary>
    private int _MouseWheelPulse = 10;

    /// <summary>
    /// パルス送り量がフォーカス外で変更されたかどうか
    /// </summary>
    private bool _MousWheelPlsChanged = false;

    #endregion プライベートプロパティ

    #region パブリック 定数

    /// <summary>ステージパルス送り量最大値</summary>
    public const int MaximumPulse = 134217727;

    /// <summary>ステージパルス送り量最小値</summary>
    public const int MinimumPulse = -134217728;

    /// <summary>
    /// トリガー信号の設定値アシスト
    /// </summary>
    public static class TriggerSource
    {
      /// <summary>パルス系</summary>
      public const int Pulse = 0;

      /// <summary>エンコーダー系</summary>
      public const int Enc_1 = 1;

      /// <summary>エンコーダー系</summary>
      public const int Enc_2 = 2;

      /// <summary>エンコーダー系</summary>
      public const int Enc_4 = 4;
    }

    /// <summary>
    /// 表示モードの設定値アシスト
    /// </summary>
    public static class DispMode
    {
      /// <summary>パルス表示</summary>
      public const string Pulse = "P";

      /// <summary>エンコーダー表示表示</summary>
      public const string Encoder = "E";
    }

    #endregion パブリック 定数

    #endregion 宣言

    #region コンストラクタ

    /// <summary>
    /// ステージ制御ユーザーコントロールはデフォルトのコンストラクタからビルドする。
    /// </summary>
    public AxisControl()
    {
      // この呼び出しはデザイナーで必要です。
      this.InitializeComponent();

      // The boxes exist only after InitializeComponent has run, so these subscriptions must follow
      // it; both boxes share one handler, which tells them apart by name.
      this.ABS_Position.MouseWheel += new MouseEventHandler(this.PositionMouseWheel);
      this.REL_Position.MouseWheel += new MouseEventHandler(this.PositionMouseWheel);
    }

    #endregion コンストラクタ

    #region イベント関連

    /// <summary>
    /// Each wheel notch reports a Delta of 120, so one notch moves the target by MouseWheelPulse
    /// pulses in the notch direction. Example with Resolution 0.01 and MouseWheelPulse 10:
    /// ABS_Position "1.00" is 100 pulses, one notch up gives 110, and the box shows "1.10". Integer
    /// division drops partial deltas, so a delta below 120 changes nothing.
    /// </summary>
    private void PositionMouseWheel(object sender, MouseEventArgs e)
    {
      // A box that holds no number (empty, or mistyped) is left as it is.
      if (!double.TryParse(((TextBox)(sender)).Text, out _))
      {
        return;
      }
      // The first three characters of "ABS_Position" and "REL_Position" select the branch; a box
      // whose name starts any other way matches no case, and the wheel then does nothing for it.
      switch (((TextBox)(sender)).Name.Substring(0, 3))
      {
        case "ABS":
          this.ABS_Pulse = this.ABS_Pulse + (e.Delta / 120) * this.MouseWheelPulse;
          break;

        case "REL":
          // REL_Pulse reads the sign from DIR, and its setter writes the sign back, so scrolling
          // below zero flips DIR. Example with Resolution 0.01 and MouseWheelPulse 10: "0.05" with
          // "+" is 5 pulses, one notch down gives -5, and the box shows "0.05" with DIR set to
          // "-".
          this.REL_Pulse = this.REL_Pulse + (e.Delta / 120) * this.MouseWheelPulse;
          break;
      }
    }

    #endregion イベント関連

    #region パブリック プロパティ

    /// <summary>
    /// Read-only view of the shared builder; PosFormat clears and refills the builder, then returns
    /// its text through this property.
    /// </summary>
    [Browsable(false)]
    private string TempText
    {
      get
      {
        return TempTextBuilder.ToString();
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のPM番号です。
    /// </summary>
    [Category("Axis")]
    [Description("このコントロールが制御する駆動軸のPM番号を設定、取得します。")]
    public int PM_Number
    {
      // Reads the number after the first three characters, matching the "No.{n}" items written by
      // PM_No_Init, so "No.2" gives 2. Text of two characters or fewer, or a remainder that does
      // not parse, such as the empty remainder of "PM1", yields 0 through the catch.
      get
      {
        try
        {
          if (this.PM_No.Text.Length > 2)
          {
            return Convert.ToInt32(this.PM_No.Text.Substring(3));
          }
          else
          {
            return 0;
          }
        }
        catch
        {
          return 0;
        }
      }
      // Accepts only numbers that already appear as "No.{n}" in the list; any other value throws,
      // and the catch passes the exception on unchanged.
      set
      {
        try
        {
          if (this.PM_No.Items.Contains(string.Format("No.{0}", value)))
          {
            this.PM_No.Text = string.Format("No.{0}", value);
          }
          else
          {
            throw new Exception("AxisControl:PM_Number Error");
          }
        }
        catch (Exception)
        {
          throw;
        }
      }
    }

    /// <summary>
    /// このコントロールに名前を設定、取得します。
    /// </summary>
    public string AxisName
    {
      get
      {
        return this.NAME.Text;
      }
      set
      {
        this.NAME.Text = value;
      }
    }

    /// <summary>
    /// アレイ化したときのインデクサです。
    /// </summary>
    [Category("Axis")]
    [Description("アレイ化したときのインデクサです。")]
    [ReadOnly(true)]
    protected internal int Index
    {
      get
      {
        return this._Index;
      }
      // Writes the index into each control that may need to identify its axis. The combo box and
      // the jog buttons get the bare number, and the other buttons get "index,color".
      set
      {
        this._Index = value;
        this.PM_No.Tag = this._Index;
        this.JogCcwButton.Tag = this._Index;
        this.JogCwButton.Tag = this._Index;
        // SetIndexOnButton reads the existing color part before it replaces the tag, so a tag of
        // "0,Lime" becomes "3,Lime" for index 3 and the lit color is kept.
        this.SetIndexOnButton(this.SelectButton, this._Index);
        this.SetIndexOnButton(this.ABS, this._Index);
        this.SetIndexOnButton(this.REL, this._Index);
        this.SetIndexOnButton(this.BUSY, this._Index);
        this.SetIndexOnButton(this.NORG, this._Index);
        this.SetIndexOnButton(this.ORG, this._Index);
        this.SetIndexOnButton(this.CW, this._Index);
        this.SetIndexOnButton(this.CCW, this._Index);
        this.SetIndexOnButton(this.SVRDY, this._Index);
        this.SetIndexOnButton(this.SVON, this._Index);
        this.SetIndexOnButton(this.INPOS, this._Index);
        this.SetIndexOnButton(this.ALARM, this._Index);
        this.SetIndexOnButton(this.SYS, this._Index);
        this.SetIndexOnButton(this.Recover, this._Index);
        this.SetIndexOnButton(this.AUX1, this._Index);
        this.SetIndexOnButton(this.AUX2, this._Index);
      }
    }

    /// <summary>
    /// LEDボタンとコマンドボタンにインデクサを書き込む
    /// </summary>
    /// <param name="Btn1">LEDボタンとコマンドボタン</param>
    /// <param name="index">インデクサ</param>
    private void SetIndexOnButton(Button Btn1, int index)
    {
      try
      {
        // A tag without a comma gets Lime as its color part through BtnTagColor; a null tag throws
        // from ToString, and the exception is rethrown.
        Btn1.Tag = string.Format("{0},{1}", index, this.BtnTagColor(Btn1).Name);
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のコントローラの総数です。
    /// </summary>
    [Category("Axis")]
    [Description("ホストのコントローラーの駆動軸の総数です。")]
    protected internal int TotalAxesCount
    {
      get
      {
        // Equals the number of entries added by PM_No_Init, or the size of the list set in
        // InitializeComponent before that call.
        return this.PM_No.Items.Count;
      }
    }

    /// <summary>
    /// パルサモータ番号コンボボックスに接続されたコントローラー数だけ選択可能な番号を表示する。
    /// </summary>
    /// <param name="PM_Numbers">選択可能なパルサモータの番号群</param>
    protected internal void PM_No_Init(object[] PM_Numbers)
    {
      try
      {
        // Replaces the whole list. After an empty array there are no items, the combo text is
        // empty, and PM_Number returns 0. Each entry becomes "No.{n}", the form that PM_Number and
        // its setter expect.
        this.PM_No.Items.Clear();

        for (int LoopCount = 0; LoopCount < PM_Numbers.Length; LoopCount++)
        {
          this.PM_No.Items.Add(string.Format("No.{0}", PM_Numbers[LoopCount]));
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// このコントロールが選択状態にあるかどうかです。
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸が選択されているか否かです。")]
    protected internal bool Selected
    {
      get
      {
        // ImageIndex 1 is the "true" image of imageList2 and is the only record of the selected
        // state; no separate field holds it.
        switch (this.SelectButton.ImageIndex)
        {
          case 1:
            return true;

          default:
            return false;
        }
      }
      set
      {
        // Refuses selection when MotorCableConnected is false, so after setting true the property
        // reads back false and the button stays Gainsboro.
        if (value == true && this.MotorCableConnected == true)
        {
          this.SelectButton.ImageIndex = 1;
          this.SelectButton.BackColor = Color.Lime;
        }
        else
        {
          this.SelectButton.ImageIndex = 0;
          this.SelectButton.BackColor = Color.Gainsboro;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸が接続されているコントローラの型式です。
    /// </summary>
    [Category("Controller")]
    [Description("コントローラの型式です。")]
    [ReadOnly(true)]
    protected internal string ControllerType
    {
      get
      {
        return this._ControllerType;
      }
      // Stores the value as given. The routing switches compare exact strings, and each property
      // has its own fallback for unlisted values: the ARIES parameters, 1.0, 10, 0 or -1.
      set
      {
        this._ControllerType = value;
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の駆動状態です。
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸の駆動状態です。")]
    [ReadOnly(true)]
    public int BusyStatus
    {
      get
      {
        return this._BusyStatus;
      }
      // While the axis reports any nonzero busy value, the position readouts lose their context
      // menu, so a position rewrite cannot be opened during a move; zero puts the menu back.
      set
      {
        this._BusyStatus = value;

        if (!value.Equals(0))
        {
          this.MotorPosition.ContextMenuStrip = null;
          this.EncoderPosition.ContextMenuStrip = null;
        }
        else
        {
          this.MotorPosition.ContextMenuStrip = this.contextMenuStrip3;
          this.EncoderPosition.ContextMenuStrip = this.contextMenuStrip3;
        }

        this.ChangeButtonColor(this.BUSY, value);
        // _SPS goes 0 idle, 1 armed, 2 running. Trace: SPS = true sets 1; a busy value of 1 lights
        // SPSON and moves to 2; a later 0 turns SPSON DimGray while SPS is still true, and then
        // the next check clears SPS and re-enables SPEED. A zero that arrives while the state is
        // still armed at 1 leaves it armed.
        if (this.SPS == true)
        {
          this.ChangeButtonColor(this.SPSON, value);
          if (value > 0)
          {
            this._SPS = 2;
          }
        }
        // Runs after the block above, so the same zero update both darkens SPSON and ends the
        // sequence.
        if (this._SPS == 2 && value == 0)
        {
          this.SPS = false;
          this.SPEED.Enabled = true;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のスリーポイント動作の駆動中/駆動完了を表します
    /// </summary>
    protected internal bool SPS
    {
      get
      {
        // True for both armed (1) and running (2).
        return !this._SPS.Equals(0);
      }
      set
      {
        // Setting true always writes 1, so doing it during a run moves the state back to armed.
        if (value == false)
        {
          this._SPS = 0;
        }
        else
        {
          this._SPS = 1;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の原点近接センサの状態です。
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸の原点近接センサの状態です。")]
    [ReadOnly(true)]
    protected internal int NorgStaus
    {
      get
      {
        return this._NorgStaus;
      }
      // Nonzero lights NORG in its tag color; zero returns it to DimGray, since NORG is not in
      // ChangeButtonColor's Gainsboro list. The other signal setters in this class follow the same
      // pattern with their own buttons.
      set
      {
        this._NorgStaus = value;
        this.ChangeButtonColor(this.NORG, value);
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の原点センサの状態です。
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸の原点センサの状態です。")]
    [ReadOnly(true)]
    protected internal int OrgStatus
    {
      get
      {
        return this._OrgStatus;
      }
      set
      {
        this._OrgStatus = value;
        this.ChangeButtonColor(this.ORG, value);
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のCW方向のリミットセンサの状態です。
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸のCW方向のリミットセンサの状態です。")]
    [ReadOnly(true)]
    protected internal int CwLimitStats
    {
      get
      {
        return this._CwLimitStats;
      }
      set
      {
        this._CwLimitStats = value;
        this.ChangeButtonColor(this.CW, value);
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の駆動CCW方向のリミットセンサの状態です。
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸の駆動CCW方向のリミットセンサの状態です。")]
    [ReadOnly(true)]
    protected internal int CcwLimitStatus
    {
      get
      {
        return this._CcwLimitStatus;
      }
      set
      {
        this._CcwLimitStatus = value;
        this.ChangeButtonColor(this.CCW, value);
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のコントローラーにモーターケーブルが接続されているかどうか
    /// false:接続なし
    /// true:接続済み
    /// </summary>
    [Category("Axis")]
    [Description("モーターケーブルが接続されているかどうか否かを返します。")]
    [ReadOnly(true)]
    protected internal bool MotorCableConnected
    {
      // Depends on the last values pushed into CwLimitStats and CcwLimitStatus. Only both at 1
      // counts as disconnected, so one active limit alone still reports connected. The result
      // gates the Selected setter.
      get
      {
        //通常は1で開放なら0ですが、非接続時のIOは1となることが確認されているた否定条件式にします。
        if (this.CwLimitStats.Equals(1) && this.CcwLimitStatus.Equals(1))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のソフトリミットを使用しているかどうか
    /// </summary>
    [Category("Axis")]
    [Description("この駆動軸がコントローラのソフトリミット機能を使用するか否かです。")]
    [ReadOnly(true)]
    public int SoftLimitSet
    {
      get
      {
        // Only the ARIES family has this setting here; every other controller type reports 0.
        switch (this.ControllerType)
        {
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            if (this.Language.Equals("ja"))
            {
              return ari_SysParam1.SoftLimitSetting;
            }
            else
            {
              return ari_SysParam2.SoftLimitSetting;
            }
          default:
            return 0;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の方向符号
    /// </summary>
    [Category("Axis")]
    [Description("REL選択時のモータの回転方向です。")]
    [Browsable(false)]
    protected internal int iSign
    {
      get
      {
        // Any DIR text other than "-" counts as positive, so the multiplier is only ever -1 or 1.
        if (this.DIR.Text.Equals("-"))
        {
          return -1;
        }
        else
        {
          return 1;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の方向符号
    /// </summary>
    [Category("Axis")]
    [Description("REL選択時のモータの回転方向です。")]
    protected internal string Sign
    {
      get
      {
        return DIR.Text;
      }
      set
      {
        // Ignores values other than "+" and "-" without notice, and DIR keeps its text.
        switch (value)
        {
          case "+":
          case "-":
            DIR.Text = value;
            break;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のソフトリミットのCCW方向のパルス数
    /// </summary>
    [Browsable(false)]
    protected internal int CcwLimitPulse
    {
      // SC models read the sC parameters, CRUX models read the cru parameters, and every other
      // type, unknown ones included, falls to the ARIES parameters. The language then picks set 1
      // for "ja" and set 2 otherwise. CcwLimit, CwLimitPulse, CwLimit and RotateChange route the
      // same way.
      get
      {
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return sC_SysParam1.CcwLimitPulse;
              default:
                return sC_SysParam2.CcwLimitPulse;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                return cru_SysParam1.CcwLimitPulse;
              default:
                return cru_SysParam2.CcwLimitPulse;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          default:
            switch (this.Language)
            {
              case "ja":
                return ari_SysParam1.CcwLimitPulse;
              default:
                return ari_SysParam2.CcwLimitPulse;
            }
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のソフトリミットのCCW方向の設定値
    /// </summary>
    [Browsable(false)]
    protected internal string CcwLimit
    {
      get
      {
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return sC_SysParam1.CcwSoftLimit;
              default:
                return sC_SysParam2.CcwSoftLimit;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                return cru_SysParam1.CcwSoftLimit;
              default:
                return cru_SysParam2.CcwSoftLimit;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          default:
            switch (this.Language)
            {
              case "ja":
                return ari_SysParam1.CcwSoftLimit;
              default:
                return ari_SysParam2.CcwSoftLimit;
            }
        }
      }
      set
      {
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                sC_SysParam1.CcwSoftLimit = value;
                break;
              default:
                sC_SysParam2.CcwSoftLimit = value;
                break;
            }
            break;
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                cru_SysParam1.CcwSoftLimit = value;
                break;
              default:
                cru_SysParam2.CcwSoftLimit = value;
                break;
            }
            break;
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          default:
            switch (this.Language)
            {
              case "ja":
                ari_SysParam1.CcwSoftLimit = value;
                break;
              default:
                ari_SysParam2.CcwSoftLimit = value;
                break;
            }
            break;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のソフトリミットのCW方向のパルス数
    /// </summary>
    [Browsable(false)]
    protected internal int CwLimitPulse
    {
      get
      {
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return sC_SysParam1.CwLimitPulse;
              default:
                return sC_SysParam2.CwLimitPulse;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                return cru_SysParam1.CwLimitPulse;
              default:
                return cru_SysParam2.CwLimitPulse;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          default:
            switch (this.Language)
            {
              case "ja":
                return ari_SysParam1.CwLimitPulse;
              default:
                return ari_SysParam2.CwLimitPulse;
            }
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のソフトリミットのCW方向の設定値
    /// </summary>
    [Browsable(false)]
    protected internal string CwLimit
    {
      get
      {
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return sC_SysParam1.CwSoftLimit;
              default:
                return sC_SysParam2.CwSoftLimit;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                return cru_SysParam1.CwSoftLimit;
              default:
                return cru_SysParam2.CwSoftLimit;
            }
          case "ARIES":
          case "TURUS":
          case "HTS-16C-4":
          default:
            switch (this.Language)
            {
              case "ja":
                return ari_SysParam1.CwSoftLimit;
              default:
                return ari_SysParam2.CwSoftLimit;
            }
        }
      }
      set
      {
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                sC_SysParam1.CwSoftLimit = value;
                break;
              default:
                sC_SysParam2.CwSoftLimit = value;
                break;
            }
            break;
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                cru_SysParam1.CwSoftLimit = value;
                break;
              default:
                cru_SysParam2.CwSoftLimit = value;
                break;
            }
            break;
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          default:
            switch (this.Language)
            {
              case "ja":
                ari_SysParam1.CwSoftLimit = value;
                break;
              default:
                ari_SysParam2.CwSoftLimit = value;
                break;
            }
            break;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブル0～9範囲で指定して取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルの番号です。")]
    public int Speed
    {
      // Index into SP0 through SP9, or -1 when nothing is selected; SPEED_SelectedIndexChanged
      // replaces -1 with 5 when the change event is raised.
      get
      {
        return this.SPEED.SelectedIndex;
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの開始速度をPPSで取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルのスタート速度をPPSで取得します。")]
    public int StartSpeed
    {
      // The slots of _SelectedSpeedTable are start speed, top speed, acceleration time,
      // deceleration time, pattern, acceleration pulses and deceleration pulses. Only
      // SetSelectedSpeedTableParam fills them, and before that call every slot is 0.
      get => this._SelectedSpeedTable[0];
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの最大速度をPPSで取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルのトップスピードをPPSで取得します。")]
    public int TopSpeed
    {
      get => this._SelectedSpeedTable[1];
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの加速時間をミリ秒で取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルの加速時間をミリ秒単位で取得します。")]
    public int AccTime
    {
      // Stored times are in tens of milliseconds, so a stored 16 reports 160 ms. DecTime uses the
      // same scale.
      get => this._SelectedSpeedTable[2] * 10;
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの減速時間をミリ秒で取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルの加速時間をミリ秒単位で取得します。")]
    public int DecTime
    {
      get => this._SelectedSpeedTable[3] * 10;
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの加減速パターンです。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルの加減速パターンです。")]
    public int AccDecPattern
    {
      get => this._SelectedSpeedTable[4];
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの加速中のパルス数を取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルの加速に必要なパルス数を取得します。")]
    public int AccPulse
    {
      get => this._SelectedSpeedTable[5];
    }

    /// <summary>
    /// このコントロールが制御する駆動軸に設定されている速度テーブルの減速中のパルス数を取得します。
    /// </summary>
    [Category("Axis")]
    [Description("選択されている速度テーブルの減速に必要なパルス数を取得します。")]
    public int DeccPulse
    {
      get => this._SelectedSpeedTable[6];
    }

    /// <summary>
    /// パルス位置と編集中の位置の有効桁数
    /// </summary>
    [Category("Axis")]
    [Description("有効な小数点以下の桁数")]
    public string PosFormat
    {
      get
      {
        // The number of decimal places follows the size of one pulse. Resolution 0.001 gives a
        // log10 of -3, so three places and "F3". Resolution 10 gives -1, which is clamped to 0 for
        // "F0".
        double digit = -System.Math.Round(System.Math.Log10(System.Math.Abs(this.Resolution)), MidpointRounding.AwayFromZero);
        if (digit < 0)
        {
          digit = 0.0;
        }
        // The builder is a field reused on every call, and the result is read back through
        // TempText.
        TempTextBuilder.Clear();
        TempTextBuilder.Append("F");
        TempTextBuilder.Append(digit);
        return this.TempText;
      }
    }

    #region 分解能に関連するプロパティ

    /// <summary>
    /// このコントロールが制御する駆動軸のモータパルスの分解能
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("1モータパルス当たりの移動量")]
    public double Resolution
    {
      get
      {
        // "Unknown" is routed on purpose to the ARIES parameters; any other unlisted type returns
        // 1.0, so positions then display as raw pulse counts.
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return this.sC_SysParam1.Resolution;
              default:
                return this.sC_SysParam2.Resolution;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                return this.cru_SysParam1.Resolution;
              default:
                return this.cru_SysParam2.Resolution;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          case "Unknown":
            switch (this.Language)
            {
              case "ja":
                return this.ari_SysParam1.Resolution;
              default:
                return this.ari_SysParam2.Resolution;
            }
          default:
            return 1.0;
        }
      }
      // The pulse getters divide the displayed text by this value, so a zero would make them
      // divide by zero. Unlisted controller types drop the value without notice.
      set
      {
        //0は設定しない
        if (value.Equals(0))
        {
          return;
        }
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
            switch (this.Language)
            {
              case "ja":
                this.sC_SysParam1.Resolution = value;
                break;
              default:
                this.sC_SysParam2.Resolution = value;
                break;
            }
            break;
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                this.sC_SysParam1.Resolution = value;
                break;
              default:
                this.sC_SysParam2.Resolution = value;
                break;
            }
            break;
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                this.cru_SysParam1.Resolution = value;
                break;
              default:
                this.cru_SysParam2.Resolution = value;
                break;
            }
            break;
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          case "Unknown":
            switch (this.Language)
            {
              case "ja":
                this.ari_SysParam1.Resolution = value;
                break;
              default:
                this.ari_SysParam2.Resolution = value;
                break;
            }
            break;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のエンコーダパルスの分解能
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("1エンコーダパルス当たりの移動量")]
    public double EncResolution
    {
      get
      {
        // There is no CRUX branch, so CRUX types read 1.0 here and the setter ignores them; for
        // those types the encoder text is raw encoder counts.
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return this.sC_SysParam1.EncResolution;
              default:
                return this.sC_SysParam2.EncResolution;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          case "Unknown":
            switch (this.Language)
            {
              case "ja":
                return this.ari_SysParam1.EncResolution;
              default:
                return this.ari_SysParam2.EncResolution;
            }
          default:
            return 1.0;
        }
      }
      set
      {
        //0は設定しない
        if (value.Equals(0))
        {
          return;
        }
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                this.sC_SysParam1.EncResolution = value;
                break;
              default:
                this.sC_SysParam2.EncResolution = value;
                break;
            }
            break;

          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          case "Unknown":
            switch (this.Language)
            {
              case "ja":
                this.ari_SysParam1.EncResolution = value;
                break;
              default:
                this.ari_SysParam2.EncResolution = value;
                break;
            }
            break;
        }
      }
    }

    #endregion 分解能に関連するプロパティ

    /// <summary>
    /// このコントロールが制御する駆動軸の絶対位置の設定値を返します。
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("絶対位置移動の移動先パルス")]
    public int ABS_Pulse
    {
      get
      {
        // Converts the displayed position back to pulses. Convert.ToInt32 rounds to the nearest
        // integer, with halves going to even, instead of truncating, which absorbs floating-point
        // error: "1.25" at Resolution 0.01 gives 125. Empty or non-numeric text throws
        // FormatException, results beyond the int range throw OverflowException, and parsing uses
        // the current culture.
        return Convert.ToInt32((Convert.ToDouble(this.ABS_Position.Text))
        / this.Resolution);
      }
      set
      {
        //移動先パルスを分解能で乗じて位置に変換して
        //フォーマットして表示する
        this.ABS_Position.Text =
        (value * this.Resolution).ToString(this.PosFormat);
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の相対位置の設定値を返します。
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("相対位置移動の移動パルス量")]
    public int REL_Pulse
    {
      get
      {
        // The box holds the size of the move and DIR holds its sign: "2.50" at Resolution 0.01
        // with DIR "-" gives -250.
        return Convert.ToInt32(Convert.ToDouble(this.REL_Position.Text) / this.Resolution *
        this.iSign);
      }
      set
      {
        // Zero counts as non-negative and sets DIR to "+".
        if (value < 0)
        {
          this.REL_Position.Text = ((value * this.Resolution) * -1).ToString(this.PosFormat);
          this.Sign = "-";
        }
        else
        {
          this.REL_Position.Text = (value * this.Resolution).ToString(this.PosFormat);
          this.Sign = "+";
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のモータパルスを返します。
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("現在のモータパルス")]
    public int MotorPulse
    {
      get
      {
        // Same round trip as ABS_Pulse, against the readout that this property's setter writes.
        return
        Convert.ToInt32(Convert.ToDouble(this.MotorPosition.Text) / this.Resolution);
      }
      set
      {
        this.MotorPosition.Text =
        (value * this.Resolution).ToString(this.PosFormat);
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のエンコーダパルスを返します。
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("現在のエンコーダパルス")]
    public int EncoderPulse
    {
      get
      {
        return
        Convert.ToInt32(Convert.ToDouble(this.EncoderPosition.Text) / this.EncResolution);
      }
      set
      {
        // Unlike the motor readout, this text does not go through PosFormat, so it shows the full
        // double text of pulses times EncResolution.
        this.EncoderPosition.Text =
        (value * this.EncResolution).ToString();
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の原点復帰方式
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("原点復帰方式")]
    public int OrgType
    {
      get
      {
        // Unlisted controller types report 10.
        switch (this.ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-400":
          case "SC-210":
          case "SC-410":
          case "SC-800":
            switch (this.Language)
            {
              case "ja":
                return this.sC_SysParam1.OrgType;
              default:
                return this.sC_SysParam2.OrgType;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (this.Language)
            {
              case "ja":
                return this.cru_SysParam1.OrgType;
              default:
                return this.cru_SysParam2.OrgType;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            switch (this.Language)
            {
              case "ja":
                return this.ari_SysParam1.OrgType;
              default:
                return this.ari_SysParam2.OrgType;
            }
          default:
            return 10;
        }
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸のJOGボタン停止方式
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("JOGボタン停止方式")]
    public int StopModeForJogBtn
    {
      get
      {
        switch (ControllerType)
        {
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            switch (Language)
            {
              case "ja":
                return ari_SysParam1.StopModeForJog;
              default:
                return ari_SysParam2.StopModeForJog;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (Language)
            {
              case "ja":
                return cru_SysParam1.StopModeForJog;
              default:
                return cru_SysParam2.StopModeForJog;
            }
          default:
            // Unlisted controller types report the emergency stop mode, and the setter ignores them.
            return StageControl.StopMode.Emergency;
        }
      }
      // SC models and unlisted types store nothing, which matches the getter's fallback.
      set
      {
        switch (ControllerType)
        {
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            switch (Language)
            {
              case "ja":
                ari_SysParam1.StopModeForJog = value;
                break;
              default:
                ari_SysParam2.StopModeForJog = value;
                break;
            }
            break;
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (Language)
            {
              case "ja":
                cru_SysParam1.StopModeForJog = value;
                break;
              default:
                cru_SysParam2.StopModeForJog = value;
                break;
            }
            break;
        }
      }
    }

    /// <summary>
    /// フォント
    /// </summary>
    private Font PosFont
    {
      get => this.MotorPosition.Font;
      // Gives each control a new bold font in the given face: the six readout boxes at full size,
      // the name box, the PM combo and the right-hand edit controls at three fifths, and the jog
      // and status buttons at two fifths. Example: size 20 gives 12 and 8 point.
      set
      {
        this.MotorPosition.Font = new Font(value.Name, value.Size, FontStyle.Bold);
        this.MotorUnit.Font = new Font(value.Name, value.Size, FontStyle.Bold);
        this.MotorIndex.Font = new Font(value.Name, value.Size, FontStyle.Bold);
        this.EncoderPosition.Font = new Font(value.Name, value.Size, FontStyle.Bold);
        this.EncoderUnit.Font = new Font(value.Name, value.Size, FontStyle.Bold);
        this.EncoderIndex.Font = new Font(value.Name, value.Size, FontStyle.Bold);
        this.NAME.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.PM_No.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.JogCwButton.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.JogCcwButton.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);

        this.SPEED.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.DISP.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.DIR.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.ABS_Position.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.ABS.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.REL_Position.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);
        this.REL.Font = new Font(value.Name, value.Size / 5 * 3, FontStyle.Bold);

        this.BUSY.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.NORG.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.ORG.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.CW.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.CCW.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.SVRDY.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.SVON.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.INPOS.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.ALARM.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.SYS.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
        this.Recover.Font = new Font(value.Name, value.Size / 5 * 2, FontStyle.Bold);
      }
    }

    public int TrgSource
    {
      // Only the trigger-capable SC models and the ARIES family report a source; all other types
      // get -1.
      get
      {
        switch (ControllerType)
        {
          case "SC-210":
          case "SC-410":
          case "SC-800":
            switch (Language)
            {
              case "ja":
                return sC_SysParam1.TrgSource;
              default:
                return sC_SysParam2.TrgSource;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            switch (Language)
            {
              case "ja":
                return ari_SysParam1.TrgSource;
              default:
                return ari_SysParam2.TrgSource;
            }
        }
        return -1;
      }
    }
    public double TrgPitch
    {
      get
      {
        // In the ARIES family only PM numbers 1 and 2 give a pitch; the trigger-capable SC models
        // return pulse pitch times Resolution straight from their case. Example: ARIES on PM 2
        // with an encoder source, TrgEncPitch 100 and EncResolution 0.001 returns 0.1. Everything
        // else returns 0.
        bool TrgOut = false;
        switch (ControllerType)
        {
          case "SC-210":
          case "SC-410":
          case "SC-800":
            switch (Language)
            {
              case "ja":
                return (sC_SysParam1.TrgPitch) * sC_SysParam1.Resolution;
              default:
                return (sC_SysParam2.TrgPitch) * sC_SysParam2.Resolution;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            // PM_Number parses the combo text on each call, so this test relies on PM_No_Init
            // having filled in "No.{n}" items.
            if (PM_Number.Equals(1) || PM_Number.Equals(2))
            {
              TrgOut = true;
            }
            break;
        }
        if (TrgOut == true)
        {
          // Encoder sources 1, 2 and 4 use the encoder pitch and the encoder resolution; any other
          // source, Pulse included, uses the motor pitch and resolution.
          switch (TrgSource)
          {
            case TriggerSource.Enc_1:
            case TriggerSource.Enc_2:
            case TriggerSource.Enc_4:
              switch (Language)
              {
                case "ja":
                  return (ari_SysParam1.TrgEncPitch) * ari_SysParam1.EncResolution;
                default:
                  return (ari_SysParam2.TrgEncPitch) * ari_SysParam2.EncResolution;
              }
            default:
              switch (Language)
              {
                case "ja":
                  return (ari_SysParam1.TrgPitch) * ari_SysParam1.Resolution;
                default:
                  return (ari_SysParam2.TrgPitch) * ari_SysParam2.Resolution;
              }
          }
        }
        //トリガー軸以外は
        return 0;
      }
    }
    #endregion パブリック プロパティ

    #region プライベート メソッド

    private Color BtnTagColor(Button Btn1)
    {
      try
      {
        // Tags are "index,color". A tag with one part, such as a bare index, yields Lime;
        // otherwise the second part is turned into a color by name.
        string[] Tags = Btn1.Tag.ToString().Split(',');
        if (Tags.Length < 2)
        {
          return Color.Lime;
        }
        else
        {
          return Color.FromName(Tags[1]);
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// 駆動軸のサーボ使用しているかどうか
    /// </summary>
    public int ServoUsed
    {
      get
      {
        // Reads the ARIES parameters for every controller type; only the language chooses between
        // the two sets.
        switch (this.Language)
        {
          case "ja":
            return this.ari_SysParam1.ServoUsed;
          default:
            return this.ari_SysParam2.ServoUsed;
        }
      }
    }

    /// <summary>
    /// サーボレディ信号，サーボが励磁準備状態にあるかどうかを示す
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("サーボレディ信号")]
    public int ServoRady
    {
      get
      {
        return this._ServoRady;
      }
      set
      {
        this._ServoRady = value;
        this.ChangeButtonColor(this.SVRDY, value);
      }
    }

    /// <summary>
    /// サーボオン信号
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("サーボオン信号")]
    public int ServoOn
    {
      get
      {
        return this._ServoOn;
      }
      set
      {
        this._ServoOn = value;
        this.ChangeButtonColor(this.SVON, value);
      }
    }

    /// <summary>
    /// インポジション信号，モーターが位置決め指令パルスで指示された位置に位置決めされているかどうかを示す
    /// </summary>
    [Category("Axis")]
    [Browsable(false)]
    [Description("インポジション信号")]
    public int InPosition
    {
      get
      {
        return this._InPosition;
      }
      set
      {
        this._InPosition = value;
        this.ChangeButtonColor(this.INPOS, value);
      }
    }

    /// <summary>
    /// アラーム信号，モーターに異常が発生しているかどうかを示す
    /// </summary>
    public int Alarm
    {
      get
      {
        return this._Alarm;
      }
      set
      {
        this._Alarm = value;
        this.ChangeButtonColor(this.ALARM, value);
      }
    }

    /// <summary>
    /// パルス書き換え値
    /// </summary>
    protected internal double RewriteValue
    {
      // Set only when the position context menu closes, and holds display units as typed into its
      // text box, not pulses.
      get
      {
        return this._RewriteValue;
      }
    }

    #endregion プライベート メソッド

    #region パブリック メソッド

    /// <summary>
    /// ボタン押下で、選択状態をトグルします。
    /// </summary>
    protected internal void SelectButton_Click(object sender, EventArgs e)
    {
      //クリックしたら駆動軸を選択した状態にして
      //選択されていた場合は非選択状態にする
      if (this.Selected == true)
      {
        this.Selected = false;
      }
      else
      {
        // The setter may refuse this and leave the axis deselected when MotorCableConnected is
        // false.
        this.Selected = true;
      }
    }

    /// <summary>
    /// LEDボタンのイベント処理
    /// </summary>
    /// <param name="Btn1">LEDボタンのオブジェクト</param>
    /// <param name="Status">LED状態</param>
    public void ChangeButtonColor(Button Btn1, int Status)
    {
      try
      {
        // Zero returns ABS, REL, Recover and SYS to Gainsboro, the face color they start with, and
        // every other button to DimGray. Any nonzero value, negative ones included, lights the
        // button in its tag color.
        if (Status.Equals(0))
        {
          switch (Btn1.Name)
          {
            //各ボタンの解除時の色
            case "ABS":
            case "REL":
            case "Recover":
            case "SYS":
              Btn1.BackColor = Color.Gainsboro;
              break;

            default:
              Btn1.BackColor = Color.DimGray;
              break;
          }
        }
        else
        {
          //LEDボタンとコマンドボタンの点灯時の色
          Btn1.BackColor = this.BtnTagColor(Btn1);
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// コマンドボタンのイベント処理
    /// </summary>
    /// <param name="Btn1">コマンドボタンのオブジェクト</param>
    protected internal void ChangeButtonColor(Button Btn1)
    {
      try
      {
        // Toggles between the tag color and Gainsboro. The off color is Gainsboro for every button
        // here, unlike in the status overload.
        if (Btn1.BackColor.Equals(this.BtnTagColor(Btn1)))
        {
          Btn1.BackColor = Color.Gainsboro;
        }
        else
        {
          Btn1.BackColor = this.BtnTagColor(Btn1);
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// 駆動軸の状態を配列に変換して返します。
    /// </summary>
    public int[] StatusSignals
    {
      get
      {
        // The order is fixed here as CW limit, CCW limit, near-origin, origin, whatever indices
        // SetStatus takes from StageControl.Status.
        return new int[]
        {
          this.CwLimitStats,
          this.CcwLimitStatus,
          this.NorgStaus,
          this.OrgStatus
        };
      }
    }

    /// <summary>
    /// 状態を配列で受けて、適用します。
    /// </summary>
    /// <param name="Status">状態の配列</param>
    protected internal void SetStatus(int[] Status)
    {
      // The array length selects the layout. Five entries update busy, near-origin, origin and
      // both limits; six entries also update INPOS; any other length changes nothing. BusyStatus
      // is applied first, so its SPS handling runs before the limit values are refreshed.
      switch (Status.Length)
      {
        case 5:
          this.BusyStatus
          = Status[StageControl.Status.BUSY];
          this.NorgStaus
          = Status[StageControl.Status.NORG];
          this.OrgStatus
          = Status[StageControl.Status.ORG];
          this.CwLimitStats
          = Status[StageControl.Status.CW];
          this.CcwLimitStatus
          = Status[StageControl.Status.CCW];
          break;
        case 6:
          this.BusyStatus
          = Status[StageControl.Status.BUSY];
          this.NorgStaus
          = Status[StageControl.Status.NORG];
          this.OrgStatus
          = Status[StageControl.Status.ORG];
          this.CwLimitStats
          = Status[StageControl.Status.CW];
          this.CcwLimitStatus
          = Status[StageControl.Status.CCW];
          this.InPosition
          = Status[StageControl.Status.INPOS];
          break;
      }
    }

    /// <summary>
    /// パルスモードとエンコーダーモードを切り替える
    /// </summary>
    private void DISP_Click(object sender, EventArgs e)
    {
      // Flips between "P" and "E", then lets SelectDispMode apply the mode, which may force "P"
      // back for CRUX types.
      if (sender.Equals(this.DISP))
      {
        try
        {
          //切り替える
          if (this.DISP.Text.Equals(DispMode.Pulse))
          {
            this.DISP.Text = DispMode.Encoder;
          }
          else
          {
            this.DISP.Text = DispMode.Pulse;
          }
          this.SelectDispMode(DISP.Text);
        }
        catch (Exception)
        {
          throw;
        }
      }
    }

    /// <summary>
    /// 指定された表示モードの切り替え
    /// E：エンコーダ
    /// P：パルサ
    /// </summary>
    /// <param name="Mode">E or P</param>
    protected internal void SelectDispMode(string Mode)
    {
      try
      {
        switch (this.ControllerType)
        {
          // Only CRUX and CRUX-A are forced; CRUX-D falls to the default branch and can show
          // encoder mode.
          case "CRUX":
          case "CRUX-A":
            //CRUX系はエンコーダ表示が無いので常にパルス表示
            this.DISP.Text = DispMode.Pulse;
            break;

          default:
            this.DISP.Text = Mode;
            break;
        }

        switch (this.DISP.Text)
        {
          case DispMode.Encoder:
            // Restores the encoder color from the Tag text, which InitializeComponent sets to
            // "Orange"; a null Tag throws, and the exception is rethrown.
            EncoderPosition.ForeColor = Color.FromName(EncoderPosition.Tag.ToString());
            EncoderPosition.Visible = true;
            EncoderUnit.Visible = true;
            
            break;

          default:
            //文字色を背景色と同じにして表示なしとする
            EncoderPosition.ForeColor = EncoderPosition.BackColor;
            EncoderPosition.Visible = false;
            EncoderUnit.Visible = false;
            break;
        }
        // EncoderIndex stays visible, so copying the color makes its "E" black on black in pulse
        // mode and orange in encoder mode.
        EncoderIndex.ForeColor = EncoderPosition.ForeColor;
        EncoderUnit.ForeColor = EncoderPosition.ForeColor;
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// 移動方向の表示切り替え
    /// </summary>
    protected internal void DIR_Click(object sender, EventArgs e)
    {
      // Any text other than "+" becomes "+".
      if (sender.Equals(this.DIR))
      {
        if (this.DIR.Text.Equals("+"))
        {
          this.DIR.Text = "-";
        }
        else
        {
          this.DIR.Text = "+";
        }
      }
    }

    /// <summary>
    /// 速度コンボボックス変更時処理の数値範囲外が選択された場合既定の設定に戻す
    /// </summary>
    private void SPEED_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboBox SpeedBox = (ComboBox)sender;
      int SpeedIndex;

      // TryParse of an int's own text always succeeds, so only the range test matters. The uint
      // cast turns -1, which means no selection, into a huge value, so a cleared box snaps to SP5.
      // Setting index 5 raises the event again, and 5 passes the test.
      switch (int.TryParse(SpeedBox.SelectedIndex.ToString(), out SpeedIndex))
      {
        case true:
          if ((uint)SpeedIndex > 9)
          {
            SpeedBox.SelectedIndex = 5;
          }
          break;

        default:
          break;
      };
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の相対位置の書式設定
    /// </summary>
    private void REL_Position_Leave(object sender, EventArgs e)
    {
      try
      {
        // Reformats the text to PosFormat when focus leaves. Text that does not parse stays as
        // typed, because the catch is empty.
        this.REL_Position.Text = (Convert.ToDouble(this.REL_Position.Text)).ToString
        (this.PosFormat);
      }
      catch
      {
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の絶対位置の書式設定
    /// </summary>
    private void ABS_Position_Leave(object sender, EventArgs e)
    {
      try
      {
        // This handler also runs on every REL_Position text change, as wired in
        // InitializeComponent, so editing the relative box reformats the absolute box too. A parse
        // failure is swallowed the same way.
        this.ABS_Position.Text = (Convert.ToDouble(this.ABS_Position.Text)).ToString
        (this.PosFormat);
      }
      catch
      {
      }
    }

    /// <summary>
    /// 現在アクティブな入力言語の取得
    /// </summary>
    public string Language
    {
      get
      {
        // Returns the active keyboard input language, not the UI culture. Every "ja" switch in
        // this class reads it again on each access, so changing the input language at run time
        // changes which parameter set later reads and writes reach.
        return InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName;
      }
    }

    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      try
      {
        // The text box keeps its menu in Tag so that toolStripTextBox1_KeyPress can find it, and
        // the menu in turn holds this control.
        this.toolStripTextBox1.Tag =
        this.contextMenuStrip3;
        this.contextMenuStrip3.Tag
        = this;

        switch (Language)
        {
          case "ja":
            this.toolStripMenuItem1.Text = "現在位置を書き換えます";
            break;

          default:
            this.toolStripMenuItem1.Text = "Change the present position";
            break;
        }
        switch (((ContextMenuStrip)(sender)).SourceControl.Name)
        {
          case "MotorPosition":
            // Prefills the present position in display units, rounded through MotorPulse and
            // reformatted with PosFormat.
            this.toolStripTextBox1.Text = (this.MotorPulse * this.Resolution).ToString
            (this.PosFormat);
            break;

          case "EncoderPosition":
            this.toolStripTextBox1.Text = (this.EncoderPulse * this.EncResolution).ToString();
            break;

          default:
            // Returns before the colors are copied; Cancel is not set, so the menu still opens.
            return;
        }
        // The text box takes on the readout's colors, OrangeRed or Orange on black.
        this.toolStripTextBox1.ForeColor =
        ((ContextMenuStrip)sender).SourceControl.ForeColor;
        this.toolStripTextBox1.BackColor =
        ((ContextMenuStrip)sender).SourceControl.BackColor;
      }
      catch
      {
        throw;
      }
    }

    private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
    {
      // Also raised when Opening assigns prefill text that differs from the previous text, so the
      // flag can turn true without any typing. Nothing in this class sets it back to false.
      this.RewritePosition = true;
    }

    private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      // Both readouts store the typed text the same way, in display units. Text that does not
      // parse throws FormatException out of this handler.
      switch (((ContextMenuStrip)(sender)).SourceControl.Name)
      {
        case "MotorPosition":
          this._RewriteValue =
          Convert.ToDouble(this.toolStripTextBox1.Text);
          break;

        case "EncoderPosition":
          this._RewriteValue =
          Convert.ToDouble(this.toolStripTextBox1.Text);
          break;
      }
    }

    private void toolStripTextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter closes the menu, which raises Closed and stores the typed value.
      // toolStripTextBox1.Tag holds contextMenuStrip3, whose Name is "contextMenuStrip1", so the
      // first case matches.
      if (e.KeyChar.Equals('\r'))
      {
        switch (((ContextMenuStrip)((ToolStripTextBox)(sender)).Tag).Name)
        {
          case "contextMenuStrip1":
            this.contextMenuStrip3.Close();
            break;

          case "contextMenuStrip2":
            this.contextMenuStrip2.Close();
            break;
        }
      }
    }

    /// <summary>
    /// マウスホイールスクロール当たりの送りパルス量
    /// 0～65535
    /// </summary>
    public int MouseWheelPulse
    {
      // Zero becomes 1. Magnitudes above 65535 are dropped and the previous value is kept.
      // Negative values within range are stored and reverse the wheel direction. Example: 70000
      // keeps 10, and -5 makes a notch up lower the target by 5 pulses.
      get => this._MouseWheelPulse;
      set
      {
        //0の場合は1にする
        if (value.Equals(0))
        {
          this._MouseWheelPulse = 1;
        }
        //65535を超えるなら何もしない
        else if (Math.Abs(value) > 65535)
        {
          //何もしない。
        }
        else
        {
          this._MouseWheelPulse = value;
        }
      }
    }

    private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
    {
      try
      {
        // Links the box to its menu through Tag in the same way as the position menu, though only
        // toolStripTextBox1 has a KeyPress handler.
        this.toolStripTextBox2.Tag =
        this.contextMenuStrip2;
        switch (Language)
        {
          case "ja":
            this.toolStripMenuItem2.Text = "マウスホイール送り量";
            break;

          default:
            this.toolStripMenuItem2.Text = "Delta mouse wheel ";
            break;
        }
        switch (((ContextMenuStrip)(sender)).SourceControl.Name)
        {
          case "ABS_Position":
          case "REL_Position":
            // Assigning the current amount raises toolStripTextBox2_TextChanged whenever the text
            // differs, which sets MousWheelPlsChanged even if the user types nothing.
            this.toolStripTextBox2.Text = this.MouseWheelPulse.ToString();
            break;

          default:
            return;
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// マウスホイールスクロール当たりの送りパルス量が変更されたら
    /// true
    /// </summary>
    public bool MousWheelPlsChanged
    {
      get
      {
        return this._MousWheelPlsChanged;
      }
    }

    private void toolStripTextBox2_TextChanged(object sender, EventArgs e)
    {
      // No member of this class sets the flag back to false.
      this._MousWheelPlsChanged = true;
    }

    private void contextMenuStrip2_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      // Both boxes share one amount, so a value entered from either menu applies to both.
      switch (((ContextMenuStrip)(sender)).SourceControl.Name)
      {
        case "ABS_Position":
          // Goes through the MouseWheelPulse setter, so its 0-to-1 and ±65535 rules apply to a
          // value entered here. Non-integer text throws FormatException.
          this.MouseWheelPulse =
          Convert.ToInt32(this.toolStripTextBox2.Text);
          break;

        case "REL_Position":
          this.MouseWheelPulse =
          Convert.ToInt32(this.toolStripTextBox2.Text);
          break;
      }
    }

    /// <summary>
    /// このコントロールが制御する駆動軸の回転方向の設定（0:進み，1:戻り）
    /// </summary>
    [Category("Axis")]
    [Description("回転方向の設定（0:進み，1:戻り）")]
    public int RotateChange
    {
      get
      {
        switch (ControllerType)
        {
          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":
            switch (Language)
            {
              case "ja":
                return sC_SysParam1.PmRotateChange;
              default:
                return sC_SysParam2.PmRotateChange;
            }
          case "CRUX":
          case "CRUX-A":
          case "CRUX-D":
            switch (Language)
            {
              case "ja":
                return cru_SysParam1.PmRotateChange;
              default:
                return cru_SysParam2.PmRotateChange;
            }
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
          default:
            switch (Language)
            {
              case "ja":
                return ari_SysParam1.PmRotateChange;
              default:
                return ari_SysParam2.PmRotateChange;
            }
        }
      }
    }

    /// <summary>
    /// ジョグボタンをイネーブル状態に回復します。
    /// </summary>
    public void JogButtons_ChangeToEnable()
    {
      try
      {
        // Enables each jog button only if it is disabled; nothing in this method disables them.
        if (this.JogCcwButton.Enabled.Equals(false))
        {
          this.JogCcwButton.Enabled = true;
        }
        if (this.JogCwButton.Enabled.Equals(false))
        {
          this.JogCwButton.Enabled = true;
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>ステージのサイズが変わったときのイベント</summary>
    private void AxisControl_SizeChanged(object sender, EventArgs e)
    {
      try
      {
        // Scales the font with height, so the design height of 120 gives 20 point, matching the
        // readout fonts set in InitializeComponent. A height of 60 gives 10, with 6 and 4 for the
        // smaller groups. A height of 0 gives size 0, which the Font constructor rejects with
        // ArgumentException.
        this.PosFont = new Font("Arial Unicode MS", (float)this.Height / 120 * 20);
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// 指定した速度テーブルのパラメータを駆動軸にセットする。
    /// </summary>
    /// <param name="Input">速度テーブルのパラメータ</param>
    protected internal void SetSelectedSpeedTableParam(int[] Input)
    {
      // The input layout depends on the controller type, and the stored table always has seven
      // slots, in the order StartSpeed through DeccPulse read them. Unlisted types, CRUX-D
      // included, and lengths not matched below leave the previous table in place.
      try
      {
        int[] UpDown = new int[1];

        switch (this.ControllerType)
        {
          case "ARIES":
          case "TAURUS":
          case "HTS-16C-4":
            if (Input.Length.Equals(5))
            {
              UpDown = new int[2];
              // Counts the pulses in a linear ramp: the start speed held for the ramp time plus
              // half the speed gain over that time, with times in tens of milliseconds. Example:
              // start 500, top 1000 and acceleration 16 (160 ms) give 500*16/100 = 80 plus
              // 500*16/200 = 40, so 120 pulses. Each term truncates on its own.
              UpDown[0] = Input[0] * Input[2] / 100
              + (Input[1] - Input[0]) * Input[2] / 200;
              UpDown[1] = Input[0] * Input[3] / 100
              + (Input[1] - Input[0]) * Input[3] / 200;
              this._SelectedSpeedTable = new int[]{ Input[0], Input[1],
              Input[2], Input[3], Input[4], UpDown[0], UpDown[1] };
            }
            else if (Input.Length.Equals(7))
            {
              // A seven-entry input already carries its own pulse counts and is copied as it is.
              this._SelectedSpeedTable = new int[]{ Input[0], Input[1],
              Input[2], Input[3], Input[4], Input[5], Input[6] };
            }

            break;

          case "CRUX":
          case "CRUX-A":
            if (Input.Length.Equals(4))
            {
              UpDown = new int[2];
              // Four entries are start, top, acceleration time and curve. Deceleration reuses the
              // acceleration time and pulse count, so the ramp is symmetric.
              UpDown[0] = Input[0] * Input[2] / 100
              + (Input[1] - Input[0]) * Input[2] / 200;
              this._SelectedSpeedTable = new int[]{
              Input[0], Input[1], Input[2], Input[2], Input[3], UpDown[0], UpDown[0] };
            }

            break;

          case "SC-020":
          case "SC-200":
          case "SC-210":
          case "SC-400":
          case "SC-410":
          case "SC-800":

            // SC input is start, top, acceleration, deceleration, acceleration pulses and
            // deceleration pulses, and the pattern slot comes from the parameter component's
            // AccCurve. Fewer than six entries throw IndexOutOfRangeException, which the catch
            // below rethrows.
            switch (this.Language)
            {
              case "ja":
                UpDown[0] = this.sC_SysParam1.AccCurve;
                break;

              default:
                UpDown[0] = this.sC_SysParam2.AccCurve;
                break;
            }
            this._SelectedSpeedTable = new int[]{ Input[0], Input[1], Input[2],
            Input[3], UpDown[0], Input[4], Input[5] };
            break;
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    #endregion パブリック メソッド
  }

  #endregion ステージ制御ユーザーコントロール

}
