/*
 * Fetches one numbered system parameter of one axis through an RSY_Exec overload and copies the
 * int it gets into that axis's cached parameter fields. The four-argument RSY_Exec passes the
 * axis's PM_Number and the parameter number to the overload, then routes the value through three
 * nested switches. ControllerType chooses a family mapping. Language chooses the set ending in 1
 * for "ja" or the set ending in 2 otherwise. SYS_Number chooses the field. The same number means
 * different fields in different families, so callers must use the numbering of the selected
 * ControllerType. The speed struct holds five public int fields and no logic.
 */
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
        /// Nothing is returned; the only result is the one field changed on AxisControl1.
        /// AxisControl1 must not be null: its PM_Number is read first, so a null reference throws
        /// before the overload runs and nothing is stored. SYS_Number is not range-checked here.
        /// Any int goes to the overload, and a number the chosen family does not list is read and
        /// then not stored. Example: with ControllerType "ARIES" and Language "ja", SYS_Number 11
        /// ends in ari_SysParam1.BacklashPulse.
        /// </summary>
        public void RSY_Exec(AxisControl AxisControl1, int SYS_Number)
        {

            // Exceptions raised inside go to the catch at the end of the method, whether they come
            // from the overload or from reaching a parameter set through AxisControl1. The store
            // happens only after the read returns, so a read that throws leaves every cached field
            // of the axis as it was.
            try
            {
                // C# requires a variable passed by ref to be definitely assigned before the call,
                // so it must be given a value here even though the overload is expected to set it.
                int Value = 0;
                // The read must come before the switch, because every branch below only copies
                // Value into a field. Value starts at 0, so if the overload leaves it unchanged, 0
                // is what gets stored.
                RSY_Exec(AxisControl1.PM_Number, SYS_Number, ref Value);

                // ControllerType is matched as an exact, case-sensitive string against twelve
                // names in four groups. A value that matches none of them, such as "sc-200" in
                // lower case or a null ControllerType, leaves this switch at once because it has
                // no default. The overload has already been called by then, but nothing is stored
                // and no error is raised, so the caller cannot tell that the value was dropped.
                switch (ControllerType)
                {
                    // SC-020, SC-200 and SC-400 share one mapping into the sC_SysParam sets.
                    // SC-210, SC-410 and SC-800 below write the same sets. The two groups differ
                    // only in which parameter numbers each accepts, not in how a shared number is
                    // stored.
                    case "SC-020":
                    case "SC-200":
                    case "SC-400"://Ver1.0.8.0 SC-400追加
                        // Language only picks the destination set: "ja" writes sC_SysParam1, and
                        // every other value, including "en", "JA" or null, writes sC_SysParam2.
                        // The two inner switches are case-for-case copies of each other. A
                        // parameter number added or changed in one must be changed in the other,
                        // or where a value lands would depend on the language setting.
                        switch (Language)
                        {
                            case "ja":
                                // The numbers handled here are 1 to 9, 15 to 29 and 31 to 34.
                                // Numbers 10 to 14 and 30 are not listed, so like any number
                                // outside the list they reach the default and are dropped after
                                // being read.
                                switch (SYS_Number)
                                {
                                    // Numbers 1 to 4 each fill one member of SpeedNo0. Building
                                    // all four members therefore takes four separate calls, with
                                    // 1, 2, 3 and 4, and any single call leaves the other three
                                    // members unchanged.
                                    case 1:
                                        // Example: ControllerType "SC-200", Language "ja",
                                        // SYS_Number 1 and a read of 500 leave
                                        // sC_SysParam1.SpeedNo0.StartSpeed at 500. The value is
                                        // copied with no scaling or unit conversion.
                                        AxisControl1.sC_SysParam1.SpeedNo0.StartSpeed = Value;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam1.SpeedNo0.TopSpeed = Value;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam1.SpeedNo0.AccTime = Value;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam1.SpeedNo0.DecTime = Value;
                                        break;
                                    case 5:
                                        // In this family number 5 is OrgOffset. The CRUX and ARIES
                                        // families store OrgOffset from number 1, so an SC-style
                                        // number passed under one of those controller types lands
                                        // in a different field.
                                        AxisControl1.sC_SysParam1.OrgOffset = Value;
                                        break;
                                    case 6:
                                        // Number 6 goes to PmPrescale in every family in this
                                        // method. It is the only number that maps to the same
                                        // field in all three mappings.
                                        AxisControl1.sC_SysParam1.PmPrescale = Value;
                                        break;
                                    case 7:
                                        // Numbers 7 and 8 fill BacklashPulse and BacklashType
                                        // here. The ARIES family fills the same two fields from 11
                                        // and 12, and uses 7 and 8 for PmRotateChange and
                                        // LimitSwap.
                                        AxisControl1.sC_SysParam1.BacklashPulse = Value;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam1.BacklashType = Value;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam1.OrgType = Value;
                                        break;
                                    case 15:
                                        // PmRotateChange comes from 15 in the SC families. The
                                        // CRUX and ARIES families take it from 7.
                                        AxisControl1.sC_SysParam1.PmRotateChange = Value;
                                        break;
                                    case 16:
                                        // The SC families keep two separate fields, CwLimitLogic
                                        // from 16 and CcwLimitLogic from 17. The CRUX and ARIES
                                        // families have a single LimitLogic filled from 21.
                                        AxisControl1.sC_SysParam1.CwLimitLogic = Value;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam1.CcwLimitLogic = Value;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam1.NOrgSignalLogic = Value;
                                        break;
                                    case 19:
                                        AxisControl1.sC_SysParam1.OrgType = Value;
                                        break;
                                    case 20:
                                        // LimitSwap is number 20 here and number 8 in the CRUX and
                                        // ARIES families.
                                        AxisControl1.sC_SysParam1.LimitSwap = Value;
                                        break;
                                    case 21:
                                        // Excitation is number 21 in the SC families. The CRUX and
                                        // ARIES families take it from 61 and use 21 for LimitLogic
                                        // instead.
                                        AxisControl1.sC_SysParam1.Excitation = Value;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam1.AccCurve = Value;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam1.ConstantPulse = Value;
                                        break;
                                    case 24:
                                        // Here 24 is EncCalcDen and 25 is EncCalcNum. The ARIES
                                        // family uses the opposite order, 33 for EncCalcNum and 34
                                        // for EncCalcDen, so copying a case between families
                                        // without checking would swap the two values.
                                        AxisControl1.sC_SysParam1.EncCalcDen = Value;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam1.EncCalcNum = Value;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam1.EncMultiplicity = Value;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam1.EncPrescale = Value;
                                        break;
                                    case 28:
                                        // Number 28 is handled only by the SC-020, SC-200 and
                                        // SC-400 group. The SC-210 group's switches do not list
                                        // it.
                                        AxisControl1.sC_SysParam1.EncRoudOff = Value;
                                        break;
                                    case 29:
                                        // FeedBack is 29 here and 41 in the ARIES family.
                                        // RetryCount and WaitTime, 31 and 32 below, are 43 and 44
                                        // there.
                                        AxisControl1.sC_SysParam1.FeedBack = Value;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam1.RetryCount = Value;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam1.WaitTime = Value;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam1.EncRotateChange = Value;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam1.EncSyncWrite = Value;
                                        break;
                                    // Any number not listed, including 0 and negative values, ends
                                    // here. The read has already happened, and Value is discarded
                                    // without an exception or a log entry.
                                    default:
                                        break;
                                }
                                // This break only leaves the Language switch. The break after that
                                // switch's closing brace then leaves the ControllerType switch. C#
                                // forbids falling from one non-empty case into the next, so each
                                // nesting level needs its own break.
                                break;
                            // This is the branch for every Language other than "ja". It mirrors
                            // the "ja" branch case for case, with the same numbers and the same
                            // field names, but writes into sC_SysParam2.
                            default:
                                switch (SYS_Number)
                                {
                                    case 1:
                                        // Example: ControllerType "SC-400", Language "en",
                                        // SYS_Number 1 and a read of 500 store 500 in
                                        // sC_SysParam2.SpeedNo0.StartSpeed. sC_SysParam1 is left
                                        // untouched.
                                        AxisControl1.sC_SysParam2.SpeedNo0.StartSpeed = Value;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam2.SpeedNo0.TopSpeed = Value;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam2.SpeedNo0.AccTime = Value;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam2.SpeedNo0.DecTime = Value;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam2.OrgOffset = Value;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam2.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam2.BacklashPulse = Value;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam2.BacklashType = Value;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam2.OrgType = Value;
                                        break;
                                    case 15:
                                        AxisControl1.sC_SysParam2.PmRotateChange = Value;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam2.CwLimitLogic = Value;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam2.CcwLimitLogic = Value;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam2.NOrgSignalLogic = Value;
                                        break;
                                    case 19:
                                        AxisControl1.sC_SysParam2.OrgType = Value;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam2.LimitSwap = Value;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam2.Excitation = Value;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam2.AccCurve = Value;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam2.ConstantPulse = Value;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam2.EncCalcDen = Value;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam2.EncCalcNum = Value;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam2.EncMultiplicity = Value;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam2.EncPrescale = Value;
                                        break;
                                    case 28:
                                        AxisControl1.sC_SysParam2.EncRoudOff = Value;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam2.FeedBack = Value;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam2.RetryCount = Value;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam2.WaitTime = Value;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam2.EncRotateChange = Value;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam2.EncSyncWrite = Value;
                                        break;
                                    // As in the "ja" branch, an unlisted number is read and then
                                    // dropped.
                                    default:
                                        break;
                                }
                                break;
                        }
                        // This leaves the ControllerType switch. Control then reaches the end of
                        // the try, and the method returns with exactly one field changed, or none
                        // if the number was not listed.
                        break;
                    // This group shares the SC-020 group's numbering for 1 to 27, 29 and 31 to 34.
                    // It also accepts 48, 49 and 50 for the Trg fields. Number 28 is not listed in
                    // this group's switches, so for these three controllers it is read and dropped
                    // like any other unlisted number.
                    case "SC-210":
                    case "SC-410":
                    case "SC-800"://Ver1.0.8.0 SC-800追加
                        // The same split as the SC-020 group: "ja" writes sC_SysParam1, and any
                        // other Language writes sC_SysParam2.
                        switch (Language)
                        {
                            case "ja":
                                // The numbers handled here are 1 to 9, 15 to 27, 29, 31 to 34 and
                                // 48 to 50. Everything else reaches the default.
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.sC_SysParam1.SpeedNo0.StartSpeed = Value;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam1.SpeedNo0.TopSpeed = Value;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam1.SpeedNo0.AccTime = Value;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam1.SpeedNo0.DecTime = Value;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam1.OrgOffset = Value;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam1.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam1.BacklashPulse = Value;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam1.BacklashType = Value;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam1.OrgType = Value;
                                        break;
                                    case 15:
                                        AxisControl1.sC_SysParam1.PmRotateChange = Value;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam1.CwLimitLogic = Value;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam1.CcwLimitLogic = Value;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam1.NOrgSignalLogic = Value;
                                        break;
                                    case 19:
                                        AxisControl1.sC_SysParam1.OrgType = Value;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam1.LimitSwap = Value;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam1.Excitation = Value;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam1.AccCurve = Value;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam1.ConstantPulse = Value;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam1.EncCalcDen = Value;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam1.EncCalcNum = Value;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam1.EncMultiplicity = Value;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam1.EncPrescale = Value;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam1.FeedBack = Value;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam1.RetryCount = Value;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam1.WaitTime = Value;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam1.EncRotateChange = Value;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam1.EncSyncWrite = Value;
                                        break;
                                    // Here 48 is TrgSource, 49 is TrgPitch and 50 is TrgEdge. The
                                    // ARIES family uses 51 for TrgSource, 52 for TrgEdge and 53
                                    // for TrgPitch. The pitch and edge numbers are swapped between
                                    // the two, and every number is shifted.
                                    case 48:
                                        AxisControl1.sC_SysParam1.TrgSource = Value;
                                        break;
                                    case 49:
                                        AxisControl1.sC_SysParam1.TrgPitch = Value;
                                        break;
                                    case 50:
                                        AxisControl1.sC_SysParam1.TrgEdge = Value;
                                        break;
                                    // Any other number is read and dropped, as in the SC-020
                                    // group.
                                    default:
                                        break;
                                }
                                break;
                            // This mirrors the "ja" branch just above, with sC_SysParam2 as the
                            // destination. Any case added above needs the same case here.
                            default:
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.sC_SysParam2.SpeedNo0.StartSpeed = Value;
                                        break;
                                    case 2:
                                        AxisControl1.sC_SysParam2.SpeedNo0.TopSpeed = Value;
                                        break;
                                    case 3:
                                        AxisControl1.sC_SysParam2.SpeedNo0.AccTime = Value;
                                        break;
                                    case 4:
                                        AxisControl1.sC_SysParam2.SpeedNo0.DecTime = Value;
                                        break;
                                    case 5:
                                        AxisControl1.sC_SysParam2.OrgOffset = Value;
                                        break;
                                    case 6:
                                        AxisControl1.sC_SysParam2.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.sC_SysParam2.BacklashPulse = Value;
                                        break;
                                    case 8:
                                        AxisControl1.sC_SysParam2.BacklashType = Value;
                                        break;
                                    case 9:
                                        AxisControl1.sC_SysParam2.OrgType = Value;
                                        break;
                                    case 15:
                                        AxisControl1.sC_SysParam2.PmRotateChange = Value;
                                        break;
                                    case 16:
                                        AxisControl1.sC_SysParam2.CwLimitLogic = Value;
                                        break;
                                    case 17:
                                        AxisControl1.sC_SysParam2.CcwLimitLogic = Value;
                                        break;
                                    case 18:
                                        AxisControl1.sC_SysParam2.NOrgSignalLogic = Value;
                                        break;
                                    case 19:
                                        AxisControl1.sC_SysParam2.OrgType = Value;
                                        break;
                                    case 20:
                                        AxisControl1.sC_SysParam2.LimitSwap = Value;
                                        break;
                                    case 21:
                                        AxisControl1.sC_SysParam2.Excitation = Value;
                                        break;
                                    case 22:
                                        AxisControl1.sC_SysParam2.AccCurve = Value;
                                        break;
                                    case 23:
                                        AxisControl1.sC_SysParam2.ConstantPulse = Value;
                                        break;
                                    case 24:
                                        AxisControl1.sC_SysParam2.EncCalcDen = Value;
                                        break;
                                    case 25:
                                        AxisControl1.sC_SysParam2.EncCalcNum = Value;
                                        break;
                                    case 26:
                                        AxisControl1.sC_SysParam2.EncMultiplicity = Value;
                                        break;
                                    case 27:
                                        AxisControl1.sC_SysParam2.EncPrescale = Value;
                                        break;
                                    case 29:
                                        AxisControl1.sC_SysParam2.FeedBack = Value;
                                        break;
                                    case 31:
                                        AxisControl1.sC_SysParam2.RetryCount = Value;
                                        break;
                                    case 32:
                                        AxisControl1.sC_SysParam2.WaitTime = Value;
                                        break;
                                    case 33:
                                        AxisControl1.sC_SysParam2.EncRotateChange = Value;
                                        break;
                                    case 34:
                                        AxisControl1.sC_SysParam2.EncSyncWrite = Value;
                                        break;
                                    // These trigger numbers are repeated for sC_SysParam2, so both
                                    // sets receive them under their respective languages.
                                    case 48:
                                        AxisControl1.sC_SysParam2.TrgSource = Value;
                                        break;
                                    case 49:
                                        AxisControl1.sC_SysParam2.TrgPitch = Value;
                                        break;
                                    case 50:
                                        AxisControl1.sC_SysParam2.TrgEdge = Value;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // This leaves the ControllerType switch, and the method returns.
                        break;
                    // This family writes the cru_SysParam sets. It handles numbers 1, 2, 6, 7, 8,
                    // 21, 22, 23, 61, 66, 67 and 68. Unlike the SC families, none of these numbers
                    // touches a speed field.
                    case "CRUX":
                    case "CRUX-A":
                    case "CRUX-D":
                        // "ja" writes cru_SysParam1, and every other Language, null included,
                        // writes cru_SysParam2.
                        switch (Language)
                        {
                            case "ja":
                                switch (SYS_Number)
                                {
                                    case 1:
                                        // Example: ControllerType "CRUX-A", Language "ja",
                                        // SYS_Number 1 and a read of -200 store -200 in
                                        // cru_SysParam1.OrgOffset. Value is copied as is, so
                                        // negative values pass through unchanged.
                                        AxisControl1.cru_SysParam1.OrgOffset = Value;
                                        break;
                                    case 2:
                                        AxisControl1.cru_SysParam1.OrgType = Value;
                                        break;
                                    // Numbers 3, 4 and 5 have explicit cases that assign nothing.
                                    // The value read for them is dropped, with the same effect as
                                    // the default.
                                    case 3:
                                    case 4:
                                    case 5:
                                        break;
                                    case 6:
                                        AxisControl1.cru_SysParam1.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.cru_SysParam1.PmRotateChange = Value;
                                        break;
                                    case 8:
                                        AxisControl1.cru_SysParam1.LimitSwap = Value;
                                        break;
                                    case 21:
                                        // This family has one LimitLogic field from 21, and
                                        // separate NOrgSignalLogic and OrgSignalLogic fields from
                                        // 22 and 23.
                                        AxisControl1.cru_SysParam1.LimitLogic = Value;
                                        break;
                                    case 22:
                                        AxisControl1.cru_SysParam1.NOrgSignalLogic = Value;
                                        break;
                                    case 23:
                                        AxisControl1.cru_SysParam1.OrgSignalLogic = Value;
                                        break;
                                    case 61:
                                        // Excitation is 61 in both the CRUX and ARIES families,
                                        // but 21 in the SC families.
                                        AxisControl1.cru_SysParam1.Excitation = Value;
                                        break;
                                    case 66:
                                        // Numbers 66 to 68 are handled only in this family.
                                        // MicroStepNumber, CurrentNo and JogMovementAmount are
                                        // stored from them.
                                        AxisControl1.cru_SysParam1.MicroStepNumber = Value;
                                        break;
                                    case 67:
                                        AxisControl1.cru_SysParam1.CurrentNo = Value;
                                        break;
                                    case 68:
                                        AxisControl1.cru_SysParam1.JogMovementAmount = Value;
                                        break;
                                    // Every other number, including 9 to 20 and 24 to 60, is read
                                    // and dropped.
                                    default:
                                        break;
                                }
                                break;
                            // This is the non-"ja" branch. It holds the same cases as above,
                            // written into cru_SysParam2.
                            default:
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.cru_SysParam2.OrgOffset = Value;
                                        break;
                                    case 2:
                                        AxisControl1.cru_SysParam2.OrgType = Value;
                                        break;
                                    case 3:
                                    case 4:
                                    case 5:
                                        // The empty cases are kept here too, so numbers 3 to 5 are
                                        // dropped under both languages.
                                        break;
                                    case 6:
                                        AxisControl1.cru_SysParam2.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.cru_SysParam2.PmRotateChange = Value;
                                        break;
                                    case 8:
                                        AxisControl1.cru_SysParam2.LimitSwap = Value;
                                        break;
                                    case 21:
                                        AxisControl1.cru_SysParam2.LimitLogic = Value;
                                        break;
                                    case 22:
                                        AxisControl1.cru_SysParam2.NOrgSignalLogic = Value;
                                        break;
                                    case 23:
                                        AxisControl1.cru_SysParam2.OrgSignalLogic = Value;
                                        break;
                                    case 61:
                                        AxisControl1.cru_SysParam2.Excitation = Value;
                                        break;
                                    case 66:
                                        AxisControl1.cru_SysParam2.MicroStepNumber = Value;
                                        break;
                                    case 67:
                                        AxisControl1.cru_SysParam2.CurrentNo = Value;
                                        break;
                                    case 68:
                                        AxisControl1.cru_SysParam2.JogMovementAmount = Value;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // This leaves the ControllerType switch, and the method returns.
                        break;
                    // This is the widest mapping. It handles 1 to 3, 6 to 16, 21 to 23, 31 to 37,
                    // 41 to 44, 51 to 56, 61 to 63, 65 and 99, writing into the ari_SysParam sets.
                    case "ARIES":
                    case "TAURUS":
                    case "HTS-16C-4":
                        // "ja" writes ari_SysParam1, and any other Language writes ari_SysParam2.
                        switch (Language)
                        {
                            case "ja":
                                switch (SYS_Number)
                                {
                                    case 1:
                                        AxisControl1.ari_SysParam1.OrgOffset = Value;
                                        break;
                                    case 2:
                                        AxisControl1.ari_SysParam1.OrgType = Value;
                                        break;
                                    case 3:
                                        // Number 3 means OrgScanSpeed only in this family. In the
                                        // SC families it is AccTime, and the CRUX family drops it.
                                        AxisControl1.ari_SysParam1.OrgScanSpeed = Value;
                                        break;
                                    case 6:
                                        AxisControl1.ari_SysParam1.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.ari_SysParam1.PmRotateChange = Value;
                                        break;
                                    case 8:
                                        AxisControl1.ari_SysParam1.LimitSwap = Value;
                                        break;
                                    case 9:
                                        // PmClock from 9 and PmLogic from 10 exist only in this
                                        // family. The SC families do not list 10 at all, and use 9
                                        // for OrgType.
                                        AxisControl1.ari_SysParam1.PmClock = Value;
                                        break;
                                    case 10:
                                        AxisControl1.ari_SysParam1.PmLogic = Value;
                                        break;
                                    case 11:
                                        AxisControl1.ari_SysParam1.BacklashPulse = Value;
                                        break;
                                    case 12:
                                        AxisControl1.ari_SysParam1.BacklashType = Value;
                                        break;
                                    case 13:
                                        // Numbers 13 to 16 fill SoftLimitSetting, CwLimitPulse,
                                        // CcwLimitPulse and TopSpeedLimit. No other family stores
                                        // these fields.
                                        AxisControl1.ari_SysParam1.SoftLimitSetting = Value;
                                        break;
                                    case 14:
                                        AxisControl1.ari_SysParam1.CwLimitPulse = Value;
                                        break;
                                    case 15:
                                        AxisControl1.ari_SysParam1.CcwLimitPulse = Value;
                                        break;
                                    case 16:
                                        AxisControl1.ari_SysParam1.TopSpeedLimit = Value;
                                        break;
                                    case 21:
                                        AxisControl1.ari_SysParam1.LimitLogic = Value;
                                        break;
                                    case 22:
                                        AxisControl1.ari_SysParam1.NOrgSignalLogic = Value;
                                        break;
                                    case 23:
                                        AxisControl1.ari_SysParam1.OrgSignalLogic = Value;
                                        break;
                                    case 31:
                                        // Numbers 31 to 37 form the Enc group of fields. Note that
                                        // 33 is EncCalcNum and 34 is EncCalcDen here, the reverse
                                        // of the SC order of 24 for Den and 25 for Num.
                                        AxisControl1.ari_SysParam1.EncMultiplicity = Value;
                                        break;
                                    case 32:
                                        AxisControl1.ari_SysParam1.EncPrescale = Value;
                                        break;
                                    case 33:
                                        AxisControl1.ari_SysParam1.EncCalcNum = Value;
                                        break;
                                    case 34:
                                        AxisControl1.ari_SysParam1.EncCalcDen = Value;
                                        break;
                                    case 35:
                                        AxisControl1.ari_SysParam1.EncRotateChange = Value;
                                        break;
                                    case 36:
                                        // EncZphaseLogic from 36 exists only in this family.
                                        AxisControl1.ari_SysParam1.EncZphaseLogic = Value;
                                        break;
                                    case 37:
                                        AxisControl1.ari_SysParam1.EncSyncWrite = Value;
                                        break;
                                    case 41:
                                        AxisControl1.ari_SysParam1.FeedBack = Value;
                                        break;
                                    case 42:
                                        // Numbers 41 to 44 fill FeedBack, PermitRange, RetryCount
                                        // and WaitTime. PermitRange has no counterpart in the
                                        // other families.
                                        AxisControl1.ari_SysParam1.PermitRange = Value;
                                        break;
                                    case 43:
                                        AxisControl1.ari_SysParam1.RetryCount = Value;
                                        break;
                                    case 44:
                                        AxisControl1.ari_SysParam1.WaitTime = Value;
                                        break;
                                    case 51:
                                        // Numbers 51 to 56 are the Trg group. TrgEncPitch,
                                        // TrgPulseWidth and TrgLogic from 54 to 56 exist only
                                        // here.
                                        AxisControl1.ari_SysParam1.TrgSource = Value;
                                        break;
                                    case 52:
                                        AxisControl1.ari_SysParam1.TrgEdge = Value;
                                        break;
                                    case 53:
                                        AxisControl1.ari_SysParam1.TrgPitch = Value;
                                        break;
                                    case 54:
                                        AxisControl1.ari_SysParam1.TrgEncPitch = Value;
                                        break;
                                    case 55:
                                        AxisControl1.ari_SysParam1.TrgPulseWidth = Value;
                                        break;
                                    case 56:
                                        AxisControl1.ari_SysParam1.TrgLogic = Value;
                                        break;
                                    case 61:
                                        AxisControl1.ari_SysParam1.Excitation = Value;
                                        break;
                                    case 62:
                                        // ServoUsed from 62, ServoAlarmValid from 63 and
                                        // MictoStepMode from 65 are stored. Number 64 is not
                                        // listed, so it reaches the default.
                                        AxisControl1.ari_SysParam1.ServoUsed = Value;
                                        break;
                                    case 63:
                                        AxisControl1.ari_SysParam1.ServoAlarmValid = Value;
                                        break;
                                    case 65:
                                        AxisControl1.ari_SysParam1.MictoStepMode = Value;
                                        break;
                                    case 99:
                                        // Number 99 is the highest number handled anywhere in this
                                        // method. The numbers between 65 and 99 fall to the
                                        // default.
                                        AxisControl1.ari_SysParam1.StopEmg = Value;
                                        break;
                                    // Numbers 4, 5, 17 to 20, 24 to 30, 38 to 40, 45 to 50, 57 to
                                    // 60, 64, 66 to 98 and anything above 99 are read and dropped
                                    // here.
                                    default:
                                        break;
                                }
                                break;
                            // This mirrors the "ja" branch with ari_SysParam2 as the destination.
                            // The case list matches the one above number for number.
                            default:
                                switch (SYS_Number)
                                {
                                    case 1:
                                        // Example: ControllerType "TAURUS", Language "en",
                                        // SYS_Number 1 and a read of 1000 store 1000 in
                                        // ari_SysParam2.OrgOffset, not in a speed field as the SC
                                        // families would.
                                        AxisControl1.ari_SysParam2.OrgOffset = Value;
                                        break;
                                    case 2:
                                        AxisControl1.ari_SysParam2.OrgType = Value;
                                        break;
                                    case 3:
                                        AxisControl1.ari_SysParam2.OrgScanSpeed = Value;
                                        break;
                                    case 6:
                                        AxisControl1.ari_SysParam2.PmPrescale = Value;
                                        break;
                                    case 7:
                                        AxisControl1.ari_SysParam2.PmRotateChange = Value;
                                        break;
                                    case 8:
                                        AxisControl1.ari_SysParam2.LimitSwap = Value;
                                        break;
                                    case 9:
                                        AxisControl1.ari_SysParam2.PmClock = Value;
                                        break;
                                    case 10:
                                        AxisControl1.ari_SysParam2.PmLogic = Value;
                                        break;
                                    case 11:
                                        AxisControl1.ari_SysParam2.BacklashPulse = Value;
                                        break;
                                    case 12:
                                        AxisControl1.ari_SysParam2.BacklashType = Value;
                                        break;
                                    case 13:
                                        AxisControl1.ari_SysParam2.SoftLimitSetting = Value;
                                        break;
                                    case 14:
                                        AxisControl1.ari_SysParam2.CwLimitPulse = Value;
                                        break;
                                    case 15:
                                        AxisControl1.ari_SysParam2.CcwLimitPulse = Value;
                                        break;
                                    case 16:
                                        AxisControl1.ari_SysParam2.TopSpeedLimit = Value;
                                        break;
                                    case 21:
                                        AxisControl1.ari_SysParam2.LimitLogic = Value;
                                        break;
                                    case 22:
                                        AxisControl1.ari_SysParam2.NOrgSignalLogic = Value;
                                        break;
                                    case 23:
                                        AxisControl1.ari_SysParam2.OrgSignalLogic = Value;
                                        break;
                                    case 31:
                                        AxisControl1.ari_SysParam2.EncMultiplicity = Value;
                                        break;
                                    case 32:
                                        AxisControl1.ari_SysParam2.EncPrescale = Value;
                                        break;
                                    case 33:
                                        AxisControl1.ari_SysParam2.EncCalcNum = Value;
                                        break;
                                    case 34:
                                        AxisControl1.ari_SysParam2.EncCalcDen = Value;
                                        break;
                                    case 35:
                                        AxisControl1.ari_SysParam2.EncRotateChange = Value;
                                        break;
                                    case 36:
                                        AxisControl1.ari_SysParam2.EncZphaseLogic = Value;
                                        break;
                                    case 37:
                                        AxisControl1.ari_SysParam2.EncSyncWrite = Value;
                                        break;
                                    case 41:
                                        AxisControl1.ari_SysParam2.FeedBack = Value;
                                        break;
                                    case 42:
                                        AxisControl1.ari_SysParam2.PermitRange = Value;
                                        break;
                                    case 43:
                                        AxisControl1.ari_SysParam2.RetryCount = Value;
                                        break;
                                    case 44:
                                        AxisControl1.ari_SysParam2.WaitTime = Value;
                                        break;
                                    case 51:
                                        AxisControl1.ari_SysParam2.TrgSource = Value;
                                        break;
                                    case 52:
                                        AxisControl1.ari_SysParam2.TrgEdge = Value;
                                        break;
                                    case 53:
                                        AxisControl1.ari_SysParam2.TrgPitch = Value;
                                        break;
                                    case 54:
                                        AxisControl1.ari_SysParam2.TrgEncPitch = Value;
                                        break;
                                    case 55:
                                        AxisControl1.ari_SysParam2.TrgPulseWidth = Value;
                                        break;
                                    case 56:
                                        AxisControl1.ari_SysParam2.TrgLogic = Value;
                                        break;
                                    case 61:
                                        AxisControl1.ari_SysParam2.Excitation = Value;
                                        break;
                                    case 62:
                                        AxisControl1.ari_SysParam2.ServoUsed = Value;
                                        break;
                                    case 63:
                                        AxisControl1.ari_SysParam2.ServoAlarmValid = Value;
                                        break;
                                    case 65:
                                        AxisControl1.ari_SysParam2.MictoStepMode = Value;
                                        break;
                                    case 99:
                                        AxisControl1.ari_SysParam2.StopEmg = Value;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // This ends the last group. There is no default after it, so a
                        // ControllerType outside the twelve listed names leaves the method having
                        // read a value and stored nothing.
                        break;
                }

            }
            catch
            {                                
                // A bare throw rethrows the caught exception with its original stack trace.
                // Callers therefore see exactly what the overload or a field access raised, and
                // this method adds no handling or message of its own.
                throw;
            }
        }
    }

    #endregion
}
