using System;
using System.Drawing;
using System.Windows.Forms;

namespace StageControl
{
  #region デジタル入出力ユーザーコントロール

  /// <summary>
  /// ARIES系コントローラーのデジタル入出力を表示するユーザーコントロールです。
  /// </summary>
  /// <remarks>
  /// The buttons are LEDs: each is lit in the colour named in its Tag and is DimGray when off.
  /// The control that holds this panel wires the Click events of the output buttons, EMG, TFR and
  /// CYG itself; this panel wires nothing to it.
  /// </remarks>
  public partial class DigitalIO : UserControl
  {
    #region 宣言

    #region プライベート フィールド

    /// <summary>入力信号の状態</summary>
    private int[] _InputSignals = new int[8];

    /// <summary>出力信号の状態</summary>
    private int[] _OutputSignals = new int[8];

    /// <summary>非常停止入力の状態</summary>
    private int _EmergencySignal = 0;

    #endregion プライベート フィールド

    #endregion 宣言

    #region コンストラクタ

    /// <summary>
    /// デジタル入出力ユーザーコントロールはデフォルトのコンストラクタからビルドする。
    /// </summary>
    public DigitalIO()
    {
      // この呼び出しはデザイナーで必要です。
      this.InitializeComponent();
    }

    #endregion コンストラクタ

    #region パブリック プロパティ

    /// <summary>
    /// 入力信号 No.0 から No.7 の状態です。0 は OFF、それ以外は ON です。
    /// </summary>
    public int[] InputSignals
    {
      get
      {
        return this._InputSignals;
      }
      set
      {
        this._InputSignals = value;
        this.ShowSignals(this.InputButtons, value);
      }
    }

    /// <summary>
    /// 出力信号 OUT0 から OUT7 の状態です。0 は OFF、それ以外は ON です。
    /// </summary>
    public int[] OutputSignals
    {
      get
      {
        return this._OutputSignals;
      }
      set
      {
        this._OutputSignals = value;
        this.ShowSignals(this.OutputButtons, value);
      }
    }

    /// <summary>
    /// 非常停止入力の状態です。1 の間は非常停止入力が ON です。
    /// </summary>
    public int EmergencySignal
    {
      get
      {
        return this._EmergencySignal;
      }
      set
      {
        this._EmergencySignal = value;
        // Only 1 lights EMG; any other value shows it as off.
        if (value.Equals(1))
        {
          this.ChangeBackColor(this.EMG, Color.Red);
        }
        else
        {
          this.ChangeBackColor(this.EMG, Color.DimGray);
        }
      }
    }

    #endregion パブリック プロパティ

    #region パブリック メソッド

    /// <summary>
    /// ボタンの背景色を変更します。
    /// </summary>
    /// <param name="Btn1">LEDボタン</param>
    /// <param name="BackColor">背景色</param>
    public void ChangeBackColor(Button Btn1, Color BackColor)
    {
      Btn1.BackColor = BackColor;
    }

    #endregion パブリック メソッド

    #region プライベート メソッド

    /// <summary>入力LEDボタン（No.0 から No.7 の順）</summary>
    private Button[] InputButtons
    {
      get
      {
        return new Button[]
        {
          this.Input0, this.Input1, this.Input2, this.Input3,
          this.Input4, this.Input5, this.Input6, this.Input7
        };
      }
    }

    /// <summary>出力ボタン（OUT0 から OUT7 の順）</summary>
    private Button[] OutputButtons
    {
      get
      {
        return new Button[]
        {
          this.Output0, this.Output1, this.Output2, this.Output3,
          this.Output4, this.Output5, this.Output6, this.Output7
        };
      }
    }

    /// <summary>
    /// 信号の状態をLEDボタンに表示します。
    /// </summary>
    /// <param name="Buttons">LEDボタン</param>
    /// <param name="Signals">信号の状態</param>
    private void ShowSignals(Button[] Buttons, int[] Signals)
    {
      // Only the first eight entries are shown; a shorter array leaves the remaining LEDs as
      // they were.
      for (int i = 0; i < Math.Min(Buttons.Length, Signals.Length); i++)
      {
        if (Signals[i].Equals(0))
        {
          this.ChangeBackColor(Buttons[i], Color.DimGray);
        }
        else
        {
          this.ChangeBackColor(Buttons[i], Color.FromName(Buttons[i].Tag.ToString()));
        }
      }
    }

    #endregion プライベート メソッド
  }

  #endregion デジタル入出力ユーザーコントロール
}
