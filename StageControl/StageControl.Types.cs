/*
 * Nested types of the StageControl user control that hold its settings, its constant codes and its
 * scan results. AxisParams keeps per-axis display and motion settings, and ConfigData is a
 * DataContract record of connection settings with up to 32 AxisParams slots. Most setters check
 * their input and either keep the old value or fall back to a fixed default, so loading bad stored
 * values cannot leave a field out of range. CygnusData reads the control's scan settings once, at
 * construction, to build a table: a row of computed axis positions followed by the raw counts. The
 * static classes give names to the integer codes used across the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SerialControl;

namespace StageControl
{
  public partial class StageControl : UserControl
  {
    /// <summary>
    /// The two reply codes, 0 and 1, kept as plain integer constants rather than an enum.
    /// </summary>
    protected internal static class ReplyType
    {
      internal const int Complete = 0;
      internal const int Quick = 1;
    }

    public partial class AxisParams
    {
      private string _AxisName = "AxisName";
      private bool _Selected = false;
      private string _DispMode = "P";
      private string _ABS_Position = "0";
      private string _REL_Position = "0";
      private double _QuantityPerPulse = 1;
      private double _EncResolutions = 1;
      private string _MotorPositionUnit = "pls";
      private string _EncoderUnit = "pls";
      private string _Sign = "+";
      private int _Speed = 4;
      /// <summary>
      /// Travel limits are stored as text, so "no limit" can be held as the infinity symbol instead
      /// of a number.
      /// </summary>
      private string _CwLimit = "∞";
      private string _CcwLimit = "-∞";
      private bool _ABS_Enabled = false;
      private Color _ABS_Color = Color.Gainsboro;
      private bool _REL_Enabled = false;
      private Color _REL_Color = Color.Gainsboro;
      private int _BusyStatus = 0;
      private bool _Recover_Enabled = false;
      private Color _Recover_Color = Color.Gainsboro;
      private int _MouseWheelPls = 100;
      private int _EmgStopOnDigtalInput = 9;
      /// <summary>
      /// The initial jog stop mode is Emergency, but the setter below never restores it for a bad
      /// value.
      /// </summary>
      private int _StopModeForJog = StopMode.Emergency;

      [DataMember(Order = 14)]
      public string CcwLimit
      {
        get { return _CcwLimit; }
        set { _CcwLimit = value; }
      }

      public bool ABS_Enabled
      {
        get { return _ABS_Enabled; }
        set { _ABS_Enabled = value; }
      }

      public Color ABS_Color
      {
        get { return _ABS_Color; }
        set { _ABS_Color = value; }
      }

      public bool REL_Enabled
      {
        get { return _REL_Enabled; }
        set { _REL_Enabled = value; }
      }

      public Color REL_Color
      {
        get { return _REL_Color; }
        set { _REL_Color = value; }
      }

      public int BusyStatus
      {
        get { return _BusyStatus; }
        set
        {
          // A value outside 0..3 is silently dropped and the previous status stays; for example,
          // setting 5 on a new instance leaves 0.
          int[] ValidStatuses = { 0, 1, 2, 3 };

          if (ValidStatuses.Contains(value))
          {
            _BusyStatus = value;
          }
        }
      }

      public bool Recover_Enabled
      {
        get { return _Recover_Enabled; }
        set { _Recover_Enabled = value; }
      }

      public Color Recover_Color
      {
        get { return _Recover_Color; }
        set { _Recover_Color = value; }
      }

      [DataMember(Order = 15)]
      public int MouseWheelPls
      {
        get { return _MouseWheelPls; }
        set { _MouseWheelPls = value; }
      }

      [DataMember(Order = 30)]
      public int EmgStopOnDigtalInput
      {
        get { return _EmgStopOnDigtalInput; }
        set
        {
          // Inputs 0..8 can be set, and the initial 9 (none) can be set back.
          int[] ValidInputs = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

          // Any other value, such as 10 or -1, is ignored and the previous input number stays.
          if (ValidInputs.Contains(value))
          {
            _EmgStopOnDigtalInput = value;
          }
        }
      }

      [DataMember(Order = 31)]
      public int StopModeForJog
      {
        get { return _StopModeForJog; }
        set
        {
          // Only SlowDown (0) and Emergency (1) are kept as given; anything else, for example 7
          // read from a settings file, becomes SlowDown rather than the initial Emergency.
          switch (value)
          {
            case StageControl.StopMode.SlowDown:
            case StageControl.StopMode.Emergency:
              _StopModeForJog = value;
              break;
            default:
              _StopModeForJog = StopMode.SlowDown;
              break;
          }
        }
      }
    }

    /// <summary>
    /// IExtensibleDataObject lets the serializer hold members it does not recognise in
    /// ExtensionData, so they are written back out instead of being lost on a load and save.
    /// </summary>
    [DataContract]
    protected internal class ConfigData : IExtensibleDataObject
    {
      public ExtensionDataObject ExtensionData
      {
        get { return _ExtensionData; }
        set { _ExtensionData = value; }
      }
      private ExtensionDataObject _ExtensionData;

      private bool _TcpIpSelected = false;
      private string _PortName = "COM1";
      private int _Baudrate = 38400;
      private string _IpAddress = "192.168.1.120";
      private int _IpPort = 12321;
      private bool _LinearInterpolation = false;
      private int _TriggerWidth = 1;
      private bool _LoggingComFlag = true;

      [DataMember(Order = 0)]
      protected internal bool TcpIpSelected
      {
        get { return _TcpIpSelected; }
        set { _TcpIpSelected = value; }
      }

      [DataMember(Order = 1)]
      protected internal string PortName
      {
        get { return _PortName; }
        set { _PortName = value; }
      }

      [DataMember(Order = 2)]
      protected internal int Baudrate
      {
        get { return _Baudrate; }
        set
        {
          // Only the four listed rates are kept; any other value becomes 115200, so 4800 is stored
          // as 115200.
          switch (value)
          {
            case 9600:
            case 19200:
            case 38400:
            case 57600:
              _Baudrate = value;
              break;
            default:
              _Baudrate = 115200;
              break;
          }
        }
      }

      [DataMember(Order = 3)]
      [Description("リモートのTCP/IPアドレスです。")]
      protected internal string IpAddress
      {
        get { return _IpAddress; }
        set
        {
          // Each dot-separated part goes through Convert.ToByte, so a part such as "300" or "a"
          // throws instead of being ignored, while a well-formed "10.0.0" parses but is dropped
          // because it has three parts.
          byte[] dArray = Array.ConvertAll(value.Split('.'), x => Convert.ToByte(x));
          if (dArray.Length.Equals(4)) { _IpAddress = value; }
        }
      }

      [DataMember(Order = 4)]
      protected internal string IpPort
      {
        // The port is stored as an int but exposed as text.
        get { return _IpPort.ToString(); }
        // Convert.ToUInt16 limits the port to 0..65535; "70000" or "-1" throws OverflowException
        // and the old port is kept.
        set { _IpPort = Convert.ToUInt16(value); }
      }

      [DataMember(Order = 20)]
      public bool LinearInterpolation
      {
        get { return _LinearInterpolation; }
        set
        {
          _LinearInterpolation = value;
        }
      }

      [DataMember(Order = 30)]
      public int TriggerWidth
      {
        get { return _TriggerWidth; }
        set
        {
          // Widths from 1 to 1000 are accepted; 0, negatives and 1001 leave the old width.
          if (value > 0 && value <= 1000)
          {
            _TriggerWidth = value;
          }
        }
      }

      [DataMember(Order = 90)]
      public bool LoggingComFlag
      {
        get { return _LoggingComFlag; }
        set { _LoggingComFlag = value; }
      }

      /// <summary>
      /// Fixed at 32 slots, whose elements stay null until an AxisParams is assigned to each one.
      /// </summary>
      [DataMember]
      protected internal AxisParams[] Params1 = new AxisParams[32];
    }

    /// <summary>
    /// A pair of flags for whether the ABS and REL actions are in use.
    /// </summary>
    protected internal class ButtonStatus
    {
      protected internal bool ABS_using = false;
      protected internal bool REL_using = false;
    }

    /// <summary>
    /// Lets a property grid show a string array as one comma-separated line and edit it.
    /// </summary>
    public class ExpandableInt32ArrayConverter : System.ComponentModel.ExpandableObjectConverter
    {
      public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
      {
        if (destinationType == typeof(string[]))
        {
          return true;
        }
        else
        {
          return base.CanConvertTo(context, destinationType);
        }
      }

      public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
      {
        // Joins the elements with commas and no spaces, so {"1","2","3"} becomes "1,2,3".
        if (destinationType == typeof(string) && value is string[])
        {
          string[] arr1 = (string[])value;
          StringBuilder sb = new StringBuilder();

          for (int i = 0; i < arr1.Length; i++)
          {
            sb.Append(arr1[i]);

            if (i < (arr1.Length - 1))
            {
              sb.Append(",");
            }
          }

          return sb.ToString();
        }
        else
        {
          return base.ConvertTo(context, culture, value, destinationType);
        }
      }

      public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
      {
        if (sourceType == typeof(string))
        {
          return true;
        }
        else
        {
          return base.CanConvertFrom(context, sourceType);
        }
      }

      public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
      {
        if (value is string)
        {
          // Splits on commas without trimming, so "1, 2" yields "1" and " 2", and an empty string
          // yields one empty element.
          return value.ToString().Split(',');
        }
        else
        {
          return base.ConvertFrom(context, culture, value);
        }
      }
    }

    public class CygnusData
    {
      private string[] _AxisNames;
      private double[] _MotrorPositions;
      private double[][] _CountData;

      /// <summary>
      /// Builds data.Length + 1 rows, each as long as data[0]. Row 0 holds computed positions and
      /// each later row i copies data[i - 1]. data must hold at least one row, and every row must
      /// be at least as long as data[0].
      /// </summary>
      protected internal CygnusData(StageControl stageControl1, int[][] data)
      {
        // Index of the main scan axis, used to pick the resolution, and in a reverse scan the
        // motor position, for row 0.
        int n = stageControl1.CygMainAxisIndex;
        // Each entry of Axes is used as a 1-based index into AriesAxisNames.
        _AxisNames = Array.ConvertAll(stageControl1.Axes, x => stageControl1.AriesAxisNames[x - 1]);
        // Holds the same array as ScanStartPosition, not a snapshot of its contents.
        _MotrorPositions = stageControl1.ScanStartPosition;
        _CountData = new double[data.Length + 1][];

        for (int i = 0; i < CountData.Length; i++)
        {
          CountData[i] = new double[data[0].Length];

          if (i.Equals(0))
          {
            double tempX;
            double dx;

            // A scan width of zero or more counts as forward. Because dx is added before the first
            // value is stored, the first position is the middle of the first interval. For
            // example, start 0, interval 10 and resolution 0.5 give tempX = -2.5 and dx = 5, so
            // the positions are 2.5, 7.5, 12.5 and so on.
            if (!(stageControl1.CygScanWidth[0] < 0))
            {
              tempX = (stageControl1.CygStartPoints[0] - (stageControl1.CygInterval / 2)) * stageControl1.Resolutions[n];
              dx = stageControl1.CygInterval * stageControl1.Resolutions[n];
            }
            else
            {
              // A negative width counts down from the main axis's current motor position. With
              // motor position 100 and the same numbers, tempX = 102.5 and dx = -5, giving 97.5,
              // 92.5 and so on.
              tempX = stageControl1.MotorPositions[n] + (stageControl1.CygStartPoints[0] + (stageControl1.CygInterval / 2)) * stageControl1.Resolutions[n];
              dx = -stageControl1.CygInterval * stageControl1.Resolutions[n];
            }

            int j = 0;
            // Only the number of samples in data[0] matters here; their values are not read.
            foreach (int d in data[0])
            {
              tempX += dx;
              CountData[i][j] = tempX;
              j++;
            }
          }
          else
          {
            int j = 0;
            // The loop only uses the row's length as a counter while it overwrites each element
            // with the matching raw count.
            foreach (double x in CountData[i])
            {
              CountData[i][j] = data[i - 1][j];
              j++;
            }
          }
        }
      }

      protected internal string[] AxisNames => _AxisNames;
      protected internal double[] MotrorPositionsOnGUI => _MotrorPositions;
      protected internal double[][] CountData => _CountData;
    }

    /// <summary>
    /// The two stop codes accepted by StopModeForJog.
    /// </summary>
    [Browsable(false)]
    public static class StopMode
    {
      public const int SlowDown = 0;
      public const int Emergency = 1;
    }

    public class TriggerSyncType
    {
      public const int PulseSync = 0;
      public const int Busy = 1;
      public const int Const = 2;
      public const int StartAndStop = 3;
    }

    public class TriggerSource
    {
      public const int MotorPulse = 0;
      public const int ENC_1 = 1;
      public const int ENC_2 = 2;
      public const int ENC_4 = 3;
    }

    /// <summary>
    /// Carries the chosen interface as a byte in SelectedInterfacelArgs.
    /// </summary>
    public delegate void SelectedProtocolEventHandler(object sender, SelectedInterfacelArgs e);

    public static class CygnusReset
    {
      public const int CounterReset = 1;
      public const int CountContinue = 0;
    }

    public static class CygnusStatus
    {
      public const int CountStopped = 0;
      public const int InSfynchronized = 1;
      public const int Voluntary = 2;
      public const int InFixesTime = 3;
      public const int InPYXIS = 4;
    }

    public static class PositioningMode
    {
      public const int APS = 0;
      public const int RPS = 1;
    }

    public static class Direction
    {
      internal const int CCW = 0;
      internal const int CW = 1;
    }

    /// <summary>
    /// Six status codes, numbered 0 to 5.
    /// </summary>
    public static class Status
    {
      public const int BUSY = 0;
      public const int NORG = 1;
      public const int ORG = 2;
      public const int CW = 3;
      public const int CCW = 4;
      public const int INPOS = 5;
    }
  }

  /// <summary>
  /// Event data that holds the selected interface code passed to its constructor.
  /// </summary>
  public class SelectedInterfacelArgs
  {
    public byte Interface;
    public SelectedInterfacelArgs(byte SelectedProtocol)
    {
      Interface = SelectedProtocol;
    }
  }
}
