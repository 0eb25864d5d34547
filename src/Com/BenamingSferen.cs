/*
 * Sends the 100 scene names to the device, or reads them back, with each name held as a 16-byte
 * record. Two routes exist. The LAN constructor arms a one-shot timer that Lan starts, and its
 * tick runs LanSend or LanReceive. The serial constructor hooks the port, so that PortSend or
 * PortReceive performs a handshake and sp_DataReceived then streams the records. Both routes are
 * steered by the shared Form1.code value ("N0" to send, "n0" to receive) and end in the same OK
 * and NOK helpers, which set flags in EditVars[8] and, after a receive, save the project.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.IO;

namespace MaxTool.Com
{
    class BenamingSferen : General
    {

        /// <summary>
        /// Port given to the serial constructor; null for an instance built with the LAN
        /// constructor.
        /// </summary>
        SerialPort sp;
        /// <summary>
        /// Set to 1 while sp_DataReceived runs; it is swapped with Interlocked, so a second event
        /// arriving meanwhile returns at once.
        /// </summary>
        int busy;
        /// <summary>
        /// Last byte read in the serial handler, either a CRC reply or a name character.
        /// </summary>
        int message;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread; only the LAN constructor hooks
        /// it.
        /// </summary>
        System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();

        public BenamingSferen(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            // Two seconds bound the handshake read in PortSend and PortReceive; the data handler
            // raises this while a transfer runs.
            sp.ReadTimeout = 2000;
        }

        public BenamingSferen()
            : base(false)
        {
            tim.Tick += new System.EventHandler(tim_Tick);

        }

        /// <summary>
        /// Only records the code, sets the status text and arms the timer; the transfer itself runs
        /// on the first tick, after this method has returned.
        /// </summary>
        public void Lan(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;

            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "N0") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "n0") Globals.glForm1.StatusText.Text = "Ontvangen";
            tim.Interval = 10;
            tim.Enabled = true;
        }

        void tim_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer one-shot. A code other than "N0" or "n0" runs no
            // transfer but still disconnects and resets the status.
            tim.Enabled = false;
            if (Form1.code == "N0")
            {
                if (LanSend())
                {
                    SendOK(100);
                }
                else
                {
                    SendNOK(100);
                }
            }
            if (Form1.code == "n0")
            {
                if (LanReceive())
                {
                    ReceiveOK(100);
                }
                else
                {
                    ReceiveNOK(100);
                }
            }
            LanDisconnect();
            StatusDefault();
        }

        /// <summary>
        /// Each record goes out as an intro naming its address, followed by 16 name bytes. The
        /// device answers with one CRC byte, which must equal the one computed here before the next
        /// record is sent.
        /// </summary>
        bool LanSend()
        {
            for (int i = 0; i < 100; i++)
            {
                int adres = 0;
                int adres2 = 8;

                // Record i starts at 0x0800 + 16 × i, split into a high and a low byte. For i =
                // 20, 320 is above 255, so the high byte becomes 8 + 1 = 9 and the low byte 320 −
                // 256 = 64. The last record, i = 99, lands at 14 and 48.
                adres += i * 16;
                if (adres > 255)
                {
                    adres2 = System.Convert.ToByte(adres2 + (adres / 256));
                    adres = adres - ((adres2 - 8) * 256);
                }

                LanIntro[0] = (byte)0xed;
                LanIntro[1] = System.Convert.ToByte('N');
                LanIntro[2] = System.Convert.ToByte('0');
                LanIntro[3] = (byte)0xa0;
                LanIntro[4] = System.Convert.ToByte(adres2);
                LanIntro[5] = System.Convert.ToByte(adres);
                LanIntro[6] = (byte)16;

                if (!LanSendIntro(LanIntro, 16)) return false;

                // The CRC restarts for each record and covers only its 16 name bytes.
                Crc = 0x00;

                for (int j = 0; j < 16; j++)
                {
                    // A name shorter than 16 characters, or a missing name, makes Substring throw,
                    // and that position is padded with a space that also enters the CRC.
                    // Characters outside ASCII are encoded as '?'.
                    try
                    {
                        byte[] output = System.Text.Encoding.ASCII.GetBytes(Form1.DescriptionSferenVars[i].Name.Substring(j, 1));
                        LanOutput[j] = output[0];
                        AddCrc(output[0]);
                    }
                    catch (Exception exp)
                    {
                        LanOutput[j] = (byte)0x20;
                        AddCrc((byte)0x20);
                    }
                }
                LanSendOutput(LanOutput, 16);

                // When Receive reports no reply, the whole send ends as failed.
                if (Receive(1000))
                {
                    if (LanInput[0] != Crc)
                    {
                        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + System.Convert.ToString(i) + ":\n\nMAX CRC = " + System.Convert.ToString(LanInput[0]) + "\nPC CRC = " + System.Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                Globals.glForm1.SetStatusBar(i, 100, "Versturen");
            }
            return true;
        }

        /// <summary>
        /// A single intro asks for the whole block from address 0x0800; each successful Receive
        /// after it is read as one 16-byte record from LanInput.
        /// </summary>
        bool LanReceive()
        {
            int adres = 0;
            int adres2 = 8;

            LanIntro[0] = (byte)0xed;
            LanIntro[1] = System.Convert.ToByte('n');
            LanIntro[2] = System.Convert.ToByte('0');
            LanIntro[3] = (byte)0xa0;
            LanIntro[4] = System.Convert.ToByte(adres2);
            LanIntro[5] = System.Convert.ToByte(adres);

            if (!LanSendIntro(LanIntro, 16)) return false;
            else
            {
                for (int i = 0; i < 100; i++)
                {
                    if (Receive(1000))
                    {
                            Form1.DescriptionSferenVars[i].Name = "";
                            for (int j = 0; j < 16; j++)
                            {
                                // Bytes of 255 are dropped, so an all-255 record yields an empty
                                // name, which is then stored as "-".
                                if (LanInput[j] == 255) Form1.DescriptionSferenVars[i].Name += "";
                                else Form1.DescriptionSferenVars[i].Name += System.Convert.ToChar(LanInput[j]);
                            }
                            if (Form1.DescriptionSferenVars[i].Name == "") Form1.DescriptionSferenVars[i].Name = "-";
                            Globals.glForm1.SetStatusBar(i, 100, "Ontvangen");
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Clearing the code first makes sp_DataReceived ignore incoming data until the handshake
        /// succeeds. The method waits up to the read timeout for one byte from the device, and only
        /// then sets the code and writes "N0". The reply and the transfer are handled in
        /// sp_DataReceived. If no byte arrives, the port is closed and the code stays empty.
        /// </summary>
        public void PortSend(string codes)
        {
            Form1.code = "";

            try
            {
                // An IOException leaves the port unopened, so only the message is shown.
                sp.Open();
            }
            catch (IOException exp)
            {
                MessageBox.Show(exp.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException exp)
            {
                MessageBox.Show(exp.Message);
                sp.Close();
                Form1.code = "";
                return;
            }

            sp.DiscardInBuffer();
            try
            {
                int tr = sp.ReadByte();
                Form1.code = codes;
                sp.Write("N0");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Same handshake as PortSend, but it ends by writing "n0", so sp_DataReceived reads the
        /// names instead of sending them.
        /// </summary>
        public void PortReceive(string codes)
        {
            Form1.code = "";

            try
            {
                sp.Open();
            }
            catch (IOException exp)
            {
                MessageBox.Show(exp.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException exp)
            {
                MessageBox.Show(exp.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            catch (Exception)
            {
            }

            sp.DiscardInBuffer();
            try
            {
                int tr = sp.ReadByte();
                Form1.code = codes;
                sp.Write("n0");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Runs on a thread other than the UI thread, hence the Invoke calls for the status text;
        /// it reads the whole transfer synchronously within this one event.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (Interlocked.Exchange(ref busy, 1) == 1) return;
            // Allows ten seconds per read while the transfer runs; sp_Disposed sets it back to
            // two.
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
                    case "N0":
                        {
                            // The device must echo 'N' first; any other byte ends the session with
                            // no data sent.
                            byte ctr1 = (byte)sp.ReadByte();
                            if (ctr1 != (byte)'N') { Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; }); sp.Close(); return; }
                            Globals.glForm1.SetStatusBar(0, 100, "Zoeken");
                            Thread.Sleep(100);

                            //verstuur hier alle data
                            for (int i = 0; i < 100; i++)
                            {
                                int adres = 0;
                                int adres2 = 8;

                                adres += i * 16;
                                if (adres > 255)
                                {
                                    adres2 = System.Convert.ToByte(adres2 + (adres / 256));
                                    adres = adres - ((adres2 - 8) * 256);
                                }

                                // Uses the same address split as LanSend, passed to
                                // WriteControlByte before the 16 characters of record i.
                                WriteControlByte((byte)0xa0, System.Convert.ToByte(adres2), System.Convert.ToByte(adres), 16, 4);

                                Crc = 0x00;

                                for (int j = 0; j < 16; j++)
                                {
                                    try
                                    {
                                        // Each character is written as its own string. A short or
                                        // missing name throws, and the gap is padded with a space,
                                        // which enters the CRC in the same order.
                                        sp.Write(Form1.DescriptionSferenVars[i].Name.Substring(j, 1));
                                        byte[] output = System.Text.Encoding.ASCII.GetBytes(Form1.DescriptionSferenVars[i].Name.Substring(j, 1));
                                        AddCrc(output[0]);
                                    }
                                    catch (Exception exp)
                                    {
                                        sp.Write(" ");
                                        AddCrc((byte)0x20);
                                    }
                                }
                                // One CRC byte per record comes back from the device; a mismatch
                                // marks the send as failed and closes the port, so nothing after
                                // that record is sent.
                                message = sp.ReadByte();

                                if (message != Crc)
                                {
                                    SendNOK(100);
                                    MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + System.Convert.ToString(i) + ":\n\nMAX CRC = " + System.Convert.ToString(message) + "\nPC CRC = " + System.Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    sp.Close();
                                    return;
                                }
                                Globals.glForm1.SetStatusBar(i, 100, "Versturen");
                                Thread.Sleep(1);
                            }
                            SendOK(100);
                            // Closing the port disposes it, which runs sp_Disposed and unhooks
                            // these handlers.
                            sp.Close();
                            break;
                        }
                    case "n0":
                        {
                            byte ctr1 = (byte)sp.ReadByte();
                            if (ctr1 != (byte)'n') { Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; }); sp.Close(); return; }
                            Globals.glForm1.SetStatusBar(0, 100, "Zoeken");
                            Thread.Sleep(100);

                            //Verwerk hier alle ontvangen data
                            {
                                int adres = 0;
                                int adres2 = 8;

                                // One request covers all 100 records from address 0x0800; the
                                // handler then reads 1600 bytes in a row, 16 per name, with no CRC
                                // exchange.
                                WriteControlByte((byte)0xa0, System.Convert.ToByte(adres2), System.Convert.ToByte(adres), 0, 3);

                                for (int i = 0; i < 100; i++)
                                {
                                    Form1.DescriptionSferenVars[i].Name = "";
                                    for (int j = 0; j < 16; j++)
                                    {
                                        message = sp.ReadByte();
                                        // Bytes of 255 are skipped as in LanReceive, so an empty
                                        // record becomes "-".
                                        if (message == 255) Form1.DescriptionSferenVars[i].Name += "";
                                        else Form1.DescriptionSferenVars[i].Name += System.Convert.ToChar(message);
                                    }
                                    if (Form1.DescriptionSferenVars[i].Name == "") Form1.DescriptionSferenVars[i].Name = "-";
                                    Globals.glForm1.SetStatusBar(i, 100, "Ontvangen");
                                }
                                ReceiveOK(100);
                                sp.Close();
                            }


                            break;
                        }
                }
            }
            catch (TimeoutException exp)
            {
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(exp.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                // Released in finally, so a later DataReceived event can start a new transfer
                // however this one ended.
                Interlocked.Exchange(ref busy, 0);
            }

        }

        private void sp_Disposed(object sender, EventArgs e)
        {
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method.
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;

            StatusDefault();
        }

        private void SendOK(int aantal) 
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            // Max is 0 after a successful send and 1 after a failed one.
            Form1.EditVars[8].Max = 0;
        }

        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[8].Max = 1;
        }

        /// <summary>
        /// A receive sets File to 1 and saves the project with the names just read.
        /// </summary>
        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[8].Max = 0;
            Form1.EditVars[8].File = 1;
            Form1.SaveProject();
        }

        /// <summary>
        /// Unlike SendNOK, a failed receive still clears Max, sets File and saves the project, so
        /// the names read before the failure are saved.
        /// </summary>
        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[8].Max = 0;
            Form1.EditVars[8].File = 1;
            Form1.SaveProject();
        }
    }
}
