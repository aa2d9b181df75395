/*
 * Exercises one AxisControl panel with no controller behind it. The tests cover how SetStatus
 * spreads a signal array over the panel's properties and lamps, how PM_Number is checked against
 * the list given to PM_No_Init, how the speed-table ramp values depend on ControllerType, and how
 * the position boxes and the DISP button react to input. Each test builds its own panel, so
 * nothing carries over between them.
 */
namespace StageControl.Tests
{
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The rules of one axis panel that the control's jobs rest on.
    /// </summary>
    public class AxisControlTests
    {
        /// <summary>
        /// The first item goes to BusyStatus and the next four go to StatusSignals. The six-item
        /// call sets BusyStatus to 0, so the three-item call leaving it at 0 shows that length is
        /// ignored.
        /// </summary>
        [Fact]
        public void SetStatusAppliesFiveOrSixSignalsAndIgnoresOtherLengths()
        {
            var axis = new AxisControl();
            axis.SetStatus(new[] { 1, 0, 1, 0, 1 });
            Assert.Equal(1, axis.BusyStatus);
            Assert.Equal(new[] { 0, 1, 0, 1 }, axis.StatusSignals);
            Assert.Equal(Color.DimGray, axis.NORG.BackColor);

            axis.SetStatus(new[] { 0, 0, 0, 1, 1, 1 });
            Assert.Equal(1, axis.InPosition);
            Assert.False(axis.MotorCableConnected);

            axis.SetStatus(new[] { 1, 1, 1 });
            Assert.Equal(0, axis.BusyStatus);
        }

        /// <summary>
        /// Only numbers in the list given to PM_No_Init are taken: 12 is accepted, 5 throws a plain
        /// Exception, and the text "No." reads back as 0.
        /// </summary>
        [Fact]
        public void PmNumberParsesNoNItemsAndRefusesOthers()
        {
            var axis = new AxisControl();
            axis.PM_No_Init(new object[] { 1, "", 12 });
            axis.PM_Number = 12;
            Assert.Equal(12, axis.PM_Number);
            Assert.Throws<System.Exception>(() => axis.PM_Number = 5);
            axis.PM_No.Text = "No.";
            Assert.Equal(0, axis.PM_Number);
        }

        /// <summary>
        /// ARIES takes five items and CRUX takes four. With the same first three items, CRUX gives
        /// 120 deceleration pulses, and its deceleration time equals its acceleration time.
        /// </summary>
        [Fact]
        public void SpeedTableRampPulsesFollowTheControllerFamily()
        {
            var axis = new AxisControl();
            axis.ControllerType = "ARIES";
            axis.SetSelectedSpeedTableParam(new[] { 500, 1000, 16, 8, 1 });
            Assert.Equal(120, axis.AccPulse);
            Assert.Equal(60, axis.DeccPulse);
            Assert.Equal(160, axis.AccTime);

            axis.ControllerType = "CRUX";
            axis.SetSelectedSpeedTableParam(new[] { 500, 1000, 16, 2 });
            Assert.Equal(120, axis.DeccPulse);
            Assert.Equal(axis.AccTime, axis.DecTime);
        }

        /// <summary>
        /// OnMouseWheel is protected, so it is reached by reflection. A delta of -240 is two
        /// notches down and takes 100 to 80, while an empty box stays empty.
        /// </summary>
        [Fact]
        public void MouseWheelStepsThePositionBoxAndPassesOverABoxWithNoNumber()
        {
            var axis = new AxisControl();
            var wheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
            axis.ABS_Position.Text = "100";
            wheel.Invoke(axis.ABS_Position, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -240) });
            Assert.Equal(80, axis.ABS_Pulse);

            axis.REL_Position.Text = "";
            wheel.Invoke(axis.REL_Position, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
            Assert.Equal("", axis.REL_Position.Text);
        }

        /// <summary>
        /// On CRUX, asking for E leaves DISP on P, and the encoder box hides its text by taking its
        /// back colour as its fore colour.
        /// </summary>
        [Fact]
        public void DispButtonSwitchesBetweenPulseAndEncoderExceptOnCrux()
        {
            var axis = new AxisControl();
            axis.SelectDispMode("P");
            axis.DISP.PerformClick();
            Assert.Equal("E", axis.DISP.Text);
            Assert.True(axis.EncoderPosition.Visible || axis.EncoderUnit.ForeColor != axis.EncoderPosition.BackColor);

            axis.ControllerType = "CRUX";
            axis.SelectDispMode("E");
            Assert.Equal("P", axis.DISP.Text);
            Assert.Equal(axis.EncoderPosition.BackColor, axis.EncoderPosition.ForeColor);
        }
    }
}
