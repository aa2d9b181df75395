using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace StageControl
{
  #region Counter control form

  /// <summary>
  /// The Cygnus counter panel: the scan settings the user enters, the Scan button, a chart of the
  /// counts of the two channels, and their totals. One panel serves the application
  /// (<see cref="Instance"/>); the StageControl that shows it runs the scan.
  /// </summary>
  public partial class CounterControl : Form
  {
    #region Declarations

    #region Private fields

    /// <summary>The one panel; see <see cref="Instance"/>.</summary>
    private static CounterControl _Instance;

    /// <summary>The StageControl whose <c>Scan_Exec</c> the Scan button is wired to.</summary>
    private StageControl _Owner;

    /// <summary>PM numbers of the owner's axes, in the order of the axis combo boxes.</summary>
    private int[] _AxisNumbers = new int[0];

    /// <summary>Counter channels present; see <see cref="CygnusChannels"/>.</summary>
    private int[] _CygnusChannels = new int[0];

    #endregion Private fields

    #region Protected internal fields

    /// <summary>
    /// The parameters of each counter channel as read by the owner's RCS command, one entry per
    /// channel, entry i for channel i + 1.
    /// </summary>
    protected internal readonly List<int[]> _CygnusParameterList = new List<int[]>();

    #endregion Protected internal fields

    #endregion Declarations

    #region Constructor

    /// <summary>
    /// Builds the panel; use <see cref="Instance"/> to get the one the application shares.
    /// </summary>
    public CounterControl()
    {
      this.InitializeComponent();

      // Run-time defaults: the user's documents folder, speed table 4 and no slave axis.
      this.DataFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
      this.SpeedNo.SelectedIndex = 4;
      this.SlaveAxis.SelectedIndex = 0;
    }

    #endregion Constructor

    #region Events

    /// <summary>
    /// Closing by the user only hides the panel, so its settings and data survive until it is
    /// shown again.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing)
      {
        e.Cancel = true;
        this.Hide();
      }
      base.OnFormClosing(e);
    }

    #endregion Events

    #region Public properties

    /// <summary>
    /// The panel the application shares; created on first use, and again once disposed.
    /// </summary>
    public static CounterControl Instance
    {
      get
      {
        if (_Instance == null || _Instance.IsDisposed)
        {
          _Instance = new CounterControl();
        }
        return _Instance;
      }
    }

    /// <summary>
    /// The counter channel numbers the controller has (e.g. 1 and 2). Setting them enables and
    /// ticks the channel check boxes of the channels present and clears the others.
    /// </summary>
    public int[] CygnusChannels
    {
      get { return this._CygnusChannels; }
      set
      {
        this._CygnusChannels = value == null ? new int[0] : (int[])value.Clone();
        CheckBox[] boxes = { this.Channel1, this.Channel2 };
        for (int i = 0; i < boxes.Length; i++)
        {
          bool present = this._CygnusChannels.Contains(i + 1);
          boxes[i].Enabled = present;
          boxes[i].Checked = present;
        }
      }
    }

    /// <summary>
    /// The channels to count: those present whose check box is ticked, in channel order.
    /// </summary>
    public int[] Counters
    {
      get
      {
        List<int> channels = new List<int>();
        if (this.Channel1.Checked && this._CygnusChannels.Contains(1))
        {
          channels.Add(1);
        }
        if (this.Channel2.Checked && this._CygnusChannels.Contains(2))
        {
          channels.Add(2);
        }
        return channels.ToArray();
      }
    }

    /// <summary>
    /// The names of the channels present, "Ch.1", "Ch.2", in <see cref="CygnusChannels"/> order.
    /// </summary>
    public string[] CygnusNumberItems
    {
      get { return Array.ConvertAll(this._CygnusChannels, x => string.Format("Ch.{0}", x)); }
    }

    /// <summary>
    /// The RCS parameters of each channel (<see cref="_CygnusParameterList"/> as an array).
    /// </summary>
    public int[][] CygnusParameters
    {
      get { return this._CygnusParameterList.ToArray(); }
    }

    /// <summary>
    /// True for a scan (counts along the scan axes), false for monitoring (counting for
    /// <see cref="Timer"/> where the stage stands).
    /// </summary>
    public bool ScanModeSelected
    {
      get { return this.ScanMode.Checked; }
    }

    /// <summary>
    /// True when the scan counts while the axes move continuously to the end of the scan.
    /// </summary>
    public bool SelectedContScanMode
    {
      get { return this.ContScanMode.Checked; }
    }

    /// <summary>
    /// True when the scan moves step by step and counts for <see cref="Timer"/> at each step.
    /// </summary>
    public bool SelectedStepScanMode
    {
      get { return this.StepScanMode.Checked; }
    }

    /// <summary>
    /// Index of the main scan axis in the owner's axes (<c>AriesAxes</c>); -1 while the owner has
    /// none.
    /// </summary>
    public int MainAxisIndex
    {
      get { return this.MainAxis.SelectedIndex; }
    }

    /// <summary>
    /// Index of the slave scan axis in the owner's axes; -1 when none is chosen or it is the main
    /// axis.
    /// </summary>
    public int SlaveAxisIndex
    {
      get
      {
        // Item 0 of the slave list is "None", so item k is axis k - 1.
        int index = this.SlaveAxis.SelectedIndex - 1;
        if (index < 0 || index.Equals(this.MainAxisIndex))
        {
          return -1;
        }
        return index;
      }
    }

    /// <summary>
    /// The PM numbers of the scan axes: the main axis, then the slave axis when one is chosen.
    /// </summary>
    public int[] ScanAxes
    {
      get
      {
        if (this.MainAxisIndex < 0)
        {
          return new int[0];
        }
        if (this.SlaveAxisIndex < 0)
        {
          return new int[] { this._AxisNumbers[this.MainAxisIndex] };
        }
        return new int[] { this._AxisNumbers[this.MainAxisIndex], this._AxisNumbers[this.SlaveAxisIndex] };
      }
    }

    /// <summary>
    /// The start offset in pulses of each scan axis (<see cref="ScanAxes"/> order), relative to
    /// where the stage stands when the scan starts.
    /// </summary>
    public int[] StartPoints
    {
      get { return this.PerScanAxis((int)this.MainStart.Value, (int)this.SlaveStart.Value); }
    }

    /// <summary>
    /// The scan width in pulses of each scan axis (<see cref="ScanAxes"/> order), from the start
    /// offset; negative to scan backwards.
    /// </summary>
    public int[] ScanWidth
    {
      get { return this.PerScanAxis((int)this.MainWidth.Value, (int)this.SlaveWidth.Value); }
    }

    /// <summary>
    /// The counting interval in pulses per axis, indexed like the owner's axes: the main axis's
    /// entry is the entered interval, the others are 0.
    /// </summary>
    public int[] Intervals
    {
      get
      {
        int[] intervals = new int[this._AxisNumbers.Length];
        if (this.MainAxisIndex >= 0)
        {
          intervals[this.MainAxisIndex] = (int)this.Interval.Value;
        }
        return intervals;
      }
    }

    /// <summary>
    /// The relative move in pulses of each scan axis per step (<see cref="ScanAxes"/> order): the
    /// interval in the direction of the main width, and for the slave axis its width divided by
    /// <see cref="NumbersOfData"/> so both axes arrive together.
    /// </summary>
    public int[] StepWidth
    {
      get
      {
        int main = this.MainWidth.Value < 0 ? -(int)this.Interval.Value : (int)this.Interval.Value;
        int steps = this.NumbersOfData;
        int slave = steps > 0 ? (int)this.SlaveWidth.Value / steps : 0;
        return this.PerScanAxis(main, slave);
      }
    }

    /// <summary>
    /// The number of points in one scan: |main width| / interval.
    /// </summary>
    public int NumbersOfData
    {
      get { return (int)(Math.Abs(this.MainWidth.Value) / this.Interval.Value); }
    }

    /// <summary>
    /// The speed table number (0..9) of the scan moves.
    /// </summary>
    public int Speed
    {
      get { return this.SpeedNo.SelectedIndex; }
    }

    /// <summary>
    /// The counting time in ms: the dwell at each step, or the monitoring time.
    /// </summary>
    public int Timer
    {
      get { return (int)this.DwellTime.Value; }
    }

    /// <summary>
    /// True when each scan's data is written to <see cref="DataFileFullPath"/>.
    /// </summary>
    public bool SavingDataFileAutomatically
    {
      get { return this.AutoSave.Checked; }
    }

    /// <summary>
    /// The data file to write next: folder, file name, "_", the running number in four digits
    /// and ".csv", e.g. <c>scan_0001.csv</c>.
    /// </summary>
    public string DataFileFullPath
    {
      get
      {
        return Path.Combine(this.DataFolder.Text,
                            string.Format("{0}_{1:D4}.csv", this.DataFileName.Text, (int)this.DataFileNumber.Value));
      }
    }

    #endregion Public properties

    #region Private methods

    /// <summary>
    /// One value for the main axis, and the slave's value too when a slave axis is chosen.
    /// </summary>
    private int[] PerScanAxis(int main, int slave)
    {
      return this.SlaveAxisIndex < 0 ? new int[] { main } : new int[] { main, slave };
    }

    /// <summary>
    /// Fills the axis choices with the owner's axes, keeping the chosen ones where they still
    /// exist.
    /// </summary>
    private void SetAxisItems(string[] items, int[] axisNumbers)
    {
      items = items ?? new string[0];
      this._AxisNumbers = axisNumbers == null ? new int[0] : (int[])axisNumbers.Clone();

      int main = this.MainAxis.SelectedIndex;
      int slave = this.SlaveAxis.SelectedIndex;

      this.MainAxis.Items.Clear();
      this.MainAxis.Items.AddRange(items);
      this.SlaveAxis.Items.Clear();
      this.SlaveAxis.Items.Add("None");
      this.SlaveAxis.Items.AddRange(items);

      if (items.Length > 0)
      {
        this.MainAxis.SelectedIndex = main >= 0 && main < items.Length ? main : 0;
      }
      this.SlaveAxis.SelectedIndex = slave > 0 && slave <= items.Length ? slave : 0;
    }

    #endregion Private methods

    #region Public methods

    /// <summary>
    /// Shows the panel for <paramref name="owner"/>: the Scan button runs the owner's
    /// <c>Scan_Exec</c> (wired once per owner), the axis choices are the owner's axes, and the
    /// channels are the owner's counter channels.
    /// </summary>
    /// <param name="sender">The control that asked for the panel (not used).</param>
    /// <param name="owner">The StageControl that runs the scan.</param>
    public void Show(object sender, StageControl owner)
    {
      if (!ReferenceEquals(this._Owner, owner))
      {
        if (this._Owner != null)
        {
          this.Scan.Click -= this._Owner.Scan_Exec;
        }
        this.Scan.Click += owner.Scan_Exec;
        this._Owner = owner;
      }

      this.SetAxisItems(owner.AxisNumberItems, owner.AriesAxes);

      // Re-applying the same channels would tick boxes the user cleared, so only a change is set.
      int[] counters = owner.AriesCounters ?? new int[0];
      if (!counters.SequenceEqual(this._CygnusChannels))
      {
        this.CygnusChannels = counters;
      }

      this.Show();
      if (this.WindowState == FormWindowState.Minimized)
      {
        this.WindowState = FormWindowState.Normal;
      }
      this.Activate();
    }

    /// <summary>
    /// Advances the running number of <see cref="DataFileFullPath"/> to the next one.
    /// </summary>
    public void DataFileCountUp()
    {
      this.DataFileNumber.Value += 1;
    }

    #endregion Public methods
  }

  #endregion Counter control form
}
