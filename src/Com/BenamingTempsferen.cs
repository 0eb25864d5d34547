/*
 * Transfers 40 sixteen-character description names between Form1.DescriptionTempsferenVars and a
 * device, either over a LAN link through Lan or over a serial port through PortSend and
 * PortReceive. Lan stores the code and starts a one-shot timer whose tick runs LanSend for "N2" or
 * LanReceive for "n2", reports the outcome and disconnects. The serial path opens the port, waits
 * for one byte, writes the code, and sp_DataReceived then carries out the exchange selected by
 * Form1.code. Both paths report through the shared status bar and Form1.EditVars[10].
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace MaxTool.Com
{
    class BenamingTempsferen: General
    {
        /// <summary>
        /// The port whose DataReceived and Disposed events this instance subscribes to; only the
        /// port constructor sets it, so the serial methods need an instance built that way.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Reentrancy flag for sp_DataReceived: 1 while a transfer runs, swapped atomically so a
        /// second DataReceived event during a transfer returns at once.
        /// </summary>
        private int busy;
        /// <summary>
        /// Last byte read in sp_DataReceived, either the device's CRC for a record or one name
        /// character.
        /// </summary>
        private int message;

        /// <summary>
        /// WinForms timer used as a one-shot deferral for the LAN transfer; its Tick is only wired
        /// in the parameterless constructor.
        /// </summary>
        private Timer tim = new Timer();

        /// <summary>
        /// Serial-mode constructor: hooks the port events and sets a 2000 ms read timeout, which
        /// bounds the handshake ReadByte in PortSend and PortReceive.
        /// </summary>
        public BenamingTempsferen(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
        }
        /// <summary>
        /// LAN-mode constructor; it wires only the timer, so Lan works on this instance while the
        /// Port methods do not.
        /// </summary>
        public BenamingTempsferen()
            : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }

        /// <summary>
        /// Starts a LAN transfer: "N2" sends and "n2" receives; any other code still starts the
        /// timer, but tim_Tick then only disconnects and resets the status.
        /// </summary>
        public void Lan(string codes)
        {
            Form1.code = codes;

            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "N2") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "n2") Globals.glForm1.StatusText.Text = "Ontvangen";

            // A 10 ms interval lets Lan return to the message loop before tim_Tick begins the
            // blocking transfer.
            tim.Interval = 10;
            tim.Enabled = true;
        }
        private void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires only once per Lan call.
            tim.Enabled = false;

            if (Form1.code == "N2")
            {
                if (LanSend())
                {
                    SendOK(40);
                }
                else
                {
                    SendNOK(40);
                }
            }
            if (Form1.code == "n2")
            {
                if (LanReceive())
                {
                    ReceiveOK(40);

                }
                else
                {
                    ReceiveNOK(40);
                }
            }

            // Runs after either outcome, and also when the code matched neither branch.
            LanDisconnect();
            StatusDefault();
        }
        /// <summary>
        /// Sends the 40 names one record at a time: an intro packet with the record's address, 16
        /// name bytes, then a one-byte reply that must equal the CRC computed here; any failure
        /// stops the loop and returns false.
        /// </summary>
        private bool LanSend()
        {
            for (int aantal = 0; aantal < 40; aantal++)
            {
                Int32 Adres = 128;    // incl. len en bit 7 om support head dat volgt te tonen (MAX Manager)
                Byte Len = 20;
                // Records sit 16 bytes apart from 128 upward; the address is split into a low byte
                // in Adres and a high part added to Len's base of 20. Example: aantal 8 gives 256,
                // so Len becomes 21 and Adres 0; aantal 39 gives 752, so Len 22 and Adres 240.
                Adres += (aantal * 16);
                if (Adres > 255)
                {
                    Len = Convert.ToByte(Len + ((int)(Adres / 256)));
                    Adres -= ((Len - 20) * 256);
                }

                // LAN paket sturen -------------------------------------------------------------------------------------
                LanIntro[0] = 0xED;
                LanIntro[1] = Convert.ToByte('N');
                LanIntro[2] = Convert.ToByte('2');
                LanIntro[3] = 0xA0;
                LanIntro[4] = Len;
                LanIntro[5] = Convert.ToByte(Adres);
                LanIntro[6] = 0x10;  // aantal getallen

                if (!LanSendIntro(LanIntro, 16)) return false;

                // Tempsferen verzenden
                Crc = 0;
                int i = 0;
                while (i < 16)
                {
                    try
                    {
                        // Substring throws when the name is null or shorter than i+1, so the catch
                        // pads with spaces (32) to exactly 16 bytes; longer names are cut at 16.
                        // ASCII encoding turns non-ASCII characters into '?'.
                        Byte[] b = ASCIIEncoding.ASCII.GetBytes(Form1.DescriptionTempsferenVars[aantal].Name.Substring(i, 1));
                        LanOutput[i] = b[0];
                        AddCrc(b[0]);
                    }
                    catch (Exception)
                    {
                        LanOutput[i] = 32;
                        AddCrc(32);
                    }
                    i++;
                }
                LanSendOutput(LanOutput, 16);

                // No reply within 1000 ms ends the transfer as failed, without a message box.
                if (Receive(1000))
                {
                    if (LanInput[0] != Crc)
                    {
                        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(aantal) + ":\n\nMAX CRC = "
                            + Convert.ToString(LanInput[0]) +
                            "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // --------------------------------------------------------------------------------------------------------
                Globals.glForm1.SetStatusBar(aantal, 40, "Versturen");
            }
            return true;
        }
        /// <summary>
        /// Receiving uses a single intro packet at address 128 with length byte 20, then reads 40
        /// replies of 16 bytes each.
        /// </summary>
        private bool LanReceive()
        {
            // LAN paket sturen -------------------------------------------------------------------------------------
            int Adres = 128;    // incl. len en bit 7 om support head dat volgt te tonen (MAX Manager)
            Byte Len = 20;

            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('n');
            LanIntro[2] = Convert.ToByte('2');
            LanIntro[3] = 0xA0;
            LanIntro[4] = Len;
            LanIntro[5] = Convert.ToByte(Adres);

            if (!LanSendIntro(LanIntro, 16)) return false;
            else
            {
                // Ontvangen
                for (int aantal = 0; aantal < 40; aantal++)
                {

                    if (Receive(1000))
                    {
                        // Bytes of 0xFF are dropped, so unused cells shorten the name; a name made
                        // only of 0xFF becomes "-" so it is never empty. Spaces and all other
                        // bytes are kept as characters.
                        Form1.DescriptionTempsferenVars[aantal].Name = "";
                        for (int u = 0; u < 16; u++)
                        {
                            if (LanInput[u] == 0xFF) Form1.DescriptionTempsferenVars[aantal].Name += "";
                            else Form1.DescriptionTempsferenVars[aantal].Name += Convert.ToChar(LanInput[u]);
                        }
                        if (Form1.DescriptionTempsferenVars[aantal].Name == "") Form1.DescriptionTempsferenVars[aantal].Name = "-";
                    }
                    else
                    {
                        return false;
                    }
                    Globals.glForm1.SetStatusBar(aantal, 40, "Ontvangen");

                }
                return true;
            }
        }
        /// <summary>
        /// Opens the port, discards stale input and waits up to ReadTimeout for any one byte before
        /// writing "N2". Form1.code stays empty until then so sp_DataReceived ignores incoming
        /// bytes; it is set before the write so the device's reply is handled by the "N2" case. On
        /// a timeout the port is closed and the code cleared.
        /// </summary>
        public void PortSend(string codes)
        {
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException message)
            {
                MessageBox.Show(message.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException message)
            {
                MessageBox.Show(message.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            // Discarding before ReadByte means the handshake byte is one that arrived after
            // opening.
            sp.DiscardInBuffer();

            try
            {
                sp.ReadByte();
                Form1.code = codes;
                sp.Write("N2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        /// <summary>
        /// Same handshake as PortSend, but writes "n2" so the reply is handled by the receive case.
        /// </summary>
        public void PortReceive(string codes)
        {
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException message)
            {
                MessageBox.Show(message.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException message)
            {
                MessageBox.Show(message.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();

            try
            {
                sp.ReadByte();
                Form1.code = codes;
                sp.Write("n2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        /// <summary>
        /// Runs on the serial port's event thread, so label text is changed through Form1.Invoke.
        /// The selected case performs the whole transfer inside this one event and then closes the
        /// port.
        /// </summary>
        void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // If a transfer is already running, return at once; the finally resets the flag on
            // every exit, the early returns included.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // Raised to 10 s for the transfer; sp_Disposed sets it back to 2000.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    // Bytes arriving with no pending code only reset the cursor.
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;
                    #region Code N2
                    case "N2":
                        // The device must echo 'N' first; anything else shows "No Lock" and closes
                        // the port.
                        if (sp.ReadByte() != 'N')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 40, "Zoeken");
                        System.Threading.Thread.Sleep(100);

                        int nr;
                        Int32 adres;
                        Byte len;
                        Byte[] b;

                        // Varabelen versturen
                        for (nr = 0; nr < 40; nr++)
                        {
                            adres = 128;    // incl. len en bit 7 om support head dat volgt te tonen (MAX Manager)
                            len = 20;

                            // Same address split as LanSend: nr 8 gives len 21 and adres 0.
                            adres += (nr * 16);
                            if (adres > 255)
                            {
                                len = Convert.ToByte(len + ((int)(adres / 256)));
                                adres -= ((len - 20) * 256);
                            }
                            // Request header for one record of 16 values, followed by the 16 name
                            // characters and then the device's CRC byte.
                            WriteControlByte(0xA0, Convert.ToByte(len), Convert.ToByte(adres), 16, 4); // Verzoek voor tempsferen versturen
                            Crc = 0;
                            int i = 0;
                            while (i < 16)
                            {
                                try
                                {
                                    // Short or null names throw in Substring and are padded with a
                                    // space, keeping the CRC in step with the 16 bytes written.
                                    sp.Write(Form1.DescriptionTempsferenVars[nr].Name.Substring(i, 1));
                                    b = ASCIIEncoding.ASCII.GetBytes(Form1.DescriptionTempsferenVars[nr].Name.Substring(i, 1));
                                    AddCrc(b[0]);
                                }
                                catch (Exception)
                                {
                                    sp.Write(" ");
                                    AddCrc(32);
                                }
                                i++;
                            }
                            // Blocking read of the device's CRC; a mismatch reports the failing
                            // record number and aborts the transfer.
                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(40);
                                MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(nr) + ":\n\nMAX CRC = "
                                    + Convert.ToString(message) +
                                    "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(nr, 40, "Versturen");
                            System.Threading.Thread.Sleep(1);
                        }
                        SendOK(40);
                        sp.Close();
                        break;
                    #endregion

                    #region Code n2
                    case "n2":
                        // The receive exchange requires an 'n' echo before anything is read.
                        if (sp.ReadByte() != 'n')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 40, "Zoeken");
                        System.Threading.Thread.Sleep(100);

                        adres = 128;    // incl. len en bit 7 om support head dat volgt te tonen (MAX Manager)
                        len = 20;
                        // One request for all 40 records, after which 640 bytes are read in
                        // sequence.
                        WriteControlByte(0xA0, Convert.ToByte(len), Convert.ToByte(adres), 0, 3); // Verzoek voor Tempsferen versturen

                        // Varabelen ontvangen
                        for (int aantal = 0; aantal < 40; aantal++)
                        {
                            Form1.DescriptionTempsferenVars[aantal].Name = "";
                            for (int u = 0; u < 16; u++)
                            {
                                // 0xFF bytes are skipped, as in LanReceive.
                                message = sp.ReadByte();
                                if (message == 0xFF) Form1.DescriptionTempsferenVars[aantal].Name += "";
                                else Form1.DescriptionTempsferenVars[aantal].Name += Convert.ToChar(message);
                            }
                            if (Form1.DescriptionTempsferenVars[aantal].Name == "") Form1.DescriptionTempsferenVars[aantal].Name = "-";
                            Globals.glForm1.SetStatusBar(aantal, 40, "Ontvangen");
                        }
                        ReceiveOK(40);
                        sp.Close();
                        break;
                    #endregion
                }
            }
            catch (TimeoutException message)
            {
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(message.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sp.Close();
            }
            finally
            {
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }
        /// <summary>
        /// Detaches both handlers and restores the 2000 ms timeout when the port is disposed, so
        /// this instance stops reacting to it.
        /// </summary>
        void sp_Disposed(object sender, EventArgs e)
        {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            StatusDefault();
        }
        /// <summary>
        /// Fills the bar completely and sets EditVars[10].Max to 0; SendNOK resets the bar and sets
        /// it to 1 instead.
        /// </summary>
        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[10].Max = 0;

        }
        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[10].Max = 1;
        }
        /// <summary>
        /// Both receive outcomes set Max 0 and File 1 and save the project, so a failed receive
        /// also saves the names received before the failure.
        /// </summary>
        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[10].Max = 0;
            Form1.EditVars[10].File = 1;
            Form1.SaveProject();
        }
        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[10].Max = 0;
            Form1.EditVars[10].File = 1;
            Form1.SaveProject();

        }
    }
}
