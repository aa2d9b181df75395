/*
 * Connects StageControl to StandIn and checks what the connection learns: the controller type, its
 * axes and its version text. It also checks the two ways a connection fails, a port that accepts
 * but stays silent and a port nothing listens on, which PortAvailable tells apart.
 */
namespace StageControl.Tests
{
    using System.Net;
    using System.Net.Sockets;
    using Xunit;

    public class ConnectTests
    {
        /// <summary>
        /// After connecting, an absolute move on axis 1 is waited out, and both the panel's pulse
        /// count and the controller's RDP1 answer must read 1000.
        /// </summary>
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

        [Fact]
        public void ConnectReportsAControllerThatDoesNotAnswerAndAPortNothingListensOn()
        {
            using (var s = new StandIn(connect: false))
            {
                // A listener that takes the connection and never answers.
                var silent = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the system pick a free port. Stopping the listener after the first
                // Connect frees that port, so the second Connect meets a closed port.
                silent.Start();
                s.Control.TcpIPPort = ((IPEndPoint)silent.LocalEndpoint).Port;
                s.Control.Connect();
                silent.Stop();
                Assert.False(s.Control.Connected);
                Assert.True(s.Control.PortAvailable);
                Assert.Contains("The controller does not answer.", s.Control.StatusText);

                // Now nothing listens on that port.
                s.Control.Connect();
                Assert.False(s.Control.Connected);
                Assert.False(s.Control.PortAvailable);
                Assert.Contains("I can not open the port.", s.Control.StatusText);
            }
        }
    }
}
