namespace StageControl {
  public partial class PropertyForm {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    protected internal System.Windows.Forms.Button OPEN;
    protected internal System.Windows.Forms.Button SAVE;
    protected internal System.Windows.Forms.Button PRINT;
    protected internal System.Windows.Forms.Button SEND;
    protected internal System.Windows.Forms.PropertyGrid propertyGrid1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    protected internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    protected internal System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Drawing.Printing.PrintDocument printDocument1;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;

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

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.OPEN = new System.Windows.Forms.Button();
      this.SAVE = new System.Windows.Forms.Button();
      this.PRINT = new System.Windows.Forms.Button();
      this.SEND = new System.Windows.Forms.Button();
      this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.printDocument1 = new System.Drawing.Printing.PrintDocument();
      this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
      this.tableLayoutPanel1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.Controls.Add(this.OPEN, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.SAVE, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.PRINT, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.SEND, 3, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 36);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // OPEN
      // 
      this.OPEN.BackColor = System.Drawing.Color.Gainsboro;
      this.OPEN.Dock = System.Windows.Forms.DockStyle.Fill;
      this.OPEN.Name = "OPEN";
      this.OPEN.TabIndex = 0;
      this.OPEN.Text = "Open";
      this.OPEN.UseVisualStyleBackColor = false;
      this.OPEN.Click += new System.EventHandler(this.OPEN_Click);
      // 
      // SAVE
      // 
      this.SAVE.BackColor = System.Drawing.Color.Gainsboro;
      this.SAVE.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SAVE.Name = "SAVE";
      this.SAVE.TabIndex = 1;
      this.SAVE.Text = "Save";
      this.SAVE.UseVisualStyleBackColor = false;
      this.SAVE.Click += new System.EventHandler(this.SAVE_Click);
      // 
      // PRINT
      // 
      this.PRINT.BackColor = System.Drawing.Color.Gainsboro;
      this.PRINT.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PRINT.Name = "PRINT";
      this.PRINT.TabIndex = 2;
      this.PRINT.Text = "Print";
      this.PRINT.UseVisualStyleBackColor = false;
      this.PRINT.Click += new System.EventHandler(this.PRINT_Click);
      // 
      // SEND
      // 
      this.SEND.BackColor = System.Drawing.Color.Gainsboro;
      this.SEND.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SEND.Name = "SEND";
      this.SEND.TabIndex = 3;
      this.SEND.Text = "Send";
      this.SEND.UseVisualStyleBackColor = false;
      // 
      // propertyGrid1
      // 
      this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propertyGrid1.Location = new System.Drawing.Point(0, 36);
      this.propertyGrid1.Name = "propertyGrid1";
      this.propertyGrid1.Size = new System.Drawing.Size(384, 503);
      this.propertyGrid1.TabIndex = 1;
      this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
      this.statusStrip1.Location = new System.Drawing.Point(0, 539);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(384, 22);
      this.statusStrip1.TabIndex = 2;
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Spring = true;
      this.toolStripStatusLabel1.Text = "";
      this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.Filter = "System parameter file (*.txt)|*.txt|All files (*.*)|*.*";
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.DefaultExt = "txt";
      this.saveFileDialog1.Filter = "System parameter file (*.txt)|*.txt|All files (*.*)|*.*";
      // 
      // printDocument1
      // 
      this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
      this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
      // 
      // printPreviewDialog1
      // 
      this.printPreviewDialog1.ClientSize = new System.Drawing.Size(600, 700);
      this.printPreviewDialog1.Document = this.printDocument1;
      this.printPreviewDialog1.Name = "printPreviewDialog1";
      // 
      // PropertyForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(384, 561);
      this.Controls.Add(this.propertyGrid1);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.statusStrip1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MinimumSize = new System.Drawing.Size(320, 300);
      this.Name = "PropertyForm";
      this.ShowInTaskbar = false;
      this.Text = "System Parameters";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyForm_FormClosing);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
