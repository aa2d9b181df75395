using System;
using System.Windows.Forms;

namespace StageControlDemo
{
    /// <summary>
    /// Hosts one StageControl and connects it over TCP/IP to the address and port given on the
    /// command line (127.0.0.1 and 12321 when none are given). Every job is reached through the
    /// control's own buttons and menus.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The control reports a bad input by throwing out of its handlers: the message is shown
            // and the window stays, so the user can correct the field.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "StageControl");
            var stage = new StageControl.StageControl { Dock = DockStyle.Fill };
            stage.TcpIplSelected = true;
            stage.IPAddress = args.Length > 0 ? args[0] : "127.0.0.1";
            stage.TcpIPPort = args.Length > 1 ? Convert.ToInt32(args[1]) : 12321;

            var form = new Form { Text = "StageControl", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            form.Controls.Add(stage);
            form.Shown += (sender, e) => stage.Connect();
            form.FormClosing += (sender, e) => stage.StopRequest = true;
            Application.Run(form);
        }
    }
}
