using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace StageControl
{
  #region システムパラメータ フォーム

  /// <summary>
  /// 駆動軸のシステムパラメータをプロパティグリッドで表示、編集するフォームです。
  /// </summary>
  /// <remarks>
  /// One form is shared by every axis (<see cref="Instance"/>). The control puts the axis's
  /// SystemParam component into <see cref="propertyGrid1"/> and wires <see cref="SEND"/> to its
  /// own handler. A parameter file holds one "Name=value" line per browsable, writable property
  /// of the grid object, the value written with the property's own converter in the invariant
  /// culture (for example "OrgType=4", "IPAddress=192.168.1.120", "SpeedNo0=500,1000,16,16,2").
  /// </remarks>
  public partial class PropertyForm : Form
  {
    #region 宣言

    #region プライベート フィールド

    /// <summary>共有インスタンス</summary>
    private static PropertyForm _Instance;

    /// <summary>このフォームが表示している駆動軸のPM番号</summary>
    private int _PM_Number = 0;

    /// <summary>グリッドの値が変更されたかどうか</summary>
    private bool _PropertyChanged = false;

    /// <summary>TCP/IPの設定値が変更されたかどうか</summary>
    private bool _TcpIpParamChanged = false;

    /// <summary>印刷する行</summary>
    private List<string> PrintLines = new List<string>();

    /// <summary>次のページで最初に印刷する行</summary>
    private int PrintLineIndex = 0;

    /// <summary>TCP/IPの設定値のプロパティ名</summary>
    private static readonly string[] TcpIpPropertyNames = { "IPAddress", "Port", "SubnetMask" };

    #endregion プライベート フィールド

    #endregion 宣言

    #region コンストラクタ

    /// <summary>
    /// フォームはデフォルトのコンストラクタからビルドする。共有インスタンスは <see cref="Instance"/> から取得します。
    /// </summary>
    public PropertyForm()
    {
      // この呼び出しはデザイナーで必要です。
      this.InitializeComponent();
    }

    #endregion コンストラクタ

    #region パブリック プロパティ

    /// <summary>
    /// 共有インスタンスです。初めて使うとき、または破棄されたあとに作成します。
    /// </summary>
    public static PropertyForm Instance
    {
      get
      {
        if (_Instance == null || _Instance.IsDisposed)
        {
          _Instance = new PropertyForm();
        }
        return _Instance;
      }
    }

    /// <summary>
    /// このフォームが表示している駆動軸のPM番号です。
    /// </summary>
    public int PM_Number
    {
      get
      {
        return this._PM_Number;
      }
      set
      {
        this._PM_Number = value;
      }
    }

    /// <summary>
    /// グリッドの値が変更されたかどうかです。コントローラーへ書き込んだあとに false に戻します。
    /// </summary>
    public bool PropertyChanged
    {
      get
      {
        return this._PropertyChanged;
      }
      set
      {
        this._PropertyChanged = value;
      }
    }

    /// <summary>
    /// IPアドレス、ポート番号、サブネットマスクのいずれかが変更されたかどうかです。
    /// </summary>
    public bool TcpIpParamChanged
    {
      get
      {
        return this._TcpIpParamChanged;
      }
      set
      {
        this._TcpIpParamChanged = value;
      }
    }

    #endregion パブリック プロパティ

    #region 内部 メソッド

    /// <summary>
    /// グリッドに表示しているシステムパラメータをファイルに保存します。
    /// </summary>
    /// <param name="path">保存するファイルのパス</param>
    internal void SaveParameters(string path)
    {
      File.WriteAllLines(path, this.ParameterLines(this.GridObject), new UTF8Encoding(false));
    }

    /// <summary>
    /// システムパラメータファイルを開いて、グリッドに表示しているオブジェクトに値を設定します。
    /// </summary>
    /// <param name="path">開くファイルのパス</param>
    internal void OpenParameters(string path)
    {
      object target = this.GridObject;
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(target, new Attribute[] { BrowsableAttribute.Yes });

      List<KeyValuePair<PropertyDescriptor, string>> values = new List<KeyValuePair<PropertyDescriptor, string>>();
      foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
      {
        // The name ends at the first '=', so a value may itself hold '='. Lines without '=' and
        // names that the object does not have are skipped.
        int separator = line.IndexOf('=');
        if (separator < 0)
        {
          continue;
        }
        PropertyDescriptor property = properties.Find(line.Substring(0, separator).Trim(), false);
        if (property != null && !property.IsReadOnly)
        {
          values.Add(new KeyValuePair<PropertyDescriptor, string>(property, line.Substring(separator + 1).Trim()));
        }
      }

      // The values are set twice: some setters check against another property (the CCW soft
      // limit is kept below the CW one), and the second pass sees the values the file gives
      // both instead of those the object had before.
      for (int pass = 0; pass < 2; pass++)
      {
        foreach (KeyValuePair<PropertyDescriptor, string> value in values)
        {
          object before = value.Key.GetValue(target);
          try
          {
            // The value goes through the property setter, so the setter's own range rules
            // decide what is stored. A value the converter cannot read keeps the current one.
            value.Key.SetValue(target, value.Key.Converter.ConvertFromInvariantString(value.Value));
          }
          catch (Exception)
          {
            continue;
          }
          if (TcpIpPropertyNames.Contains(value.Key.Name) && !object.Equals(before, value.Key.GetValue(target)))
          {
            this.TcpIpParamChanged = true;
          }
        }
      }

      this.propertyGrid1.Refresh();
      this.PropertyChanged = true;
    }

    #endregion 内部 メソッド

    #region プライベート メソッド

    /// <summary>
    /// グリッドに表示しているオブジェクトです。表示していないときは例外をスローします。
    /// </summary>
    private object GridObject
    {
      get
      {
        if (this.propertyGrid1.SelectedObject == null)
        {
          throw new InvalidOperationException("PropertyForm: no system parameters are shown.");
        }
        return this.propertyGrid1.SelectedObject;
      }
    }

    /// <summary>
    /// オブジェクトの参照可能で書き込み可能なプロパティを "Name=value" の行にします。
    /// </summary>
    /// <param name="target">システムパラメータのオブジェクト</param>
    /// <returns>プロパティごとの行</returns>
    private List<string> ParameterLines(object target)
    {
      List<string> lines = new List<string>();
      foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(target, new Attribute[] { BrowsableAttribute.Yes }))
      {
        TypeConverter converter = property.Converter;
        if (property.IsReadOnly || !converter.CanConvertFrom(typeof(string)))
        {
          continue;
        }
        try
        {
          // Only values whose text the same converter reads back are written; others, such as
          // complex objects shown by their type name, are left out.
          string text = converter.ConvertToInvariantString(property.GetValue(target));
          converter.ConvertFromInvariantString(text);
          lines.Add(string.Format("{0}={1}", property.Name, text));
        }
        catch (Exception)
        {
        }
      }
      return lines;
    }

    #endregion プライベート メソッド

    #region イベント関連

    private void PropertyForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing by the user or by code only hides the shared form, so Instance keeps its grid.
      // Application exit, shutdown and the owner closing still close it.
      if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
      {
        e.Cancel = true;
        this.Hide();
      }
    }

    private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
      this.PropertyChanged = true;
      if (e.ChangedItem != null && e.ChangedItem.PropertyDescriptor != null
        && TcpIpPropertyNames.Contains(e.ChangedItem.PropertyDescriptor.Name))
      {
        this.TcpIpParamChanged = true;
      }
    }

    private void OPEN_Click(object sender, EventArgs e)
    {
      if (this.propertyGrid1.SelectedObject == null || this.openFileDialog1.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }
      try
      {
        this.OpenParameters(this.openFileDialog1.FileName);
        this.toolStripStatusLabel1.Text = string.Format("Opened {0}", this.openFileDialog1.FileName);
      }
      catch (Exception ex)
      {
        this.toolStripStatusLabel1.Text = ex.Message;
      }
    }

    private void SAVE_Click(object sender, EventArgs e)
    {
      if (this.propertyGrid1.SelectedObject == null || this.saveFileDialog1.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }
      try
      {
        this.SaveParameters(this.saveFileDialog1.FileName);
        this.toolStripStatusLabel1.Text = string.Format("Saved {0}", this.saveFileDialog1.FileName);
      }
      catch (Exception ex)
      {
        this.toolStripStatusLabel1.Text = ex.Message;
      }
    }

    private void PRINT_Click(object sender, EventArgs e)
    {
      if (this.propertyGrid1.SelectedObject == null)
      {
        return;
      }
      // The preview lays the pages out on the selected printer's paper, so it needs an installed
      // printer (Mono's preview otherwise shows only an error box); its own button prints.
      if (!this.printDocument1.PrinterSettings.IsValid)
      {
        this.toolStripStatusLabel1.Text = "No printer is installed.";
        return;
      }
      this.printPreviewDialog1.ShowDialog(this);
    }

    private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
    {
      // Each print or preview run starts again from the first line.
      this.PrintLines = new List<string> { string.Format("PM No.{0}", this.PM_Number), "" };
      this.PrintLines.AddRange(this.ParameterLines(this.GridObject));
      this.PrintLineIndex = 0;
    }

    private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
    {
      float lineHeight = this.Font.GetHeight(e.Graphics);
      float y = e.MarginBounds.Top;
      // Lines are printed down the margin bounds; the rest go on the next page.
      while (this.PrintLineIndex < this.PrintLines.Count && y + lineHeight <= e.MarginBounds.Bottom)
      {
        e.Graphics.DrawString(this.PrintLines[this.PrintLineIndex], this.Font, Brushes.Black, e.MarginBounds.Left, y);
        y += lineHeight;
        this.PrintLineIndex++;
      }
      e.HasMorePages = this.PrintLineIndex < this.PrintLines.Count;
    }

    #endregion イベント関連
  }

  #endregion システムパラメータ フォーム
}
