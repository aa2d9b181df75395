namespace StageControl {
  public partial class AxisControl {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    public System.Windows.Forms.Button SelectButton;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    public System.Windows.Forms.Button ABS;
    public System.Windows.Forms.Button REL;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ImageList imageList2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
    protected internal System.Windows.Forms.TextBox MotorPosition;
    protected internal System.Windows.Forms.Button NORG;
    protected internal System.Windows.Forms.Button CW;
    protected internal System.Windows.Forms.Button DISP;
    protected internal System.Windows.Forms.ComboBox SPEED;
    protected internal System.Windows.Forms.TextBox EncoderPosition;
    private System.Windows.Forms.ImageList imageList3;
    protected internal System.Windows.Forms.TextBox MotorUnit;
    protected internal System.Windows.Forms.TextBox EncoderUnit;
    public System.Windows.Forms.Button SYS;
    protected internal System.Windows.Forms.TextBox REL_Position;
    protected internal System.Windows.Forms.ToolTip toolTip1;
    protected internal System.Windows.Forms.Button ALARM;
    protected internal System.Windows.Forms.Button INPOS;
    protected internal System.Windows.Forms.Button SVON;
    protected internal System.Windows.Forms.Button SVRDY;
    protected internal System.Windows.Forms.Button ORG;
    protected internal System.Windows.Forms.Button CCW;
    protected internal System.Windows.Forms.Button BUSY;
    protected internal System.Windows.Forms.Button DIR;
    protected internal System.Windows.Forms.TextBox ABS_Position;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
    protected internal System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
    protected internal SystemParam.Ari_SysParamE ari_SysParam2;
    protected internal SystemParam.Cru_SysParamE cru_SysParam2;
    protected internal SystemParam.Ari_SysParam ari_SysParam1;
    protected internal SystemParam.Cru_SysParam cru_SysParam1;
    protected internal SystemParam.SC_SysParamE sC_SysParam2;
    protected internal SystemParam.SC_SysParam sC_SysParam1;
    protected internal System.Windows.Forms.TextBox NAME;
    public System.Windows.Forms.ComboBox PM_No;
    protected internal System.Windows.Forms.Button AUX1;
    protected internal System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
    protected internal System.Windows.Forms.Button AUX2;
    protected internal System.Windows.Forms.Button SPSON;
    public System.Windows.Forms.Button JogCcwButton;
    public System.Windows.Forms.Button JogCwButton;
    public System.Windows.Forms.Button Recover;
    protected internal System.Windows.Forms.TextBox EncoderIndex;
    protected internal System.Windows.Forms.TextBox MotorIndex;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナによって生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisControl));
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_Speed_Hi = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_Speed_Lo = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo0 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo1 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo2 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo3 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo4 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo5 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo6 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo7 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo8 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Ari_SysParam.SpeedTable ari_SysParam1_SpeedNo9 = new SystemParam.Ari_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo0 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo1 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo2 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo3 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo4 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo5 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo6 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo7 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo8 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Cru_SysParam.SpeedTable cru_SysParam1_SpeedNo9 = new SystemParam.Cru_SysParam.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_Speed_Hi = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_Speed_Lo = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo0 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo1 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo2 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo3 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo4 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo5 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo6 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo7 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo8 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Ari_SysParamE.SpeedTable ari_SysParam2_SpeedNo9 = new SystemParam.Ari_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo0 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo1 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo2 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo3 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo4 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo5 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo6 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo7 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo8 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.Cru_SysParamE.SpeedTable cru_SysParam2_SpeedNo9 = new SystemParam.Cru_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_Speed_Hi = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_Speed_Lo = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo0 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo1 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo2 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo3 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo4 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo5 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo6 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo7 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo8 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParamE.SpeedTable sC_SysParam2_SpeedNo9 = new SystemParam.SC_SysParamE.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_Speed_Hi = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_Speed_Lo = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo0 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo1 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo2 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo3 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo4 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo5 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo6 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo7 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo8 = new SystemParam.SC_SysParam.SpeedTable();
      SystemParam.SC_SysParam.SpeedTable sC_SysParam1_SpeedNo9 = new SystemParam.SC_SysParam.SpeedTable();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.SelectButton = new System.Windows.Forms.Button();
      this.imageList2 = new System.Windows.Forms.ImageList(this.components);
      this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
      this.PM_No = new System.Windows.Forms.ComboBox();
      this.NAME = new System.Windows.Forms.TextBox();
      this.JogCcwButton = new System.Windows.Forms.Button();
      this.imageList3 = new System.Windows.Forms.ImageList(this.components);
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.MotorUnit = new System.Windows.Forms.TextBox();
      this.MotorPosition = new System.Windows.Forms.TextBox();
      this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
      this.MotorIndex = new System.Windows.Forms.TextBox();
      this.EncoderUnit = new System.Windows.Forms.TextBox();
      this.EncoderPosition = new System.Windows.Forms.TextBox();
      this.EncoderIndex = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.SPEED = new System.Windows.Forms.ComboBox();
      this.ABS_Position = new System.Windows.Forms.TextBox();
      this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
      this.REL = new System.Windows.Forms.Button();
      this.DISP = new System.Windows.Forms.Button();
      this.DIR = new System.Windows.Forms.Button();
      this.REL_Position = new System.Windows.Forms.TextBox();
      this.ABS = new System.Windows.Forms.Button();
      this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
      this.SPSON = new System.Windows.Forms.Button();
      this.AUX2 = new System.Windows.Forms.Button();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.AUX1 = new System.Windows.Forms.Button();
      this.NORG = new System.Windows.Forms.Button();
      this.ORG = new System.Windows.Forms.Button();
      this.SVRDY = new System.Windows.Forms.Button();
      this.SVON = new System.Windows.Forms.Button();
      this.INPOS = new System.Windows.Forms.Button();
      this.ALARM = new System.Windows.Forms.Button();
      this.CW = new System.Windows.Forms.Button();
      this.CCW = new System.Windows.Forms.Button();
      this.BUSY = new System.Windows.Forms.Button();
      this.Recover = new System.Windows.Forms.Button();
      this.SYS = new System.Windows.Forms.Button();
      this.JogCwButton = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.ari_SysParam1 = new SystemParam.Ari_SysParam(this.components);
      this.cru_SysParam1 = new SystemParam.Cru_SysParam(this.components);
      this.ari_SysParam2 = new SystemParam.Ari_SysParamE(this.components);
      this.cru_SysParam2 = new SystemParam.Cru_SysParamE(this.components);
      this.sC_SysParam2 = new SystemParam.SC_SysParamE(this.components);
      this.sC_SysParam1 = new SystemParam.SC_SysParam(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tableLayoutPanel8.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.contextMenuStrip3.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.contextMenuStrip2.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.RoyalBlue;
      this.tableLayoutPanel1.ColumnCount = 5;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.JogCcwButton, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.JogCwButton, 1, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(1020, 120);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.BackColor = System.Drawing.Color.DarkBlue;
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.tableLayoutPanel2.Controls.Add(this.SelectButton, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel8, 1, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(198, 74);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // SelectButton
      // 
      this.SelectButton.BackColor = System.Drawing.Color.Gainsboro;
      this.SelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SelectButton.ForeColor = System.Drawing.Color.Black;
      this.SelectButton.ImageIndex = 0;
      this.SelectButton.ImageList = this.imageList2;
      this.SelectButton.Location = new System.Drawing.Point(3, 3);
      this.SelectButton.Name = "SelectButton";
      this.SelectButton.Size = new System.Drawing.Size(53, 68);
      this.SelectButton.TabIndex = 8;
      this.SelectButton.TabStop = false;
      this.SelectButton.Tag = "0,Lime";
      this.SelectButton.UseVisualStyleBackColor = false;
      // 
      // imageList2
      // 
      this.imageList2.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream"));
      this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList2.Images.SetKeyName(0, "false");
      this.imageList2.Images.SetKeyName(1, "true");
      // 
      // tableLayoutPanel8
      // 
      this.tableLayoutPanel8.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel8.ColumnCount = 1;
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel8.Controls.Add(this.PM_No, 0, 1);
      this.tableLayoutPanel8.Controls.Add(this.NAME, 0, 0);
      this.tableLayoutPanel8.Location = new System.Drawing.Point(62, 3);
      this.tableLayoutPanel8.Name = "tableLayoutPanel8";
      this.tableLayoutPanel8.RowCount = 2;
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel8.Size = new System.Drawing.Size(133, 68);
      this.tableLayoutPanel8.TabIndex = 10;
      // 
      // PM_No
      // 
      this.PM_No.BackColor = System.Drawing.Color.Gainsboro;
      this.PM_No.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PM_No.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.PM_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.PM_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PM_No.ForeColor = System.Drawing.Color.Black;
      this.PM_No.Items.AddRange(new object[] {
            "PM1",
            "PM2",
            "PM3",
            "PM4"});
      this.PM_No.Location = new System.Drawing.Point(3, 37);
      this.PM_No.Name = "PM_No";
      this.PM_No.Size = new System.Drawing.Size(127, 28);
      this.PM_No.TabIndex = 9;
      this.PM_No.TabStop = false;
      // 
      // NAME
      // 
      this.NAME.BackColor = System.Drawing.Color.Black;
      this.NAME.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.NAME.Dock = System.Windows.Forms.DockStyle.Fill;
      this.NAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.NAME.ForeColor = System.Drawing.Color.Lime;
      this.NAME.Location = new System.Drawing.Point(3, 3);
      this.NAME.Multiline = true;
      this.NAME.Name = "NAME";
      this.NAME.Size = new System.Drawing.Size(127, 28);
      this.NAME.TabIndex = 10;
      this.NAME.TabStop = false;
      this.NAME.Text = "Axis Name";
      // 
      // JogCcwButton
      // 
      this.JogCcwButton.AutoSize = true;
      this.JogCcwButton.BackColor = System.Drawing.Color.Gainsboro;
      this.JogCcwButton.Cursor = System.Windows.Forms.Cursors.PanEast;
      this.JogCcwButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.JogCcwButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.JogCcwButton.ForeColor = System.Drawing.Color.Black;
      this.JogCcwButton.ImageIndex = 1;
      this.JogCcwButton.ImageList = this.imageList3;
      this.JogCcwButton.Location = new System.Drawing.Point(666, 3);
      this.JogCcwButton.Name = "JogCcwButton";
      this.JogCcwButton.Size = new System.Drawing.Size(45, 74);
      this.JogCcwButton.TabIndex = 0;
      this.JogCcwButton.TabStop = false;
      this.JogCcwButton.Tag = "1";
      this.JogCcwButton.Text = "CCW";
      this.JogCcwButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.JogCcwButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.JogCcwButton.UseVisualStyleBackColor = false;
      // 
      // imageList3
      // 
      this.imageList3.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream"));
      this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList3.Images.SetKeyName(0, "112_LeftArrowShort_Grey_48x48_72.png");
      this.imageList3.Images.SetKeyName(1, "112_RightArrowShort_Grey_48x48_72.png");
      this.imageList3.Images.SetKeyName(2, "112_LeftArrowShort_Green_48x48_72.png");
      this.imageList3.Images.SetKeyName(3, "112_RightArrowShort_Green_48x48_72.png");
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.BackColor = System.Drawing.Color.Black;
      this.tableLayoutPanel3.ColumnCount = 3;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.MotorUnit, 2, 1);
      this.tableLayoutPanel3.Controls.Add(this.MotorPosition, 1, 1);
      this.tableLayoutPanel3.Controls.Add(this.MotorIndex, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.EncoderUnit, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.EncoderPosition, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.EncoderIndex, 0, 0);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.ForeColor = System.Drawing.Color.Coral;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(258, 3);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 2;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(402, 74);
      this.tableLayoutPanel3.TabIndex = 1;
      // 
      // MotorUnit
      // 
      this.MotorUnit.BackColor = System.Drawing.Color.Black;
      this.MotorUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.MotorUnit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MotorUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.MotorUnit.ForeColor = System.Drawing.Color.OrangeRed;
      this.MotorUnit.Location = new System.Drawing.Point(306, 40);
      this.MotorUnit.Name = "MotorUnit";
      this.MotorUnit.Size = new System.Drawing.Size(93, 31);
      this.MotorUnit.TabIndex = 5;
      this.MotorUnit.TabStop = false;
      this.MotorUnit.Text = "pls";
      // 
      // MotorPosition
      // 
      this.MotorPosition.BackColor = System.Drawing.Color.Black;
      this.MotorPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.MotorPosition.ContextMenuStrip = this.contextMenuStrip3;
      this.MotorPosition.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MotorPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.MotorPosition.ForeColor = System.Drawing.Color.OrangeRed;
      this.MotorPosition.Location = new System.Drawing.Point(33, 40);
      this.MotorPosition.Name = "MotorPosition";
      this.MotorPosition.ReadOnly = true;
      this.MotorPosition.Size = new System.Drawing.Size(267, 31);
      this.MotorPosition.TabIndex = 4;
      this.MotorPosition.TabStop = false;
      this.MotorPosition.Text = "0";
      this.MotorPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // contextMenuStrip3
      // 
      this.contextMenuStrip3.BackColor = System.Drawing.Color.CornflowerBlue;
      this.contextMenuStrip3.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.contextMenuStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripTextBox1});
      this.contextMenuStrip3.Name = "contextMenuStrip1";
      this.contextMenuStrip3.ShowImageMargin = false;
      this.contextMenuStrip3.Size = new System.Drawing.Size(196, 56);
      this.contextMenuStrip3.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
      this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
      this.toolStripMenuItem1.Text = "Change To...";
      // 
      // toolStripTextBox1
      // 
      this.toolStripTextBox1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.toolStripTextBox1.Name = "toolStripTextBox1";
      this.toolStripTextBox1.Size = new System.Drawing.Size(160, 28);
      this.toolStripTextBox1.Text = "0";
      this.toolStripTextBox1.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolStripTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBox1_KeyPress);
      this.toolStripTextBox1.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
      // 
      // MotorIndex
      // 
      this.MotorIndex.BackColor = System.Drawing.Color.Black;
      this.MotorIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.MotorIndex.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MotorIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.MotorIndex.ForeColor = System.Drawing.Color.OrangeRed;
      this.MotorIndex.Location = new System.Drawing.Point(3, 40);
      this.MotorIndex.Name = "MotorIndex";
      this.MotorIndex.ReadOnly = true;
      this.MotorIndex.Size = new System.Drawing.Size(24, 31);
      this.MotorIndex.TabIndex = 0;
      this.MotorIndex.TabStop = false;
      this.MotorIndex.Text = "P";
      // 
      // EncoderUnit
      // 
      this.EncoderUnit.BackColor = System.Drawing.Color.Black;
      this.EncoderUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.EncoderUnit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EncoderUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.EncoderUnit.ForeColor = System.Drawing.Color.Orange;
      this.EncoderUnit.Location = new System.Drawing.Point(306, 3);
      this.EncoderUnit.Name = "EncoderUnit";
      this.EncoderUnit.Size = new System.Drawing.Size(93, 31);
      this.EncoderUnit.TabIndex = 2;
      this.EncoderUnit.TabStop = false;
      this.EncoderUnit.Tag = "Orange";
      this.EncoderUnit.Text = "pls";
      // 
      // EncoderPosition
      // 
      this.EncoderPosition.BackColor = System.Drawing.Color.Black;
      this.EncoderPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.EncoderPosition.ContextMenuStrip = this.contextMenuStrip3;
      this.EncoderPosition.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EncoderPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.EncoderPosition.ForeColor = System.Drawing.Color.Orange;
      this.EncoderPosition.Location = new System.Drawing.Point(33, 3);
      this.EncoderPosition.Name = "EncoderPosition";
      this.EncoderPosition.ReadOnly = true;
      this.EncoderPosition.Size = new System.Drawing.Size(267, 31);
      this.EncoderPosition.TabIndex = 1;
      this.EncoderPosition.TabStop = false;
      this.EncoderPosition.Tag = "Orange";
      this.EncoderPosition.Text = "0";
      this.EncoderPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // EncoderIndex
      // 
      this.EncoderIndex.BackColor = System.Drawing.Color.Black;
      this.EncoderIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.EncoderIndex.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EncoderIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.EncoderIndex.ForeColor = System.Drawing.Color.Orange;
      this.EncoderIndex.Location = new System.Drawing.Point(3, 3);
      this.EncoderIndex.Name = "EncoderIndex";
      this.EncoderIndex.ReadOnly = true;
      this.EncoderIndex.Size = new System.Drawing.Size(24, 31);
      this.EncoderIndex.TabIndex = 0;
      this.EncoderIndex.TabStop = false;
      this.EncoderIndex.Tag = "Orange";
      this.EncoderIndex.Text = "E";
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.AutoSize = true;
      this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel4.BackColor = System.Drawing.Color.DarkBlue;
      this.tableLayoutPanel4.ColumnCount = 4;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tableLayoutPanel4.Controls.Add(this.SPEED, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.ABS_Position, 2, 0);
      this.tableLayoutPanel4.Controls.Add(this.REL, 3, 1);
      this.tableLayoutPanel4.Controls.Add(this.DISP, 0, 1);
      this.tableLayoutPanel4.Controls.Add(this.DIR, 1, 1);
      this.tableLayoutPanel4.Controls.Add(this.REL_Position, 2, 1);
      this.tableLayoutPanel4.Controls.Add(this.ABS, 3, 0);
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Location = new System.Drawing.Point(717, 3);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 2;
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel4.Size = new System.Drawing.Size(300, 74);
      this.tableLayoutPanel4.TabIndex = 2;
      // 
      // SPEED
      // 
      this.SPEED.AccessibleDescription = "駆動のスピードを選択するコンボボックスです。";
      this.SPEED.BackColor = System.Drawing.Color.Gainsboro;
      this.tableLayoutPanel4.SetColumnSpan(this.SPEED, 2);
      this.SPEED.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SPEED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.SPEED.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.SPEED.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.SPEED.ForeColor = System.Drawing.Color.Black;
      this.SPEED.FormattingEnabled = true;
      this.SPEED.IntegralHeight = false;
      this.SPEED.Items.AddRange(new object[] {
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
      this.SPEED.Location = new System.Drawing.Point(3, 3);
      this.SPEED.MaxDropDownItems = 10;
      this.SPEED.Name = "SPEED";
      this.SPEED.Size = new System.Drawing.Size(84, 28);
      this.SPEED.TabIndex = 8;
      this.SPEED.TabStop = false;
      this.SPEED.SelectedIndexChanged += new System.EventHandler(this.SPEED_SelectedIndexChanged);
      // 
      // ABS_Position
      // 
      this.ABS_Position.BackColor = System.Drawing.Color.Gainsboro;
      this.ABS_Position.ContextMenuStrip = this.contextMenuStrip2;
      this.ABS_Position.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ABS_Position.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ABS_Position.ForeColor = System.Drawing.Color.Black;
      this.ABS_Position.Location = new System.Drawing.Point(93, 3);
      this.ABS_Position.Name = "ABS_Position";
      this.ABS_Position.Size = new System.Drawing.Size(114, 26);
      this.ABS_Position.TabIndex = 1;
      this.ABS_Position.TabStop = false;
      this.ABS_Position.Text = "0";
      this.ABS_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.ABS_Position.Leave += new System.EventHandler(this.ABS_Position_Leave);
      // 
      // contextMenuStrip2
      // 
      this.contextMenuStrip2.BackColor = System.Drawing.Color.CornflowerBlue;
      this.contextMenuStrip2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripTextBox2});
      this.contextMenuStrip2.Name = "contextMenuStrip1";
      this.contextMenuStrip2.ShowImageMargin = false;
      this.contextMenuStrip2.Size = new System.Drawing.Size(196, 54);
      this.contextMenuStrip2.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip2_Closed);
      this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(195, 22);
      this.toolStripMenuItem2.Text = "Mouse Wheel Pulse";
      // 
      // toolStripTextBox2
      // 
      this.toolStripTextBox2.BackColor = System.Drawing.Color.Gainsboro;
      this.toolStripTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.toolStripTextBox2.Name = "toolStripTextBox2";
      this.toolStripTextBox2.Size = new System.Drawing.Size(160, 26);
      this.toolStripTextBox2.Text = "100";
      this.toolStripTextBox2.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolStripTextBox2.TextChanged += new System.EventHandler(this.toolStripTextBox2_TextChanged);
      // 
      // REL
      // 
      this.REL.BackColor = System.Drawing.Color.Gainsboro;
      this.REL.Dock = System.Windows.Forms.DockStyle.Fill;
      this.REL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.REL.ForeColor = System.Drawing.Color.Black;
      this.REL.Location = new System.Drawing.Point(213, 40);
      this.REL.Name = "REL";
      this.REL.Size = new System.Drawing.Size(84, 31);
      this.REL.TabIndex = 3;
      this.REL.TabStop = false;
      this.REL.Tag = "0,Lime";
      this.REL.Text = "REL";
      this.REL.UseVisualStyleBackColor = false;
      // 
      // DISP
      // 
      this.DISP.BackColor = System.Drawing.Color.Gainsboro;
      this.DISP.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DISP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.DISP.ForeColor = System.Drawing.Color.Black;
      this.DISP.Location = new System.Drawing.Point(3, 40);
      this.DISP.Name = "DISP";
      this.DISP.Size = new System.Drawing.Size(39, 31);
      this.DISP.TabIndex = 5;
      this.DISP.TabStop = false;
      this.DISP.Text = "E";
      this.DISP.UseVisualStyleBackColor = false;
      this.DISP.Click += new System.EventHandler(this.DISP_Click);
      // 
      // DIR
      // 
      this.DIR.BackColor = System.Drawing.Color.Gainsboro;
      this.DIR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.DIR.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.DIR.ImageIndex = 1;
      this.DIR.Location = new System.Drawing.Point(48, 40);
      this.DIR.Name = "DIR";
      this.DIR.Size = new System.Drawing.Size(39, 31);
      this.DIR.TabIndex = 7;
      this.DIR.TabStop = false;
      this.DIR.Text = "+";
      this.DIR.UseVisualStyleBackColor = false;
      this.DIR.Click += new System.EventHandler(this.DIR_Click);
      // 
      // REL_Position
      // 
      this.REL_Position.BackColor = System.Drawing.Color.Gainsboro;
      this.REL_Position.ContextMenuStrip = this.contextMenuStrip2;
      this.REL_Position.Dock = System.Windows.Forms.DockStyle.Fill;
      this.REL_Position.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.REL_Position.ForeColor = System.Drawing.Color.Black;
      this.REL_Position.Location = new System.Drawing.Point(93, 40);
      this.REL_Position.Name = "REL_Position";
      this.REL_Position.Size = new System.Drawing.Size(114, 26);
      this.REL_Position.TabIndex = 0;
      this.REL_Position.TabStop = false;
      this.REL_Position.Text = "0";
      this.REL_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.REL_Position.TextChanged += new System.EventHandler(this.ABS_Position_Leave);
      this.REL_Position.Leave += new System.EventHandler(this.REL_Position_Leave);
      // 
      // ABS
      // 
      this.ABS.BackColor = System.Drawing.Color.Gainsboro;
      this.ABS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ABS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ABS.ForeColor = System.Drawing.Color.Black;
      this.ABS.Location = new System.Drawing.Point(213, 3);
      this.ABS.Name = "ABS";
      this.ABS.Size = new System.Drawing.Size(84, 31);
      this.ABS.TabIndex = 2;
      this.ABS.TabStop = false;
      this.ABS.Tag = "0,Lime";
      this.ABS.Text = "ABS";
      this.ABS.UseVisualStyleBackColor = false;
      // 
      // tableLayoutPanel5
      // 
      this.tableLayoutPanel5.AutoSize = true;
      this.tableLayoutPanel5.BackColor = System.Drawing.Color.LightSlateGray;
      this.tableLayoutPanel5.ColumnCount = 15;
      this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel5, 5);
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
      this.tableLayoutPanel5.Controls.Add(this.SPSON, 9, 0);
      this.tableLayoutPanel5.Controls.Add(this.AUX2, 14, 0);
      this.tableLayoutPanel5.Controls.Add(this.AUX1, 13, 0);
      this.tableLayoutPanel5.Controls.Add(this.NORG, 1, 0);
      this.tableLayoutPanel5.Controls.Add(this.ORG, 2, 0);
      this.tableLayoutPanel5.Controls.Add(this.SVRDY, 5, 0);
      this.tableLayoutPanel5.Controls.Add(this.SVON, 6, 0);
      this.tableLayoutPanel5.Controls.Add(this.INPOS, 7, 0);
      this.tableLayoutPanel5.Controls.Add(this.ALARM, 8, 0);
      this.tableLayoutPanel5.Controls.Add(this.CW, 3, 0);
      this.tableLayoutPanel5.Controls.Add(this.CCW, 4, 0);
      this.tableLayoutPanel5.Controls.Add(this.BUSY, 0, 0);
      this.tableLayoutPanel5.Controls.Add(this.Recover, 12, 0);
      this.tableLayoutPanel5.Controls.Add(this.SYS, 11, 0);
      this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 83);
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 1;
      this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel5.Size = new System.Drawing.Size(1014, 34);
      this.tableLayoutPanel5.TabIndex = 3;
      // 
      // SPSON
      // 
      this.SPSON.BackColor = System.Drawing.Color.DimGray;
      this.SPSON.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SPSON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.SPSON.ForeColor = System.Drawing.Color.Black;
      this.SPSON.Location = new System.Drawing.Point(606, 3);
      this.SPSON.Name = "SPSON";
      this.SPSON.Size = new System.Drawing.Size(61, 28);
      this.SPSON.TabIndex = 13;
      this.SPSON.TabStop = false;
      this.SPSON.Tag = "0,Lime";
      this.SPSON.Text = "SPS";
      this.SPSON.UseVisualStyleBackColor = false;
      // 
      // AUX2
      // 
      this.AUX2.AllowDrop = true;
      this.AUX2.BackColor = System.Drawing.Color.Gainsboro;
      this.AUX2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.AUX2.Enabled = false;
      this.AUX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.AUX2.ForeColor = System.Drawing.Color.Black;
      this.AUX2.ImageIndex = 6;
      this.AUX2.ImageList = this.imageList1;
      this.AUX2.Location = new System.Drawing.Point(941, 3);
      this.AUX2.Name = "AUX2";
      this.AUX2.Size = new System.Drawing.Size(70, 28);
      this.AUX2.TabIndex = 12;
      this.AUX2.TabStop = false;
      this.AUX2.Tag = "0,Lime";
      this.AUX2.Text = "AUX2";
      this.AUX2.UseVisualStyleBackColor = false;
      this.AUX2.Visible = false;
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream"));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "112_Minus_Green_48x48_72.png");
      this.imageList1.Images.SetKeyName(1, "112_Plus_Green_48x48_72.png");
      this.imageList1.Images.SetKeyName(2, "1381_cog.ico");
      this.imageList1.Images.SetKeyName(3, "112_RefreshArrow_Blue.ico");
      this.imageList1.Images.SetKeyName(4, "MC900441497.PNG");
      this.imageList1.Images.SetKeyName(5, "1532_Flag_system_Blue.png");
      this.imageList1.Images.SetKeyName(6, "1532_Flag_system_Green.png");
      // 
      // AUX1
      // 
      this.AUX1.BackColor = System.Drawing.Color.Gainsboro;
      this.AUX1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.AUX1.Enabled = false;
      this.AUX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.AUX1.ForeColor = System.Drawing.Color.Black;
      this.AUX1.ImageIndex = 5;
      this.AUX1.ImageList = this.imageList1;
      this.AUX1.Location = new System.Drawing.Point(874, 3);
      this.AUX1.Name = "AUX1";
      this.AUX1.Size = new System.Drawing.Size(61, 28);
      this.AUX1.TabIndex = 11;
      this.AUX1.TabStop = false;
      this.AUX1.Tag = "0,Lime";
      this.AUX1.Text = "AUX1";
      this.AUX1.UseVisualStyleBackColor = false;
      this.AUX1.Visible = false;
      // 
      // NORG
      // 
      this.NORG.BackColor = System.Drawing.Color.DimGray;
      this.NORG.Dock = System.Windows.Forms.DockStyle.Fill;
      this.NORG.Enabled = false;
      this.NORG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.NORG.ForeColor = System.Drawing.Color.Black;
      this.NORG.Location = new System.Drawing.Point(70, 3);
      this.NORG.Name = "NORG";
      this.NORG.Size = new System.Drawing.Size(61, 28);
      this.NORG.TabIndex = 4;
      this.NORG.TabStop = false;
      this.NORG.Tag = "0,Lime";
      this.NORG.Text = "NORG";
      this.NORG.UseVisualStyleBackColor = false;
      // 
      // ORG
      // 
      this.ORG.BackColor = System.Drawing.Color.DimGray;
      this.ORG.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ORG.Enabled = false;
      this.ORG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ORG.ForeColor = System.Drawing.Color.Black;
      this.ORG.Location = new System.Drawing.Point(137, 3);
      this.ORG.Name = "ORG";
      this.ORG.Size = new System.Drawing.Size(61, 28);
      this.ORG.TabIndex = 5;
      this.ORG.TabStop = false;
      this.ORG.Tag = "0,Lime";
      this.ORG.Text = "ORG";
      this.ORG.UseVisualStyleBackColor = false;
      // 
      // SVRDY
      // 
      this.SVRDY.BackColor = System.Drawing.Color.DimGray;
      this.SVRDY.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SVRDY.Enabled = false;
      this.SVRDY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.SVRDY.ForeColor = System.Drawing.Color.Black;
      this.SVRDY.Location = new System.Drawing.Point(338, 3);
      this.SVRDY.Name = "SVRDY";
      this.SVRDY.Size = new System.Drawing.Size(61, 28);
      this.SVRDY.TabIndex = 6;
      this.SVRDY.TabStop = false;
      this.SVRDY.Tag = "0,Lime";
      this.SVRDY.Text = "SVRDY";
      this.SVRDY.UseVisualStyleBackColor = false;
      // 
      // SVON
      // 
      this.SVON.BackColor = System.Drawing.Color.DimGray;
      this.SVON.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SVON.Enabled = false;
      this.SVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.SVON.ForeColor = System.Drawing.Color.Black;
      this.SVON.Location = new System.Drawing.Point(405, 3);
      this.SVON.Name = "SVON";
      this.SVON.Size = new System.Drawing.Size(61, 28);
      this.SVON.TabIndex = 7;
      this.SVON.TabStop = false;
      this.SVON.Tag = "0,Lime";
      this.SVON.Text = "SVON";
      this.SVON.UseVisualStyleBackColor = false;
      // 
      // INPOS
      // 
      this.INPOS.BackColor = System.Drawing.Color.DimGray;
      this.INPOS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.INPOS.Enabled = false;
      this.INPOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.INPOS.ForeColor = System.Drawing.Color.Black;
      this.INPOS.Location = new System.Drawing.Point(472, 3);
      this.INPOS.Name = "INPOS";
      this.INPOS.Size = new System.Drawing.Size(61, 28);
      this.INPOS.TabIndex = 8;
      this.INPOS.TabStop = false;
      this.INPOS.Tag = "0,Lime";
      this.INPOS.Text = "INPOS";
      this.INPOS.UseVisualStyleBackColor = false;
      // 
      // ALARM
      // 
      this.ALARM.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
      this.ALARM.BackColor = System.Drawing.Color.DimGray;
      this.ALARM.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ALARM.Enabled = false;
      this.ALARM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ALARM.ForeColor = System.Drawing.Color.Black;
      this.ALARM.Location = new System.Drawing.Point(539, 3);
      this.ALARM.Name = "ALARM";
      this.ALARM.Size = new System.Drawing.Size(61, 28);
      this.ALARM.TabIndex = 9;
      this.ALARM.TabStop = false;
      this.ALARM.Tag = "0,Lime";
      this.ALARM.Text = "ALARM";
      this.ALARM.UseVisualStyleBackColor = false;
      // 
      // CW
      // 
      this.CW.BackColor = System.Drawing.Color.DimGray;
      this.CW.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CW.Enabled = false;
      this.CW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.CW.ForeColor = System.Drawing.Color.Black;
      this.CW.Location = new System.Drawing.Point(204, 3);
      this.CW.Name = "CW";
      this.CW.Size = new System.Drawing.Size(61, 28);
      this.CW.TabIndex = 10;
      this.CW.TabStop = false;
      this.CW.Tag = "0,Lime";
      this.CW.Text = "CW";
      this.CW.UseVisualStyleBackColor = false;
      // 
      // CCW
      // 
      this.CCW.BackColor = System.Drawing.Color.DimGray;
      this.CCW.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CCW.Enabled = false;
      this.CCW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.CCW.ForeColor = System.Drawing.Color.Black;
      this.CCW.Location = new System.Drawing.Point(271, 3);
      this.CCW.Name = "CCW";
      this.CCW.Size = new System.Drawing.Size(61, 28);
      this.CCW.TabIndex = 3;
      this.CCW.TabStop = false;
      this.CCW.Tag = "0,Lime";
      this.CCW.Text = "CCW";
      this.CCW.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.CCW.UseVisualStyleBackColor = false;
      // 
      // BUSY
      // 
      this.BUSY.BackColor = System.Drawing.Color.DimGray;
      this.BUSY.Dock = System.Windows.Forms.DockStyle.Fill;
      this.BUSY.Enabled = false;
      this.BUSY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.BUSY.ForeColor = System.Drawing.Color.Black;
      this.BUSY.Location = new System.Drawing.Point(3, 3);
      this.BUSY.Name = "BUSY";
      this.BUSY.Size = new System.Drawing.Size(61, 28);
      this.BUSY.TabIndex = 6;
      this.BUSY.TabStop = false;
      this.BUSY.Tag = "0,Lime";
      this.BUSY.Text = "BUSY";
      this.BUSY.UseVisualStyleBackColor = false;
      // 
      // Recover
      // 
      this.Recover.BackColor = System.Drawing.Color.Gainsboro;
      this.Recover.Cursor = System.Windows.Forms.Cursors.Default;
      this.Recover.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Recover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Recover.ForeColor = System.Drawing.Color.Black;
      this.Recover.ImageIndex = 3;
      this.Recover.ImageList = this.imageList1;
      this.Recover.Location = new System.Drawing.Point(807, 3);
      this.Recover.Name = "Recover";
      this.Recover.Size = new System.Drawing.Size(61, 28);
      this.Recover.TabIndex = 3;
      this.Recover.TabStop = false;
      this.Recover.Tag = "0,Lime";
      this.Recover.Text = "Home";
      this.Recover.UseVisualStyleBackColor = false;
      // 
      // SYS
      // 
      this.SYS.BackColor = System.Drawing.Color.Gainsboro;
      this.SYS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SYS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.SYS.ForeColor = System.Drawing.Color.Black;
      this.SYS.ImageIndex = 2;
      this.SYS.ImageList = this.imageList1;
      this.SYS.Location = new System.Drawing.Point(740, 3);
      this.SYS.Name = "SYS";
      this.SYS.Size = new System.Drawing.Size(61, 28);
      this.SYS.TabIndex = 2;
      this.SYS.TabStop = false;
      this.SYS.Tag = "0,Lime";
      this.SYS.Text = "System";
      this.SYS.UseVisualStyleBackColor = false;
      // 
      // JogCwButton
      // 
      this.JogCwButton.AutoSize = true;
      this.JogCwButton.BackColor = System.Drawing.Color.Gainsboro;
      this.JogCwButton.Cursor = System.Windows.Forms.Cursors.PanWest;
      this.JogCwButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.JogCwButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.JogCwButton.ForeColor = System.Drawing.Color.Black;
      this.JogCwButton.ImageIndex = 0;
      this.JogCwButton.ImageList = this.imageList3;
      this.JogCwButton.Location = new System.Drawing.Point(207, 3);
      this.JogCwButton.Name = "JogCwButton";
      this.JogCwButton.Size = new System.Drawing.Size(45, 74);
      this.JogCwButton.TabIndex = 0;
      this.JogCwButton.TabStop = false;
      this.JogCwButton.Tag = "1";
      this.JogCwButton.Text = "CW";
      this.JogCwButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.JogCwButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.JogCwButton.UseVisualStyleBackColor = false;
      // 
      // ari_SysParam1
      // 
      this.ari_SysParam1.CcwLimitPulse = -67108864;
      this.ari_SysParam1.CwLimitPulse = 67108864;
      this.ari_SysParam1.EncResolution = 1D;
      this.ari_SysParam1.IPAddress = "192.168.1.120";
      this.ari_SysParam1.PermitRange = 1;
      this.ari_SysParam1.Port = 12321;
      this.ari_SysParam1.Resolution = 1D;
      ari_SysParam1_Speed_Hi.AccDecPattern = 3;
      ari_SysParam1_Speed_Hi.AccTime = 50;
      ari_SysParam1_Speed_Hi.DecTime = 15;
      ari_SysParam1_Speed_Hi.StartSpeed = 10;
      ari_SysParam1_Speed_Hi.TopSpeed = 8000;
      this.ari_SysParam1.Speed_Hi = ari_SysParam1_Speed_Hi;
      ari_SysParam1_Speed_Lo.AccDecPattern = 3;
      ari_SysParam1_Speed_Lo.AccTime = 25;
      ari_SysParam1_Speed_Lo.DecTime = 10;
      ari_SysParam1_Speed_Lo.StartSpeed = 5;
      ari_SysParam1_Speed_Lo.TopSpeed = 4000;
      this.ari_SysParam1.Speed_Lo = ari_SysParam1_Speed_Lo;
      ari_SysParam1_SpeedNo0.AccDecPattern = 2;
      ari_SysParam1_SpeedNo0.AccTime = 16;
      ari_SysParam1_SpeedNo0.DecTime = 16;
      ari_SysParam1_SpeedNo0.StartSpeed = 500;
      ari_SysParam1_SpeedNo0.TopSpeed = 1000;
      this.ari_SysParam1.SpeedNo0 = ari_SysParam1_SpeedNo0;
      ari_SysParam1_SpeedNo1.AccDecPattern = 2;
      ari_SysParam1_SpeedNo1.AccTime = 20;
      ari_SysParam1_SpeedNo1.DecTime = 20;
      ari_SysParam1_SpeedNo1.StartSpeed = 500;
      ari_SysParam1_SpeedNo1.TopSpeed = 2000;
      this.ari_SysParam1.SpeedNo1 = ari_SysParam1_SpeedNo1;
      ari_SysParam1_SpeedNo2.AccDecPattern = 2;
      ari_SysParam1_SpeedNo2.AccTime = 24;
      ari_SysParam1_SpeedNo2.DecTime = 24;
      ari_SysParam1_SpeedNo2.StartSpeed = 500;
      ari_SysParam1_SpeedNo2.TopSpeed = 3000;
      this.ari_SysParam1.SpeedNo2 = ari_SysParam1_SpeedNo2;
      ari_SysParam1_SpeedNo3.AccDecPattern = 2;
      ari_SysParam1_SpeedNo3.AccTime = 28;
      ari_SysParam1_SpeedNo3.DecTime = 28;
      ari_SysParam1_SpeedNo3.StartSpeed = 500;
      ari_SysParam1_SpeedNo3.TopSpeed = 4000;
      this.ari_SysParam1.SpeedNo3 = ari_SysParam1_SpeedNo3;
      ari_SysParam1_SpeedNo4.AccDecPattern = 2;
      ari_SysParam1_SpeedNo4.AccTime = 32;
      ari_SysParam1_SpeedNo4.DecTime = 32;
      ari_SysParam1_SpeedNo4.StartSpeed = 500;
      ari_SysParam1_SpeedNo4.TopSpeed = 5000;
      this.ari_SysParam1.SpeedNo4 = ari_SysParam1_SpeedNo4;
      ari_SysParam1_SpeedNo5.AccDecPattern = 2;
      ari_SysParam1_SpeedNo5.AccTime = 36;
      ari_SysParam1_SpeedNo5.DecTime = 36;
      ari_SysParam1_SpeedNo5.StartSpeed = 500;
      ari_SysParam1_SpeedNo5.TopSpeed = 6000;
      this.ari_SysParam1.SpeedNo5 = ari_SysParam1_SpeedNo5;
      ari_SysParam1_SpeedNo6.AccDecPattern = 2;
      ari_SysParam1_SpeedNo6.AccTime = 40;
      ari_SysParam1_SpeedNo6.DecTime = 40;
      ari_SysParam1_SpeedNo6.StartSpeed = 500;
      ari_SysParam1_SpeedNo6.TopSpeed = 7000;
      this.ari_SysParam1.SpeedNo6 = ari_SysParam1_SpeedNo6;
      ari_SysParam1_SpeedNo7.AccDecPattern = 2;
      ari_SysParam1_SpeedNo7.AccTime = 44;
      ari_SysParam1_SpeedNo7.DecTime = 44;
      ari_SysParam1_SpeedNo7.StartSpeed = 500;
      ari_SysParam1_SpeedNo7.TopSpeed = 8000;
      this.ari_SysParam1.SpeedNo7 = ari_SysParam1_SpeedNo7;
      ari_SysParam1_SpeedNo8.AccDecPattern = 2;
      ari_SysParam1_SpeedNo8.AccTime = 48;
      ari_SysParam1_SpeedNo8.DecTime = 48;
      ari_SysParam1_SpeedNo8.StartSpeed = 500;
      ari_SysParam1_SpeedNo8.TopSpeed = 9000;
      this.ari_SysParam1.SpeedNo8 = ari_SysParam1_SpeedNo8;
      ari_SysParam1_SpeedNo9.AccDecPattern = 2;
      ari_SysParam1_SpeedNo9.AccTime = 52;
      ari_SysParam1_SpeedNo9.DecTime = 52;
      ari_SysParam1_SpeedNo9.StartSpeed = 500;
      ari_SysParam1_SpeedNo9.TopSpeed = 10000;
      this.ari_SysParam1.SpeedNo9 = ari_SysParam1_SpeedNo9;
      this.ari_SysParam1.TopSpeedLimit = 50000;
      this.ari_SysParam1.TrgPulseWidth = 10;
      this.ari_SysParam1.TrgPulseWidthNo = 2;
      // 
      // cru_SysParam1
      // 
      this.cru_SysParam1.ControllerType = "CRUX";
      this.cru_SysParam1.CurrentNo = 0;
      this.cru_SysParam1.JogMovementAmount = 0;
      this.cru_SysParam1.MicroStepNo = "2";
      this.cru_SysParam1.MicroStepNumber = 2;
      this.cru_SysParam1.Resolution = 1D;
      cru_SysParam1_SpeedNo0.AccCurve = 2;
      cru_SysParam1_SpeedNo0.AccTime = 16;
      cru_SysParam1_SpeedNo0.StartSpeed = 500;
      cru_SysParam1_SpeedNo0.TopSpeed = 1000;
      this.cru_SysParam1.SpeedNo0 = cru_SysParam1_SpeedNo0;
      cru_SysParam1_SpeedNo1.AccCurve = 2;
      cru_SysParam1_SpeedNo1.AccTime = 20;
      cru_SysParam1_SpeedNo1.StartSpeed = 500;
      cru_SysParam1_SpeedNo1.TopSpeed = 2000;
      this.cru_SysParam1.SpeedNo1 = cru_SysParam1_SpeedNo1;
      cru_SysParam1_SpeedNo2.AccCurve = 2;
      cru_SysParam1_SpeedNo2.AccTime = 24;
      cru_SysParam1_SpeedNo2.StartSpeed = 500;
      cru_SysParam1_SpeedNo2.TopSpeed = 3000;
      this.cru_SysParam1.SpeedNo2 = cru_SysParam1_SpeedNo2;
      cru_SysParam1_SpeedNo3.AccCurve = 2;
      cru_SysParam1_SpeedNo3.AccTime = 28;
      cru_SysParam1_SpeedNo3.StartSpeed = 500;
      cru_SysParam1_SpeedNo3.TopSpeed = 4000;
      this.cru_SysParam1.SpeedNo3 = cru_SysParam1_SpeedNo3;
      cru_SysParam1_SpeedNo4.AccCurve = 2;
      cru_SysParam1_SpeedNo4.AccTime = 32;
      cru_SysParam1_SpeedNo4.StartSpeed = 500;
      cru_SysParam1_SpeedNo4.TopSpeed = 5000;
      this.cru_SysParam1.SpeedNo4 = cru_SysParam1_SpeedNo4;
      cru_SysParam1_SpeedNo5.AccCurve = 2;
      cru_SysParam1_SpeedNo5.AccTime = 36;
      cru_SysParam1_SpeedNo5.StartSpeed = 500;
      cru_SysParam1_SpeedNo5.TopSpeed = 6000;
      this.cru_SysParam1.SpeedNo5 = cru_SysParam1_SpeedNo5;
      cru_SysParam1_SpeedNo6.AccCurve = 2;
      cru_SysParam1_SpeedNo6.AccTime = 40;
      cru_SysParam1_SpeedNo6.StartSpeed = 500;
      cru_SysParam1_SpeedNo6.TopSpeed = 7000;
      this.cru_SysParam1.SpeedNo6 = cru_SysParam1_SpeedNo6;
      cru_SysParam1_SpeedNo7.AccCurve = 2;
      cru_SysParam1_SpeedNo7.AccTime = 44;
      cru_SysParam1_SpeedNo7.StartSpeed = 500;
      cru_SysParam1_SpeedNo7.TopSpeed = 8000;
      this.cru_SysParam1.SpeedNo7 = cru_SysParam1_SpeedNo7;
      cru_SysParam1_SpeedNo8.AccCurve = 2;
      cru_SysParam1_SpeedNo8.AccTime = 48;
      cru_SysParam1_SpeedNo8.StartSpeed = 500;
      cru_SysParam1_SpeedNo8.TopSpeed = 9000;
      this.cru_SysParam1.SpeedNo8 = cru_SysParam1_SpeedNo8;
      cru_SysParam1_SpeedNo9.AccCurve = 2;
      cru_SysParam1_SpeedNo9.AccTime = 52;
      cru_SysParam1_SpeedNo9.StartSpeed = 500;
      cru_SysParam1_SpeedNo9.TopSpeed = 10000;
      this.cru_SysParam1.SpeedNo9 = cru_SysParam1_SpeedNo9;
      // 
      // ari_SysParam2
      // 
      this.ari_SysParam2.CcwLimitPulse = -67108864;
      this.ari_SysParam2.CwLimitPulse = 67108864;
      this.ari_SysParam2.EncResolution = 1D;
      this.ari_SysParam2.IPAddress = "192.168.1.120";
      this.ari_SysParam2.PermitRange = 1;
      this.ari_SysParam2.Port = 12321;
      this.ari_SysParam2.Resolution = 1D;
      ari_SysParam2_Speed_Hi.AccDecPattern = 3;
      ari_SysParam2_Speed_Hi.AccTime = 50;
      ari_SysParam2_Speed_Hi.DecTime = 15;
      ari_SysParam2_Speed_Hi.StartSpeed = 10;
      ari_SysParam2_Speed_Hi.TopSpeed = 8000;
      this.ari_SysParam2.Speed_Hi = ari_SysParam2_Speed_Hi;
      ari_SysParam2_Speed_Lo.AccDecPattern = 3;
      ari_SysParam2_Speed_Lo.AccTime = 25;
      ari_SysParam2_Speed_Lo.DecTime = 10;
      ari_SysParam2_Speed_Lo.StartSpeed = 5;
      ari_SysParam2_Speed_Lo.TopSpeed = 4000;
      this.ari_SysParam2.Speed_Lo = ari_SysParam2_Speed_Lo;
      ari_SysParam2_SpeedNo0.AccDecPattern = 2;
      ari_SysParam2_SpeedNo0.AccTime = 16;
      ari_SysParam2_SpeedNo0.DecTime = 16;
      ari_SysParam2_SpeedNo0.StartSpeed = 500;
      ari_SysParam2_SpeedNo0.TopSpeed = 1000;
      this.ari_SysParam2.SpeedNo0 = ari_SysParam2_SpeedNo0;
      ari_SysParam2_SpeedNo1.AccDecPattern = 2;
      ari_SysParam2_SpeedNo1.AccTime = 20;
      ari_SysParam2_SpeedNo1.DecTime = 20;
      ari_SysParam2_SpeedNo1.StartSpeed = 500;
      ari_SysParam2_SpeedNo1.TopSpeed = 2000;
      this.ari_SysParam2.SpeedNo1 = ari_SysParam2_SpeedNo1;
      ari_SysParam2_SpeedNo2.AccDecPattern = 2;
      ari_SysParam2_SpeedNo2.AccTime = 24;
      ari_SysParam2_SpeedNo2.DecTime = 24;
      ari_SysParam2_SpeedNo2.StartSpeed = 500;
      ari_SysParam2_SpeedNo2.TopSpeed = 3000;
      this.ari_SysParam2.SpeedNo2 = ari_SysParam2_SpeedNo2;
      ari_SysParam2_SpeedNo3.AccDecPattern = 2;
      ari_SysParam2_SpeedNo3.AccTime = 28;
      ari_SysParam2_SpeedNo3.DecTime = 28;
      ari_SysParam2_SpeedNo3.StartSpeed = 500;
      ari_SysParam2_SpeedNo3.TopSpeed = 4000;
      this.ari_SysParam2.SpeedNo3 = ari_SysParam2_SpeedNo3;
      ari_SysParam2_SpeedNo4.AccDecPattern = 2;
      ari_SysParam2_SpeedNo4.AccTime = 32;
      ari_SysParam2_SpeedNo4.DecTime = 32;
      ari_SysParam2_SpeedNo4.StartSpeed = 500;
      ari_SysParam2_SpeedNo4.TopSpeed = 5000;
      this.ari_SysParam2.SpeedNo4 = ari_SysParam2_SpeedNo4;
      ari_SysParam2_SpeedNo5.AccDecPattern = 2;
      ari_SysParam2_SpeedNo5.AccTime = 36;
      ari_SysParam2_SpeedNo5.DecTime = 36;
      ari_SysParam2_SpeedNo5.StartSpeed = 500;
      ari_SysParam2_SpeedNo5.TopSpeed = 6000;
      this.ari_SysParam2.SpeedNo5 = ari_SysParam2_SpeedNo5;
      ari_SysParam2_SpeedNo6.AccDecPattern = 2;
      ari_SysParam2_SpeedNo6.AccTime = 40;
      ari_SysParam2_SpeedNo6.DecTime = 40;
      ari_SysParam2_SpeedNo6.StartSpeed = 500;
      ari_SysParam2_SpeedNo6.TopSpeed = 7000;
      this.ari_SysParam2.SpeedNo6 = ari_SysParam2_SpeedNo6;
      ari_SysParam2_SpeedNo7.AccDecPattern = 2;
      ari_SysParam2_SpeedNo7.AccTime = 44;
      ari_SysParam2_SpeedNo7.DecTime = 44;
      ari_SysParam2_SpeedNo7.StartSpeed = 500;
      ari_SysParam2_SpeedNo7.TopSpeed = 8000;
      this.ari_SysParam2.SpeedNo7 = ari_SysParam2_SpeedNo7;
      ari_SysParam2_SpeedNo8.AccDecPattern = 2;
      ari_SysParam2_SpeedNo8.AccTime = 48;
      ari_SysParam2_SpeedNo8.DecTime = 48;
      ari_SysParam2_SpeedNo8.StartSpeed = 500;
      ari_SysParam2_SpeedNo8.TopSpeed = 9000;
      this.ari_SysParam2.SpeedNo8 = ari_SysParam2_SpeedNo8;
      ari_SysParam2_SpeedNo9.AccDecPattern = 2;
      ari_SysParam2_SpeedNo9.AccTime = 52;
      ari_SysParam2_SpeedNo9.DecTime = 52;
      ari_SysParam2_SpeedNo9.StartSpeed = 500;
      ari_SysParam2_SpeedNo9.TopSpeed = 10000;
      this.ari_SysParam2.SpeedNo9 = ari_SysParam2_SpeedNo9;
      this.ari_SysParam2.TopSpeedLimit = 50000;
      this.ari_SysParam2.TrgPulseWidth = 10;
      this.ari_SysParam2.TrgPulseWidthNo = 2;
      // 
      // cru_SysParam2
      // 
      this.cru_SysParam2.ControllerType = "CRUX";
      this.cru_SysParam2.CurrentNo = 0;
      this.cru_SysParam2.JogMovementAmount = 0;
      this.cru_SysParam2.MicroStepNo = "2";
      this.cru_SysParam2.MicroStepNumber = 2;
      this.cru_SysParam2.PmRotateChange = 0;
      this.cru_SysParam2.Resolution = 1D;
      cru_SysParam2_SpeedNo0.AccCurve = 2;
      cru_SysParam2_SpeedNo0.AccTime = 16;
      cru_SysParam2_SpeedNo0.StartSpeed = 500;
      cru_SysParam2_SpeedNo0.TopSpeed = 1000;
      this.cru_SysParam2.SpeedNo0 = cru_SysParam2_SpeedNo0;
      cru_SysParam2_SpeedNo1.AccCurve = 2;
      cru_SysParam2_SpeedNo1.AccTime = 20;
      cru_SysParam2_SpeedNo1.StartSpeed = 500;
      cru_SysParam2_SpeedNo1.TopSpeed = 2000;
      this.cru_SysParam2.SpeedNo1 = cru_SysParam2_SpeedNo1;
      cru_SysParam2_SpeedNo2.AccCurve = 2;
      cru_SysParam2_SpeedNo2.AccTime = 24;
      cru_SysParam2_SpeedNo2.StartSpeed = 500;
      cru_SysParam2_SpeedNo2.TopSpeed = 3000;
      this.cru_SysParam2.SpeedNo2 = cru_SysParam2_SpeedNo2;
      cru_SysParam2_SpeedNo3.AccCurve = 2;
      cru_SysParam2_SpeedNo3.AccTime = 28;
      cru_SysParam2_SpeedNo3.StartSpeed = 500;
      cru_SysParam2_SpeedNo3.TopSpeed = 4000;
      this.cru_SysParam2.SpeedNo3 = cru_SysParam2_SpeedNo3;
      cru_SysParam2_SpeedNo4.AccCurve = 2;
      cru_SysParam2_SpeedNo4.AccTime = 32;
      cru_SysParam2_SpeedNo4.StartSpeed = 500;
      cru_SysParam2_SpeedNo4.TopSpeed = 5000;
      this.cru_SysParam2.SpeedNo4 = cru_SysParam2_SpeedNo4;
      cru_SysParam2_SpeedNo5.AccCurve = 2;
      cru_SysParam2_SpeedNo5.AccTime = 36;
      cru_SysParam2_SpeedNo5.StartSpeed = 500;
      cru_SysParam2_SpeedNo5.TopSpeed = 6000;
      this.cru_SysParam2.SpeedNo5 = cru_SysParam2_SpeedNo5;
      cru_SysParam2_SpeedNo6.AccCurve = 2;
      cru_SysParam2_SpeedNo6.AccTime = 40;
      cru_SysParam2_SpeedNo6.StartSpeed = 500;
      cru_SysParam2_SpeedNo6.TopSpeed = 7000;
      this.cru_SysParam2.SpeedNo6 = cru_SysParam2_SpeedNo6;
      cru_SysParam2_SpeedNo7.AccCurve = 2;
      cru_SysParam2_SpeedNo7.AccTime = 44;
      cru_SysParam2_SpeedNo7.StartSpeed = 500;
      cru_SysParam2_SpeedNo7.TopSpeed = 8000;
      this.cru_SysParam2.SpeedNo7 = cru_SysParam2_SpeedNo7;
      cru_SysParam2_SpeedNo8.AccCurve = 2;
      cru_SysParam2_SpeedNo8.AccTime = 48;
      cru_SysParam2_SpeedNo8.StartSpeed = 500;
      cru_SysParam2_SpeedNo8.TopSpeed = 9000;
      this.cru_SysParam2.SpeedNo8 = cru_SysParam2_SpeedNo8;
      cru_SysParam2_SpeedNo9.AccCurve = 2;
      cru_SysParam2_SpeedNo9.AccTime = 52;
      cru_SysParam2_SpeedNo9.StartSpeed = 500;
      cru_SysParam2_SpeedNo9.TopSpeed = 10000;
      this.cru_SysParam2.SpeedNo9 = cru_SysParam2_SpeedNo9;
      // 
      // sC_SysParam2
      // 
      this.sC_SysParam2.ConstantPulse = 0;
      this.sC_SysParam2.EncResolution = 1D;
      this.sC_SysParam2.EncRotateChange = 0;
      this.sC_SysParam2.EncRoudOff = 2;
      this.sC_SysParam2.EncSyncWrite = 0;
      this.sC_SysParam2.Excitation = 1;
      this.sC_SysParam2.FeedBack = 0;
      this.sC_SysParam2.MicroStep = 2D;
      this.sC_SysParam2.Resolution = 1D;
      this.sC_SysParam2.RetryCount = 100;
      sC_SysParam2_Speed_Hi.AccTime = 50;
      sC_SysParam2_Speed_Hi.DecTime = 15;
      sC_SysParam2_Speed_Hi.StartSpeed = 10;
      sC_SysParam2_Speed_Hi.TopSpeed = 8000;
      this.sC_SysParam2.Speed_Hi = sC_SysParam2_Speed_Hi;
      sC_SysParam2_Speed_Lo.AccTime = 1;
      sC_SysParam2_Speed_Lo.DecTime = 1;
      sC_SysParam2_Speed_Lo.StartSpeed = 5;
      sC_SysParam2_Speed_Lo.TopSpeed = 200;
      this.sC_SysParam2.Speed_Lo = sC_SysParam2_Speed_Lo;
      sC_SysParam2_SpeedNo0.AccTime = 24;
      sC_SysParam2_SpeedNo0.DecTime = 24;
      sC_SysParam2_SpeedNo0.StartSpeed = 500;
      sC_SysParam2_SpeedNo0.TopSpeed = 5000;
      this.sC_SysParam2.SpeedNo0 = sC_SysParam2_SpeedNo0;
      sC_SysParam2_SpeedNo1.AccTime = 20;
      sC_SysParam2_SpeedNo1.DecTime = 20;
      sC_SysParam2_SpeedNo1.StartSpeed = 500;
      sC_SysParam2_SpeedNo1.TopSpeed = 2000;
      this.sC_SysParam2.SpeedNo1 = sC_SysParam2_SpeedNo1;
      sC_SysParam2_SpeedNo2.AccTime = 24;
      sC_SysParam2_SpeedNo2.DecTime = 24;
      sC_SysParam2_SpeedNo2.StartSpeed = 500;
      sC_SysParam2_SpeedNo2.TopSpeed = 3000;
      this.sC_SysParam2.SpeedNo2 = sC_SysParam2_SpeedNo2;
      sC_SysParam2_SpeedNo3.AccTime = 28;
      sC_SysParam2_SpeedNo3.DecTime = 28;
      sC_SysParam2_SpeedNo3.StartSpeed = 500;
      sC_SysParam2_SpeedNo3.TopSpeed = 4000;
      this.sC_SysParam2.SpeedNo3 = sC_SysParam2_SpeedNo3;
      sC_SysParam2_SpeedNo4.AccTime = 32;
      sC_SysParam2_SpeedNo4.DecTime = 32;
      sC_SysParam2_SpeedNo4.StartSpeed = 500;
      sC_SysParam2_SpeedNo4.TopSpeed = 5000;
      this.sC_SysParam2.SpeedNo4 = sC_SysParam2_SpeedNo4;
      sC_SysParam2_SpeedNo5.AccTime = 36;
      sC_SysParam2_SpeedNo5.DecTime = 36;
      sC_SysParam2_SpeedNo5.StartSpeed = 500;
      sC_SysParam2_SpeedNo5.TopSpeed = 6000;
      this.sC_SysParam2.SpeedNo5 = sC_SysParam2_SpeedNo5;
      sC_SysParam2_SpeedNo6.AccTime = 40;
      sC_SysParam2_SpeedNo6.DecTime = 40;
      sC_SysParam2_SpeedNo6.StartSpeed = 500;
      sC_SysParam2_SpeedNo6.TopSpeed = 7000;
      this.sC_SysParam2.SpeedNo6 = sC_SysParam2_SpeedNo6;
      sC_SysParam2_SpeedNo7.AccTime = 44;
      sC_SysParam2_SpeedNo7.DecTime = 44;
      sC_SysParam2_SpeedNo7.StartSpeed = 500;
      sC_SysParam2_SpeedNo7.TopSpeed = 8000;
      this.sC_SysParam2.SpeedNo7 = sC_SysParam2_SpeedNo7;
      sC_SysParam2_SpeedNo8.AccTime = 48;
      sC_SysParam2_SpeedNo8.DecTime = 48;
      sC_SysParam2_SpeedNo8.StartSpeed = 500;
      sC_SysParam2_SpeedNo8.TopSpeed = 9000;
      this.sC_SysParam2.SpeedNo8 = sC_SysParam2_SpeedNo8;
      sC_SysParam2_SpeedNo9.AccTime = 52;
      sC_SysParam2_SpeedNo9.DecTime = 52;
      sC_SysParam2_SpeedNo9.StartSpeed = 500;
      sC_SysParam2_SpeedNo9.TopSpeed = 10000;
      this.sC_SysParam2.SpeedNo9 = sC_SysParam2_SpeedNo9;
      this.sC_SysParam2.TrgPitch = 1;
      this.sC_SysParam2.WaitTime = 100;
      // 
      // sC_SysParam1
      // 
      this.sC_SysParam1.ConstantPulse = 0;
      this.sC_SysParam1.EncResolution = 1D;
      this.sC_SysParam1.EncRotateChange = 0;
      this.sC_SysParam1.EncRoudOff = 2;
      this.sC_SysParam1.EncSyncWrite = 0;
      this.sC_SysParam1.Excitation = 1;
      this.sC_SysParam1.FeedBack = 0;
      this.sC_SysParam1.MicroStep = 2D;
      this.sC_SysParam1.Resolution = 1D;
      this.sC_SysParam1.RetryCount = 100;
      sC_SysParam1_Speed_Hi.AccTime = 50;
      sC_SysParam1_Speed_Hi.DecTime = 15;
      sC_SysParam1_Speed_Hi.StartSpeed = 10;
      sC_SysParam1_Speed_Hi.TopSpeed = 8000;
      this.sC_SysParam1.Speed_Hi = sC_SysParam1_Speed_Hi;
      sC_SysParam1_Speed_Lo.AccTime = 1;
      sC_SysParam1_Speed_Lo.DecTime = 1;
      sC_SysParam1_Speed_Lo.StartSpeed = 5;
      sC_SysParam1_Speed_Lo.TopSpeed = 200;
      this.sC_SysParam1.Speed_Lo = sC_SysParam1_Speed_Lo;
      sC_SysParam1_SpeedNo0.AccTime = 24;
      sC_SysParam1_SpeedNo0.DecTime = 24;
      sC_SysParam1_SpeedNo0.StartSpeed = 500;
      sC_SysParam1_SpeedNo0.TopSpeed = 5000;
      this.sC_SysParam1.SpeedNo0 = sC_SysParam1_SpeedNo0;
      sC_SysParam1_SpeedNo1.AccTime = 20;
      sC_SysParam1_SpeedNo1.DecTime = 20;
      sC_SysParam1_SpeedNo1.StartSpeed = 500;
      sC_SysParam1_SpeedNo1.TopSpeed = 2000;
      this.sC_SysParam1.SpeedNo1 = sC_SysParam1_SpeedNo1;
      sC_SysParam1_SpeedNo2.AccTime = 24;
      sC_SysParam1_SpeedNo2.DecTime = 24;
      sC_SysParam1_SpeedNo2.StartSpeed = 500;
      sC_SysParam1_SpeedNo2.TopSpeed = 3000;
      this.sC_SysParam1.SpeedNo2 = sC_SysParam1_SpeedNo2;
      sC_SysParam1_SpeedNo3.AccTime = 28;
      sC_SysParam1_SpeedNo3.DecTime = 28;
      sC_SysParam1_SpeedNo3.StartSpeed = 500;
      sC_SysParam1_SpeedNo3.TopSpeed = 4000;
      this.sC_SysParam1.SpeedNo3 = sC_SysParam1_SpeedNo3;
      sC_SysParam1_SpeedNo4.AccTime = 32;
      sC_SysParam1_SpeedNo4.DecTime = 32;
      sC_SysParam1_SpeedNo4.StartSpeed = 500;
      sC_SysParam1_SpeedNo4.TopSpeed = 5000;
      this.sC_SysParam1.SpeedNo4 = sC_SysParam1_SpeedNo4;
      sC_SysParam1_SpeedNo5.AccTime = 36;
      sC_SysParam1_SpeedNo5.DecTime = 36;
      sC_SysParam1_SpeedNo5.StartSpeed = 500;
      sC_SysParam1_SpeedNo5.TopSpeed = 6000;
      this.sC_SysParam1.SpeedNo5 = sC_SysParam1_SpeedNo5;
      sC_SysParam1_SpeedNo6.AccTime = 40;
      sC_SysParam1_SpeedNo6.DecTime = 40;
      sC_SysParam1_SpeedNo6.StartSpeed = 500;
      sC_SysParam1_SpeedNo6.TopSpeed = 7000;
      this.sC_SysParam1.SpeedNo6 = sC_SysParam1_SpeedNo6;
      sC_SysParam1_SpeedNo7.AccTime = 44;
      sC_SysParam1_SpeedNo7.DecTime = 44;
      sC_SysParam1_SpeedNo7.StartSpeed = 500;
      sC_SysParam1_SpeedNo7.TopSpeed = 8000;
      this.sC_SysParam1.SpeedNo7 = sC_SysParam1_SpeedNo7;
      sC_SysParam1_SpeedNo8.AccTime = 48;
      sC_SysParam1_SpeedNo8.DecTime = 48;
      sC_SysParam1_SpeedNo8.StartSpeed = 500;
      sC_SysParam1_SpeedNo8.TopSpeed = 9000;
      this.sC_SysParam1.SpeedNo8 = sC_SysParam1_SpeedNo8;
      sC_SysParam1_SpeedNo9.AccTime = 52;
      sC_SysParam1_SpeedNo9.DecTime = 52;
      sC_SysParam1_SpeedNo9.StartSpeed = 500;
      sC_SysParam1_SpeedNo9.TopSpeed = 10000;
      this.sC_SysParam1.SpeedNo9 = sC_SysParam1_SpeedNo9;
      this.sC_SysParam1.TrgPitch = 1;
      this.sC_SysParam1.WaitTime = 100;
      // 
      // AxisControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.SteelBlue;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "AxisControl";
      this.Size = new System.Drawing.Size(1020, 120);
      this.Tag = "Lime";
      this.SizeChanged += new System.EventHandler(this.AxisControl_SizeChanged);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel8.ResumeLayout(false);
      this.tableLayoutPanel8.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.contextMenuStrip3.ResumeLayout(false);
      this.contextMenuStrip3.PerformLayout();
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      this.contextMenuStrip2.ResumeLayout(false);
      this.contextMenuStrip2.PerformLayout();
      this.tableLayoutPanel5.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
