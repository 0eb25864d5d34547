/*
 * Checks that a module write over the network ends when the controller refuses it. A loopback
 * listener on a background thread plays the controller: it takes the program's 16-byte intro and
 * answers with one 32-byte frame whose first byte is 238 and the rest 0xFF. It then holds the
 * socket open for 3 s, so the job has to end on that byte and not on a closed connection. The UI
 * part starts the write, waits for idle, and checks the error message and the intro bytes.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace MaxTool.Tests
{
    public class RefusalTests
    {
        /// <summary>
        /// A controller that refuses module data answers the M0 intro with 238; the program must
        /// report it and end the job instead of waiting for the end byte 171.
        /// </summary>
        [Fact]
        public void ModuleWriteOverLanReportsTheRefusal238()
        {
            var peer = new TcpListener(IPAddress.Loopback, 0);
            peer.Start();
            int port = ((IPEndPoint)peer.LocalEndpoint).Port;
            byte[] intro = new byte[16];
            var answer = new Thread(() =>
            {
                var s = peer.AcceptSocket();
                int got = 0;
                while (got < 16) got += s.Receive(intro, got, 16 - got, SocketFlags.None);
                var frame = new byte[32];
                for (int i = 0; i < 32; i++) frame[i] = 0xFF;
                frame[0] = 238;
                s.Send(frame);
                Thread.Sleep(3000);
                s.Close();
            });
            answer.Start();
            try
            {
                Ui.Run(() =>
                {
                    using (var app = App.Start(port))
                    {
                        Form1.ModGegevens[0, 0] = 0;
                        Ui.Get<System.Windows.Forms.Label>(app.Form, "lblAdresTemp").Text = "0";
                        Ui.Click(app.Form, "WriteTempTSButton");
                        Assert.True(app.WaitIdle(10000));
                        Assert.Contains("Versturen van gegevens niet gelukt (Catch) !", Dialogs.Messages);
                        Assert.Equal((byte)'M', intro[1]);
                        Assert.Equal((byte)'A', intro[3]);
                    }
                });
            }
            finally { answer.Join(); peer.Stop(); }
        }
    }
}
