/*
 * Wraps controller commands for the stage control: servo status reads (RSV), position rewrites
 * (WRP, WRE), network settings (IP address, port, subnet mask), axis and counter tooltips, and
 * Cygnus counter channels with their chart and totals. Each command method fills
 * serialControl1.Param, either as SendingCommand plus SendingPmNo or as a whole SendingText
 * string. It then calls SendRemoteCommand and reads the reply back from the same Param object, so
 * one exchange must finish before the next starts. Network values are mirrored into every
 * AxisControl's ari_SysParam1 when Language is "ja" and ari_SysParam2 otherwise, and the write
 * commands read them back from the first axis. Counter settings, channel lists and the chart live
 * on the shared CounterControl.Instance. Nearly every method rethrows exceptions unchanged to its
 * caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Linq;

namespace StageControl
{
    public partial class StageControl : UserControl
    {
        #region RSV
        /// <summary>
        /// RSV Query slave station operation status in BCD-1001
        /// <br>RSVはBCDおよびHTSコントローラの拡張軸のサーボアンプ状態を取得する</br>
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="PM_Number">パラメータ番号</param>
        /// <returns>受信データ</returns>
        public string RSV_Exec(int PM_Number)
        {
            try
            {
                // RSV is sent only for controllers where IsARIorTAUorHTS is true; on others
                // nothing is sent and the caller still gets ReceivedText from whatever exchange
                // last used serialControl1.Param.
                if (IsARIorTAUorHTS )
                {
                    serialControl1.Param.SendingCommand = "RSV";
                    serialControl1.Param.SendingPmNo = PM_Number;
                    // Waits with 3000, a larger value than the 1000 used by most commands in this
                    // class.
                    serialControl1.SendRemoteCommand(3000);
                }
                return ReceivedText;
            }
            catch
            {
                // A bare throw rethrows with the original stack trace; the same pattern recurs
                // throughout this class.
                throw;
            }
        }
        /// <summary>
        /// RSVはBCDおよびHTSコントローラの拡張軸のサーボアンプ状態を取得する
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="PM_Number">パラメータ番号</param>
        /// <param name="Parameters">受信データ</param>
        public void RSV_Exec(int PM_Number, ref int[] Parameters)
        {
            try
            {
                // Sends RSV through the string overload, then reads the reply fields of that same
                // exchange.
                RSV_Exec(PM_Number);
                // The array is written only when the reply checks out, so a failed reply leaves
                // the caller's values untouched; Parameters must hold at least four elements.
                if (IsReplyOK("RSV"))
                {
                    // Each received field goes through Convert.ToInt32, so a non-numeric field
                    // throws and ends the call.
                    Parameters[0] = Convert.ToInt32(serialControl1.Param.RecievedParameters[0]);
                    Parameters[1] = Convert.ToInt32(serialControl1.Param.RecievedParameters[1]);
                    Parameters[2] = Convert.ToInt32(serialControl1.Param.RecievedParameters[2]);
                    Parameters[3] = Convert.ToInt32(serialControl1.Param.RecievedParameters[3]);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// RSVはBCDおよびHTSコントローラで使用している拡張軸のサーボアンプ状態を取得する
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="AxisControl1">AxisControlのインスタンス</param>
        protected internal void RSV_Exec(AxisControl AxisControl1)
        {
            try
            {
                if (IsARIorTAUorHTS)
                {
                    // Axes whose ServoUsed is not 1 are skipped, so their servo fields keep their
                    // previous values.
                    if (AxisControl1.ServoUsed == 1)
                    {
                        // A fresh array starts as four zeros, so if the reply fails all four servo
                        // fields are set to 0.
                        int[] Params = new int[4];
                        RSV_Exec(AxisControl1.PM_Number, ref Params);
                        // Reply fields map by position: 0 to ServoRady, 1 to ServoOn, 2 to
                        // InPosition and 3 to Alarm.
                        AxisControl1.ServoRady = Params[0];
                        AxisControl1.ServoOn = Params[1];
                        AxisControl1.InPosition = Params[2];
                        AxisControl1.Alarm = Params[3];
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// RSVはBCD-1001で使用している拡張軸のサーボアンプ状態を取得する
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="AxisControls">AxisControlのインスタンス</param>
        protected internal void RSV_Exec(AxisControl[] AxisControls)
        {
            try
            {
                if (IsARIorTAUorHTS)
                {
                    // Each axis is queried in turn with its own ServoUsed check; an exception on
                    // one axis stops the rest of the loop.
                    for (int i = 0; i < AxisControls.Length; i++)
                    {
                        RSV_Exec(AxisControls[i]);
                    }
                }
            }
            catch
            {
                throw;
            }
        }



        #endregion
        #region ToolTip

        public void SetToolTip(ToolTip ToolTip, Control Control, string Caption)
        {
            try
            {
                // Thin wrapper over ToolTip.SetToolTip; an empty Caption clears the tooltip for
                // that control.
                ToolTip.SetToolTip(Control, Caption);
            }
            catch
            {
                throw;
            }
        }
        private void SetToolTip(AxisControl Axis1)
        {
            try
            {
                // Controls and CaptionText are parallel lists matched by index, so the order of
                // the Add calls below decides which caption lands on which control.
                ArrayList Controls = new ArrayList();
                ArrayList CaptionText = new ArrayList();

                Controls.Add(Axis1.SelectButton);
                Controls.Add(Axis1.NAME);
                Controls.Add(Axis1.PM_No);
                Controls.Add(Axis1.JogCcwButton);
                Controls.Add(Axis1.JogCwButton);
                Controls.Add(Axis1.SPEED);
                Controls.Add(Axis1.DISP);
                Controls.Add(Axis1.ABS_Position);
                Controls.Add(Axis1.REL_Position);
                Controls.Add(Axis1.ABS);
                Controls.Add(Axis1.REL);
                Controls.Add(Axis1.SYS);
                Controls.Add(Axis1.Recover);
                Controls.Add(Axis1.DIR);


                // Any Language other than "ja", including null, falls to the English captions;
                // both branches add 14 captions to match the 14 controls.
                switch (Language)
                {
                    case "ja":
                        CaptionText.Add("押下すると\nこの軸を選択します");
                        CaptionText.Add("この軸の名前を表示あるいは変更できます");
                        CaptionText.Add("このコントロールで制御する軸番号を選択します");
                        CaptionText.Add("反時計回り方向にモータを連続駆動します");
                        CaptionText.Add("時計回り方向にモータを連続駆動します");
                        CaptionText.Add("使用する速度テーブルの番号を選択します");
                        CaptionText.Add("座標表示モードを切り替えます");
                        CaptionText.Add("絶対位置管理での目標位置を入力します");
                        CaptionText.Add("相対位置管理での目標位置を入力します");
                        CaptionText.Add("押下すると\n絶対位置管理で移動します");
                        CaptionText.Add("押下すると\n相対位置管理で移動します");
                        CaptionText.Add("この軸のシステムパラメータを開きます");
                        CaptionText.Add("原点位置検出を行います");
                        CaptionText.Add("REL駆動時の方向です");
                        break;
                    default:
                        CaptionText.Add("Select this axis");
                        CaptionText.Add("This axis's name");
                        CaptionText.Add("Select axis with this control");
                        CaptionText.Add("Moving to CCW direction");
                        CaptionText.Add("Moving to CW direction");
                        CaptionText.Add("Select speed table No. ");
                        CaptionText.Add("Change a positional display mode");
                        CaptionText.Add("Input a target absolute position");
                        CaptionText.Add("Input a target relative position");
                        CaptionText.Add("Absolute positioning");
                        CaptionText.Add("Relative positioning");
                        CaptionText.Add("Open the system parameter with this axis");
                        CaptionText.Add("Searching the origin");
                        CaptionText.Add("Direction with REL");
                        break;
                }
                // A control added without a matching caption in both branches makes CaptionText[i]
                // throw ArgumentOutOfRangeException here.
                for (int i = 0; i < Controls.Count; i++)
                {
                    SetToolTip(Axis1.toolTip1, (Control)Controls[i], CaptionText[i].ToString());
                }

            }
            catch
            {
                throw;
            }
        }
        private void SetToolTip(DigitalIO DigitalIO1)
        {
            try
            {
                // Only ARI, TAU and HTS controllers get an EMG tooltip; for other types the
                // button's tooltip is left as it was.
                if (IsARIorTAUorHTS)
                {
                    String CaptionText = "";
                    // The caption is set only while EmergencySignal is 1, when EMG_Click releases
                    // the stop; otherwise the tooltip is set to an empty string, which clears it.
                    if (DigitalIO1.EmergencySignal.Equals(1))
                    {
                        switch (Language)
                        {
                            case "ja":
                                CaptionText = "安全を確認してください。\n押下すると復帰します。";
                                break;
                            default:
                                CaptionText = "Keep safety please, \nAwake by push this!";
                                break;
                        }
                    }
                    // CaptionText is still empty unless EmergencySignal is 1, so this call either
                    // sets the wake-up caption or clears any earlier one.
                    SetToolTip(DigitalIO1.toolTip1, DigitalIO1.EMG, CaptionText);
                }
            }
            catch
            {
                throw;
            }
        }
        protected internal void SetToolTip(PropertyForm Form)
        {
            try
            {
                // Same parallel-list scheme as the axis tooltips, here for four toolbar buttons
                // with four captions per language.
                ArrayList Controls = new ArrayList();
                ArrayList CaptionText = new ArrayList();
                Controls.Add(Form.OPEN);
                Controls.Add(Form.SAVE);
                Controls.Add(Form.PRINT);
                Controls.Add(Form.SEND);
                switch (Language)
                {
                    case "ja":
                        CaptionText.Add("システムパラメータファイルを開きます");
                        CaptionText.Add("システムパラメータファイルを保存します");
                        CaptionText.Add("印刷します");
                        CaptionText.Add("システムパラメータをセットします");
                        break;
                    default:
                        CaptionText.Add("Open a system parameter file");
                        CaptionText.Add("Save a system parameter file");
                        CaptionText.Add("Print these parameters");
                        CaptionText.Add("Set these parameters to the controller");
                        break;
                }
                for (int i = 0; i < Controls.Count; i++)
                {
                    SetToolTip(Form.toolTip1, (Control)Controls[i], CaptionText[i].ToString());
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region WRP
        /// <summary>
        /// <br>WRPはREL駆動のモータパルス目標位置を設定する機能</br>
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="PM_Number">パラメータ番号</param>
        /// <param name="MotorPulse">モータパルスのステージ目標位置</param>
        /// <returns>受信データ</returns>
        public string WRP_Exec(int PM_Number, int MotorPulse)
        {
            try
            {
                // WRP is sent for every controller type, with PM_Number as the parameter number
                // and the pulse count appended as its single parameter.
                serialControl1.Param.SendingCommand = "WRP";
                serialControl1.Param.SendingPmNo = PM_Number;
                serialControl1.Param.SendingParameterAppend(MotorPulse.ToString());
                serialControl1.SendRemoteCommand(1000);
                // A bad reply only triggers ErrorMessageShow; the method still returns normally,
                // with ReceivedText reporting the controller's text or an empty string.
                if (!IsReplyOK("WRP"))
                {
                    ErrorMessageShow();
                }
                return ReceivedText;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// <br>WRPはREL駆動のモータパルス目標位置を設定する機能</br>
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="AxisControl1">AxisControlのインスタンス</param>
        /// <param name="MotorPosition">モータのステージ目標位置</param>
        protected internal void WRP_Exec(AxisControl AxisControl1, double MotorPosition)
        {
            try
            {
                // Converts a stage position to motor pulses by dividing by Resolution;
                // Convert.ToInt32 rounds half to even, so 1.25 at a resolution of 0.5 gives 2.5
                // and then 2 pulses, and a zero Resolution overflows and throws.
                WRP_Exec(AxisControl1.PM_Number, Convert.ToInt32(MotorPosition / AxisControl1.Resolution));
            }
            catch
            {
                throw;
            }
        }

        #endregion
        #region WRE

        /// <summary>
        /// WREは指定したパラメータ番号のエンコーダパルスを値を設定する
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="PM_Number">パラメータ番号</param>
        /// <param name="EncPulse">エンコーダパルス</param>
        /// <returns>受信データ</returns>
        public string WRE_Exec(int PM_Number, int EncPulse)
        {
            try
            {
                // CRX controllers are skipped and nothing is sent.
                if ( ! IsCRX )
                {
                    serialControl1.Param.SendingCommand = "WRE";
                    serialControl1.Param.SendingPmNo = PM_Number;
                    serialControl1.Param.SendingParameterAppend(EncPulse.ToString());
                    serialControl1.SendRemoteCommand(1000);
                    if (!IsReplyOK("WRE"))
                    {
                        ErrorMessageShow();
                    }
                }
                // Unlike WRP_Exec, this returns the raw Param.ReceivedText without the
                // command-match filter, so on a CRX it returns the text of the previous exchange.
                return serialControl1.Param.ReceivedText;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// WREは指定したパラメータ番号のエンコーダパルスを値を設定する
        /// <value>DeviceID=4</value>
        /// </summary>
        /// <param name="AxisControl1">AxisControlのインスタンス</param>
        /// <param name="EncPosition">エンコーダステージ位置</param>
        protected internal void WRE_Exec(AxisControl AxisControl1, double EncPosition)
        {
            try
            {
                // Same conversion as WRP_Exec, but with EncResolution, so encoder and motor
                // positions can use different scales.
                WRE_Exec(AxisControl1.PM_Number, Convert.ToInt32(EncPosition / AxisControl1.EncResolution));
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Miscellaneous Methods
        protected internal void RewitePositionalPulse(object sender, EventArgs e)
        {
            try
            {
                // Both the menu's Tag, which holds the target AxisControl, and the name of the
                // control it opened from are read from the ContextMenuStrip that raised the event.
                AxisControl AxisControl1 = (AxisControl)((ContextMenuStrip)sender).Tag;
                // Only "MotorPosition" and "EncoderPosition" write a value; any other source
                // control skips the write but positions are still re-read below.
                switch (((ContextMenuStrip)sender).SourceControl.Name)
                {
                    case "MotorPosition":
                        WRP_Exec(AxisControl1, AxisControl1.RewriteValue);
                        break;
                    case "EncoderPosition":
                        WRE_Exec(AxisControl1, AxisControl1.RewriteValue);
                        break;
                }
                // Re-reads every axis after the write so the displayed positions show the value
                // the controller now holds.
                ReadPositionsAndStatus(AxisControls1);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// DefaultValue only guides the designer and serialization; the backing field itself starts
        /// at false as a bool default.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ErrorMsgFlag
        {
            get
            {
                return _ErrorMsgFlag;
            }
            set
            {
                _ErrorMsgFlag = value;

            }
        }
        private void ErrorMessageShow()
        {
            try
            {
                // The dialog appears only when ErrorMsgFlag is on and the controller answered with
                // status "E"; otherwise failures pass silently.
                if (ErrorMsgFlag)
                {
                    if (serialControl1.Param.ReceivedStatus == "E")
                    {
                        string Msg;
                        switch (Language)
                        {
                            case "ja":
                                Msg = "コントローラからエラーが返信されました。";
                                break;
                            default:
                                Msg = "Error Message is returned from the controller.";
                                break;
                        }
                        // The controller's own reply text is placed in front of the localized
                        // message.
                        Msg = String.Format("{0}{1}",serialControl1.Param.ReceivedText,Msg);
                        // MessageBox.Show is modal, so the calling command does not return until
                        // the user closes the dialog.
                        if (MessageBox.Show(Msg, ControllerType,MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK) { return; }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        public string ReceivedText
        {
            get
            {
                string LocRecievedText = "";
                //コントローラから正常な応答が返信された時以外は、ユーザへ戻り値は返さない
                if (serialControl1.Param.SendingCommand.Equals(serialControl1.Param.ReceivedCommand))
                {
                    // Example: after sending "WRP", text is returned only if the reply's command
                    // is also "WRP"; a mismatched or missing reply yields "".
                    LocRecievedText = serialControl1.Param.ReceivedText;
                }
                return LocRecievedText;
            }
        }

        #endregion
        #region Interface Selection
        public bool TcpIplSelected
        {
            get
            {
                return serialControl1.TcpIpSelected;
            }
            set
            {
                // Replies queued while RS-232C was active are cleared before switching, so they
                // are not read as TCP/IP replies.
                if (Rs232cSelected)
                {
                    serialControl1.ReplyList.Clear();
                }
                serialControl1.TcpIpSelected = value;
                // Raises SelectedInterFacelEvent with the interface now active, whichever value
                // was assigned.
                SelectedInterFacelEvent(this, new SelectedInterfacelArgs(serialControl1.SelectedInterface));
            }
        }
        [Category("TCP/IP Client")]
        [Description("HostのIPアドレスです。")]
        public string IPAddress
        {
            get
            {
                return serialControl1.IPAddress;
            }
            set
            {
                try
                {
                    // The address goes to the communication object first and is then copied to
                    // every axis, so all axes hold the same value for later WIP_Exec calls.
                    serialControl1.IPAddress = value;
                    // For each axis only the SysParam object that matches Language is updated; the
                    // other one keeps its old address.
                    foreach (AxisControl Ac in AxisControls1)
                    {
                        switch (Language)
                        {
                            case "ja":
                                Ac.ari_SysParam1.IPAddress = value;
                                break;
                            default:
                                Ac.ari_SysParam2.IPAddress = value;
                                break;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// WIPは、コントローラのデフォルトとなるIPアドレスを設定します
        /// </summary>
        /// <param name="Address">xxx.xxx.xxx.xxxの形式の文字列であること.</param>
        public void WIP_Exec(string Address)
        {
            try
            {
                if (IsARIorTAUorHTS )
                {
                    // The string must split into exactly four dot-separated parts; any other count
                    // sends nothing, and the parts are not checked as numbers.
                    string[] Parts = Address.Split(new char[] { '.' });
                    if (Parts.Length.Equals(4))
                    {
                        // Dots become slashes in the command, so "a.b.c.d" is sent as
                        // "WIPa/b/c/d"; the reply is not checked.
                        serialControl1.Param.SendingText = String.Format("WIP{0}/{1}/{2}/{3}", Parts[0], Parts[1], Parts[2], Parts[3]);
                        serialControl1.SendRemoteCommand(1000);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        private void WIP_Exec(AxisControl AxisControl1)
        {
            try
            {
                if (IsARIorTAUorHTS)
                {
                    // Reads the address from whichever SysParam object matches Language, the same
                    // one the IPAddress setter writes.
                    switch (Language)
                    {
                        case "ja":
                            WIP_Exec(AxisControl1.ari_SysParam1.IPAddress);
                            break;
                        default:
                            WIP_Exec(AxisControl1.ari_SysParam2.IPAddress);
                            break;
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        protected internal void WIP_Exec()
        {
            try
            {
                // Uses the first axis alone, because the setters copy the same network values to
                // every axis; an empty AxisControls1 throws here.
                WIP_Exec(AxisControls1[0]);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Read IP Address
        /// </summary>
        /// <param name="address"></param>
        virtual public void RIP_Exec(ref string address)
        {
            try
            {

                if (IsARIorTAUorHTS  )
                {
                    serialControl1.Param.SendingText = "RIP";
                    serialControl1.SendRemoteCommand(1000);
                    // The address is assembled from the first four reply fields; on a failed reply
                    // the ref argument keeps its incoming value.
                    if (IsReplyOK("RIP"))
                    {
                        address = String.Format("{0}.{1}.{2}.{3}",
                        serialControl1.Param.RecievedParameters[0],
                        serialControl1.Param.RecievedParameters[1],
                        serialControl1.Param.RecievedParameters[2],
                        serialControl1.Param.RecievedParameters[3]);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        public void RIP_Exec()
        {
            if (IsARIorTAUorHTS )
            {
                try
                {
                    // Seeds the read with the current address, so a failed or skipped RIP writes
                    // the same value back through the IPAddress setter.
                    string address = IPAddress;
                    RIP_Exec(ref address);
                    IPAddress = address;
                }
                catch
                {
                    throw;
                }
            }

        }
        public int TcpIPPort
        {
            get {
                return serialControl1.TcpIPPort;
            }
            set {  
                // Only 0 through 65535 is accepted; any other value is ignored without error and
                // the stored port stays as it was.
                if (value >= 0 && value < 65536)
                {
                    serialControl1.TcpIPPort = value;
                    // Like the IPAddress setter, the port is copied to every axis's
                    // Language-matched SysParam object.
                    foreach (AxisControl Ac in AxisControls1)
                    {
                        switch (Language)
                        {
                            case "ja":
                                Ac.ari_SysParam1.Port = value;
                                break;
                            default:
                                Ac.ari_SysParam2.Port = value;
                                break;
                        }
                    }
                }
            }
        }

        public string Subnetmask
        {
            get
            {
                // Reads from the first axis, which holds the value the setter copied to all axes;
                // non-ARI, TAU or HTS controllers get "".
                if (IsARIorTAUorHTS  )
                {
                        switch (Language)
                        {
                            case "ja":
                                return AxisControls1[0].ari_SysParam1.SubnetMask;
                            default:
                                return AxisControls1[0].ari_SysParam2.SubnetMask;
                        }
                }
                return "";
            }
            set
            {
                try
                {
                    // Writes happen only for ARI, TAU and HTS controllers; exceptions during the
                    // write are caught and discarded, so this setter never throws.
                    if (IsARIorTAUorHTS )
                    {
                        foreach (AxisControl Ac in AxisControls1)
                        {
                            switch (Language)
                            {
                                case "ja":
                                    Ac.ari_SysParam1.SubnetMask = value;
                                    break;
                                default:
                                    Ac.ari_SysParam2.SubnetMask = value;
                                    break;
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// RPT commands to read the port number of the TCP/IP server.
        /// </summary>
        public void RPT_Exec(ref int Port)
        {
            try
            {
                if (IsARIorTAUorHTS  )
                {
                    serialControl1.Param.SendingText = String.Format("RPT");
                    serialControl1.SendRemoteCommand(1000);
                    if (IsReplyOK("RPT"))
                    {
                        // The reply is converted through UInt16, so a port outside 0–65535 throws
                        // OverflowException instead of being stored.
                        Port = Convert.ToUInt16(serialControl1.Param.RecievedParameters[0]);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        public void RPT_Exec()
        {
            try
            {
                // 12321 is only the seed value; it stays in Port when the controller type is
                // skipped or the reply fails, and is then stored through TcpIPPort.
                int Port = 12321;
                RPT_Exec(ref Port);
                TcpIPPort = Port;
            }
            catch
            {
                throw;
            }
        }
        public void WPT_Exec(int Port)
        {
            try
            {
                if (IsARIorTAUorHTS)
                {
                    // Same 0–65535 range as the TcpIPPort setter; out-of-range values send
                    // nothing.
                    if (Port >= 0 && Port < 65536)
                    {
                        serialControl1.Param.SendingText = String.Format("WPT{0}", Port);
                        serialControl1.SendRemoteCommand(1000);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        protected internal void WPT_Exec(AxisControl AxisControl1)
        {
            try
            {
                if (IsARIorTAUorHTS)
                {
                    // Sends the port held by the Language-matched SysParam object of the given
                    // axis.
                    switch (Language)
                    {
                        case "ja":
                            WPT_Exec(AxisControl1.ari_SysParam1.Port);
                            break;
                        default:
                            WPT_Exec(AxisControl1.ari_SysParam2.Port);
                            break;
                    }

                }
            }
            catch
            {
                throw;
            }
        }
        protected internal void WPT_Exec()
        {
            try
            {
                WPT_Exec(AxisControls1[0]);
            }
            catch
            {
                throw;
            }
        }
        public void RSN_Exec(ref byte[] SubnetMask)
        {
            try
            {
                if (IsARIorTAUorHTS )
                {

                    serialControl1.Param.SendingText = "RSN";
                    serialControl1.SendRemoteCommand(1000);
                    if (IsReplyOK("RSN"))
                    {
                        // The mask array is replaced by one byte per received field, so its length
                        // follows the reply; a field outside 0–255 throws OverflowException.
                        SubnetMask = Array.ConvertAll(serialControl1.Param.RecievedParameters, value => Convert.ToByte(value));
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        public void RSN_Exec(ref string SubnetMask)
        {
            try
            {
                // The current mask string is parsed first; an empty or non-numeric part throws
                // FormatException before anything is sent.
                byte[] Mask = Array.ConvertAll(SubnetMask.Split(new char[] { '.' }), value => Convert.ToByte(value));
                RSN_Exec(ref Mask);
                // Only the first four bytes are used; a reply with fewer than four fields throws
                // IndexOutOfRangeException here.
                SubnetMask = String.Format("{0}.{1}.{2}.{3}", Mask[0], Mask[1], Mask[2], Mask[3]);
            }
            catch
            {
                throw;
            }
        }
        public void RSN_Exec()
        {
            try
            {
                // Round trip: the current Subnetmask is read, refreshed from the controller, then
                // written back to every axis by the property setter.
                string Mask = Subnetmask;
                RSN_Exec(ref Mask);
                Subnetmask = Mask;
            }
            catch
            {
                throw;
            }
        }
        public void WSN_Exec(string Subnetmask)
        {
            try
            {
                // Same four-part rule as WIP_Exec, but sent whatever the controller type, since no
                // IsARIorTAUorHTS check is made.
                string[] Sn = Subnetmask.Split(new char[] { '.' });
                if (Sn.Length.Equals(4))
                {
                    serialControl1.Param.SendingText = String.Format("WSN{0}/{1}/{2}/{3}", Sn[0], Sn[1], Sn[2], Sn[3]);
                    serialControl1.SendRemoteCommand(1000);
                }
            }
            catch
            {
                throw;
            }
        }
        public void WSN_Exec()
        {
            try
            {
                // Sends the mask read from the first axis through the Subnetmask property, which
                // is "" for other controller types, so nothing is sent for them.
                WSN_Exec(Subnetmask);
            }
            catch
            {
                throw;
            }
        }
        public bool Rs232cSelected
        {
            get
            {
                return serialControl1.RS232CSelected;
            }
            set
            {
                if (TcpIplSelected)//TCP/IPの通信kをしていたらリストの内容を消去
                {
                    serialControl1.ReplyList.Clear();
                }
                // Mirror of TcpIplSelected: a queue left from TCP/IP is cleared, then the event
                // reports the newly selected interface.
                serialControl1.RS232CSelected = value;
                SelectedInterFacelEvent(this, new SelectedInterfacelArgs(serialControl1.SelectedInterface));
            }
        }
        #endregion
        #region SelectedInterFacelEvent
        [Description("通信インターフェースの選択が変更されれば発生します。")]
        public event SelectedProtocolEventHandler SelectedInterFacelEvent;
        #endregion
        #region AxisControlAuxButtons
        public Button[][] AxisControlAuxButtons
        {
            get
            {
                // A new jagged array is built on every get: one row per controlled axis, holding
                // that axis's AUX1 and AUX2 buttons.
                Button[][] Buttons = new Button[this.ControlAxesCount][];
                for (int i = 0; i < this.ControlAxesCount; i++)
                {
                    Buttons[i] = new Button[2] { AxisControls1[i].AUX1, AxisControls1[i].AUX2 };
                }
                return Buttons;
            }
        }
        private bool PositionOverrideFeedback(int PM_Number)
        {
            try
            {
                int[] Params = new int[14];
                // Reads item 41 of the axis's system parameters into Params[0]; the method returns
                // true only when that value is 3.
                RSY_Exec(PM_Number, 41, ref Params[0]);
                if (Params[0].Equals(3))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
        }
        public bool PositionOverRideUsable
        {
            get
            {
                // Flag 3 of the eight option flags that CheckCustomMadeFunction fills from the
                // ROPT reply.
                return OptionalParams[3] ;
            }
        }
        private void CheckCustomMadeFunction()
        {
            try
            {
                // Flags are read only when the ROPT reply starts with "C"; an empty reply makes
                // Substring throw ArgumentOutOfRangeException.
                if (serialControl1.SendRemoteCommand("ROPT", 1000).Substring(0, 1).Equals("C"))
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Each of the first eight characters of the third word of the reply
                        // becomes one flag, true only for "1"; for example "10010000" sets flags 0
                        // and 3.
                        OptionalParams[i] = serialControl1.Param.ReceivedWords[0][2].Substring(i, 1).Equals("1");
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region Event Procedures
        private void ContextMenuStrip2_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                // When the menu closes, the edited address and port are applied through their
                // setters; a non-numeric port throws FormatException and an out-of-range one is
                // ignored.
                IPAddress = IpAddress.Text;
                TcpIPPort = Convert.ToInt32(tcpIpPort.Text);
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region Digital I/O
        [Category("Digital I/O")]
        [DefaultValue(new string[]{"No.0","No.1","No.2","No.3","No.4","No.5","No.6","No.7"})]
        [Description("入出力の表示名")]
        public string[] InputText
        {
            get
            {
                // A new array is built on each get, so changing its elements does not rename the
                // inputs; assign a whole array instead.
                return new string[]
                {
            DigitalIO1.Input0.Text,
            DigitalIO1.Input1.Text,
            DigitalIO1.Input2.Text,
            DigitalIO1.Input3.Text,
            DigitalIO1.Input4.Text,
            DigitalIO1.Input5.Text,
            DigitalIO1.Input6.Text,
            DigitalIO1.Input7.Text
                };
            }
            set
            {
                // The setter needs at least eight elements; a shorter array throws
                // IndexOutOfRangeException after the earlier inputs have already been renamed.
                DigitalIO1.Input0.Text = value[0];
                DigitalIO1.Input1.Text = value[1];
                DigitalIO1.Input2.Text = value[2];
                DigitalIO1.Input3.Text = value[3];
                DigitalIO1.Input4.Text = value[4];
                DigitalIO1.Input5.Text = value[5];
                DigitalIO1.Input6.Text = value[6];
                DigitalIO1.Input7.Text = value[7];
            }
        }

        #endregion
        #region AxisControl
        public string[] AxisNumberItems
        {
            get
            {
                // AriesAxes holds 1-based axis numbers: axis 3 becomes "No.3" here, and the
                // properties below read AxesParams[2] for it.
                return Array.ConvertAll(AriesAxes, x => String.Format("No.{0}", x));
            }
        }
        public double[] Resolutions
        {
            get
            {
                // Each entry is the QuantityPerPulse of the matching axis, in the same order as
                // AriesAxes.
                return Array.ConvertAll(AriesAxes, x => this.AxesParams[x - 1].QuantityPerPulse);
            }
        }
        public double[] EncResolutions
        {
            get
            {
                return Array.ConvertAll(AriesAxes, x => this.AxesParams[x - 1].EncResolutions);
            }
        }
        public double[] RelPositions
        {
            get
            {
                return Array.ConvertAll(AriesAxes, x => Convert.ToDouble(this.AxesParams[x - 1].REL_Position));
            }
        }
        #endregion
        #region Cygnus
        private void CYG_Click(object sender, EventArgs e)
        {
            try
            {
                // The counter window is shown with both the clicked control and this stage control
                // passed in.
                CounterControl.Instance.Show(sender, this);
            }
            catch
            {
                throw;
            }

        }
        public int[][] CygnusParameters
        {
            get { return CounterControl.Instance.CygnusParameters; }
        }
        private void CygnusInitialize()
        {

            try
            {
                // Rebuilds the parameter list from empty, so entry i must end up describing
                // channel i + 1 for the index-based writes in RCS_Exec(int).
                CounterControl.Instance._CygnusParameterList.Clear();
                // CBI_Exec() sends "CBI0" before any channel is read.
                CBI_Exec();
                for (int i = 0; i < AriesCounters.Length; i++)
                {
                    int[] Parameters = new int[6] { 1, 0, 0, 0, 1, 1 };
                    // The list entry is added before RCS_Exec(i + 1) below, because that overload
                    // overwrites by index ch - 1 and needs the entry to exist.
                    RCS_Exec(i + 1, ref Parameters);
                    CounterControl.Instance._CygnusParameterList.Add(Parameters);
                    // When field 1 of the channel's parameters is non-zero, an LSP is sent using
                    // fields 0 and 4 as channel and latch, with axis 0 and reset 0.
                    if ( ! CygnusParameters[i][1].Equals(0) )
                    {
                        Parameters = new int[4] { CygnusParameters[i][0], CygnusParameters[i][4], 0 , 0 };
                        LSP_Exec(Parameters);
                    }
                    RCS_Exec(i + 1);
                }

            }
            catch
            {
                throw;
            }
        }
        public void RCS_Exec(int ch, ref int[] data)
        {
            try
            {
                serialControl1.Param.SendingText = String.Format("RCS{0}", ch);
                serialControl1.SendRemoteCommand(1000);
                // data is always replaced by a new array built from every received field; the
                // incoming array is never read, and the reply is not checked.
                data = Array.ConvertAll(serialControl1.Param.RecievedParameters, x => Convert.ToInt32(x));
            }
            catch
            {
                throw;
            }
        }
        public void RCS_Exec(int ch)
        {
            try
            {
                // Channels missing from CygnusChannels are ignored; for listed ones, list entry ch
                // - 1 is overwritten, so channel 2 updates index 1.
                if (CygnusChannels.Contains(ch))
                {
                    int[] Params = new int[6] { 1, 0, 0, 0, 1, 1 };
                    RCS_Exec(ch, ref Params);
                    CounterControl.Instance._CygnusParameterList[ch - 1] = Params;
                }
            }
            catch
            {
                throw;
            }
        }
        public void RCS_Exec()
        {
            try
            {
                // Refreshes the stored parameters of every configured channel in turn.
                foreach (int ch in CygnusChannels)
                {
                    RCS_Exec(ch);
                }
            }
            catch
            {
                throw;
            }
        }
        public bool[] DataInCygnus
        {
            get
            {
                // One flag per configured channel, true when field 1 is non-zero; flags are
                // matched to CygnusParameters by position, not by channel number.
                bool[] Params = new bool[CygnusChannels.Length] ;
                int i = 0;
                foreach ( var item in CygnusChannels)
                {
                    Params[i] = ! CygnusParameters[i][1].Equals(0);
                    i++;
                }
                return Params;
            }

        }
        public int[] CygnusChannels
        {
            get
            {
                return CounterControl.Instance.CygnusChannels;
            }
        }
        public int[] CygSelectedChannels
        {
            get
            {
                return CounterControl.Instance.Counters;
            }
        }
        public string[] CygnusNumberItems
        {
            get { return CounterControl.Instance.CygnusNumberItems; }
        }
        public void CBI_Exec(int ch)
        {
            try
            {
                // Channel 0 is accepted as well as configured channels, and it is what the
                // parameterless overload sends; other numbers send nothing.
                if (CounterControl.Instance.CygnusChannels.Contains(ch) || ch.Equals(0)  )
                {
                    serialControl1.Param.SendingText = String.Format("CBI{0}", ch);
                    serialControl1.SendRemoteCommand(1000);
                }
            }
            catch
            {
                throw;
            }
        }
        public void CBI_Exec()
        {
            try
            {
                CBI_Exec(0);
            }
            catch
            {
                throw;
            }
        }
        public void LSP_Exec(int Ch, int Latch, int Axis, int Reset)
        {
            try
            {
                // All three checks must pass or nothing is sent: a configured channel, a latch
                // from 1 to 32767, and an axis from AriesAxes or 0.
                if (CygnusChannels.Contains(Ch) && (Latch > 0 && Latch <= 32767) && (AriesAxes.Contains(Axis) || Axis.Equals(0)))
                {
                    // A CountContinue reset is replaced by CounterReset before sending, so it
                    // never reaches the controller.
                    if (Reset.Equals(CygnusReset.CountContinue)) Reset = CygnusReset.CounterReset;
                    // Sent as "LSP" followed by channel, latch, axis and reset, separated by
                    // slashes.
                    serialControl1.Param.SendingText = String.Format("LSP{0}/{1}/{2}/{3}", Ch, Latch, Axis, Reset);
                    serialControl1.SendRemoteCommand(1000);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Parameters must hold at least four values, in the order channel, latch, axis, reset.
        /// </summary>
        public void LSP_Exec(int[] Parameters)
        {
            try
            {
                LSP_Exec(Parameters[0], Parameters[1], Parameters[2], Parameters[3] );
            }
            catch
            {
                throw;
            }
        }
        public void LSP_Reset()
        {
            try
            {
                int ch = 0;
                // Channel numbers come from list position, so entry 0 resets channel 1; only
                // entries with a non-zero field 1 are reset.
                foreach (int[] item in CygnusParameters)
                {
                    if (!item[1].Equals(0))
                    {
                        LSP_Reset(ch + 1);
                        // Blocks the calling thread for 50 ms between resets.
                        Thread.Sleep(50);
                    }
                    ch++;
                }
            }
            catch
            {
                throw;

            }
        }
        public void LSP_Reset(int ch)
        {
            try
            {
                // Sends a fixed "/1/0/0" tail for the given channel with no validation, and waits
                // with 3000.
                serialControl1.Param.SendingText = String.Format("LSP{0}/1/0/0", ch);
                serialControl1.SendRemoteCommand(3000);
            }
            catch
            {
                throw;

            }
        }
        public void RCN_Exec(int ch, int n, int start, ref int[] data)
        {
            try
            {
                ArrayList[] DataList = new ArrayList[2];
                DataList[0] = new ArrayList();
                DataList[1] = new ArrayList();
                // The first request carries 10 and the caller's start position; n is not sent and
                // only limits the follow-up loop below.
                serialControl1.Param.SendingText = String.Format("RCN{0}/{1}/{2}", ch, 10, start);
                serialControl1.SendRemoteCommand(5000);
                DataList[0].AddRange(serialControl1.Param.RecievedParameters);
                DataList[0].RemoveRange(0, 4);//次回開始位置、終了フラグ、計測時間ｘ２を捨てる
                // Repeats while the latest reply's second field is "0" and no more than n values
                // are collected; if each reply carried 10 values, n = 25 would stop at 30, so more
                // than n can come back.
                while (serialControl1.Param.RecievedParameters[1].Equals("0") && DataList[0].Count <= n)
                {
                    // Follow-up requests use the fixed form "/0/1" for the same channel.
                    serialControl1.Param.SendingText = String.Format("RCN{0}/0/1", ch);
                    serialControl1.SendRemoteCommand(3000);
                    DataList[1].AddRange(serialControl1.Param.RecievedParameters);
                    DataList[1].RemoveRange(0, 4);//次回開始位置、終了フラグ、計測時間ｘ２を捨てる
                    DataList[0].AddRange(DataList[1]);
                    DataList[1].Clear();
                }
                // data is replaced, so the size the caller gave it is not kept.
                data = Array.ConvertAll(DataList[0].ToArray(), x => Convert.ToInt32(x));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int[] CygnusCounts
        {
            get { return this._Counts; }
            set { this._Counts = value; }
        }
        public void RCN_Stop(int ch)
        {
            try
            {
                // Sent with -1 in the count position for the given channel, and waits with 3000.
                serialControl1.Param.SendingText = String.Format("RCN{0}/-1/1", ch);
                serialControl1.SendRemoteCommand(3000);
            }
            catch
            {
                throw;
            }
        }
        public void RCN_Stop()
        {
            try
            {
                // Stops each channel currently selected on the counter window.
                foreach (int ch in CygSelectedChannels)
                {
                    RCN_Stop(ch);
                }
            }
            catch
            {
                throw;
            }
        }
        public void CheckAndReadCygnusData(int ch, ref int[] data)
        {
            try
            {
                CheckAndReadCygnusData(ch, ref data, false);
            }
            catch
            {
                throw;
            }
        }
        public void CheckAndReadCygnusData(int ch, ref int[] data, bool reset)
        {
            try
            {
                // Refreshes the channel's stored parameters first, so field 2, the count read
                // below, is current; channel 1 uses index 0.
                RCS_Exec(ch);
                int index = ch - 1;
                // Copies the caller's existing values before data is replaced by the read.
                ArrayList DataList = new ArrayList(data);
                if (CygnusParameters[index][2] > 0)
                {
                    // When field 2 is positive, that many values are requested from position 1;
                    // RCN_Exec replaces the resized array anyway.
                    Array.Resize(ref data, CygnusParameters[index][2]);
                    RCN_Exec(ch, CygnusParameters[index][2], 1, ref data);
                }
                // When reset is true the result is the earlier values followed by the newly read
                // ones; when false only the new read is returned.
                if (reset.Equals(true))
                {
                    DataList.AddRange(data);
                    data = Array.ConvertAll(DataList.ToArray(), x => Convert.ToInt32(x));
                }
            }
            catch
            {
                throw;
            }
        }
        public void CheckAndReadCygnusData(int[] CygCh, ref int[][] data)
        {
            try
            {
                CheckAndReadCygnusData(CygCh, ref data, false);
            }
            catch
            {
                throw;
            }
        }
        public void CheckAndReadCygnusData(int[] CygCh, ref int[][] data, bool reset)
        {
            try
            {
                int id = 0;
                foreach (int ch in CygCh)
                {
                    // data[id] matches the id-th channel in CygCh, so data needs at least as many
                    // rows as CygCh has entries.
                    CheckAndReadCygnusData(ch, ref data[id], reset);
                    // Lets the UI process pending messages between channel reads.
                    Application.DoEvents();
                    ++id;
                }
            }
            catch
            {
                throw;
            }
        }
        private int CygInterval
        {
            get
            {
                // The scan interval is taken at the main axis index from the counter window's
                // Intervals.
                return CounterControl.Instance.Intervals[CygMainAxisIndex];
            }
        }
        private int[] StepWidths
        {
            get { return CounterControl.Instance.StepWidth; }
        }
        private int CygMainAxisIndex
        {
            get
            {
                return CounterControl.Instance.MainAxisIndex;
            }
        }
        private int CygSlaveAxisIndex
        {
            get
            {
                return CounterControl.Instance.SlaveAxisIndex;
            }
        }
        private int[] CygScanWidth
        {
            // Converts each ScanWidth entry to int with Convert.ToInt32.
            get { return Array.ConvertAll(CounterControl.Instance.ScanWidth, x => Convert.ToInt32(x)); }
        }
        private int[] CygStartPoints
        {
            get
            {
                return CounterControl.Instance.StartPoints;
            }
        }
        private int[] CygScanAxes
        {
            get
            {
                return CounterControl.Instance.ScanAxes;
            }
        }


        #region Chart Control
        public void SetCountDataToChartOnCounterControl(int[][] data)
        {
            try
            {
                // CygnusData derives the plotted values from the raw counts; its row 0 supplies X
                // values and row i + 1 the Y values for series i.
                CygnusData CntData = new CygnusData(this, data);
                int i = 0;
                foreach (int[] item1 in data)
                {
                    int k = 0;
                    foreach (int item2 in item1)
                    {
                        // Point k of series i pairs CountData[0][k] with CountData[i + 1][k]; the
                        // chart needs a series for each row of data.
                        CounterControl.Instance.chart1.Series[i].Points.AddXY(CntData.CountData[0][k], CntData.CountData[i + 1][k]);
                        k++;
                    }
                    i++;
                }
                // The derived data is saved only when automatic saving is on in the counter
                // window.
                if (CounterControl.Instance.SavingDataFileAutomatically)
                {
                    SaveCygnusCountData(CntData);
                }
            }
            catch
            {
                throw;
            }

        }
        public ulong[] SetIntegralCountsOnCounterControl(int[][] data)
        {
            try
            {
                string[] FormatText = new string[2] { "N0", "E4" };
                double[] Counts = new double[2];
                // Counts holds two totals, so at most two channels can be selected; the total for
                // each channel is the sum of all its values, and empty rows stay at 0.
                for (int ch = 0; ch < CygSelectedChannels.Length; ch++)
                {
                    if (!data[ch].Length.Equals(0))
                    {
                        foreach (int j in data[ch])
                        {
                            Counts[ch] += j;
                        }
                    }
                }
                // Totals below 999999999 use "N0", such as 1234567 shown with group separators;
                // larger ones switch to "E4", so 1.5e9 is shown as 1.5000E+009.
                if (Counts[0] < 999999999.0)
                {
                    CounterControl.Instance.Count1.Text = Counts[0].ToString(FormatText[0]);
                }
                else
                {
                    CounterControl.Instance.Count1.Text = Counts[0].ToString(FormatText[1]);
                }
                if (Counts[1] < 999999999.0)
                {
                    CounterControl.Instance.Count2.Text = Counts[1].ToString(FormatText[0]);
                }
                else
                {
                    CounterControl.Instance.Count2.Text = Counts[1].ToString(FormatText[1]);
                }
                // Each total is rounded to ulong; a negative total throws OverflowException.
                return Array.ConvertAll(Counts, x => Convert.ToUInt64(x));
            }
            catch
            {
                throw;
            }
        }
        private void RemoveDataFromChartOnCounterControl()
        {
            try
            {
                // Clears only the first two series, matching the two count displays.
                CounterControl.Instance.chart1.Series[0].Points.Clear();
                CounterControl.Instance.chart1.Series[1].Points.Clear();
            }
            catch
            {
                throw;
            }
        }


        #endregion
        #endregion
    }
}
