namespace StageControl
{
    partial class StageControl
    {
        #region コンポーネント デザイナーで生成されたコード

        // The controls that InitializeComponent in StageControl.ScanAndTrigger.cs creates.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripComboBox ComPortComboBox;
        private System.Windows.Forms.ToolStripComboBox BaudRateComboBox;
        private System.Windows.Forms.ToolStripComboBox LoggingComboBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox IpAddress;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripTextBox tcpIpPort;
        private System.Windows.Forms.ToolStripComboBox LoggingComboBox2;
        private SerialControl.SerialControl serialControl1;

        #endregion
    }
}
