/*
 * Transfers the table of 240 group names, each a 16-byte record, between Form1.GroepTypeVars and
 * the device in either direction. Over the LAN, Lan records the code ("G1" send, "g1" receive),
 * sets the status and arms a timer. tim_Tick then runs LanSendAll or LanReceiveAll and reports the
 * result through SendOK/SendNOK or ReceiveOK/ReceiveNOK. Over the serial port, PortSendAll or
 * PortReceiveAll waits for a byte and writes the code. sp_DataReceived then runs the whole
 * transfer inside the event handler. Both directions check each sent record against a one-byte CRC
 * returned by the device, and received names have trailing spaces trimmed.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.Com
{
    class Groepen : General
    {
        private SerialPort sp;
        private int message;
        private int ModuleType;
        private Timer tim = new Timer();
        /// <summary>
        /// Set to 1 while sp_DataReceived is transferring. It is swapped atomically so that
        /// overlapping DataReceived events return at once.
        /// </summary>
        private int busy;
        public Groepen(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
        }
        public Groepen()
            : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }

        /// <summary>
        /// ModuleType is stored but not read anywhere in this class. The transfer itself starts
        /// from tim_Tick after the 10 ms interval.
        /// </summary>
        public void Lan(string codes, int moduletype)
        {
            Form1.code = codes;
            ModuleType = moduletype;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "G1") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "g1") Globals.glForm1.StatusText.Text = "Ontvangen";
            tim.Interval = 10;
            tim.Enabled = true;
        }

        private void tim_Tick(object sender, EventArgs e)
        {
            tim.Enabled = false;
            if (Form1.code == "G1")
            {
                if (LanSendAll())
                {
                    // All result handlers use 240, the record count, so the progress bar ends at
                    // full or at zero.
                    SendOK(240);
                }
                else
                {
                    SendNOK(240);
                }
            }
            if (Form1.code == "g1")
            {
                if (LanReceiveAll())
                {
                    ReceiveOK(240);
                }
                else
                {
                    ReceiveNOK(240);
                }
            }
            LanDisconnect();
            StatusDefault();
        }

        /// <summary>
        /// Sends one intro and one 16-byte record per group, and waits for the device's CRC after
        /// each record. The first failure returns false without sending the rest.
        /// </summary>
        private Boolean LanSendAll()
        {
            int adbit9 = 68;
            int adbit8 = 0;
            for (int i = 0; i < 240; i++)
            {
                adbit9 = 68;
                adbit8 = 0;
                // Device address is 68 * 256 + i * 16, split into a high byte adbit9 and a low
                // byte adbit8. For example, i = 20 gives 320, so adbit9 = 69 and adbit8 = 64. The
                // last record, i = 239, gives 3824, so adbit9 = 82 and adbit8 = 240.
                adbit8 = i * 16;
                if (adbit8 > 255)
                {
                    adbit9 = Convert.ToByte(adbit9 + (adbit8 / 256));
                    adbit8 = adbit8 - ((adbit9 - 68) * 256);
                }

                LanIntro[0] = 0xED;
                LanIntro[1] = Convert.ToByte('G');
                LanIntro[2] = Convert.ToByte('1');
                LanIntro[3] = 0xA0;
                LanIntro[4] = Convert.ToByte(adbit9);
                LanIntro[5] = Convert.ToByte(adbit8);
                // 0x10 is the record length that follows, matching the 16 bytes written below.
                LanIntro[6] = 0x10;
                if (!(LanSendIntro(LanIntro, 16)))return false;

                // The CRC is accumulated per record, so it restarts at zero for each group.
                Crc = 0;
                for (int t = 0; t < 16; t++)
                {
                    try
                    {
                        // Names shorter than 16 characters make Substring throw, and the catch
                        // pads those positions with a space (32). Non-ASCII characters are encoded
                        // by ASCIIEncoding as '?'.
                        byte[] ascii14 = ASCIIEncoding.ASCII.GetBytes(Form1.GroepTypeVars[i].Groep.Substring(t, 1));
                        AddCrc(ascii14[0]);
                        LanOutput[t] = ascii14[0];
                    }
                    catch (Exception)
                    {
                        AddCrc(32);
                        LanOutput[t] = 32;
                    }
                }
                LanSendOutput(LanOutput, 16);
                // The device answers each record with one byte holding its CRC. A missing reply
                // within 1000 ms or a mismatch aborts the whole send.
                if (Receive(1000))
                {
                    if (!(LanInput[0] == Crc))
                    {
                        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(i) + ":\n\nMAX CRC = " + Convert.ToString(LanInput[0]) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                Globals.glForm1.SetStatusBar2(i, 240, "Versturen");
            }
            return true;
        }

        private Boolean LanReceiveAll()
        {
            int adbit9 = 68;
            int adbit8 = 0;
            // Only one intro is sent, pointing at the start address (68, 0). The device then
            // streams all 240 records, each read by a separate Receive.
            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('g');
            LanIntro[2] = Convert.ToByte('1');
            LanIntro[3] = 0xA0;
            LanIntro[4] = Convert.ToByte(adbit9);
            LanIntro[5] = Convert.ToByte(adbit8);
            if (!(LanSendIntro(LanIntro, 16)))return false;
            else
            {
                for (int i = 0; i < 240; i++)
                {
                    if (Receive(1000))
                    {
                        Form1.GroepTypeVars[i].Groep = "";
                        for (int j = 0; j < 16; j++)
                        {
                            // Each byte becomes the char with the same code, so byte values above
                            // 127 are kept as Latin-1 characters rather than replaced.
                            Form1.GroepTypeVars[i].Groep = Form1.GroepTypeVars[i].Groep + (Convert.ToChar(LanInput[j]));
                        }
                        // A record whose second byte is 0xFF is stored as "-" instead of its raw
                        // bytes.
                        if (Convert.ToChar(Form1.GroepTypeVars[i].Groep.Substring(1, 1)) == Convert.ToChar(0xFF)) Form1.GroepTypeVars[i].Groep = "-";
                        SpatiesAftrekken(i);
                        Globals.glForm1.SetStatusBar2(i, 240, "Ontvangen");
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
        /// Strips trailing spaces but never shortens below one character. For example, "AB  "
        /// becomes "AB" and "    " becomes a single space. An empty string is left untouched
        /// because the loop never runs.
        /// </summary>
        private void SpatiesAftrekken(int index)
        {
            string s = Form1.GroepTypeVars[index].Groep;
            int x = s.Length - 1;
            int length = s.Length;
            for (int i = 0; i < length; i++)
            {
                if ((s.Substring(x, 1) == " ") && (s.Length != 1))
                {
                    s = s.Substring(0, x);
                    x--;
                }
                else
                {
                    // Reached at the first non-space or when one character is left, which always
                    // happens within length iterations.
                    Form1.GroepTypeVars[index].Groep = s;
                    return;
                }
            }
        }

        public void PortSendAll(string codes)
        {
            // Form1.code is cleared before the port opens. A DataReceived raised for the handshake
            // byte therefore falls into the empty case and does nothing. The code is set only
            // after that byte has been read.
            Form1.code = "";

            try { sp.Open(); }
            catch (System.IO.IOException f1) { MessageBox.Show(f1.Message); Form1.code = ""; return; }
            catch (System.UnauthorizedAccessException f2) { MessageBox.Show(f2.Message); sp.Close(); Form1.code = ""; return; }
            sp.DiscardInBuffer();
            try
            {
                // Waits up to 2000 ms for the device to send any byte before requesting the
                // transfer. A timeout leaves the code empty and closes the port.
                int Message = sp.ReadByte();
                Form1.code = codes;
                sp.Write("G1");
            }
            catch (TimeoutException) { Form1.code = ""; sp.Close(); }
        }

        public void PortReceiveAll(string codes)
        {
            // Same handshake as PortSendAll, but it requests the receive direction with "g1".
            Form1.code = "";
            try { sp.Open(); }
            catch (System.IO.IOException f1) { MessageBox.Show(f1.Message); Form1.code = ""; return; }
            catch (System.UnauthorizedAccessException f2) { MessageBox.Show(f2.Message); sp.Close(); Form1.code = ""; return; }
            sp.DiscardInBuffer();
            try
            {
                int Message = sp.ReadByte();
                Form1.code = codes;
                sp.Write("g1");
            }
            catch (TimeoutException) { Form1.code = ""; sp.Close(); }
        }

        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only one handler runs the transfer; events raised while it runs are ignored.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // The full table transfer runs inside this handler, so each read may wait up to 10 s.
            // sp_Disposed restores 2000 ms.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;

                    case "g1":
                        // The device echoes 'g' (103) to accept a receive request. Anything else
                        // shows "No Lock" and closes the port. The finally block still clears busy
                        // on this return.
                        if (!(sp.ReadByte() == 103))
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        else
                        {
                            // Progress is counted in bytes, 240 records × 16 = 3840.
                            Globals.glForm1.SetStatusBar(0, 3840, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            int adbit8 = 0;
                            int adbit9 = 68;
                            // Tells the device to start at address (68, 0). All 240 records are
                            // then read byte by byte without per-record CRC.
                            WriteControlByte(0xA0, Convert.ToByte(adbit9), Convert.ToByte(adbit8), 0, 3);
                            for (int i = 0; i < 240; i++)
                            {
                                Form1.GroepTypeVars[i].Groep = "";
                                for (int j = 0; j < 16; j++)
                                {
                                    Form1.GroepTypeVars[i].Groep = Form1.GroepTypeVars[i].Groep + (Convert.ToChar(sp.ReadByte()));
                                    Globals.glForm1.SetStatusBar(i * 16 + j, 3840, "Ontvangen");
                                }
                                if (Convert.ToChar(Form1.GroepTypeVars[i].Groep.Substring(1, 1)) == Convert.ToChar(0xFF)) Form1.GroepTypeVars[i].Groep = "-";
                                SpatiesAftrekken(i);
                            }
                            // ReceiveOK saves the project, so it is marshalled to the UI thread
                            // with Invoke.
                            Globals.glForm1.Invoke((MethodInvoker)delegate { ReceiveOK(240); });
                            sp.Close();
                        }
                        break;

                    case "G1":
                        // The device echoes 'G' (71) to accept a send request.
                        if (!(sp.ReadByte() == 71))
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        else
                        {
                            Globals.glForm1.SetStatusBar(0, 3840, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            int adbit8 = 0;
                            int adbit9 = 68;
                            for (int i = 0; i < 240; i++)
                            {
                                adbit8 = 0;
                                adbit9 = 68;
                                // Same address split as LanSendAll, e.g. i = 16 gives 256 → adbit9
                                // = 69, adbit8 = 0.
                                adbit8 = adbit8 + (i * 16);
                                if (adbit8 > 255)
                                {
                                    adbit9 = Convert.ToByte(adbit9 + (adbit8 / 256));
                                    adbit8 = adbit8 - ((adbit9 - 68) * 256);
                                }

                                WriteControlByte(0xA0, Convert.ToByte(adbit9), Convert.ToByte(adbit8), 16, 4);
                                Crc = 0;
                                for (int t = 0; t < 16; t++)
                                {
                                    try
                                    {
                                        // Each character is written as a one-character string
                                        // using the port's encoding. The CRC is computed from the
                                        // ASCII bytes of the same character. A short name throws
                                        // here and is replaced by a space, just as in LanSendAll.
                                        sp.Write(Form1.GroepTypeVars[i].Groep.Substring(t, 1));

                                        byte[] ascii16 = ASCIIEncoding.ASCII.GetBytes(Form1.GroepTypeVars[i].Groep.Substring(t, 1));
                                        AddCrc(ascii16[0]);
                                        Globals.glForm1.SetStatusBar(i * 16 + t, 3840, "Versturen");
                                    }
                                    catch (Exception)
                                    {
                                        sp.Write(" ");
                                        AddCrc(32);
                                        Globals.glForm1.SetStatusBar(i * 16 + t, 3840, "Versturen");
                                    }
                                }
                                // Reads the device's CRC byte for this record. A mismatch reports
                                // the record index and both values, then abandons the remaining
                                // records.
                                message = sp.ReadByte();
                                if (!(message == Crc))
                                {
                                    MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(i) + ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    sp.Close();
                                    Globals.glForm1.SetStatusBar(0, 3840, "Error !");
                                    return;
                                }
                                System.Threading.Thread.Sleep(1);
                            }
                            Globals.glForm1.Invoke((MethodInvoker)delegate { SendOK(240); });
                            sp.Close();
                        }
                        break;
                }
            }
            catch (TimeoutException ex)
            {
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                // Runs on every exit, including early returns and timeouts, so the next
                // DataReceived can start a transfer.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        private void sp_Disposed(object sender, EventArgs e)
        {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            StatusDefault();
        }

        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar2(aantal, aantal, "OK !");
            // EditVars[11].Max is 0 after a successful send and 1 after a failed one.
            Form1.EditVars[11].Max = 0;
        }

        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar2(0, aantal, "Error !");
            Form1.EditVars[11].Max = 1;
        }

        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar2(aantal, aantal, "OK !");
            Form1.EditVars[11].Max = 0;
            // A receive marks the data as loaded and saves the project even when it failed
            // part-way. The records already read remain in GroepTypeVars.
            Form1.EditVars[11].File = 1;
            Form1.SaveProject();
        }

        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar2(0, aantal, "Error !");
            Form1.EditVars[11].Max = 0;
            Form1.EditVars[11].File = 1;
            Form1.SaveProject();
        }
    }
}
