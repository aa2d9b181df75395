namespace StageControl.Tests
{
    using Xunit;

    public class ConnectTests
    {
        [Fact]
        public void ConnectIdentifiesTheControllerAndItsAxes()
        {
            using (var s = new StandIn())
            {
                Assert.True(s.Control.Connected);
                Assert.Equal("ARIES", s.Control.ControllerType);
                Assert.Equal(new[] { 1, 2, 3, 4 }, s.Control.AriesAxes);
                Assert.Contains("ARIES Ver.1.5.0", s.Control.StatusText);
                s.Control.ABS_Exec(1, 4, 1000);
                s.WaitIdle();
                Assert.Equal(1000, s.Control.AxisControls1[0].MotorPulse);
                Assert.Equal("1000", s.Query("RDP1")[0]);
            }
        }
    }
}
