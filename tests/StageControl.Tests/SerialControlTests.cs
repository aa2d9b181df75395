/*
 * Tests SerialControl's framing, reply parsing and reply filtering over TCP against
 * LoopbackController, a server that takes one connection on a background thread. The server stores
 * each request frame in Frames and answers with a reply worked out from the frame's text. It
 * writes that reply in two halves 30 ms apart, so the client has to join partial reads. Each test
 * points a Link at the server's port and then checks Link.Param and the recorded frames.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using Link = global::SerialControl.SerialControl;

namespace StageControl.Tests
{
    /// <summary>SerialControl against a controller stand-in on a loopback socket.</summary>
    public class SerialControlTests
    {
        /// <summary>
        /// Accepts one connection, records every request frame (STX .. CR LF) and writes the
        /// answer for its text in two pieces, so replies arrive split.
        /// </summary>
        private sealed class LoopbackController : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port, and Port reads the chosen one back after
            /// Start.
            /// </summary>
            private readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Filled on the server thread. Each Add is made under a lock on the list itself.
            /// </summary>
            public readonly List<string> Frames = new List<string>();

            public LoopbackController(Func<string, string> answer)
            {
                Listener.Start();
                new Thread(() => Serve(answer)) { IsBackground = true }.Start();
            }

            public int Port => ((IPEndPoint)Listener.LocalEndpoint).Port;

            private void Serve(Func<string, string> answer)
            {
                try
                {
                    using (TcpClient client = Listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        StringBuilder frame = new StringBuilder();
                        int b;
                        // Reads one byte at a time until the peer closes, when ReadByte returns
                        // -1. A frame ends at CR LF.
                        while ((b = stream.ReadByte()) >= 0)
                        {
                            frame.Append((char)b);
                            if (!frame.ToString().EndsWith("\r\n")) continue;
                            string text = frame.ToString();
                            frame.Clear();
                            lock (Frames) Frames.Add(text);
                            // The answer function sees the text without the STX and the line end,
                            // for example "APS1/4/1000/1". A null answer sends nothing, which lets
                            // a test make a request time out.
                            string reply = answer(text.Trim('\u0002', '\r', '\n'));
                            if (reply == null) continue;
                            byte[] bytes = Encoding.ASCII.GetBytes(reply);
                            // With an odd length the first write takes the shorter half: a 9-byte
                            // reply goes out as 4 bytes and then 5.
                            stream.Write(bytes, 0, bytes.Length / 2);
                            Thread.Sleep(30);
                            stream.Write(bytes, bytes.Length / 2, bytes.Length - bytes.Length / 2);
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped at the end of the test.
                }
            }

            /// <summary>
            /// Stopping the listener makes a waiting AcceptTcpClient or a later read throw, which
            /// Serve catches.
            /// </summary>
            public void Dispose() => Listener.Stop();
        }

        /// <summary>
        /// TcpIpSelected makes the link use the socket at this address and port.
        /// </summary>
        private static Link Connect(LoopbackController controller) =>
            new Link { TcpIpSelected = true, IPAddress = "127.0.0.1", TcpIPPort = controller.Port };

        /// <summary>Answers "C TAB echo" for every request.</summary>
        private static string Complete(string text) => "C\t" + text.Split('/')[0] + "\r\n";

        [Fact]
        public void SendsFramedCommandAndResetsTheSendingFields()
        {
            using (var controller = new LoopbackController(Complete))
            using (Link link = Connect(controller))
            {
                // The command, the parameter-set number and the appended values build
                // "APS1/4/1000/1". The reply is "C TAB APS1" because Complete echoes the text
                // before the first slash.
                link.Param.SendingCommand = "APS";
                link.Param.SendingPmNo = 1;
                link.Param.SendingParameterAppend(4);
                link.Param.SendingParameterAppend("1000");
                link.Param.SendingParameterAppend(1);
                Assert.Equal("C\tAPS1", link.SendRemoteCommand(1000));
                // A second send with no new fields writes "APS1": the appended values were cleared
                // after the first send, while the command and number stayed.
                link.SendRemoteCommand(1000);

                // SendingText is sent as it stands and then parsed into SendingCommand and
                // SendingPmNo before being cleared, so the next send rebuilds "CST2" from those
                // fields.
                link.Param.SendingText = "CST2/1/50";
                link.SendRemoteCommand(1000);
                Assert.Equal("CST", link.Param.SendingCommand);
                Assert.Equal(2, link.Param.SendingPmNo);
                Assert.Null(link.Param.SendingText);
                link.SendRemoteCommand();

                Assert.Equal(new[] { "\u0002APS1/4/1000/1\r\n", "\u0002APS1\r\n", "\u0002CST2/1/50\r\n", "\u0002CST2\r\n" },
                    controller.Frames);
            }
        }

        [Fact]
        public void SplitsTheReplyIntoItsFields()
        {
            // Split on tabs, this gives status "C", the echo "RTB2", from which the command and
            // number are taken, and the parameters that follow it.
            const string reply = "C\tRTB2\t3\t100\t2000";
            using (var controller = new LoopbackController(text => reply + "\r\n"))
            using (Link link = Connect(controller))
            {
                Assert.Equal(reply, link.SendRemoteCommand("RTB2/3", 1000));
                Assert.Equal(reply, link.Param.ReceivedText);
                Assert.Equal("C", link.Param.ReceivedStatus);
                Assert.Equal("RTB", link.Param.ReceivedCommand);
                Assert.Equal(2, link.Param.RecievedPmNo);
                Assert.Equal(new[] { "3", "100", "2000" }, link.Param.RecievedParameters);
                // ReceivedWords[0] is the full split of the first reply line, so index 2 is the
                // first parameter.
                Assert.Equal("3", link.Param.ReceivedWords[0][2]);
            }
        }

        [Fact]
        public void ReplyThatNeverComesLeavesTheReceivedFieldsEmpty()
        {
            using (var controller = new LoopbackController(text => text == "RDP1" ? "C\tRDP1\t1000\r\n" : null))
            using (Link link = Connect(controller))
            {
                link.SendRemoteCommand("RDP1", 1000);
                Assert.Equal("C", link.Param.ReceivedStatus);

                // RDP2 gets no answer within 200 ms, so an empty string comes back and every
                // received field left over from RDP1 is reset.
                Assert.Equal("", link.SendRemoteCommand("RDP2", 200));
                Assert.Equal("", link.Param.ReceivedText);
                Assert.Null(link.Param.ReceivedStatus);
                Assert.Null(link.Param.ReceivedCommand);
                Assert.Empty(link.Param.RecievedParameters);
                Assert.Empty(link.Param.ReceivedWords);
            }
        }

        [Fact]
        public void StrayRepliesAreSkippedAndListedOnesTakenOffTheReplyList()
        {
            // All four lines arrive for one request: an STP1 reply, a noise line, an APS1 reply
            // and then RDP1's answer.
            using (var controller = new LoopbackController(text => "C\tSTP1\r\nnoise\r\nC\tAPS1\r\nC\tRDP1\t5\r\n"))
            using (Link link = Connect(controller))
            {
                link.ReplyListAddCommand("STP");
                link.ReplyListAddCommand("RDP");

                // The STP1 reply is taken off the reply list, and the noise and APS1 lines are
                // skipped. RDP1's reply ends the wait and is removed as well, which leaves the
                // list empty.
                Assert.Equal("C\tRDP1\t5", link.SendRemoteCommand("RDP1", 1000));
                Assert.Equal(new[] { "5" }, link.Param.RecievedParameters);
                Assert.Empty(link.ReplyList);
            }
        }
    }
}
