/*
 * Sends a command and a block of data bytes to the device, over the LAN link or over the serial
 * port. The LAN path is timer-driven: Lan stores the arguments and arms a 10 ms timer. tim_Tick
 * then runs LanSend on the UI thread and always disconnects afterwards. The serial path is a
 * handshake. PortSend opens the port, waits for any byte and writes the two command bytes.
 * sp_DataReceived then checks the device's reply byte, writes the data block and closes the port.
 * Both paths share sendbyte, commando and lengte, which are only valid until the next call
 * replaces them.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MaxTool.Com
{
    class ArtPort : General
    {
        /// <summary>
        /// Set by Lan or PortSend and read later by tim_Tick or sp_DataReceived, so a second call
        /// before then overwrites the pending data.
        /// </summary>
        private byte[] sendbyte;
        private byte[] commando;
        private int lengte;
        private SerialPort sp;
        private Timer tim = new Timer();
        public ArtPort(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
        }
        public ArtPort()
            : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }

        /// <summary>
        /// Only stores the arguments and starts a one-shot timer. The actual send happens in
        /// tim_Tick, whose handler is attached only by the parameterless constructor.
        /// </summary>
        public void Lan(string codes, byte[] command, byte[] b, int l)
        {
            Form1.code = codes;
            sendbyte = b;
            commando = command;
            lengte = l;
            tim.Interval = 10;
            tim.Enabled = true;
        }

        private void tim_Tick(object sender, EventArgs e)
        {
            tim.Enabled = false;
            // Any other code sends nothing but still disconnects and resets the status. The result
            // of LanSend is not checked.
            if ((Form1.code == "C1") || (Form1.code == "C3"))
            {
                LanSend();
            }
            LanDisconnect();
            StatusDefault();
        }

        private Boolean LanSend()
        {
            // The intro frame is marker 0xED followed by the two command bytes, sent as 16 bytes.
            // The remaining positions keep whatever LanIntro already holds.
            LanIntro[0] = 0xED;
            LanIntro[1] = commando[0];
            LanIntro[2] = commando[1];
            if (!(LanSendIntro(LanIntro, 16))) return false;
            else
            {
                // Copies the first lengte bytes, so b must hold at least l bytes.
                for (int i = 0; i < lengte; i++)
                {
                    LanOutput[i] = sendbyte[i];
                }
                LanSendOutput(LanOutput, lengte);
                return true;
            }
        }

        public void PortSend(string codes, byte[] command, byte[] b, int l)
        {
            Form1.code = codes;
            sendbyte = b;
            commando = command;
            lengte = l;

            try { sp.Open(); }
            catch (System.IO.IOException f1) { MessageBox.Show(f1.Message); Form1.code = ""; return; }
            catch (System.UnauthorizedAccessException f2) { MessageBox.Show(f2.Message); sp.Close(); Form1.code = ""; return; }
            sp.DiscardInBuffer();
            try
            {
                // Blocks for up to the 2000 ms ReadTimeout until the device sends any byte, whose
                // value is discarded. A timeout clears Form1.code and closes the port.
                byte Message = (byte)sp.ReadByte();
                sp.Write(commando, 0, 2);
            }
            catch (TimeoutException) { Form1.code = ""; sp.Close(); }
        }

        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            sp.ReadTimeout = 10000;
            try
            {
                int message;
                message = (int)sp.ReadByte();

                // The device must answer with the first command byte. Any other byte ends the
                // exchange without a message.
                if (message != (int)commando[0])
                {
                    sp.Close();
                    return;
                }
                else
                {
                    // Pauses 100 ms after the matching reply before the data block is written in
                    // one call.
                    System.Threading.Thread.Sleep(100);
                    sp.Write(sendbyte, 0, lengte);
                    sp.Close();
                }
            }
            catch (TimeoutException ex)
            {
                // DataReceived runs on a thread-pool thread, so the status label is updated
                // through BeginInvoke on the form.
                Globals.glForm1.BeginInvoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
        }

        private void sp_Disposed(object sender, EventArgs e)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method. This also puts the read timeout back from 10000 to 2000 ms.
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            StatusDefault();
        }
    }
}
