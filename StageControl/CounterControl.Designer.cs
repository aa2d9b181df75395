namespace StageControl {
  public partial class CounterControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    protected internal System.Windows.Forms.RadioButton ScanMode;
    protected internal System.Windows.Forms.RadioButton MonitorMode;
    protected internal System.Windows.Forms.RadioButton ContScanMode;
    protected internal System.Windows.Forms.RadioButton StepScanMode;
    protected internal System.Windows.Forms.ComboBox MainAxis;
    protected internal System.Windows.Forms.ComboBox SlaveAxis;
    protected internal System.Windows.Forms.NumericUpDown MainStart;
    protected internal System.Windows.Forms.NumericUpDown SlaveStart;
    protected internal System.Windows.Forms.NumericUpDown MainWidth;
    protected internal System.Windows.Forms.NumericUpDown SlaveWidth;
    protected internal System.Windows.Forms.NumericUpDown Interval;
    protected internal System.Windows.Forms.ComboBox SpeedNo;
    protected internal System.Windows.Forms.NumericUpDown DwellTime;
    protected internal System.Windows.Forms.CheckBox Channel1;
    protected internal System.Windows.Forms.CheckBox Channel2;
    protected internal System.Windows.Forms.TextBox DataFolder;
    protected internal System.Windows.Forms.TextBox DataFileName;
    protected internal System.Windows.Forms.NumericUpDown DataFileNumber;
    protected internal System.Windows.Forms.CheckBox AutoSave;
    protected internal System.Windows.Forms.Button Scan;
    protected internal System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    protected internal System.Windows.Forms.Label Count1;
    protected internal System.Windows.Forms.Label Count2;

    /// <summary>
    /// Cleans up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent() {
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.label1 = new System.Windows.Forms.Label();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.ScanMode = new System.Windows.Forms.RadioButton();
      this.MonitorMode = new System.Windows.Forms.RadioButton();
      this.label2 = new System.Windows.Forms.Label();
      this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
      this.ContScanMode = new System.Windows.Forms.RadioButton();
      this.StepScanMode = new System.Windows.Forms.RadioButton();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.MainAxis = new System.Windows.Forms.ComboBox();
      this.SlaveAxis = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.MainStart = new System.Windows.Forms.NumericUpDown();
      this.SlaveStart = new System.Windows.Forms.NumericUpDown();
      this.label7 = new System.Windows.Forms.Label();
      this.MainWidth = new System.Windows.Forms.NumericUpDown();
      this.SlaveWidth = new System.Windows.Forms.NumericUpDown();
      this.label8 = new System.Windows.Forms.Label();
      this.Interval = new System.Windows.Forms.NumericUpDown();
      this.label9 = new System.Windows.Forms.Label();
      this.SpeedNo = new System.Windows.Forms.ComboBox();
      this.label10 = new System.Windows.Forms.Label();
      this.DwellTime = new System.Windows.Forms.NumericUpDown();
      this.label11 = new System.Windows.Forms.Label();
      this.Channel1 = new System.Windows.Forms.CheckBox();
      this.Channel2 = new System.Windows.Forms.CheckBox();
      this.label12 = new System.Windows.Forms.Label();
      this.DataFolder = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.DataFileName = new System.Windows.Forms.TextBox();
      this.DataFileNumber = new System.Windows.Forms.NumericUpDown();
      this.AutoSave = new System.Windows.Forms.CheckBox();
      this.Scan = new System.Windows.Forms.Button();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.label14 = new System.Windows.Forms.Label();
      this.Count1 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.Count2 = new System.Windows.Forms.Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.flowLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MainStart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SlaveStart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MainWidth)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SlaveWidth)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Interval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DwellTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DataFileNumber)).BeginInit();
      this.tableLayoutPanel3.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 461);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 3;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this.label3, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.label4, 2, 2);
      this.tableLayoutPanel2.Controls.Add(this.label5, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.MainAxis, 1, 3);
      this.tableLayoutPanel2.Controls.Add(this.SlaveAxis, 2, 3);
      this.tableLayoutPanel2.Controls.Add(this.label6, 0, 4);
      this.tableLayoutPanel2.Controls.Add(this.MainStart, 1, 4);
      this.tableLayoutPanel2.Controls.Add(this.SlaveStart, 2, 4);
      this.tableLayoutPanel2.Controls.Add(this.label7, 0, 5);
      this.tableLayoutPanel2.Controls.Add(this.MainWidth, 1, 5);
      this.tableLayoutPanel2.Controls.Add(this.SlaveWidth, 2, 5);
      this.tableLayoutPanel2.Controls.Add(this.label8, 0, 6);
      this.tableLayoutPanel2.Controls.Add(this.Interval, 1, 6);
      this.tableLayoutPanel2.Controls.Add(this.label9, 0, 7);
      this.tableLayoutPanel2.Controls.Add(this.SpeedNo, 1, 7);
      this.tableLayoutPanel2.Controls.Add(this.label10, 0, 8);
      this.tableLayoutPanel2.Controls.Add(this.DwellTime, 1, 8);
      this.tableLayoutPanel2.Controls.Add(this.label11, 0, 9);
      this.tableLayoutPanel2.Controls.Add(this.Channel1, 1, 9);
      this.tableLayoutPanel2.Controls.Add(this.Channel2, 2, 9);
      this.tableLayoutPanel2.Controls.Add(this.label12, 0, 10);
      this.tableLayoutPanel2.Controls.Add(this.DataFolder, 1, 10);
      this.tableLayoutPanel2.Controls.Add(this.label13, 0, 11);
      this.tableLayoutPanel2.Controls.Add(this.DataFileName, 1, 11);
      this.tableLayoutPanel2.Controls.Add(this.DataFileNumber, 2, 11);
      this.tableLayoutPanel2.Controls.Add(this.AutoSave, 1, 12);
      this.tableLayoutPanel2.Controls.Add(this.Scan, 0, 13);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 15;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(344, 455);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Name = "label1";
      this.label1.Text = "Mode";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // flowLayoutPanel1
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel1, 2);
      this.flowLayoutPanel1.Controls.Add(this.ScanMode);
      this.flowLayoutPanel1.Controls.Add(this.MonitorMode);
      this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.TabIndex = 0;
      // 
      // ScanMode
      // 
      this.ScanMode.AutoSize = true;
      this.ScanMode.Checked = true;
      this.ScanMode.Name = "ScanMode";
      this.ScanMode.TabIndex = 0;
      this.ScanMode.TabStop = true;
      this.ScanMode.Text = "Scan";
      this.ScanMode.UseVisualStyleBackColor = true;
      // 
      // MonitorMode
      // 
      this.MonitorMode.AutoSize = true;
      this.MonitorMode.Name = "MonitorMode";
      this.MonitorMode.TabIndex = 1;
      this.MonitorMode.Text = "Monitor";
      this.MonitorMode.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label2.Name = "label2";
      this.label2.Text = "Scan method";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // flowLayoutPanel2
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel2, 2);
      this.flowLayoutPanel2.Controls.Add(this.ContScanMode);
      this.flowLayoutPanel2.Controls.Add(this.StepScanMode);
      this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
      this.flowLayoutPanel2.Name = "flowLayoutPanel2";
      this.flowLayoutPanel2.TabIndex = 1;
      // 
      // ContScanMode
      // 
      this.ContScanMode.AutoSize = true;
      this.ContScanMode.Checked = true;
      this.ContScanMode.Name = "ContScanMode";
      this.ContScanMode.TabIndex = 0;
      this.ContScanMode.TabStop = true;
      this.ContScanMode.Text = "Continuous";
      this.ContScanMode.UseVisualStyleBackColor = true;
      // 
      // StepScanMode
      // 
      this.StepScanMode.AutoSize = true;
      this.StepScanMode.Name = "StepScanMode";
      this.StepScanMode.TabIndex = 1;
      this.StepScanMode.Text = "Step";
      this.StepScanMode.UseVisualStyleBackColor = true;
      // 
      // label3
      // 
      this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label3.Name = "label3";
      this.label3.Text = "Main";
      this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      // 
      // label4
      // 
      this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label4.Name = "label4";
      this.label4.Text = "Slave";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      // 
      // label5
      // 
      this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label5.Name = "label5";
      this.label5.Text = "Axis";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // MainAxis
      // 
      this.MainAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.MainAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.MainAxis.FormattingEnabled = true;
      this.MainAxis.Name = "MainAxis";
      this.MainAxis.TabIndex = 2;
      // 
      // SlaveAxis
      // 
      this.SlaveAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.SlaveAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.SlaveAxis.FormattingEnabled = true;
      this.SlaveAxis.Items.AddRange(new object[] {
            "None"});
      this.SlaveAxis.Name = "SlaveAxis";
      this.SlaveAxis.TabIndex = 3;
      // 
      // label6
      // 
      this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label6.Name = "label6";
      this.label6.Text = "Start offset (pls)";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // MainStart
      // 
      this.MainStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.MainStart.Maximum = new decimal(new int[] {
            134217727,
            0,
            0,
            0});
      this.MainStart.Minimum = new decimal(new int[] {
            134217728,
            0,
            0,
            -2147483648});
      this.MainStart.Name = "MainStart";
      this.MainStart.TabIndex = 4;
      // 
      // SlaveStart
      // 
      this.SlaveStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.SlaveStart.Maximum = new decimal(new int[] {
            134217727,
            0,
            0,
            0});
      this.SlaveStart.Minimum = new decimal(new int[] {
            134217728,
            0,
            0,
            -2147483648});
      this.SlaveStart.Name = "SlaveStart";
      this.SlaveStart.TabIndex = 5;
      // 
      // label7
      // 
      this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label7.Name = "label7";
      this.label7.Text = "Scan width (pls)";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // MainWidth
      // 
      this.MainWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.MainWidth.Maximum = new decimal(new int[] {
            134217727,
            0,
            0,
            0});
      this.MainWidth.Minimum = new decimal(new int[] {
            134217728,
            0,
            0,
            -2147483648});
      this.MainWidth.Name = "MainWidth";
      this.MainWidth.TabIndex = 6;
      this.MainWidth.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      // 
      // SlaveWidth
      // 
      this.SlaveWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.SlaveWidth.Maximum = new decimal(new int[] {
            134217727,
            0,
            0,
            0});
      this.SlaveWidth.Minimum = new decimal(new int[] {
            134217728,
            0,
            0,
            -2147483648});
      this.SlaveWidth.Name = "SlaveWidth";
      this.SlaveWidth.TabIndex = 7;
      // 
      // label8
      // 
      this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label8.Name = "label8";
      this.label8.Text = "Interval (pls)";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Interval
      // 
      this.Interval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.Interval.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
      this.Interval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.Interval.Name = "Interval";
      this.Interval.TabIndex = 8;
      this.Interval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      // 
      // label9
      // 
      this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label9.Name = "label9";
      this.label9.Text = "Speed";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // SpeedNo
      // 
      this.SpeedNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.SpeedNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.SpeedNo.FormattingEnabled = true;
      this.SpeedNo.Items.AddRange(new object[] {
            "SP0",
            "SP1",
            "SP2",
            "SP3",
            "SP4",
            "SP5",
            "SP6",
            "SP7",
            "SP8",
            "SP9"});
      this.SpeedNo.MaxDropDownItems = 10;
      this.SpeedNo.Name = "SpeedNo";
      this.SpeedNo.TabIndex = 9;
      // 
      // label10
      // 
      this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label10.Name = "label10";
      this.label10.Text = "Dwell time (ms)";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // DwellTime
      // 
      this.DwellTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.DwellTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.DwellTime.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
      this.DwellTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.DwellTime.Name = "DwellTime";
      this.DwellTime.TabIndex = 10;
      this.DwellTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      // 
      // label11
      // 
      this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label11.Name = "label11";
      this.label11.Text = "Channels";
      this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Channel1
      // 
      this.Channel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Channel1.AutoSize = true;
      this.Channel1.Enabled = false;
      this.Channel1.Name = "Channel1";
      this.Channel1.TabIndex = 11;
      this.Channel1.Text = "Ch.1";
      this.Channel1.UseVisualStyleBackColor = true;
      // 
      // Channel2
      // 
      this.Channel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Channel2.AutoSize = true;
      this.Channel2.Enabled = false;
      this.Channel2.Name = "Channel2";
      this.Channel2.TabIndex = 12;
      this.Channel2.Text = "Ch.2";
      this.Channel2.UseVisualStyleBackColor = true;
      // 
      // label12
      // 
      this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label12.Name = "label12";
      this.label12.Text = "Data folder";
      this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // DataFolder
      // 
      this.DataFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel2.SetColumnSpan(this.DataFolder, 2);
      this.DataFolder.Name = "DataFolder";
      this.DataFolder.TabIndex = 13;
      // 
      // label13
      // 
      this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label13.Name = "label13";
      this.label13.Text = "File name / No.";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // DataFileName
      // 
      this.DataFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.DataFileName.Name = "DataFileName";
      this.DataFileName.TabIndex = 14;
      this.DataFileName.Text = "scan";
      // 
      // DataFileNumber
      // 
      this.DataFileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.DataFileNumber.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
      this.DataFileNumber.Name = "DataFileNumber";
      this.DataFileNumber.TabIndex = 15;
      this.DataFileNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // AutoSave
      // 
      this.AutoSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.AutoSave.AutoSize = true;
      this.tableLayoutPanel2.SetColumnSpan(this.AutoSave, 2);
      this.AutoSave.Name = "AutoSave";
      this.AutoSave.TabIndex = 16;
      this.AutoSave.Text = "Save each scan to the data file";
      this.AutoSave.UseVisualStyleBackColor = true;
      // 
      // Scan
      // 
      this.Scan.BackColor = System.Drawing.Color.Gainsboro;
      this.tableLayoutPanel2.SetColumnSpan(this.Scan, 3);
      this.Scan.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Scan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Scan.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
      this.Scan.Name = "Scan";
      this.Scan.TabIndex = 17;
      this.Scan.Text = "Scan";
      this.Scan.UseVisualStyleBackColor = false;
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.ColumnCount = 1;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.chart1, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(353, 3);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 2;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(528, 455);
      this.tableLayoutPanel3.TabIndex = 1;
      // 
      // chart1
      // 
      series1.Name = "Ch.1";
      series2.Name = "Ch.2";
      this.chart1.Series.Add(series1);
      this.chart1.Series.Add(series2);
      this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chart1.Name = "chart1";
      this.chart1.TabIndex = 0;
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.ColumnCount = 4;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel4.Controls.Add(this.label14, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.Count1, 1, 0);
      this.tableLayoutPanel4.Controls.Add(this.label15, 2, 0);
      this.tableLayoutPanel4.Controls.Add(this.Count2, 3, 0);
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 1;
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.TabIndex = 1;
      // 
      // label14
      // 
      this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label14.Name = "label14";
      this.label14.Text = "Ch.1 total";
      this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Count1
      // 
      this.Count1.BackColor = System.Drawing.Color.White;
      this.Count1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Count1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Count1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Count1.Name = "Count1";
      this.Count1.Text = "0";
      this.Count1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label15
      // 
      this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label15.Name = "label15";
      this.label15.Text = "Ch.2 total";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Count2
      // 
      this.Count2.BackColor = System.Drawing.Color.White;
      this.Count2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Count2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Count2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Count2.Name = "Count2";
      this.Count2.Text = "0";
      this.Count2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // CounterControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(884, 461);
      this.Controls.Add(this.tableLayoutPanel1);
      this.MinimumSize = new System.Drawing.Size(700, 500);
      this.Name = "CounterControl";
      this.Text = "Counter";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.flowLayoutPanel2.ResumeLayout(false);
      this.flowLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MainStart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SlaveStart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MainWidth)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SlaveWidth)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Interval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DwellTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DataFileNumber)).EndInit();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel4.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
