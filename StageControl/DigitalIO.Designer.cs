namespace StageControl {
  public partial class DigitalIO {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label InputLabel;
    private System.Windows.Forms.Label OutputLabel;
    protected internal System.Windows.Forms.Button Input0;
    protected internal System.Windows.Forms.Button Input1;
    protected internal System.Windows.Forms.Button Input2;
    protected internal System.Windows.Forms.Button Input3;
    protected internal System.Windows.Forms.Button Input4;
    protected internal System.Windows.Forms.Button Input5;
    protected internal System.Windows.Forms.Button Input6;
    protected internal System.Windows.Forms.Button Input7;
    protected internal System.Windows.Forms.Button Output0;
    protected internal System.Windows.Forms.Button Output1;
    protected internal System.Windows.Forms.Button Output2;
    protected internal System.Windows.Forms.Button Output3;
    protected internal System.Windows.Forms.Button Output4;
    protected internal System.Windows.Forms.Button Output5;
    protected internal System.Windows.Forms.Button Output6;
    protected internal System.Windows.Forms.Button Output7;
    protected internal System.Windows.Forms.Button EMG;
    protected internal System.Windows.Forms.Button TFR;
    protected internal System.Windows.Forms.Button CYG;
    protected internal System.Windows.Forms.ToolTip toolTip1;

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
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.InputLabel = new System.Windows.Forms.Label();
      this.OutputLabel = new System.Windows.Forms.Label();
      this.Input0 = new System.Windows.Forms.Button();
      this.Input1 = new System.Windows.Forms.Button();
      this.Input2 = new System.Windows.Forms.Button();
      this.Input3 = new System.Windows.Forms.Button();
      this.Input4 = new System.Windows.Forms.Button();
      this.Input5 = new System.Windows.Forms.Button();
      this.Input6 = new System.Windows.Forms.Button();
      this.Input7 = new System.Windows.Forms.Button();
      this.Output0 = new System.Windows.Forms.Button();
      this.Output1 = new System.Windows.Forms.Button();
      this.Output2 = new System.Windows.Forms.Button();
      this.Output3 = new System.Windows.Forms.Button();
      this.Output4 = new System.Windows.Forms.Button();
      this.Output5 = new System.Windows.Forms.Button();
      this.Output6 = new System.Windows.Forms.Button();
      this.Output7 = new System.Windows.Forms.Button();
      this.EMG = new System.Windows.Forms.Button();
      this.TFR = new System.Windows.Forms.Button();
      this.CYG = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 9;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
      this.tableLayoutPanel1.Controls.Add(this.InputLabel, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input0, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input1, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input2, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input3, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input4, 5, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input5, 6, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input6, 7, 0);
      this.tableLayoutPanel1.Controls.Add(this.Input7, 8, 0);
      this.tableLayoutPanel1.Controls.Add(this.OutputLabel, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output0, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output1, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output2, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output3, 4, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output4, 5, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output5, 6, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output6, 7, 1);
      this.tableLayoutPanel1.Controls.Add(this.Output7, 8, 1);
      this.tableLayoutPanel1.Controls.Add(this.EMG, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.TFR, 7, 2);
      this.tableLayoutPanel1.Controls.Add(this.CYG, 8, 2);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 90);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // InputLabel
      // 
      this.InputLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.InputLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.InputLabel.ForeColor = System.Drawing.Color.White;
      this.InputLabel.Name = "InputLabel";
      this.InputLabel.TabIndex = 1;
      this.InputLabel.Text = "IN";
      this.InputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Input0
      // 
      this.Input0.BackColor = System.Drawing.Color.DimGray;
      this.Input0.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input0.ForeColor = System.Drawing.Color.Black;
      this.Input0.Margin = new System.Windows.Forms.Padding(2);
      this.Input0.Name = "Input0";
      this.Input0.TabIndex = 2;
      this.Input0.TabStop = false;
      this.Input0.Tag = "Lime";
      this.Input0.Text = "No.0";
      this.Input0.UseVisualStyleBackColor = false;
      // 
      // Input1
      // 
      this.Input1.BackColor = System.Drawing.Color.DimGray;
      this.Input1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input1.ForeColor = System.Drawing.Color.Black;
      this.Input1.Margin = new System.Windows.Forms.Padding(2);
      this.Input1.Name = "Input1";
      this.Input1.TabIndex = 3;
      this.Input1.TabStop = false;
      this.Input1.Tag = "Lime";
      this.Input1.Text = "No.1";
      this.Input1.UseVisualStyleBackColor = false;
      // 
      // Input2
      // 
      this.Input2.BackColor = System.Drawing.Color.DimGray;
      this.Input2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input2.ForeColor = System.Drawing.Color.Black;
      this.Input2.Margin = new System.Windows.Forms.Padding(2);
      this.Input2.Name = "Input2";
      this.Input2.TabIndex = 4;
      this.Input2.TabStop = false;
      this.Input2.Tag = "Lime";
      this.Input2.Text = "No.2";
      this.Input2.UseVisualStyleBackColor = false;
      // 
      // Input3
      // 
      this.Input3.BackColor = System.Drawing.Color.DimGray;
      this.Input3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input3.ForeColor = System.Drawing.Color.Black;
      this.Input3.Margin = new System.Windows.Forms.Padding(2);
      this.Input3.Name = "Input3";
      this.Input3.TabIndex = 5;
      this.Input3.TabStop = false;
      this.Input3.Tag = "Lime";
      this.Input3.Text = "No.3";
      this.Input3.UseVisualStyleBackColor = false;
      // 
      // Input4
      // 
      this.Input4.BackColor = System.Drawing.Color.DimGray;
      this.Input4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input4.ForeColor = System.Drawing.Color.Black;
      this.Input4.Margin = new System.Windows.Forms.Padding(2);
      this.Input4.Name = "Input4";
      this.Input4.TabIndex = 6;
      this.Input4.TabStop = false;
      this.Input4.Tag = "Lime";
      this.Input4.Text = "No.4";
      this.Input4.UseVisualStyleBackColor = false;
      // 
      // Input5
      // 
      this.Input5.BackColor = System.Drawing.Color.DimGray;
      this.Input5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input5.ForeColor = System.Drawing.Color.Black;
      this.Input5.Margin = new System.Windows.Forms.Padding(2);
      this.Input5.Name = "Input5";
      this.Input5.TabIndex = 7;
      this.Input5.TabStop = false;
      this.Input5.Tag = "Lime";
      this.Input5.Text = "No.5";
      this.Input5.UseVisualStyleBackColor = false;
      // 
      // Input6
      // 
      this.Input6.BackColor = System.Drawing.Color.DimGray;
      this.Input6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input6.ForeColor = System.Drawing.Color.Black;
      this.Input6.Margin = new System.Windows.Forms.Padding(2);
      this.Input6.Name = "Input6";
      this.Input6.TabIndex = 8;
      this.Input6.TabStop = false;
      this.Input6.Tag = "Lime";
      this.Input6.Text = "No.6";
      this.Input6.UseVisualStyleBackColor = false;
      // 
      // Input7
      // 
      this.Input7.BackColor = System.Drawing.Color.DimGray;
      this.Input7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Input7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Input7.ForeColor = System.Drawing.Color.Black;
      this.Input7.Margin = new System.Windows.Forms.Padding(2);
      this.Input7.Name = "Input7";
      this.Input7.TabIndex = 9;
      this.Input7.TabStop = false;
      this.Input7.Tag = "Lime";
      this.Input7.Text = "No.7";
      this.Input7.UseVisualStyleBackColor = false;
      // 
      // OutputLabel
      // 
      this.OutputLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.OutputLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.OutputLabel.ForeColor = System.Drawing.Color.White;
      this.OutputLabel.Name = "OutputLabel";
      this.OutputLabel.TabIndex = 10;
      this.OutputLabel.Text = "OUT";
      this.OutputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // Output0
      // 
      this.Output0.BackColor = System.Drawing.Color.DimGray;
      this.Output0.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output0.ForeColor = System.Drawing.Color.Black;
      this.Output0.Margin = new System.Windows.Forms.Padding(2);
      this.Output0.Name = "Output0";
      this.Output0.TabIndex = 11;
      this.Output0.TabStop = true;
      this.Output0.Tag = "Orange";
      this.Output0.Text = "OUT0";
      this.Output0.UseVisualStyleBackColor = false;
      // 
      // Output1
      // 
      this.Output1.BackColor = System.Drawing.Color.DimGray;
      this.Output1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output1.ForeColor = System.Drawing.Color.Black;
      this.Output1.Margin = new System.Windows.Forms.Padding(2);
      this.Output1.Name = "Output1";
      this.Output1.TabIndex = 12;
      this.Output1.TabStop = true;
      this.Output1.Tag = "Orange";
      this.Output1.Text = "OUT1";
      this.Output1.UseVisualStyleBackColor = false;
      // 
      // Output2
      // 
      this.Output2.BackColor = System.Drawing.Color.DimGray;
      this.Output2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output2.ForeColor = System.Drawing.Color.Black;
      this.Output2.Margin = new System.Windows.Forms.Padding(2);
      this.Output2.Name = "Output2";
      this.Output2.TabIndex = 13;
      this.Output2.TabStop = true;
      this.Output2.Tag = "Orange";
      this.Output2.Text = "OUT2";
      this.Output2.UseVisualStyleBackColor = false;
      // 
      // Output3
      // 
      this.Output3.BackColor = System.Drawing.Color.DimGray;
      this.Output3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output3.ForeColor = System.Drawing.Color.Black;
      this.Output3.Margin = new System.Windows.Forms.Padding(2);
      this.Output3.Name = "Output3";
      this.Output3.TabIndex = 14;
      this.Output3.TabStop = true;
      this.Output3.Tag = "Orange";
      this.Output3.Text = "OUT3";
      this.Output3.UseVisualStyleBackColor = false;
      // 
      // Output4
      // 
      this.Output4.BackColor = System.Drawing.Color.DimGray;
      this.Output4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output4.ForeColor = System.Drawing.Color.Black;
      this.Output4.Margin = new System.Windows.Forms.Padding(2);
      this.Output4.Name = "Output4";
      this.Output4.TabIndex = 15;
      this.Output4.TabStop = true;
      this.Output4.Tag = "Orange";
      this.Output4.Text = "OUT4";
      this.Output4.UseVisualStyleBackColor = false;
      // 
      // Output5
      // 
      this.Output5.BackColor = System.Drawing.Color.DimGray;
      this.Output5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output5.ForeColor = System.Drawing.Color.Black;
      this.Output5.Margin = new System.Windows.Forms.Padding(2);
      this.Output5.Name = "Output5";
      this.Output5.TabIndex = 16;
      this.Output5.TabStop = true;
      this.Output5.Tag = "Orange";
      this.Output5.Text = "OUT5";
      this.Output5.UseVisualStyleBackColor = false;
      // 
      // Output6
      // 
      this.Output6.BackColor = System.Drawing.Color.DimGray;
      this.Output6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output6.ForeColor = System.Drawing.Color.Black;
      this.Output6.Margin = new System.Windows.Forms.Padding(2);
      this.Output6.Name = "Output6";
      this.Output6.TabIndex = 17;
      this.Output6.TabStop = true;
      this.Output6.Tag = "Orange";
      this.Output6.Text = "OUT6";
      this.Output6.UseVisualStyleBackColor = false;
      // 
      // Output7
      // 
      this.Output7.BackColor = System.Drawing.Color.DimGray;
      this.Output7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Output7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Output7.ForeColor = System.Drawing.Color.Black;
      this.Output7.Margin = new System.Windows.Forms.Padding(2);
      this.Output7.Name = "Output7";
      this.Output7.TabIndex = 18;
      this.Output7.TabStop = true;
      this.Output7.Tag = "Orange";
      this.Output7.Text = "OUT7";
      this.Output7.UseVisualStyleBackColor = false;
      // 
      // EMG
      // 
      this.EMG.BackColor = System.Drawing.Color.DimGray;
      this.EMG.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EMG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.EMG.ForeColor = System.Drawing.Color.Black;
      this.EMG.Margin = new System.Windows.Forms.Padding(2);
      this.EMG.Name = "EMG";
      this.EMG.TabIndex = 19;
      this.EMG.TabStop = true;
      this.EMG.Tag = "Red";
      this.EMG.Text = "EMG";
      this.EMG.UseVisualStyleBackColor = false;
      // 
      // TFR
      // 
      this.TFR.BackColor = System.Drawing.Color.Gainsboro;
      this.TFR.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TFR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TFR.ForeColor = System.Drawing.Color.Black;
      this.TFR.Margin = new System.Windows.Forms.Padding(2);
      this.TFR.Name = "TFR";
      this.TFR.TabIndex = 20;
      this.TFR.TabStop = true;
      this.TFR.Tag = "Lime";
      this.TFR.Text = "TRG";
      this.TFR.UseVisualStyleBackColor = false;
      // 
      // CYG
      // 
      this.CYG.BackColor = System.Drawing.Color.Gainsboro;
      this.CYG.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CYG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CYG.ForeColor = System.Drawing.Color.Black;
      this.CYG.Margin = new System.Windows.Forms.Padding(2);
      this.CYG.Name = "CYG";
      this.CYG.TabIndex = 21;
      this.CYG.TabStop = true;
      this.CYG.Tag = "Lime";
      this.CYG.Text = "CNT";
      this.CYG.UseVisualStyleBackColor = false;
      // 
      // DigitalIO
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.SteelBlue;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "DigitalIO";
      this.Size = new System.Drawing.Size(600, 90);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
