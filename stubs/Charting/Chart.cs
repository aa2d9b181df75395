// Stand-in for the chart control of System.Windows.Forms.DataVisualization.Charting.
//
// Mono's copy of System.Windows.Forms.DataVisualization is an empty shell: `new Chart()` throws
// TypeInitializationException and `Series.Points.AddXY` throws NotImplementedException, and no
// package serves a working one. This small assembly (ChartStandIn) supplies, under the same
// namespace and names, only the members the StageControl library calls: a `Chart` control with a
// `Series` collection (by index), each series with a name and `Points.AddXY(x, y)` /
// `Points.Clear()`. The chart draws every series' points as lines on auto-scaled axes, one colour
// per series, and repaints when points change.
//
// On .NET Framework the real System.Windows.Forms.DataVisualization assembly can be referenced
// instead of this one; the real chart then also wants a ChartArea added to `chart1.ChartAreas` and
// `ChartType = SeriesChartType.Line` on each series to draw the same lines.

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
  #region Chart

  /// <summary>
  /// A line chart: draws the points of each series of <see cref="Series"/> as a polyline on axes
  /// scaled to hold every point.
  /// </summary>
  public class Chart : Control
  {
    #region Private fields

    /// <summary>Series colours, in series order (repeated when there are more series).</summary>
    private static readonly Color[] Palette =
    {
      Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet, Color.DarkGoldenrod, Color.Teal,
    };

    private readonly SeriesCollection _Series;

    #endregion Private fields

    #region Constructor

    /// <summary>
    /// Creates an empty chart.
    /// </summary>
    public Chart()
    {
      this._Series = new SeriesCollection(this);
      this.DoubleBuffered = true;
      this.ResizeRedraw = true;
      this.BackColor = Color.White;
    }

    #endregion Constructor

    #region Public properties

    /// <summary>
    /// The series drawn by the chart, by index in the order they were added.
    /// </summary>
    public SeriesCollection Series
    {
      get { return this._Series; }
    }

    #endregion Public properties

    #region Painting

    /// <summary>
    /// Draws the axes with their grid and labels, each series as a line, and a legend of the
    /// series names.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Graphics g = e.Graphics;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      // Data range over every finite point of every series; 0..1 on both axes while empty.
      double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
      foreach (Series series in this._Series)
      {
        foreach (DataPoint point in series.Points)
        {
          double x = point.XValue;
          double y = point.YValues[0];
          if (!IsFinite(x) || !IsFinite(y)) continue;
          xMin = Math.Min(xMin, x);
          xMax = Math.Max(xMax, x);
          yMin = Math.Min(yMin, y);
          yMax = Math.Max(yMax, y);
        }
      }
      if (xMin > xMax)
      {
        xMin = 0; xMax = 1; yMin = 0; yMax = 1;
      }

      double xLo, xHi, xStep, yLo, yHi, yStep;
      Scale(xMin, xMax, out xLo, out xHi, out xStep);
      Scale(yMin, yMax, out yLo, out yHi, out yStep);
      int xTicks = (int)Math.Round((xHi - xLo) / xStep);
      int yTicks = (int)Math.Round((yHi - yLo) / yStep);

      // The left margin fits the widest Y label; the bottom margin one line of X labels.
      float labelWidth = 0;
      for (int i = 0; i <= yTicks; i++)
      {
        labelWidth = Math.Max(labelWidth, g.MeasureString(Label(yLo + i * yStep, yStep), this.Font).Width);
      }
      int lineHeight = this.Font.Height;
      int left = (int)labelWidth + 10;
      int top = lineHeight / 2 + 4;
      int right = 20;
      int bottom = lineHeight + 10;
      Rectangle plot = new Rectangle(left, top, this.ClientSize.Width - left - right, this.ClientSize.Height - top - bottom);
      if (plot.Width < 10 || plot.Height < 10)
      {
        return;
      }

      Func<double, float> toX = x => (float)(plot.Left + (x - xLo) / (xHi - xLo) * plot.Width);
      Func<double, float> toY = y => (float)(plot.Bottom - (y - yLo) / (yHi - yLo) * plot.Height);

      // Grid lines and tick labels.
      using (Pen gridPen = new Pen(Color.Gainsboro))
      using (Brush textBrush = new SolidBrush(this.ForeColor))
      using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center })
      using (StringFormat rightAligned = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
      {
        float lastLabelEnd = float.MinValue;
        for (int i = 0; i <= xTicks; i++)
        {
          double v = xLo + i * xStep;
          float px = toX(v);
          g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
          // A label that would overlap the previous one is left out.
          string text = Label(v, xStep);
          float halfWidth = g.MeasureString(text, this.Font).Width / 2;
          if (px - halfWidth > lastLabelEnd)
          {
            g.DrawString(text, this.Font, textBrush, px, plot.Bottom + 4, centred);
            lastLabelEnd = px + halfWidth;
          }
        }
        for (int i = 0; i <= yTicks; i++)
        {
          double v = yLo + i * yStep;
          float py = toY(v);
          g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
          g.DrawString(Label(v, yStep), this.Font, textBrush, plot.Left - 4, py, rightAligned);
        }
      }
      g.DrawRectangle(Pens.Black, plot);

      // One polyline per series; a lone point is drawn as a small square.
      int colourIndex = 0;
      foreach (Series series in this._Series)
      {
        Color colour = Palette[colourIndex % Palette.Length];
        colourIndex++;
        List<PointF> points = new List<PointF>();
        foreach (DataPoint point in series.Points)
        {
          if (IsFinite(point.XValue) && IsFinite(point.YValues[0]))
          {
            points.Add(new PointF(toX(point.XValue), toY(point.YValues[0])));
          }
        }
        using (Pen pen = new Pen(colour, 2))
        using (Brush brush = new SolidBrush(colour))
        {
          if (points.Count > 1)
          {
            g.DrawLines(pen, points.ToArray());
          }
          else if (points.Count == 1)
          {
            g.FillRectangle(brush, points[0].X - 2, points[0].Y - 2, 5, 5);
          }
        }
      }

      // Legend: a colour swatch and the name of each series, top right inside the plot.
      using (Brush textBrush = new SolidBrush(this.ForeColor))
      {
        float y = plot.Top + 4;
        colourIndex = 0;
        foreach (Series series in this._Series)
        {
          Color colour = Palette[colourIndex % Palette.Length];
          colourIndex++;
          string name = series.Name ?? string.Empty;
          float width = g.MeasureString(name, this.Font).Width;
          float x = plot.Right - width - 30;
          using (Pen pen = new Pen(colour, 2))
          {
            g.DrawLine(pen, x, y + lineHeight / 2f, x + 20, y + lineHeight / 2f);
          }
          g.DrawString(name, this.Font, textBrush, x + 24, y);
          y += lineHeight + 2;
        }
      }
    }

    #endregion Painting

    #region Private methods

    private static bool IsFinite(double value)
    {
      return !double.IsNaN(value) && !double.IsInfinity(value);
    }

    /// <summary>
    /// Widens [min, max] to multiples of a round step (1, 2 or 5 times a power of ten) giving
    /// about five intervals; an empty range is padded first.
    /// </summary>
    private static void Scale(double min, double max, out double lo, out double hi, out double step)
    {
      if (max <= min)
      {
        double pad = min.Equals(0.0) ? 1.0 : Math.Abs(min) * 0.1;
        min -= pad;
        max += pad;
      }
      double raw = (max - min) / 5.0;
      double magnitude = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
      double fraction = raw / magnitude;
      step = (fraction <= 1.0 ? 1.0 : fraction <= 2.0 ? 2.0 : fraction <= 5.0 ? 5.0 : 10.0) * magnitude;
      lo = Math.Floor(min / step) * step;
      hi = Math.Ceiling(max / step) * step;
    }

    /// <summary>
    /// Tick label text; values within rounding noise of zero show as 0.
    /// </summary>
    private static string Label(double value, double step)
    {
      if (Math.Abs(value) < step * 1e-9) value = 0.0;
      return value.ToString("G6", CultureInfo.CurrentCulture);
    }

    #endregion Private methods
  }

  #endregion Chart

  #region SeriesCollection

  /// <summary>
  /// The series of a <see cref="Chart"/>, indexable by int; adding one repaints the chart.
  /// </summary>
  public class SeriesCollection : Collection<Series>
  {
    private readonly Chart _Chart;

    internal SeriesCollection(Chart chart)
    {
      this._Chart = chart;
    }

    /// <inheritdoc/>
    protected override void InsertItem(int index, Series item)
    {
      if (item == null) throw new ArgumentNullException(nameof(item));
      base.InsertItem(index, item);
      item.Chart = this._Chart;
      this._Chart.Invalidate();
    }
  }

  #endregion SeriesCollection

  #region Series

  /// <summary>
  /// One named line of the chart and its points.
  /// </summary>
  public class Series
  {
    private readonly DataPointCollection _Points;

    /// <summary>
    /// Creates a series without points; set <see cref="Name"/> and add it to
    /// <see cref="Chart.Series"/>.
    /// </summary>
    public Series()
    {
      this._Points = new DataPointCollection(this);
    }

    /// <summary>
    /// The name shown in the chart's legend.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The points of the series, drawn in the order they were added.
    /// </summary>
    public DataPointCollection Points
    {
      get { return this._Points; }
    }

    /// <summary>The chart holding this series, repainted when the points change.</summary>
    internal Chart Chart { get; set; }
  }

  #endregion Series

  #region DataPointCollection

  /// <summary>
  /// The points of a <see cref="Series"/>; adding or clearing them repaints the chart holding the
  /// series.
  /// </summary>
  public class DataPointCollection : Collection<DataPoint>
  {
    private readonly Series _Series;

    internal DataPointCollection(Series series)
    {
      this._Series = series;
    }

    /// <summary>
    /// Appends the point (<paramref name="xValue"/>, <paramref name="yValue"/>) and returns its
    /// index.
    /// </summary>
    public int AddXY(double xValue, double yValue)
    {
      this.Add(new DataPoint(xValue, yValue));
      return this.Count - 1;
    }

    /// <inheritdoc/>
    protected override void InsertItem(int index, DataPoint item)
    {
      if (item == null) throw new ArgumentNullException(nameof(item));
      base.InsertItem(index, item);
      this.Repaint();
    }

    /// <inheritdoc/>
    protected override void ClearItems()
    {
      base.ClearItems();
      this.Repaint();
    }

    private void Repaint()
    {
      if (this._Series.Chart != null)
      {
        this._Series.Chart.Invalidate();
      }
    }
  }

  #endregion DataPointCollection

  #region DataPoint

  /// <summary>
  /// One point of a series: <see cref="XValue"/> and its Y value in <c>YValues[0]</c>.
  /// </summary>
  public class DataPoint
  {
    /// <summary>
    /// Creates the point (<paramref name="xValue"/>, <paramref name="yValue"/>).
    /// </summary>
    public DataPoint(double xValue, double yValue)
    {
      this.XValue = xValue;
      this.YValues = new double[] { yValue };
    }

    /// <summary>The X value.</summary>
    public double XValue { get; private set; }

    /// <summary>The Y values (one here); the chart draws <c>YValues[0]</c>.</summary>
    public double[] YValues { get; private set; }
  }

  #endregion DataPoint
}
