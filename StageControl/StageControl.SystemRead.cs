using System.Windows.Forms;

namespace StageControl
{
    #region スピード構造体 speed

    /// <summary>
    /// スピード構造体です。
    /// </summary>
    public struct speed
    {

        /// <summary>
        /// スピードテーブルのインデックス(0～9)
        /// </summary>
        public int Number;

        /// <summary>
        /// 開始速度[pps]
        /// </summary>
        public int StartSpeed;

        /// <summary>
        /// 高速移動速度[pps]
        /// </summary>
        public int TopSpeed;
        /// <summary>
        /// 加速時間[msec]
        /// </summary>
        public int AccTime;

        /// <summary>
        /// 減速時間[msec]
        /// </summary>
        public int DecTime;

        /// <summary>
        /// 使用パルス数[pps]を、パルス数の係数1000だまっこに直し。
        /// 整数部. 小数部で、入力複雑でも、移動量がうまくいくようにする Ver1.0.10.0でさらに変更
        /// </summary>
        public int Pulse;

    }

    #endregion

    #region ステージコントロールクラス StageControl
    /// <summary>
    /// ステージコントロールクラスです。
    /// </summary>
    public partial class StageControl : System.Windows.Forms.UserControl
    {    
        /// <summary>
        /// Reads one numbered system parameter for the given axis from the connected controller and
        /// stores it in that axis's settings. The controller is always queried first, whatever the
        /// model or number; the result is stored only when ControllerType names a known model
        /// family and SYS_Number is listed for that family. Otherwise the value is read and then
        /// dropped, and no error is raised.
        /// </summary>
        public void RSY_Exec(AxisControl AxisControl1, int SYS_Number)
        {

            try
            {
                int RET0 = 0;
                // The read must come before the switch, because every branch below only copies
                // RET0 into a field. RET0 starts at 0, so if the overload leaves it unchanged, 0
                // is what gets stored.
                RSY_Exec(AxisControl1.PM_Number, SYS_Number, ref RET0);

                // The model name picks which parameter table is used. The same number means a
                // different setting on different families. For example, 2 is TopSpeed on SC models
                // but OrgType on CRUX and ARIES models. A model name not listed here matches no
                // case and stores nothing.
                switch (ControllerType)
                {
                    case "SC-020":
                    case "SC-200":
                    case "SC-400"://Ver1.0.8.0 SC-400追加
                        // Language only decides which copy of the settings receives the value:
                        // sC_SysParam1 for "ja" and sC_SysParam2 for any other value, including an
                        // empty string. The number-to-field mapping is the same in both branches,
                        // so a change to one branch must also be made in the other.
                        switch (Language)
                        {
                            case "ja":
                                // SC table for the "ja" copy. Numbers 1 to 4 fill SpeedNo0, speed
                                // table entry 0. The other listed numbers each map to one field,
                                // and anything else is ignored.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        // Only the speed values for SpeedNo0 are filled from
                                        // system parameters. Other entries in the speed table are
                                        // not touched by this method.
                                        AxisControl1.sC_SysParam1.SpeedNo0.StartSpeed = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam1.SpeedNo0.TopSpeed = RET0;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam1.SpeedNo0.AccTime = RET0;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam1.SpeedNo0.DecTime = RET0;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam1.OrgOffset = RET0;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam1.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam1.BacklashPulse = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam1.BacklashType = RET0;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam1.OrgType = RET0;
                                        break;
                                    // Numbers 10 to 14 and 30 are not listed, so they are ignored
                                    // for SC-020/200/400.
                                    case 15:
                                        AxisControl1.sC_SysParam1.PmRotateChange = RET0;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam1.CwLimitLogic = RET0;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam1.CcwLimitLogic = RET0;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam1.NOrgSignalLogic = RET0;
                                        break;
                                    // Number 19 writes the same OrgType field as 9. Whichever of
                                    // the two is read last decides the stored value.
                                    case 19:
                                        AxisControl1.sC_SysParam1.OrgType = RET0;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam1.LimitSwap = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam1.Excitation = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam1.AccCurve = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam1.ConstantPulse = RET0;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam1.EncCalcDen = RET0;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam1.EncCalcNum = RET0;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam1.EncMultiplicity = RET0;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam1.EncPrescale = RET0;
                                        break;
                                    // EncRoudOff is stored only for SC-020/200/400. The SC-210
                                    // family has no case for 28.
                                    case 28:
                                        AxisControl1.sC_SysParam1.EncRoudOff = RET0;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam1.FeedBack = RET0;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam1.RetryCount = RET0;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam1.WaitTime = RET0;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam1.EncRotateChange = RET0;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam1.EncSyncWrite = RET0;
                                        break;
                                    // Unlisted numbers leave the settings unchanged.
                                    default:
                                        break;
                                }
                                break;
                            default:
                                // Non-"ja" copy of the SC table. It must keep the same numbers as
                                // the "ja" branch above.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.sC_SysParam2.SpeedNo0.StartSpeed = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam2.SpeedNo0.TopSpeed = RET0;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam2.SpeedNo0.AccTime = RET0;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam2.SpeedNo0.DecTime = RET0;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam2.OrgOffset = RET0;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam2.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam2.BacklashPulse = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam2.BacklashType = RET0;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam2.OrgType = RET0;
                                        break;
                                    case 15:
                                        AxisControl1.sC_SysParam2.PmRotateChange = RET0;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam2.CwLimitLogic = RET0;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam2.CcwLimitLogic = RET0;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam2.NOrgSignalLogic = RET0;
                                        break;
                                    // Like the "ja" branch, 19 overwrites the OrgType value set by
                                    // 9.
                                    case 19:
                                        AxisControl1.sC_SysParam2.OrgType = RET0;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam2.LimitSwap = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam2.Excitation = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam2.AccCurve = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam2.ConstantPulse = RET0;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam2.EncCalcDen = RET0;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam2.EncCalcNum = RET0;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam2.EncMultiplicity = RET0;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam2.EncPrescale = RET0;
                                        break;
                                    case 28:
                                        AxisControl1.sC_SysParam2.EncRoudOff = RET0;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam2.FeedBack = RET0;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam2.RetryCount = RET0;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam2.WaitTime = RET0;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam2.EncRotateChange = RET0;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam2.EncSyncWrite = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    case "SC-210":
                    case "SC-410":
                    case "SC-800"://Ver1.0.8.0 SC-800追加
                        // Same split as the other families: "ja" writes sC_SysParam1, every other
                        // language writes sC_SysParam2.
                        switch (Language)
                        {
                            case "ja":
                                // This table differs from the SC-020/200/400 table in two ways. It
                                // has no case for 28 (EncRoudOff), so on these models 28 is read
                                // but not stored. It adds 48 to 50 for the trigger settings.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.sC_SysParam1.SpeedNo0.StartSpeed = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam1.SpeedNo0.TopSpeed = RET0;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam1.SpeedNo0.AccTime = RET0;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam1.SpeedNo0.DecTime = RET0;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam1.OrgOffset = RET0;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam1.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam1.BacklashPulse = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam1.BacklashType = RET0;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam1.OrgType = RET0;
                                        break;
                                    case 15:
                                        AxisControl1.sC_SysParam1.PmRotateChange = RET0;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam1.CwLimitLogic = RET0;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam1.CcwLimitLogic = RET0;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam1.NOrgSignalLogic = RET0;
                                        break;
                                    case 19:
                                        AxisControl1.sC_SysParam1.OrgType = RET0;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam1.LimitSwap = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam1.Excitation = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam1.AccCurve = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam1.ConstantPulse = RET0;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam1.EncCalcDen = RET0;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam1.EncCalcNum = RET0;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam1.EncMultiplicity = RET0;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam1.EncPrescale = RET0;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam1.FeedBack = RET0;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam1.RetryCount = RET0;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam1.WaitTime = RET0;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam1.EncRotateChange = RET0;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam1.EncSyncWrite = RET0;
                                        break;
                                    // Trigger parameters exist only in this family's SC table. On
                                    // SC-020/200/400 these numbers fall to default and are
                                    // ignored.
                                    case 48:
                                        AxisControl1.sC_SysParam1.TrgSource = RET0;
                                        break;
                                    case 49:
                                        AxisControl1.sC_SysParam1.TrgPitch = RET0;
                                        break;
                                    case 50:
                                        AxisControl1.sC_SysParam1.TrgEdge = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                // Non-"ja" copy for SC-210/410/800. It also has no case for 28.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.sC_SysParam2.SpeedNo0.StartSpeed = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam2.SpeedNo0.TopSpeed = RET0;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam2.SpeedNo0.AccTime = RET0;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam2.SpeedNo0.DecTime = RET0;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam2.OrgOffset = RET0;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam2.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam2.BacklashPulse = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam2.BacklashType = RET0;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam2.OrgType = RET0;
                                        break;
                                    case 15:
                                        AxisControl1.sC_SysParam2.PmRotateChange = RET0;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam2.CwLimitLogic = RET0;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam2.CcwLimitLogic = RET0;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam2.NOrgSignalLogic = RET0;
                                        break;
                                    case 19:
                                        AxisControl1.sC_SysParam2.OrgType = RET0;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam2.LimitSwap = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam2.Excitation = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam2.AccCurve = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam2.ConstantPulse = RET0;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam2.EncCalcDen = RET0;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam2.EncCalcNum = RET0;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam2.EncMultiplicity = RET0;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam2.EncPrescale = RET0;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam2.FeedBack = RET0;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam2.RetryCount = RET0;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam2.WaitTime = RET0;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam2.EncRotateChange = RET0;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam2.EncSyncWrite = RET0;
                                        break;
                                    // Same trigger numbers as the "ja" branch above, written into
                                    // sC_SysParam2.
                                    case 48:
                                        AxisControl1.sC_SysParam2.TrgSource = RET0;
                                        break;
                                    case 49:
                                        AxisControl1.sC_SysParam2.TrgPitch = RET0;
                                        break;
                                    case 50:
                                        AxisControl1.sC_SysParam2.TrgEdge = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        // CRUX models use the cru_SysParam structures, with their own number
                        // table. sC_SysParam and ari_SysParam are not touched here.
                        switch (Language)
                        {
                            case "ja":
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.cru_SysParam1.OrgOffset = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.cru_SysParam1.OrgType = RET0;
                                        break;
                                    // Numbers 3 to 5 are listed on purpose and store nothing. The
                                    // controller is still queried for them, but the value is
                                    // dropped.
                                    case 3:
                                    case 4:
                                    case 5:
                                        break;
                                    case 6:
                                        AxisControl1.cru_SysParam1.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.cru_SysParam1.PmRotateChange = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.cru_SysParam1.LimitSwap = RET0;
                                        break;
                                    // CRUX has a single LimitLogic field for number 21. It is not
                                    // split into CW and CCW the way the SC table splits 16 and 17.
                                    case 21:
                                        AxisControl1.cru_SysParam1.LimitLogic = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.cru_SysParam1.NOrgSignalLogic = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.cru_SysParam1.OrgSignalLogic = RET0;
                                        break;
                                    // The CRUX table has gaps. Only 1 to 8, 21 to 23 and 61 to 68
                                    // are handled.
                                    case 61:
                                        AxisControl1.cru_SysParam1.Excitation = RET0;
                                        break;
                                    case 66:
                                        AxisControl1.cru_SysParam1.MicroStepNumber = RET0;
                                        break;
                                    case 67:
                                        AxisControl1.cru_SysParam1.CurrentNo = RET0;
                                        break;
                                    case 68:
                                        AxisControl1.cru_SysParam1.JogMovementAmount = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                // Non-"ja" CRUX table, the same numbers as the "ja" branch.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.cru_SysParam2.OrgOffset = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.cru_SysParam2.OrgType = RET0;
                                        break;
                                    // Same as the "ja" branch: 3 to 5 are read but not stored.
                                    case 3:
                                    case 4:
                                    case 5:
                                        break;
                                    case 6:
                                        AxisControl1.cru_SysParam2.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.cru_SysParam2.PmRotateChange = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.cru_SysParam2.LimitSwap = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.cru_SysParam2.LimitLogic = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.cru_SysParam2.NOrgSignalLogic = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.cru_SysParam2.OrgSignalLogic = RET0;
                                        break;
                                    case 61:
                                        AxisControl1.cru_SysParam2.Excitation = RET0;
                                        break;
                                    case 66:
                                        AxisControl1.cru_SysParam2.MicroStepNumber = RET0;
                                        break;
                                    case 67:
                                        AxisControl1.cru_SysParam2.CurrentNo = RET0;
                                        break;
                                    case 68:
                                        AxisControl1.cru_SysParam2.JogMovementAmount = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        // ARIES, TAURUS and HTS-16C-4 use the ari_SysParam structures, with the
                        // widest number table, which runs up to 99.
                        switch (Language)
                        {
                            case "ja":
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.ari_SysParam1.OrgOffset = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.ari_SysParam1.OrgType = RET0;
                                        break;
                                    case 3:
                                        AxisControl1.ari_SysParam1.OrgScanSpeed = RET0;
                                        break;
                                    // Numbers 4 and 5 are not listed for this family, so they fall
                                    // to default and are ignored.
                                    case 6:
                                        AxisControl1.ari_SysParam1.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.ari_SysParam1.PmRotateChange = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.ari_SysParam1.LimitSwap = RET0;
                                        break;
                                    case 9:
                                        AxisControl1.ari_SysParam1.PmClock = RET0;
                                        break;
                                    case 10:
                                        AxisControl1.ari_SysParam1.PmLogic = RET0;
                                        break;
                                    case 11:
                                        AxisControl1.ari_SysParam1.BacklashPulse = RET0;
                                        break;
                                    case 12:
                                        AxisControl1.ari_SysParam1.BacklashType = RET0;
                                        break;
                                    case 13:
                                        AxisControl1.ari_SysParam1.SoftLimitSetting = RET0;
                                        break;
                                    case 14:
                                        AxisControl1.ari_SysParam1.CwLimitPulse = RET0;
                                        break;
                                    case 15:
                                        AxisControl1.ari_SysParam1.CcwLimitPulse = RET0;
                                        break;
                                    case 16:
                                        AxisControl1.ari_SysParam1.TopSpeedLimit = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.ari_SysParam1.LimitLogic = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.ari_SysParam1.NOrgSignalLogic = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.ari_SysParam1.OrgSignalLogic = RET0;
                                        break;
                                    case 31:
                                        AxisControl1.ari_SysParam1.EncMultiplicity = RET0;
                                        break;
                                    case 32:
                                        AxisControl1.ari_SysParam1.EncPrescale = RET0;
                                        break;
                                    // The numerator number comes before the denominator number
                                    // here, while the SC table lists the denominator first (24)
                                    // and the numerator second (25).
                                    case 33:
                                        AxisControl1.ari_SysParam1.EncCalcNum = RET0;
                                        break;
                                    case 34:
                                        AxisControl1.ari_SysParam1.EncCalcDen = RET0;
                                        break;
                                    case 35:
                                        AxisControl1.ari_SysParam1.EncRotateChange = RET0;
                                        break;
                                    case 36:
                                        AxisControl1.ari_SysParam1.EncZphaseLogic = RET0;
                                        break;
                                    case 37:
                                        AxisControl1.ari_SysParam1.EncSyncWrite = RET0;
                                        break;
                                    case 41:
                                        AxisControl1.ari_SysParam1.FeedBack = RET0;
                                        break;
                                    case 42:
                                        AxisControl1.ari_SysParam1.PermitRange = RET0;
                                        break;
                                    case 43:
                                        AxisControl1.ari_SysParam1.RetryCount = RET0;
                                        break;
                                    case 44:
                                        AxisControl1.ari_SysParam1.WaitTime = RET0;
                                        break;
                                    case 51:
                                        AxisControl1.ari_SysParam1.TrgSource = RET0;
                                        break;
                                    case 52:
                                        AxisControl1.ari_SysParam1.TrgEdge = RET0;
                                        break;
                                    case 53:
                                        AxisControl1.ari_SysParam1.TrgPitch = RET0;
                                        break;
                                    case 54:
                                        AxisControl1.ari_SysParam1.TrgEncPitch = RET0;
                                        break;
                                    case 55:
                                        AxisControl1.ari_SysParam1.TrgPulseWidth = RET0;
                                        break;
                                    case 56:
                                        AxisControl1.ari_SysParam1.TrgLogic = RET0;
                                        break;
                                    case 61:
                                        AxisControl1.ari_SysParam1.Excitation = RET0;
                                        break;
                                    case 62:
                                        AxisControl1.ari_SysParam1.ServoUsed = RET0;
                                        break;
                                    case 63:
                                        AxisControl1.ari_SysParam1.ServoAlarmValid = RET0;
                                        break;
                                    case 65:
                                        AxisControl1.ari_SysParam1.MictoStepMode = RET0;
                                        break;
                                    // Number 99 is the highest number handled in any table. It
                                    // maps to StopEmg.
                                    case 99:
                                        AxisControl1.ari_SysParam1.StopEmg = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                // Non-"ja" ARIES-family table, the same numbers as the "ja"
                                // branch.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.ari_SysParam2.OrgOffset = RET0;
                                        break;
                                    case 2:
                                        AxisControl1.ari_SysParam2.OrgType = RET0;
                                        break;
                                    case 3:
                                        AxisControl1.ari_SysParam2.OrgScanSpeed = RET0;
                                        break;
                                    case 6:
                                        AxisControl1.ari_SysParam2.PmPrescale = RET0;
                                        break;
                                    case 7:
                                        AxisControl1.ari_SysParam2.PmRotateChange = RET0;
                                        break;
                                    case 8:
                                        AxisControl1.ari_SysParam2.LimitSwap = RET0;
                                        break;
                                    case 9:
                                        AxisControl1.ari_SysParam2.PmClock = RET0;
                                        break;
                                    case 10:
                                        AxisControl1.ari_SysParam2.PmLogic = RET0;
                                        break;
                                    case 11:
                                        AxisControl1.ari_SysParam2.BacklashPulse = RET0;
                                        break;
                                    case 12:
                                        AxisControl1.ari_SysParam2.BacklashType = RET0;
                                        break;
                                    case 13:
                                        AxisControl1.ari_SysParam2.SoftLimitSetting = RET0;
                                        break;
                                    case 14:
                                        AxisControl1.ari_SysParam2.CwLimitPulse = RET0;
                                        break;
                                    case 15:
                                        AxisControl1.ari_SysParam2.CcwLimitPulse = RET0;
                                        break;
                                    case 16:
                                        AxisControl1.ari_SysParam2.TopSpeedLimit = RET0;
                                        break;
                                    case 21:
                                        AxisControl1.ari_SysParam2.LimitLogic = RET0;
                                        break;
                                    case 22:
                                        AxisControl1.ari_SysParam2.NOrgSignalLogic = RET0;
                                        break;
                                    case 23:
                                        AxisControl1.ari_SysParam2.OrgSignalLogic = RET0;
                                        break;
                                    case 31:
                                        AxisControl1.ari_SysParam2.EncMultiplicity = RET0;
                                        break;
                                    case 32:
                                        AxisControl1.ari_SysParam2.EncPrescale = RET0;
                                        break;
                                    case 33:
                                        AxisControl1.ari_SysParam2.EncCalcNum = RET0;
                                        break;
                                    case 34:
                                        AxisControl1.ari_SysParam2.EncCalcDen = RET0;
                                        break;
                                    case 35:
                                        AxisControl1.ari_SysParam2.EncRotateChange = RET0;
                                        break;
                                    case 36:
                                        AxisControl1.ari_SysParam2.EncZphaseLogic = RET0;
                                        break;
                                    case 37:
                                        AxisControl1.ari_SysParam2.EncSyncWrite = RET0;
                                        break;
                                    case 41:
                                        AxisControl1.ari_SysParam2.FeedBack = RET0;
                                        break;
                                    case 42:
                                        AxisControl1.ari_SysParam2.PermitRange = RET0;
                                        break;
                                    case 43:
                                        AxisControl1.ari_SysParam2.RetryCount = RET0;
                                        break;
                                    case 44:
                                        AxisControl1.ari_SysParam2.WaitTime = RET0;
                                        break;
                                    case 51:
                                        AxisControl1.ari_SysParam2.TrgSource = RET0;
                                        break;
                                    case 52:
                                        AxisControl1.ari_SysParam2.TrgEdge = RET0;
                                        break;
                                    case 53:
                                        AxisControl1.ari_SysParam2.TrgPitch = RET0;
                                        break;
                                    case 54:
                                        AxisControl1.ari_SysParam2.TrgEncPitch = RET0;
                                        break;
                                    case 55:
                                        AxisControl1.ari_SysParam2.TrgPulseWidth = RET0;
                                        break;
                                    case 56:
                                        AxisControl1.ari_SysParam2.TrgLogic = RET0;
                                        break;
                                    case 61:
                                        AxisControl1.ari_SysParam2.Excitation = RET0;
                                        break;
                                    case 62:
                                        AxisControl1.ari_SysParam2.ServoUsed = RET0;
                                        break;
                                    case 63:
                                        AxisControl1.ari_SysParam2.ServoAlarmValid = RET0;
                                        break;
                                    case 65:
                                        AxisControl1.ari_SysParam2.MictoStepMode = RET0;
                                        break;
                                    case 99:
                                        AxisControl1.ari_SysParam2.StopEmg = RET0;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                }

            }
            catch
            {                                
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see failures from the read or the stores unchanged.
                throw;
            }
        }
    }

    #endregion
}
