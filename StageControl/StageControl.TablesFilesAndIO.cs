/*
 * Sends commands to the controller over the link held by serialControl1 and saves or loads the
 * control's configuration to a file. The commands cover speed tables, system parameters, digital
 * outputs and inputs, emergency release and position save. Each command fills serialControl1.Param
 * with a command name, a PM number and parameters, calls SendRemoteCommand with a timeout, checks
 * the reply with IsReplyOK, then reads ReceivedText or RecievedParameters; each new command
 * overwrites these shared reply fields, so read them before sending the next one. Higher-level
 * methods choose values by ControllerType and Language: "ja" uses the parameter objects ending in
 * 1 and every other language those ending in 2, so both branches must be kept in step.
 * SaveExecToCMXP and OpenExecToCMXP round-trip a ConfigData through a DataContractSerializer as
 * text or binary XML.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using SystemParam;
using SerialControl;

namespace StageControl
{
    public partial class StageControl
        : UserControl
    {
        #region モータ制御メソッド

        #region プロパティ
        /// <summary>
        /// Writes the system parameters edited in the property form to the controller
        /// </summary>
        /// <param name="AxisControl1">Target axis</param>
        protected internal void UpdateSystemParameters(AxisControl AxisControl1)
        {
            try
            {
                // Nothing runs unless the property form reports an edit. The flag is cleared only
                // after the whole write sequence, so an exception partway leaves it set and a
                // later call repeats every write.
                if (PropertyForm.Instance.PropertyChanged)
                {
                    // The grid's SelectedObject is cast to the parameter class for this controller
                    // group and language and stored on the axis, replacing its previous object. A
                    // ControllerType outside the three groups stores nothing but still goes on to
                    // the writes below.
                    switch (ControllerType)
                    {
                        case "SC-020":
                        case "SC-200":
                        case "SC-210":
                        case "SC-400":
                        case "SC-410":
                        case "SC-800":
                            switch (Language)
                            {
                                case "ja":
                                    AxisControl1.sC_SysParam1 = (SC_SysParam)PropertyForm.Instance.propertyGrid1.SelectedObject;
                                    break;
                                default:
                                    AxisControl1.sC_SysParam2 = (SC_SysParamE)PropertyForm.Instance.propertyGrid1.SelectedObject;
                                    break;
                            }
                            break;
                        case "CRUX":
                        case "CRUX-A":
                        case "CRUX-D":
                            switch (Language)
                            {
                                case "ja":
                                    AxisControl1.cru_SysParam1 = (Cru_SysParam)PropertyForm.Instance.propertyGrid1.SelectedObject;
                                    break;
                                default:
                                    AxisControl1.cru_SysParam2 = (Cru_SysParamE)PropertyForm.Instance.propertyGrid1.SelectedObject;
                                    break;
                            }
                            break;
                        case "ARIES":
                        case "TAURUS":
                        case "HTS-16C-4":
                            switch (Language)
                            {
                                case "ja":
                                    AxisControl1.ari_SysParam1 = (Ari_SysParam)PropertyForm.Instance.propertyGrid1.SelectedObject;
                                    break;
                                default:
                                    AxisControl1.ari_SysParam2 = (Ari_SysParamE)PropertyForm.Instance.propertyGrid1.SelectedObject;
                                    break;
                            }
                            break;
                    }

                    // For the third controller group, an extra WSY_Exec call with the arguments 16
                    // and 5000000 is sent for this axis before the speed tables.
                    if(IsARIorTAUorHTS)
                    {
                        // WSY write
                        WSY_Exec(AxisControl1.PM_Number, 16, 5000000);
                    }
                    // Speed tables are written before the other system values. WSY_Exec returns
                    // the SYS numbers the controller refused, and they are listed in the status
                    // message below.
                    WTB_Exec(AxisControl1);
                    int[] RefusedSysNumbers = WSY_Exec(AxisControl1);

                    // Network settings are handled separately from the other values, because
                    // writing them can break an open TCP/IP link.
                    if (PropertyForm.Instance.TcpIpParamChanged)
                    {
                        // The user is asked to confirm only when the current link is TCP/IP; over
                        // RS-232C the new address and port are written without asking.
                        if (Connected & TcpIplSelected)
                        {
                            string question = "TCP/IPによって接続されています。プロパティを書き換えると、コントローラに接続できなくなります。つづけますか？";
                            if(!Language.Equals("ja"))
                            {
                                question = "we connect by TCP/IP. If you will rewrite this property, we will not be able to continue connecting to the controller. ";
                            }
                            DialogResult result1 = MessageBox.Show(question, "StageControl TCP/IP", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                            if (!result1.Equals(DialogResult.OK))
                            {
                                // On Cancel, the address and port properties are assigned their
                                // current values and the change flag is cleared, so the block
                                // below sends nothing.
                                IPAddress = IPAddress;
                                TcpIPPort = TcpIPPort;
                                PropertyForm.Instance.TcpIpParamChanged = false;
                            }
                        }
                        // This is reached either with no TCP/IP link or after the user pressed OK.
                        // It writes the address, then the port, then WSN_Exec, and clears the flag
                        // so they are not resent on the next update.
                        if (PropertyForm.Instance.TcpIpParamChanged)
                        {
                            WIP_Exec();
                            WPT_Exec();
                            WSN_Exec();
                            PropertyForm.Instance.TcpIpParamChanged = false;
                        }
                    }

                    // The grid is rebuilt for this axis and PutAxisParams copies the axis values
                    // into the shared store before the change flag is cleared.
                    PropertyGridInit(AxisControl1);

                    PutAxisParams(AxisControl1);

                    PropertyForm.Instance.PropertyChanged = false;

                    // The message follows the UI language: only "ja" gets Japanese, and every
                    // other value gets English.
                    StringBuilder builder = new StringBuilder();
                    switch (Language)
                    {
                        case "ja":
                            builder.Append("システムパラメータが更新されました。");
                            break;
                        default:
                            builder.Append("The syatem parameters were updated.");
                            break;
                    }
                    
                    // Example for English with RefusedSysNumbers = {3, 7}: "...updated.SYS No.3,7 are not
                    // changed."
                    if (RefusedSysNumbers.Length != 0)
                    {
                        builder.Append("SYS No.");
                        // The numbers are joined with commas and no spaces; the Japanese text
                        // follows the list directly, with no separator.
                        for (int i = 0; i < RefusedSysNumbers.Length; i++)
                        {
                            builder.Append(RefusedSysNumbers[i]);
                            if (i < RefusedSysNumbers.Length - 1)
                            {
                                builder.Append(",");
                            }
                        }
                        switch (Language)
                        {
                            case "ja":
                                builder.Append("は変更されませんでした。");
                                break;
                            default:
                                // In English the verb agrees with the count, so one refused number
                                // gives "is" and more than one give "are".
                                if (RefusedSysNumbers.Length > 1)
                                {
                                    builder.Append(" are ");
                                }
                                else
                                {
                                    builder.Append(" is ");
                                }
                                builder.Append("not changed.");
                                break;
                        }
                    }
                    // STR_Exec runs on the axis after all writes. The same message then goes to
                    // this control's status label, which adds a time stamp, and to the property
                    // form's status strip.
                    STR_Exec(AxisControl1);
                    StatusText = builder.ToString();
                    PropertyForm.Instance.toolStripStatusLabel1.Text = builder.ToString();
                }
            }
            catch
            {
                // Rethrows the exception unchanged; the catch adds no handling.
                throw;
            }
        }
        /// <summary>
        /// Event-handler form: it updates only the first axis whose PM_Number matches the one the
        /// property form is editing. With no match nothing is written and the change flag stays
        /// set.
        /// </summary>
        void UpdateSystemParameters(object sender, EventArgs e)
        {
            try
            {
                if (PropertyForm.Instance.PropertyChanged)
                {
                    foreach (AxisControl Axis1 in AxisControls1)
                    {
                        if (Axis1.PM_Number.Equals(PropertyForm.Instance.PM_Number))
                        {
                            UpdateSystemParameters(Axis1);
                            break;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region コマンド
        #region コントローラとはRS232CまたはTcp/Ip通信によってつながっています。
        /// <summary>
        /// Reads a speed data from controllers. 
        /// To ARIES, TAURUS & HTS-16C4
        /// </summary>
        /// <param name="PM_Number">Channel number or Motor number</param>
        /// <param name="SpeedNo">A number of your favorite speed</param>
        /// <param name="Parameters">Start Speed(pps), Top Speed(pps), Acc Time(msec), Dec Time(msec), AccDec Pattern</param>
        public void RTB_Exec(int PM_Number, int SpeedNo, ref int[] Parameters)
        {
            try
            {
                // The request carries the command name, the PM number and the speed number as its
                // single parameter, and is sent with a timeout argument of 1000.
                serialControl1.Param.SendingCommand = "RTB";
                serialControl1.Param.SendingPmNo = PM_Number;
                serialControl1.Param.SendingParameterAppend(SpeedNo);
                serialControl1.SendRemoteCommand(1000);
                if (IsReplyOK("RTB"))
                {
                    if (IsReplyOK("RTB"))
                    {
                        // The reply's first parameter must echo the requested speed number as
                        // text; otherwise Parameters is left exactly as passed in, so callers keep
                        // their initial values.
                        if (serialControl1.Param.RecievedParameters[0].Equals(SpeedNo.ToString()))
                        {
                            // The reply layout differs by controller group, so values are picked
                            // by index. The first group maps reply indices 2, 3, 6 and 7 to slots
                            // 0–3 of a six-slot array. The second group maps indices 1–4 to slots
                            // 0–3.
                            switch (ControllerType)
                            {
                                case "SC-020":
                                case "SC-200":
                                case "SC-210":
                                case "SC-400":
                                case "SC-410":
                                case "SC-800":
                                    // Array.Resize puts a new array into the ref variable, keeping
                                    // the old values that fit; slots 4 and 5 keep their earlier
                                    // values, or zero if they are new.
                                    Array.Resize(ref Parameters, 6);
                                    Parameters[0] = Convert.ToInt32(serialControl1.Param.RecievedParameters[2]);
                                    Parameters[1] = Convert.ToInt32(serialControl1.Param.RecievedParameters[3]);
                                    Parameters[2] = Convert.ToInt32(serialControl1.Param.RecievedParameters[6]);
                                    Parameters[3] = Convert.ToInt32(serialControl1.Param.RecievedParameters[7]);
                                    break;
                                case "CRUX":
                                case "CRUX-A":
                                case "CRUX-D":
                                    Array.Resize(ref Parameters, 4);
                                    Parameters[0] = Convert.ToInt32(serialControl1.Param.RecievedParameters[1]);
                                    Parameters[1] = Convert.ToInt32(serialControl1.Param.RecievedParameters[2]);
                                    Parameters[2] = Convert.ToInt32(serialControl1.Param.RecievedParameters[3]);
                                    Parameters[3] = Convert.ToInt32(serialControl1.Param.RecievedParameters[4]);
                                    break;
                                case "ARIES":
                                case "TAURUS":
                                case "HTS-16C-4":
                                    // For the third group the caller picks the size. An array
                                    // longer than five becomes seven slots and also receives reply
                                    // indices 6 and 7; otherwise five slots receive indices 1–5.
                                    // For example, int[5] gets five values and int[6] gets seven.
                                    if(Parameters.Length > 5)
                                    {
                                        Array.Resize(ref Parameters, 7);
                                    }
                                    else
                                    {
                                        Array.Resize(ref Parameters, 5);
                                    }

                                    Parameters[0] = Convert.ToInt32(serialControl1.Param.RecievedParameters[1]);
                                    Parameters[1] = Convert.ToInt32(serialControl1.Param.RecievedParameters[2]);
                                    Parameters[2] = Convert.ToInt32(serialControl1.Param.RecievedParameters[3]);
                                    Parameters[3] = Convert.ToInt32(serialControl1.Param.RecievedParameters[4]);
                                    Parameters[4] = Convert.ToInt32(serialControl1.Param.RecievedParameters[5]);
                                    if(Parameters.Length > 5)
                                    {
                                        Parameters[5] = Convert.ToInt32(serialControl1.Param.RecievedParameters[6]);
                                        Parameters[6] = Convert.ToInt32(serialControl1.Param.RecievedParameters[7]);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// a speed data from controllers. 
        /// To ARIES, TAURUS & HTS-16C4
        /// </summary>
        /// <param name="PM_Number">Channel number or Motor number</param>
        /// <param name="SpeedNo">A number of your favorite speed</param>
        public string RTB_Exec(int PM_Number, int SpeedNo)
        {
            try
            {
                // The empty array makes the third group take the five-value branch. The parsed
                // values are discarded and only the raw reply text is returned.
                int[] SpeedValues = new int[] { };
                RTB_Exec(PM_Number, SpeedNo, ref SpeedValues);
                return ReceivedText;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Reads one speed table entry into the axis's parameter object for its controller group
        /// and language. SpeedNo indexes SpeedTables directly, so it must be a valid index for that
        /// table; a ControllerType outside the three groups reads nothing.
        /// </summary>
        protected internal void RTB_Exec(AxisControl AxisControl1, int SpeedNo)
        {
            try
            {
                // Five slots, so the fifth value, AccDecPattern, is there on ARIES, TAURUS and HTS
                // even when the reply is refused and the array is not resized.
                int[] SpeedValues = new int[5];
                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-210":
                    case "SC-400":
                    case "SC-410":
                    case "SC-800":
                        RTB_Exec(AxisControl1.PM_Number, SpeedNo, ref SpeedValues);
                        switch (Language)
                        {
                            case "ja":
                                AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].StartSpeed = SpeedValues[0];
                                AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].TopSpeed = SpeedValues[1];
                                AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].AccTime = SpeedValues[2];
                                AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].DecTime = SpeedValues[3];
                                break;
                            default:
                                AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].StartSpeed = SpeedValues[0];
                                AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].TopSpeed = SpeedValues[1];
                                AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].AccTime = SpeedValues[2];
                                AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].DecTime = SpeedValues[3];
                                break;
                        }
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        RTB_Exec(AxisControl1.PM_Number, SpeedNo, ref SpeedValues);
                        switch (Language)
                        {
                            case "ja":
                                AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].StartSpeed = SpeedValues[0];
                                AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].TopSpeed = SpeedValues[1];
                                AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].AccTime = SpeedValues[2];
                                // In the second group the fourth value is stored as AccCurve, not
                                // DecTime, and the write path sends AccCurve from the same slot.
                                AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].AccCurve = SpeedValues[3];
                                break;
                            default:
                                AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].StartSpeed = SpeedValues[0];
                                AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].TopSpeed = SpeedValues[1];
                                AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].AccTime = SpeedValues[2];
                                AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].AccCurve = SpeedValues[3];
                                break;
                        }
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        // In this group the read happens inside each language branch, while the
                        // other groups read before the language switch; the result is the same.
                        switch (Language)
                        {
                            case "ja":
                                RTB_Exec(AxisControl1.PM_Number, SpeedNo, ref SpeedValues);
                                AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].StartSpeed = SpeedValues[0];
                                AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].TopSpeed = SpeedValues[1];
                                AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].AccTime = SpeedValues[2];
                                AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].DecTime = SpeedValues[3];
                                AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].AccDecPattern = SpeedValues[4];
                                break;
                            default:
                                RTB_Exec(AxisControl1.PM_Number, SpeedNo, ref SpeedValues);
                                AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].StartSpeed = SpeedValues[0];
                                AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].TopSpeed = SpeedValues[1];
                                AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].AccTime = SpeedValues[2];
                                AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].DecTime = SpeedValues[3];
                                AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].AccDecPattern = SpeedValues[4];
                                break;
                        }
                        break;
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Reads every speed table entry of the axis, one RTB command per number. The first group
        /// uses 1–11 and the second 0–9. The third uses 0–9 when VersionText is exactly "0.0.1" and
        /// 0–11 otherwise. An unknown ControllerType leaves the list empty, and nothing is sent.
        /// </summary>
        protected internal void RTB_Exec(AxisControl AxisControl1)
        {
            try
            {
                int[] SpeedNumbers = new int[] { };

                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-210":
                    case "SC-400":
                    case "SC-410":
                    case "SC-800":
                        SpeedNumbers = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        switch (VersionText)
                        {
                            case "0.0.1":
                                SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                                break;
                            default:
                                SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                                break;
                        }
                        break;
                }

                for (int i = 0; i < SpeedNumbers.Length; i++)
                {
                    RTB_Exec(AxisControl1, SpeedNumbers[i]);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Write a speed data  to controllers. 
        /// To ARIES & TAURUS
        /// </summary>
        /// <param name="PM_Number">Channel number or Motor number</param>
        /// <param name="SpeedNo">A number of your favorite speed</param>
        /// <param name="Parameters">Start Speed(pps), Top Speed(pps), Acc Time(msec), Dec Time(msec), AccDec Pattern</param>
        public string WTB_Exec(int PM_Number, int SpeedNo, int[] Parameters)
        {
            // Sends WTB with the speed number followed by the parameter values. The array is first
            // cut or zero-padded to four values for the first and second groups and five for the
            // third; a type with no case here sends the array as given.
            try
            {
                serialControl1.Param.SendingCommand = "WTB";
                serialControl1.Param.SendingPmNo = PM_Number;
                serialControl1.Param.SendingParameterAppend(SpeedNo);
                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-210":
                    case "SC-400":
                    case "SC-410":
                        Array.Resize(ref Parameters, 4);
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        Array.Resize(ref Parameters, 4);
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        Array.Resize(ref Parameters, 5);
                        break;
                }
                // Parameters are sent in array order, so slot order must match what the controller
                // expects, which is the same order RTB_Exec reads back.
                for (int i = 0; i < Parameters.Length; i++)
                {
                    serialControl1.Param.SendingParameterAppend(Parameters[i]);
                }
                serialControl1.SendRemoteCommand(1000);
                // A refused reply shows the error message, but the reply text is still returned,
                // and nothing is thrown.
                if (!IsReplyOK("WTB"))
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
        protected internal void WTB_Exec(AxisControl AxisControl1, int SpeedNo)
        {
            try
            {
                // An unknown ControllerType leaves this array empty, so only the speed number is
                // sent.
                int[] SpeedValues = new int[] { };
                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-210":
                    case "SC-400":
                    case "SC-410":
                    case "SC-800":
                        // The slot order mirrors the read overload: start speed, top speed,
                        // acceleration time, then deceleration time, or AccCurve for the second
                        // group, plus AccDecPattern for the third.
                        Array.Resize(ref SpeedValues, 4);
                        switch (Language)
                        {
                            case "ja":
                                SpeedValues[0] = AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].StartSpeed;
                                SpeedValues[1] = AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].TopSpeed;
                                SpeedValues[2] = AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].AccTime;
                                SpeedValues[3] = AxisControl1.sC_SysParam1.SpeedTables[SpeedNo].DecTime;
                                break;
                            default:
                                SpeedValues[0] = AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].StartSpeed;
                                SpeedValues[1] = AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].TopSpeed;
                                SpeedValues[2] = AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].AccTime;
                                SpeedValues[3] = AxisControl1.sC_SysParam2.SpeedTables[SpeedNo].DecTime;
                                break;
                        }
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        Array.Resize(ref SpeedValues, 4);
                        switch (Language)
                        {
                            case "ja":
                                SpeedValues[0] = AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].StartSpeed;
                                SpeedValues[1] = AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].TopSpeed;
                                SpeedValues[2] = AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].AccTime;
                                SpeedValues[3] = AxisControl1.cru_SysParam1.SpeedTables[SpeedNo].AccCurve;
                                break;
                            default:
                                SpeedValues[0] = AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].StartSpeed;
                                SpeedValues[1] = AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].TopSpeed;
                                SpeedValues[2] = AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].AccTime;
                                SpeedValues[3] = AxisControl1.cru_SysParam2.SpeedTables[SpeedNo].AccCurve;
                                break;
                        }
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        Array.Resize(ref SpeedValues, 5);
                        switch (Language)
                        {
                            case "ja":
                                SpeedValues[0] = AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].StartSpeed;
                                SpeedValues[1] = AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].TopSpeed;
                                SpeedValues[2] = AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].AccTime;
                                SpeedValues[3] = AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].DecTime;
                                SpeedValues[4] = AxisControl1.ari_SysParam1.SpeedTables[SpeedNo].AccDecPattern;
                                break;
                            default:
                                SpeedValues[0] = AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].StartSpeed;
                                SpeedValues[1] = AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].TopSpeed;
                                SpeedValues[2] = AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].AccTime;
                                SpeedValues[3] = AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].DecTime;
                                SpeedValues[4] = AxisControl1.ari_SysParam2.SpeedTables[SpeedNo].AccDecPattern;
                                break;
                        }
                        break;
                }
                // The entry is sent even if its values are unchanged; no comparison with the
                // controller is made.
                WTB_Exec(AxisControl1.PM_Number, SpeedNo, SpeedValues);
            }
            catch
            {
                throw;
            }
        }
        protected internal void WTB_Exec(AxisControl AxisControl1)
        {
            try
            {
                // The number lists match the read loop, so a read followed by a write covers the
                // same entries.
                int[] SpeedNumbers = new int[] { };
                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-210":
                    case "SC-400":
                    case "SC-410":
                    case "SC-800":
                        SpeedNumbers = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        switch (VersionText)
                        {
                            case "0.0.1":
                                SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                                break;
                            default:
                                SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                                break;
                        }
                        break;
                    // Unlike the read loop, an unknown ControllerType falls back to speed numbers
                    // 0–11.
                    default:
                        SpeedNumbers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                        break;
                }

                for (int i = 0; i < SpeedNumbers.Length; i++)
                {
                    WTB_Exec(AxisControl1, SpeedNumbers[i]);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Whether the response is normal or not
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsReplyOK(string command)
        {
            // A null status counts as failure before any other reply field is read.
            if (serialControl1.Param.ReceivedStatus == null)
            {
                return false;
            }
            else if (serialControl1.Param.ReceivedStatus.Equals("C") && serialControl1.Param.ReceivedCommand.Equals(command))
            {
                if (serialControl1.Param.RecievedPmNo.Equals(0))
                {
                    return true;
                }
                else
                {
                    if (serialControl1.Param.RecievedPmNo.Equals(serialControl1.Param.SendingPmNo))
                    {
                        return true;
                    }
                    else
                    {
                        if(IsSC && command.Equals("STR"))
                        {
                            return true;
                        }
                        else
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// When file save dialog "File Name" is decided.
        /// </summary>
        /// <param name="sender">ISender Object</param>
        /// <param name="e">EventArgs</param>
        void SaveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // The extension of the chosen name decides the file format in SaveExecToCMXP.
            try
            {
                SaveExecToCMXP(saveFileDialog1.FileName);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Creates the parent directory of the path when it is missing. A bare file name has an
        /// empty directory part and is skipped; Directory.CreateDirectory also creates any missing
        /// intermediate directories.
        /// </summary>
        public void CreateDirectry(string FilePath)
        {
            try
            {
                string directory = Path.GetDirectoryName(FilePath);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the link settings and every axis's parameters as one ConfigData. FileMode.Create
        /// truncates an existing file at once. The extension then chooses text XML for .xml and
        /// binary XML for .bin and .cmxp; any other extension writes nothing into the new, empty
        /// file.
        /// </summary>
        public void SaveExecToCMXP(string FilePath)
        {
            try
            {
                CreateDirectry(FilePath);
                using (FileStream fs1 = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(ConfigData));
                    ConfigData Data1 = new ConfigData();

                    // Each lambda sets a different ConfigData property from this control's current
                    // state; Parallel.Invoke returns only after all of them have finished.
                    Parallel.Invoke(
                        () => Data1.TcpIpSelected = serialControl1.TcpIpSelected,
                        () => Data1.IpAddress = IPAddress,
                        () => Data1.IpPort = TcpIPPort.ToString(),
                        () => Data1.PortName = serialControl1.PortName,
                        () => Data1.Baudrate = serialControl1.Baudrate,
                        () => Data1.LinearInterpolation = SpsUsed,
                        () => Data1.TriggerWidth = TFR_OutPutTime,
                        () => Data1.LoggingComFlag = serialControl1.LoggingComInBackground
                    );

                    // Each axis first pushes its live values into AxisControlParams, so the saved
                    // array reflects the current controls.
                    foreach (AxisControl Axis1 in AxisControls1)
                    {
                        PutAxisParams(Axis1);
                    }
                    Data1.Params1 = AxisControlParams;
                    switch (Path.GetExtension(FilePath))
                    {
                        case ".xml":
                            ser.WriteObject(fs1, Data1);
                            break;
                        case ".bin":
                        case ".cmxp":
                            // Disposing the binary writer flushes its output while the file stream
                            // is still open.
                            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(fs1))
                            {
                                ser.WriteObject(writer, Data1);
                            }
                            break;
                    }

                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// When file open dialog "File Name" is decided.
        /// </summary>
        /// <param name="sender">ISender Object</param>
        /// <param name="e">EventArgs</param>
        void OpenFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // With RS-232C selected, the port is closed before loading, because the file may
            // change the port name and baud rate before Connect runs again.
            try
            {
                if (Rs232cSelected)
                {
                    serialControl1.PortClose();
                }
                OpenExecToCMXP(openFileDialog1.FileName);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Loads a ConfigData file and applies it in order: link settings, Connect, axis
        /// parameters, then a position and status read if the port is available. An extension other
        /// than .xml, .bin or .cmxp leaves Data1 as a new ConfigData, and the steps below run on
        /// its default values.
        /// </summary>
        public void OpenExecToCMXP(string FileName)
        {
            try
            {
                using (FileStream fs1 = new FileStream(FileName, FileMode.Open))
                {
                    ConfigData Data1 = new ConfigData();
                    DataContractSerializer ser1 = new DataContractSerializer(typeof(ConfigData));
                    switch (Path.GetExtension(FileName))
                    {
                        case ".xml":
                            Data1 = (ConfigData)ser1.ReadObject(fs1);
                            break;
                        case ".bin":
                        case ".cmxp":
                            // XmlDictionaryReaderQuotas.Max lifts the reader's size limits, so
                            // large parameter arrays can be read.
                            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader(fs1, XmlDictionaryReaderQuotas.Max))
                            {
                                // The second argument makes the serializer check that the root
                                // element name matches ConfigData.
                                Data1 = (ConfigData)ser1.ReadObject(reader, true);
                            }
                            break;
                    }

                    // Set in turn on this thread, which owns the status strip and its boxes.
                    TcpIplSelected = Data1.TcpIpSelected;
                    IpAddress.Text = Data1.IpAddress;
                    // Convert.ToInt32 throws FormatException for a port string that is not numeric
                    // and returns 0 for null.
                    TcpIPPort = Convert.ToInt32(Data1.IpPort);
                    TcpIplSelected = Data1.TcpIpSelected;
                    IPAddress = Data1.IpAddress;
                    TcpIPPort = Convert.ToInt32(Data1.IpPort);
                    serialControl1.PortName = Data1.PortName;
                    serialControl1.Baudrate = Data1.Baudrate;
                    SpsUsed = Data1.LinearInterpolation;
                    TFR_OutPutTime = Data1.TriggerWidth;
                    LoggingComToFile = Data1.LoggingComFlag;

                    // Connect runs only after the loaded port, baud rate, address and TCP/IP
                    // choice are in place.
                    Connect();

                    // Each element is handled by exactly one iteration, so the parallel loop never
                    // writes the same slot twice. If Params1 itself is null, Parallel.For throws
                    // before any iteration.
                    Parallel.For(0, Data1.Params1.Length,
                        (i) =>
                        {
                            try
                            {
                                // On a null element, Equals throws NullReferenceException; the
                                // catch replaces the element with a new AxisParams.
                                Data1.Params1[i].Equals(null);
                            }
                            catch
                            {
                                Data1.Params1[i] = new AxisParams();
                            }
                            // Every axis starts with its ABS, REL and Recover buttons enabled and
                            // coloured Gainsboro, whatever state was saved.
                            Data1.Params1[i].ABS_Color = Color.Gainsboro;
                            Data1.Params1[i].ABS_Enabled = true;
                            Data1.Params1[i].REL_Color = Color.Gainsboro;
                            Data1.Params1[i].REL_Enabled = true;
                            Data1.Params1[i].Recover_Color = Color.Gainsboro;
                            Data1.Params1[i].Recover_Enabled = true;
                        }
                        );
                    
                    // The array is handed to the axes only after every element is non-null.
                    AxisControlParams = Data1.Params1;

                    foreach (AxisControl Axis1 in AxisControls1)
                    {
                        GetAxisParams(Axis1);
                    }
                    if (PortAvailable)
                    {
                        ReadPositionsAndStatus(AxisControls1);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sets one digital output on IsARI controllers; the output number goes in the PM-number
        /// field. Otherwise nothing is sent and an empty string is returned.
        /// </summary>
        public string WOT_Exec(int out_No, int value)
        {
            try
            {
                if (IsARI)
                {
                    if ((out_No >= 0 && out_No < 8) || (value >= 0 && value <= 1))
                    {
                        // Any nonzero value is sent as 1; for example, 5 becomes 1.
                        if (value != 0)
                        {
                            value = 1;
                        }
                        serialControl1.Param.SendingCommand = "WOT";
                        serialControl1.Param.SendingPmNo = out_No;
                        serialControl1.Param.SendingParameterAppend(value);
                        // Outputs use a timeout argument of 3000, longer than the 1000 used for
                        // the table commands.
                        serialControl1.SendRemoteCommand(3000);
                        if (!IsReplyOK("WOT"))
                        {
                            ErrorMessageShow();
                        }
                        return ReceivedText;
                    }
                }
                return "";
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Waits on an input around an output pulse. It reads the inputs; if input j equals
        /// condition, it sets output i to value and keeps polling RIN while the input stays at
        /// condition. Afterwards output i is set to the opposite of value either way. Example: i=2,
        /// value=1, j=5, condition=1 sets output 2 high while input 5 is 1, then low.
        /// </summary>
        public void WOT_Exec(int i, int value, int j, int condition)
        {
            try
            {
                if(IsARI)
                {
                    RIN_Exec();
                    if (DigitalIO1.InputSignals[j].Equals(condition))
                    {
                        WOT_Exec(i, value);
                        do
                        {
                            RIN_Exec();
                            // DoEvents keeps the UI responsive during the poll. The loop has no
                            // timeout or StopRequest check, so it ends only when the input leaves
                            // condition.
                            Application.DoEvents();
                        }while(DigitalIO1.InputSignals[j].Equals(condition));
                    }
                    // Inversion treats only 0 as off: 0 becomes 1, and any other value becomes 0.
                    if (value.Equals(0))
                    {
                        value = 1;
                    }
                    else
                    {
                        value = 0;
                    }

                    WOT_Exec(i, value);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Writes outputs 0 to n−1 from the array, one WOT command each, and cuts arrays longer
        /// than eight to eight. Resizing the local parameter leaves the caller's array unchanged.
        /// </summary>
        protected internal void WOT_Exec(int[] output)
        {
            if (output.Length > 8)
            {
                Array.Resize(ref output, 8);
            }
            for (int i = 0; i < output.Length; i++)
            {
                WOT_Exec(i, output[i]);
            }
        }
        public void WOT_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsARI)
                {
                    Button OutputButton = (Button)sender;
                    // Substring(3) drops the first three characters of the button text, so a text
                    // ending in "5" after those three gives output 5; a non-numeric rest throws.
                    int out_No = Convert.ToInt32(OutputButton.Text.Substring(3));
                    int value = 0;
                    // The toggle reads the cached OutputSignals, not the controller. Switching on
                    // colours the button with the colour named in its Tag, and switching off uses
                    // DimGray.
                    if (DigitalIO1.OutputSignals[out_No].Equals(0))
                    {
                        value = 1;
                        DigitalIO1.ChangeBackColor( OutputButton, Color.FromName(OutputButton.Tag.ToString()));
                    }
                    else
                    {
                        value = 0;
                        DigitalIO1.ChangeBackColor(OutputButton, Color.DimGray);
                    }
                    // After the write, outputs and inputs are read back so the cache matches the
                    // controller.
                    WOT_Exec(out_No, value);
                    ROT_Exec();
                    RIN_Exec();
                }
            }
            catch
            {
                throw;
            }
        }
        public string ROT_Exec()
        {
            try
            {
                string recieved;
                if (IsARI)
                {
                    // The whole request goes in SendingText, with no PM number or parameters.
                    serialControl1.Param.SendingText = "ROT";
                    serialControl1.SendRemoteCommand(3000);
                    if (IsReplyOK("ROT"))
                    {
                        // A refused reply or one with fewer than eight parameters leaves
                        // OutputSignals as it was; a longer reply is converted in full, so the
                        // array can hold more than eight values.
                        if (serialControl1.Param.RecievedParameters.Length >= 8)
                        {
                            DigitalIO1.OutputSignals = Array.ConvertAll<string, int>(serialControl1.Param.RecievedParameters, value => Convert.ToInt32(value));
                        }
                    }
                    recieved = ReceivedText;
                }
                else
                {
                    // Other controllers get a zeroed eight-slot array and a fixed message instead
                    // of a reply.
                    DigitalIO1.OutputSignals = new int[8];
                    recieved = "ROT commands cannot be used for thie type controller.";
                }
                return recieved;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Outputs receives DigitalIO1.OutputSignals after the read, whether or not that read
        /// succeeded.
        /// </summary>
        public void ROT_Exec(out int[] Outputs)
        {
            try
            {
                ROT_Exec();
                Outputs = DigitalIO1.OutputSignals;
            }
            catch
            {
                throw;
            }
        }
        public string RIN_Exec()
        {
            try
            {
                string recieved;
                // Same as ROT_Exec but for inputs, and it is also allowed on IsHTS controllers.
                if (IsARI | IsHTS)
                {
                    serialControl1.Param.SendingText = "RIN";
                    serialControl1.SendRemoteCommand(3000);
                    if (IsReplyOK("RIN"))
                    {
                        if (serialControl1.Param.RecievedParameters.Length >= 8)
                        {
                            DigitalIO1.InputSignals = Array.ConvertAll<string, int>(serialControl1.Param.RecievedParameters, value => Convert.ToInt32(value));
                        }
                    }
                    recieved = ReceivedText;
                }
                else
                {
                    DigitalIO1.InputSignals = new int[8];
                    recieved = "RIN commands cannot be used for this type controllers.";
                }
                return recieved;
            }
            catch
            {
                throw;
            }
        }
        public void RIN_Exec(out int[] Inputs)
        {
            try
            {
                RIN_Exec();
                Inputs = DigitalIO1.InputSignals;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// It should be called in the event when it became "OFF" from "ON" in Emergency Input signal.
        /// </summary>
        public string REM_Exec(bool MsgBox)
        {
            try
            {
                string question;
                // Only the types listed here can release an emergency stop; any other type returns
                // an empty string without sending anything.
                switch (ControllerType)
                {
                    case "CRUX":
                    case "CRUX-A":
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        switch (Language)
                        {
                            case "ja":
                                question = "非常停止を解除しますか?";
                                break;
                            default:
                                question = "Can you accept to cancel emergency stop?";
                                break;
                        }
                        // With MsgBox true, REM is sent only on OK. On Cancel nothing is sent, but
                        // STR_Exec still runs on all axes and the last reply text is returned.
                        if (MsgBox)
                        {
                            DialogResult result1 = MessageBox.Show(question, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                            if (result1.Equals(DialogResult.OK))
                            {
                                serialControl1.SendRemoteCommand("REM", 1000);
                            }
                        }
                        else
                        {
                            serialControl1.SendRemoteCommand("REM", 1000);
                        }
                        break;
                    default:
                        return "";
                }

                // Status is read for every axis after the release attempt.
                STR_Exec(AxisControls1);

                return ReceivedText;
            }
            catch
            {
                throw;
            }
        }
        public void REM_Exec()
        {
            try
            {
                REM_Exec(false);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Offers release only while the cached emergency signal is 1, then asks the user to
        /// confirm.
        /// </summary>
        protected internal void EMG_Click(object sender, EventArgs e)
        {
            switch (ControllerType)
            {
                case "CRUX":
                case "CRUX-A":
                case "ARIES":
                case "TAURUS":
                case "HTS-16C-4":
                    if(DigitalIO1.EmergencySignal == 1)
                    {
                        REM_Exec(true);
                    }
                    break;
            }
        }
        #endregion

        public string StatusText
        {
            get
            {
                return StatusLabel1.Text;
            }
            set
            {
                // The getter returns the label text with the date and time prefix added here, not
                // the value last assigned. Setting "Done" shows the current long date, long time
                // and "Done", in the current culture's formats.
                StatusLabel1.Text = string.Format("{0} {1} {2}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString(), value);
            }
        }

        public void SAV_Exec()
        {
            try
            {
                string TraceMessage = "Please do not power off CRUX because I am writing the present positional data on the controller.";
                // Only "ja" replaces the English default message.
                switch(Language)
                {
                    case "ja":
                        TraceMessage = "CRUXへ現在の位置データの書き込みをしています。電源を切らないでください。";
                        break;
                }
                // SAV is sent only when IsCRX and Connected are both true; the message is shown
                // before the command is sent.
                if (IsCRX & Connected)
                {
                    StatusText = TraceMessage;
                    serialControl1.Param.SendingText = "SAV";
                    serialControl1.SendRemoteCommand(1000);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Timer based on System.DateTime.Now without suspending all processing.
        /// </summary>
        /// <param name="millisec">millisecond</param>
        public void MillisecTimer(int millisec)
        {
            // Save beginning time
            DateTime start = System.DateTime.Now;
            // Busy-waits while pumping messages with DoEvents, so UI events, including ones that
            // reenter this control, are handled during the wait. The body runs at least once; it
            // returns when millisec has passed, or after any iteration in which StopRequest is
            // true. A value of 0 or less returns after a single DoEvents.
            do
            {
                System.Windows.Forms.Application.DoEvents();
                if (System.DateTime.Now >= start.AddMilliseconds(millisec))
                {
                    break;
                }
            } while (!StopRequest);
        }
        #endregion
        #endregion
    }
}
