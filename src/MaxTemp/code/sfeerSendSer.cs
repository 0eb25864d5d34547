//sfeerSendSer.cs

using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace MaxTool.MaxTemp.code
{
    class sfeerSendSer:General
    {
        /// <summary>
        /// Created anew by every PortSend call and closed by the handler, which ends the wait
        /// there.
        /// </summary>
        SerialPort sp;
        /// <summary>
        /// Set to 1 while sp_DataReceived runs; an event arriving meanwhile returns at once.
        /// </summary>
        private int busy;
        public sfeerSendSer()
            : base(true)
        {
        }

        public void PortSend(string codes)
        {

            Form1.code = codes;

            // Uses 9600 baud, no parity, 8 data bits and one stop bit; the name "COM1" is replaced
            // at once by the port number from the settings.
            sp = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One);
            sp.PortName = "COM" + Form1.SettingsVars[0].Poort;
            // Handlers are hooked on each new port, and sp_Disposed removes them when the port
            // closes.
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;

            // Waits until sp_Disposed sets allDone, or WriteStartCode does when the port does not
            // open. Reset comes first, so a port that WriteStartCode closes when no byte arrives
            // still releases the wait.
            allDone.Reset();
            // Only the start code goes out here; the transfer itself runs in the "T4" branch below.
            WriteStartCode(sp, "T4");
            
            // Wait until the transfer is complete, pumping messages so that the handler's calls
            // onto this (UI) thread can run.
            while (!allDone.WaitOne(10)) Application.DoEvents();
        }

        void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a thread other than the UI thread and performs the whole upload within this
            // one event.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            sp.ReadTimeout = 10000;

            Globals.glForm1.MousePointer("Waitcursor");

            try
            {
                //verwerk startcodes
                switch (Form1.code)
                {
                    case "":
                        {
                            Globals.glForm1.MousePointer("Default");
                            break;
                        }
                    case "T4":
                        {
                            byte ctr1 = (byte)sp.ReadByte();
                            // The first byte must echo 'T'; any other byte ends the session
                            // without sending data.
                            if (ctr1 != (byte)'T') { Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; }); sp.Close(); return; }
                            Globals.glForm1.SetStatusBar(0, 96, "Zoeken");
                            Thread.Sleep(100);

                            //verstuur hier alle data
                            int adres = 0;
                            int adres2 = 24;

                            // Uploads up to 96 records of 8 bytes each, with record i at address
                            // 0x1800 + 8 × i.
                            for (int i = 0; i < 96; i++)
                            {
                                // Both parts are reset for each record because the split below
                                // rewrites the high byte. For i = 40, 320 gives high byte 25 and
                                // low byte 64; i = 95 gives 26 and 248.
                                adres = 0;
                                adres2 = 24;

                                adres = i * 8;
                                if (adres > 255)
                                {
                                    adres2 = System.Convert.ToByte(adres2 + (adres / 256));
                                    adres = adres - ((adres2 - 24) * 256);
                                }

                                WriteControlByte(sp, (byte)0xa2, System.Convert.ToByte(adres2), System.Convert.ToByte(adres), 8, 4);

                                // The CRC covers only this record's eight bytes, added in the
                                // order they are written.
                                Crc = 0;

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i].Nr);
                                AddCrc(Form1.MaxTempsferenVars[i].Nr);

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i].Ruimte);
                                AddCrc(Form1.MaxTempsferenVars[i].Ruimte);

                                // The action is sent after mapping through the conversion table,
                                // using the To value of its entry.
                                WriteOneByte(sp, System.Convert.ToByte(Form1.ConversieVars[Form1.MaxTempsferenVars[i].Actie].To));
                                AddCrc(System.Convert.ToByte(Form1.ConversieVars[Form1.MaxTempsferenVars[i].Actie].To));

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i].Min);
                                AddCrc(Form1.MaxTempsferenVars[i].Min);

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i]._5);
                                AddCrc(Form1.MaxTempsferenVars[i]._5);

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i]._6);
                                AddCrc(Form1.MaxTempsferenVars[i]._6);

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i]._7);
                                AddCrc(Form1.MaxTempsferenVars[i]._7);

                                WriteOneByte(sp, Form1.MaxTempsferenVars[i]._8);
                                AddCrc(Form1.MaxTempsferenVars[i]._8);

                                // The device replies with one CRC byte per record; any mismatch
                                // stops the upload after both values are shown.
                                int message = sp.ReadByte();
                                if (message != Crc)
                                {
                                    SendNOK();
                                    MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + System.Convert.ToString(i) + ":\n\nMAX CRC = " + System.Convert.ToString(message) + "\nPC CRC = " + System.Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    sp.Close();
                                    return;
                                }
                                Globals.glForm1.SetStatusBar(i, 96, "Versturen");
                                Thread.Sleep(1);

                                // The record whose Nr is 255 is still sent and acknowledged before
                                // the loop stops. SendOK then fills the bar to 96 even if fewer
                                // records went out.
                                if (Form1.MaxTempsferenVars[i].Nr == 255) break; //Als einde lijst dan stop, gelijk aan andere zenders
                            }
                            SendOK();
                            sp.Close();
                            break;
                        }
                }
            }
            catch (TimeoutException exp)
            {
                // A read that outlasts the ten-second timeout marks the upload as failed and
                // closes the port, which releases PortSend.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(exp.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SendNOK();
                sp.Close();
            }
            catch (Exception exp)
            {
                // Any other failure, such as a conversion value above 255, also closes the port,
                // so sp_Disposed releases PortSend.
                MessageBox.Show(exp.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SendNOK();
                sp.Close();
            }
            finally
            {
                // Cleared in finally, so the next event can run.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }

        }

        private void sp_Disposed(object sender, EventArgs e)
        {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);

            // Runs when the port is closed; setting allDone ends the wait loop in PortSend.
            General.StatusDefault();
            General.allDone.Set();

        }

        private void SendOK()
        {
            Globals.glForm1.SetStatusBar(96, 96, "OK !");
            // EditVars[27].Max is 0 after success and 1 after failure.
            Form1.EditVars[27].Max = 0;
        }

        private void SendNOK()
        {
            Globals.glForm1.SetStatusBar(0, 96, "Error !");
            Form1.EditVars[27].Max = 1;
        }

    }
}
