/*
 * Moves a table of up to 255 program records of 32 bytes each (Form1.ProgVars) between the PC and
 * a device, in either direction. It can use a LAN link through the base class helpers
 * LanSendIntro, LanSendOutput and Receive, or a serial port. Lan starts the LAN path: it stores
 * the transfer code in the shared Form1.code and arms a timer, and the timer handler then sends
 * ("P0") or receives ("p0") the records and reports the result. PortSend and PortReceive start the
 * serial path: they open the port, wait for a first byte and write the code, and the DataReceived
 * handler does the transfer by switching on Form1.code. Both paths stop after the record whose Nr
 * is 255. Each outgoing record carries a running checksum (Crc, AddCrc), and the device's checksum
 * must match it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace MaxTool.Com
{
    /// <summary>
    /// The constructor decides which path an instance can run. The SerialPort constructor hooks the
    /// port events and leaves the timer without a Tick handler. The parameterless constructor hooks
    /// the timer and leaves sp null. So the LAN methods need the parameterless instance, and
    /// PortSend and PortReceive need the port instance.
    /// </summary>
    internal class Prog : General
    {
        /// <summary>
        /// Assigned only by the SerialPort constructor. It stays null in the instance built for the
        /// LAN path.
        /// </summary>
        SerialPort sp;
        /// <summary>
        /// Re-entry flag for sp_DataReceived: 0 when idle, 1 while a transfer runs. It is an int
        /// because Interlocked.Exchange needs a ref int.
        /// </summary>
        private int busy;
        /// <summary>
        /// A WinForms timer raises Tick on the thread that runs the message loop. Here it works as
        /// a one-shot delay, so Lan can return before the LAN transfer starts.
        /// </summary>
        System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        /// <summary>
        /// Holds the checksum byte the device sends back after each record in the serial send path.
        /// It is compared with Crc.
        /// </summary>
        int message;

        /// <summary>
        /// Serial path. Handlers are attached to the port given here, and the same port object is
        /// opened and closed by PortSend, PortReceive and the data handler.
        /// </summary>
        public Prog(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            // The device's replies and the record traffic are handled in sp_DataReceived, not in
            // the methods that write the codes.
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            // When the port is disposed, sp_Disposed detaches these handlers again.
            sp.Disposed += new EventHandler(sp_Disposed);
            // This 2000 ms timeout covers the single handshake ReadByte in PortSend and
            // PortReceive. sp_DataReceived raises it to 10000 for the transfer itself.
            sp.ReadTimeout = 2000;
        }
        /// <summary>
        /// LAN path. Only the timer is wired here. The base constructor receives false, where the
        /// serial constructor passes the port and true.
        /// </summary>
        public Prog()
            : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }
        /// <summary>
        /// Starts a LAN transfer without blocking the caller. It records the code and shows the
        /// wait state, and tim_Tick does the work about 10 ms later on the UI thread.
        /// </summary>
        public void Lan(string codes)
        {
            // Form1.code is static shared state that tim_Tick reads. Any code other than "P0" or
            // "p0" still arms the timer, but then the tick only disconnects and resets the status.
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "P0") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "p0") Globals.glForm1.StatusText.Text = "Ontvangen";
            // With a 10 ms interval the transfer starts almost at once, but only after Lan has
            // returned to the message loop.
            tim.Interval = 10;
            tim.Enabled = true;
        }
        void tim_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it one-shot. If it stayed enabled, it would start
            // the whole transfer again every 10 ms.
            tim.Enabled = false;
            if (Form1.code == "P0")
            {
                // 255 is passed as the total, so the OK result fills the status bar completely and
                // the error result shows it empty.
                if (LanSend()) SendOK(255); else SendNOK(255);
            }
            if (Form1.code == "p0")
            {
                if (LanReceive()) ReceiveOK(255); else ReceiveNOK(255);
            }
            // The LAN link is closed after every tick, whether the transfer worked or failed.
            LanDisconnect();
            General.StatusDefault();
        }

        /// <summary>
        /// Sends each record with its own header and waits for the device's checksum after each
        /// one. It returns false on the first failed header, missed reply or checksum mismatch, and
        /// true after the terminator record or after 255 records.
        /// </summary>
        bool LanSend()
        {

            // i is both the index into Form1.ProgVars and the slot number used to build the device
            // address.
            for (int i = 0; i < 255; i++)
            {
                int lsb = 0;
                int msb = 0x60;
                // The address is 0x6000 + i*32, split into msb and lsb. For i = 10, lsb = 320,
                // which exceeds 255, so msb = 0x60 + 1 = 0x61 and lsb = 320 - 256 = 64. For i =
                // 254 the result is msb 0x7F, lsb 192.
                lsb = i * 32;
                if (lsb > 255)
                {
                    msb = Convert.ToByte(msb + (lsb / 256));
                    lsb = lsb - ((msb - 0x60) * 256);
                }
                // Header for one record: the marker 0xED, the code "P0", 0xA0, the two address
                // bytes and a length of 32.
                LanIntro[0] = 0xED;
                LanIntro[1] = Convert.ToByte('P');
                LanIntro[2] = Convert.ToByte('0');
                LanIntro[3] = 0xA0;
                LanIntro[4] = Convert.ToByte(msb);
                LanIntro[5] = Convert.ToByte(lsb);
                LanIntro[6] = 32;
                // A failed header send ends the transfer at once. The records before it have
                // already been written and acknowledged.
                if (!LanSendIntro(LanIntro, 16)) return false;

                // Crc is cleared for each record, so each checksum covers exactly the 32 bytes of
                // one record.
                Crc = 0;
                LanOutput[0] = Form1.ProgVars[i].Nr; AddCrc(Form1.ProgVars[i].Nr);
                LanOutput[1] = Form1.ProgVars[i].Adres_S; AddCrc(Form1.ProgVars[i].Adres_S);
                // When Adres_S is 83, 84 or 87, the output byte goes out as stored. For any other
                // address it is mapped through ConversieVars like the other converted fields. The
                // same rule applies to Adres_P and Uitgang_P below.
                if (Form1.ProgVars[i].Adres_S == 83)
                {
                    LanOutput[2] = Form1.ProgVars[i].Uitgang_S; AddCrc(Form1.ProgVars[i].Uitgang_S);
                }
                else if (Form1.ProgVars[i].Adres_S == 84)
                {
                    LanOutput[2] = Form1.ProgVars[i].Uitgang_S; AddCrc(Form1.ProgVars[i].Uitgang_S);
                }
                else if (Form1.ProgVars[i].Adres_S == 87)
                {
                    LanOutput[2] = Form1.ProgVars[i].Uitgang_S; AddCrc(Form1.ProgVars[i].Uitgang_S);
                }
                else
                {
                    // ConversieVars is indexed by the stored value, and its To entry is the byte
                    // sent. Convert.ToByte throws if To does not fit in a byte, which would end
                    // the transfer with an exception instead of returning false.
                    LanOutput[2] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_S].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_S].To));
                }
                // Actie, H, M, Day, Mo and Year are always mapped through ConversieVars. Lm, Lp,
                // Tot, DW, On and the trailing bytes go out as stored.
                LanOutput[3] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_S].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_S].To));
                LanOutput[4] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_S].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_S].To));
                LanOutput[5] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_S].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_S].To));
                LanOutput[6] = Form1.ProgVars[i].Lm_S; AddCrc(Form1.ProgVars[i].Lm_S);
                LanOutput[7] = Form1.ProgVars[i].Lp_S; AddCrc(Form1.ProgVars[i].Lp_S);
                LanOutput[8] = Form1.ProgVars[i].Tot; AddCrc(Form1.ProgVars[i].Tot);
                LanOutput[9] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Day].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Day].To));
                LanOutput[10] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Mo].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Mo].To));
                LanOutput[11] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Year].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Year].To));
                LanOutput[12] = Form1.ProgVars[i].Adres_P; AddCrc(Form1.ProgVars[i].Adres_P);
                if (Form1.ProgVars[i].Adres_P == 83)
                {
                    LanOutput[13] = Form1.ProgVars[i].Uitgang_P; AddCrc(Form1.ProgVars[i].Uitgang_P);
                }
                else if (Form1.ProgVars[i].Adres_P == 84)
                {
                    LanOutput[13] = Form1.ProgVars[i].Uitgang_P; AddCrc(Form1.ProgVars[i].Uitgang_P);
                }
                else if (Form1.ProgVars[i].Adres_P == 87)
                {
                    LanOutput[13] = Form1.ProgVars[i].Uitgang_P; AddCrc(Form1.ProgVars[i].Uitgang_P);
                }
                else
                {
                    LanOutput[13] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_P].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_P].To));
                }
                LanOutput[14] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_P].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_P].To));
                LanOutput[15] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_P].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_P].To));
                LanOutput[16] = Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_P].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_P].To));
                LanOutput[17] = Form1.ProgVars[i].Lm_P; AddCrc(Form1.ProgVars[i].Lm_P);
                LanOutput[18] = Form1.ProgVars[i].Lp_P; AddCrc(Form1.ProgVars[i].Lp_P);
                LanOutput[19] = Form1.ProgVars[i].DW; AddCrc(Form1.ProgVars[i].DW);
                LanOutput[20] = Form1.ProgVars[i].On; AddCrc(Form1.ProgVars[i].On);
                // The bytes at positions 21 to 31 are copied unchanged. Each one is also fed to
                // the checksum.
                LanOutput[21] = Form1.ProgVars[i]._22; AddCrc(Convert.ToByte(Form1.ProgVars[i]._22));
                LanOutput[22] = Form1.ProgVars[i]._23; AddCrc(Convert.ToByte(Form1.ProgVars[i]._23));
                LanOutput[23] = Form1.ProgVars[i]._24; AddCrc(Convert.ToByte(Form1.ProgVars[i]._24));
                LanOutput[24] = Form1.ProgVars[i]._25; AddCrc(Convert.ToByte(Form1.ProgVars[i]._25));
                LanOutput[25] = Form1.ProgVars[i]._26; AddCrc(Convert.ToByte(Form1.ProgVars[i]._26));
                LanOutput[26] = Form1.ProgVars[i]._27; AddCrc(Convert.ToByte(Form1.ProgVars[i]._27));
                LanOutput[27] = Form1.ProgVars[i]._28; AddCrc(Convert.ToByte(Form1.ProgVars[i]._28));
                LanOutput[28] = Form1.ProgVars[i]._29; AddCrc(Convert.ToByte(Form1.ProgVars[i]._29));
                LanOutput[29] = Form1.ProgVars[i]._30; AddCrc(Convert.ToByte(Form1.ProgVars[i]._30));
                LanOutput[30] = Form1.ProgVars[i]._31; AddCrc(Convert.ToByte(Form1.ProgVars[i]._31));
                // The terminator record (Nr 255) has its last byte forced to 255. This overwrites
                // the stored value in ProgVars as well as the byte on the wire.
                if (Form1.ProgVars[i].Nr == 255)
                    Form1.ProgVars[i]._32 = 255;
                LanOutput[31] = Form1.ProgVars[i]._32; AddCrc(Convert.ToByte(Form1.ProgVars[i]._32));
                // The result of the send is not checked here. A lost record shows up in the
                // Receive that follows.
                LanSendOutput(LanOutput, 32);
                // The device's reply holds its checksum of the record in LanInput[0]. If Receive
                // fails, the transfer returns false without a message box.
                if (Receive(1000))
                {
                    if (LanInput[0] != Crc)
                    {
                        // The record index in this message counts from 0, the same as i.
                        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(i) + ":\n\nMAX CRC = " + Convert.ToString(LanInput[0]) + "\nPC CRC = " + Convert.ToString(Crc),
                            "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // Progress is shown as record i out of 255, so a short table ending at a
                // terminator never reaches a full bar here. SendOK fills it afterwards.
                Globals.glForm1.SetStatusBar(i, 255, "Versturen");
                // The break comes after the terminator has been sent and acknowledged, so the
                // device always receives that record too.
                if (Form1.ProgVars[i].Nr == 255)
                {
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Sends a single request header and then reads up to 255 records of 32 bytes, overwriting
        /// Form1.ProgVars in place. No checksum is checked in this direction.
        /// </summary>
        bool LanReceive()
        {
            int index = 0;
            int msb = 0x60;
            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('p');
            LanIntro[2] = Convert.ToByte('0');
            LanIntro[3] = 0xA0;
            LanIntro[4] = Convert.ToByte(msb);
            // The request starts at address 0x6000, the same address LanSend uses for record 0.
            LanIntro[5] = Convert.ToByte(index);
            // If the request cannot be sent, no records are touched and the transfer returns
            // false.
            if (!LanSendIntro(LanIntro, 16)) return false;
            for (int i = 0; i < 255; i++)
            {
                // Each call to Receive must supply one whole record in LanInput. A failure ends
                // the loop with false.
                if (Receive(1000))
                {
                    // Records are written directly into the shared table. After a failure part way
                    // through, the table holds the new records up to that point and the old ones
                    // after it.
                    Form1.ProgVars[i].Nr = LanInput[0];
                    Form1.ProgVars[i].Adres_S = LanInput[1];
                    if (Form1.ProgVars[i].Adres_S == 83)
                    {
                        Form1.ProgVars[i].Uitgang_S = LanInput[2];
                    }
                    else if (Form1.ProgVars[i].Adres_S == 84)
                    {
                        Form1.ProgVars[i].Uitgang_S = LanInput[2];
                    }
                    else if (Form1.ProgVars[i].Adres_S == 87)
                    {
                        Form1.ProgVars[i].Uitgang_S = LanInput[2];
                    }
                    else
                    {
                        // Converteer is used on the receive side for the same fields that LanSend
                        // maps through ConversieVars. Raw output bytes are kept for addresses 83,
                        // 84 and 87.
                        Form1.ProgVars[i].Uitgang_S = Globals.glForm1.Converteer(LanInput[2]);
                    }
                    Form1.ProgVars[i].Actie_S = Globals.glForm1.Converteer(LanInput[3]);
                    Form1.ProgVars[i].H_S = Globals.glForm1.Converteer(LanInput[4]);
                    Form1.ProgVars[i].M_S = Globals.glForm1.Converteer(LanInput[5]);
                    Form1.ProgVars[i].Lm_S = LanInput[6];
                    Form1.ProgVars[i].Lp_S = LanInput[7];
                    Form1.ProgVars[i].Tot = LanInput[8];
                    Form1.ProgVars[i].Day = Globals.glForm1.Converteer(LanInput[9]);
                    Form1.ProgVars[i].Mo = Globals.glForm1.Converteer(LanInput[10]);
                    Form1.ProgVars[i].Year = Globals.glForm1.Converteer(LanInput[11]);
                    Form1.ProgVars[i].Adres_P = LanInput[12];
                    if (Form1.ProgVars[i].Adres_P == 83)
                    {
                        Form1.ProgVars[i].Uitgang_P = LanInput[13];
                    }
                    else if (Form1.ProgVars[i].Adres_P == 84)
                    {
                        Form1.ProgVars[i].Uitgang_P = LanInput[13];
                    }
                    else if (Form1.ProgVars[i].Adres_P == 87)
                    {
                        Form1.ProgVars[i].Uitgang_P = LanInput[13];
                    }
                    else
                    {
                        Form1.ProgVars[i].Uitgang_P = Globals.glForm1.Converteer(LanInput[13]);
                    }
                    Form1.ProgVars[i].Actie_P = Globals.glForm1.Converteer(LanInput[14]);
                    Form1.ProgVars[i].H_P = Globals.glForm1.Converteer(LanInput[15]);
                    Form1.ProgVars[i].M_P = Globals.glForm1.Converteer(LanInput[16]);
                    Form1.ProgVars[i].Lm_P = LanInput[17];
                    Form1.ProgVars[i].Lp_P = LanInput[18];
                    Form1.ProgVars[i].DW = LanInput[19];
                    Form1.ProgVars[i].On = LanInput[20];
                    Form1.ProgVars[i]._22 = LanInput[21];
                    Form1.ProgVars[i]._23 = LanInput[22];
                    Form1.ProgVars[i]._24 = LanInput[23];
                    Form1.ProgVars[i]._25 = LanInput[24];
                    Form1.ProgVars[i]._26 = LanInput[25];
                    Form1.ProgVars[i]._27 = LanInput[26];
                    Form1.ProgVars[i]._28 = LanInput[27];
                    Form1.ProgVars[i]._29 = LanInput[28];
                    Form1.ProgVars[i]._30 = LanInput[29];
                    Form1.ProgVars[i]._31 = LanInput[30];
                    Form1.ProgVars[i]._32 = LanInput[31];
                    // Progress is updated after each record is stored.
                    Globals.glForm1.SetStatusBar(i, 255, "Ontvangen");
                    // Reading stops after the terminator record. It is stored like any other
                    // record.
                    if (Form1.ProgVars[i].Nr == 255)
                    {
                        break;
                    }
                }
                else
                {
                    // ReceiveNOK is called for this result and saves the project, so a partly
                    // updated table is saved as well.
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Serial send handshake. It opens the port, waits for any byte from the device and then
        /// writes "P0". The transfer itself runs in sp_DataReceived, so callers pass "P0" as codes
        /// to match the case there.
        /// </summary>
        public void PortSend(string codes)
        {
            // The code is cleared first so that DataReceived events during the handshake fall into
            // the empty case and read nothing.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException ex)
            {
                // An IOException means the port did not open, so it is not closed here.
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                // The port is closed before returning, and the code stays empty.
                sp.Close();
                Form1.code = "";
                return;
            }

            // Discarding old input makes ReadByte wait for a byte that arrives after the port
            // opened.
            sp.DiscardInBuffer();
            try
            {
                // This blocks for up to ReadTimeout and ignores the byte's value; only its arrival
                // matters. The timeout is 2000 ms when first built, or 10000 after the data
                // handler has run once.
                int x = sp.ReadByte();
                // The code is set before "P0" is written, so the handler already sees "P0" when
                // the device's echo arrives.
                Form1.code = codes;
                sp.Write("P0");
            }
            catch (TimeoutException)
            {
                // If the device stays silent, the code is cleared and the port closed, so later
                // bytes trigger no transfer.
                Form1.code = "";
                sp.Close();
            }
        }
        /// <summary>
        /// Serial receive handshake. It works the same way as PortSend but writes "p0", which leads
        /// the data handler into the receive case.
        /// </summary>
        public void PortReceive(string codes)
        {
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                int x = sp.ReadByte();
                Form1.code = codes;
                sp.Write("p0");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        /// <summary>
        /// Runs the serial transfer on the thread that SerialPort uses to raise DataReceived, not
        /// on the UI thread. That is why status text is set through Invoke. The handler reads every
        /// byte of the transfer itself, so later events for the same data find busy set and return.
        /// </summary>
        void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Exchange sets busy to 1 and returns its old value. An old value of 1 means another
            // run is still active, so this event is ignored.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // During the transfer, each ReadByte may wait up to 10 seconds before the
            // TimeoutException path below runs. The value stays in effect after the handler ends.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    // No transfer is pending. Any bytes received are left in the buffer, and only
                    // the cursor is reset.
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;
                    case "p0":
                        // The first byte must be the device's echo 'p'. Any other byte closes the
                        // port. The return still passes through finally, so busy is cleared.
                        if (sp.ReadByte() != 'p')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 255, "Zoeken");
                        // There is a pause of 100 ms before the request is written.
                        Thread.Sleep(100);
                        int startLsb = 0;
                        int startMsb = 0x60;
                        // The read request starts at address 0x6000, the same start address
                        // LanReceive uses.
                        WriteControlByte(0xA0, Convert.ToByte(startMsb), Convert.ToByte(startLsb), 0, 3);
                        for (int i = 0; i < 255; i++)
                        {
                            // Each field is one ReadByte. ReadByte returns an int from 0 to 255,
                            // so Convert.ToByte does not overflow here.
                            Form1.ProgVars[i].Nr = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].Adres_S = Convert.ToByte(sp.ReadByte());
                            if (Form1.ProgVars[i].Adres_S == 83)
                            {
                                Form1.ProgVars[i].Uitgang_S = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.ProgVars[i].Adres_S == 84)
                            {
                                Form1.ProgVars[i].Uitgang_S = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.ProgVars[i].Adres_S == 87)
                            {
                                Form1.ProgVars[i].Uitgang_S = Convert.ToByte(sp.ReadByte());
                            }
                            else
                            {
                                // For addresses other than 83, 84 and 87 the output byte is mapped
                                // back with Converteer, as in LanReceive.
                                Form1.ProgVars[i].Uitgang_S = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            }
                            Form1.ProgVars[i].Actie_S = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].H_S = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].M_S = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].Lm_S = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].Lp_S = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].Tot = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].Day = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].Mo = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].Year = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].Adres_P = Convert.ToByte(sp.ReadByte());
                            if (Form1.ProgVars[i].Adres_P == 83)
                            {
                                Form1.ProgVars[i].Uitgang_P = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.ProgVars[i].Adres_P == 84)
                            {
                                Form1.ProgVars[i].Uitgang_P = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.ProgVars[i].Adres_P == 87)
                            {
                                Form1.ProgVars[i].Uitgang_P = Convert.ToByte(sp.ReadByte());
                            }
                            else
                            {
                                Form1.ProgVars[i].Uitgang_P = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            }
                            Form1.ProgVars[i].Actie_P = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].H_P = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].M_P = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.ProgVars[i].Lm_P = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].Lp_P = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].DW = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i].On = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._22 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._23 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._24 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._25 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._26 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._27 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._28 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._29 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._30 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._31 = Convert.ToByte(sp.ReadByte());
                            Form1.ProgVars[i]._32 = Convert.ToByte(sp.ReadByte());
                            // Reading stops after the terminator record. If no record has Nr 255,
                            // all 255 slots are read.
                            if (Form1.ProgVars[i].Nr == 255)
                            {
                                break;
                            }
                        }
                        // The received table is saved and the display refilled before the port is
                        // closed.
                        ReceiveOK(255);
                        sp.Close();
                        break;
                    case "P0":
                        // The first byte must be the echo 'P'. Any other byte shows "No Lock" and
                        // ends the handler without sending.
                        if (sp.ReadByte() != 'P')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 255, "Zoeken");
                        Thread.Sleep(100);
                        for (int i = 0; i < 255; i++)
                        {
                            int lsb = 0;
                            int msb = 0x60;
                            // This is the same address split as in LanSend. For i = 8, lsb = 256,
                            // so msb becomes 0x61 and lsb 0. For i = 7 it stays msb 0x60, lsb 224.
                            lsb = i * 32;
                            if (lsb > 255)
                            {
                                msb = Convert.ToByte(msb + (lsb / 256));
                                lsb = lsb - ((msb - 0x60) * 256);
                            }
                            // Each record is preceded by a control write carrying its address and
                            // a count of 32.
                            WriteControlByte(0xA0, Convert.ToByte(msb), Convert.ToByte(lsb), 32, 4);
                            // The checksum is restarted per record, matching the single byte the
                            // device returns after it.
                            Crc = 0;
                            WriteOneByte(Form1.ProgVars[i].Nr); AddCrc(Form1.ProgVars[i].Nr);
                            WriteOneByte(Form1.ProgVars[i].Adres_S); AddCrc(Form1.ProgVars[i].Adres_S);
                            if (Form1.ProgVars[i].Adres_S == 83)
                            {
                                WriteOneByte(Form1.ProgVars[i].Uitgang_S); AddCrc(Form1.ProgVars[i].Uitgang_S);
                            }
                            else if (Form1.ProgVars[i].Adres_S == 84)
                            {
                                WriteOneByte(Form1.ProgVars[i].Uitgang_S); AddCrc(Form1.ProgVars[i].Uitgang_S);
                            }
                            else if (Form1.ProgVars[i].Adres_S == 87)
                            {
                                WriteOneByte(Form1.ProgVars[i].Uitgang_S); AddCrc(Form1.ProgVars[i].Uitgang_S);
                            }
                            else
                            {
                                // Output bytes are mapped the same way as in LanSend: raw for
                                // addresses 83, 84 and 87, through ConversieVars otherwise.
                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_S].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_S].To));
                            }
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_S].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_S].To));
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_S].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_S].To));
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_S].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_S].To));
                            WriteOneByte(Form1.ProgVars[i].Lm_S); AddCrc(Form1.ProgVars[i].Lm_S);
                            WriteOneByte(Form1.ProgVars[i].Lp_S); AddCrc(Form1.ProgVars[i].Lp_S);
                            WriteOneByte(Form1.ProgVars[i].Tot); AddCrc(Form1.ProgVars[i].Tot);
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Day].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Day].To));
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Mo].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Mo].To));
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Year].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Year].To));
                            WriteOneByte(Form1.ProgVars[i].Adres_P); AddCrc(Form1.ProgVars[i].Adres_P);
                            if (Form1.ProgVars[i].Adres_P == 83)
                            {
                                WriteOneByte(Form1.ProgVars[i].Uitgang_P); AddCrc(Form1.ProgVars[i].Uitgang_P);
                            }
                            else if (Form1.ProgVars[i].Adres_P == 84)
                            {
                                WriteOneByte(Form1.ProgVars[i].Uitgang_P); AddCrc(Form1.ProgVars[i].Uitgang_P);
                            }
                            else if (Form1.ProgVars[i].Adres_P == 87)
                            {
                                WriteOneByte(Form1.ProgVars[i].Uitgang_P); AddCrc(Form1.ProgVars[i].Uitgang_P);
                            }
                            else
                            {
                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_P].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Uitgang_P].To));
                            }
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_P].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].Actie_P].To));
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_P].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].H_P].To));
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_P].To)); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.ProgVars[i].M_P].To));
                            WriteOneByte(Form1.ProgVars[i].Lm_P); AddCrc(Form1.ProgVars[i].Lm_P);
                            WriteOneByte(Form1.ProgVars[i].Lp_P); AddCrc(Form1.ProgVars[i].Lp_P);
                            WriteOneByte(Form1.ProgVars[i].DW); AddCrc(Form1.ProgVars[i].DW);
                            WriteOneByte(Form1.ProgVars[i].On); AddCrc(Form1.ProgVars[i].On);
                            WriteOneByte(Form1.ProgVars[i]._22); AddCrc(Convert.ToByte(Form1.ProgVars[i]._22));
                            WriteOneByte(Form1.ProgVars[i]._23); AddCrc(Convert.ToByte(Form1.ProgVars[i]._23));
                            WriteOneByte(Form1.ProgVars[i]._24); AddCrc(Convert.ToByte(Form1.ProgVars[i]._24));
                            WriteOneByte(Form1.ProgVars[i]._25); AddCrc(Convert.ToByte(Form1.ProgVars[i]._25));
                            WriteOneByte(Form1.ProgVars[i]._26); AddCrc(Convert.ToByte(Form1.ProgVars[i]._26));
                            WriteOneByte(Form1.ProgVars[i]._27); AddCrc(Convert.ToByte(Form1.ProgVars[i]._27));
                            WriteOneByte(Form1.ProgVars[i]._28); AddCrc(Convert.ToByte(Form1.ProgVars[i]._28));
                            WriteOneByte(Form1.ProgVars[i]._29); AddCrc(Convert.ToByte(Form1.ProgVars[i]._29));
                            WriteOneByte(Form1.ProgVars[i]._30); AddCrc(Convert.ToByte(Form1.ProgVars[i]._30));
                            WriteOneByte(Form1.ProgVars[i]._31); AddCrc(Convert.ToByte(Form1.ProgVars[i]._31));
                            // The terminator's last byte is forced to 255 in the stored table, as
                            // in LanSend.
                            if (Form1.ProgVars[i].Nr == 255)
                                Form1.ProgVars[i]._32 = 255;
                            WriteOneByte(Form1.ProgVars[i]._32); AddCrc(Convert.ToByte(Form1.ProgVars[i]._32));
                            // After the 32 bytes the device answers with its checksum. If it does
                            // not answer within 10 seconds, control goes to the TimeoutException
                            // handler.
                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                // SendNOK runs before the message box, so the error status is
                                // already showing while the box is open.
                                SendNOK(255);
                                MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(i) + ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " + Convert.ToString(Crc),
                                    "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i, 255, "Versturen");
                            // There is a 1 ms pause between records.
                            Thread.Sleep(1);
                            // The terminator is sent and checked before the loop ends.
                            if (Form1.ProgVars[i].Nr == 255)
                            {
                                break;
                            }
                        }
                        // OK is reported after the terminator or after 255 records.
                        SendOK(255);
                        sp.Close();
                        break;
                }
            }
            catch (TimeoutException ex)
            {
                // The handler thread cannot touch the label directly, so the text is set through
                // Invoke on the form.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The port is closed after a timeout in either direction.
                sp.Close();
            }
            finally
            {
                // This runs on every exit, including the early returns, so the next DataReceived
                // event can start a transfer.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        /// <summary>
        /// Detaches both handlers, so a disposed port no longer calls into this instance. It also
        /// puts back the 2000 ms timeout that the data handler raised.
        /// </summary>
        void sp_Disposed(object sender, EventArgs e)
        {
            // A newly built delegate for the same target and method compares equal to the one
            // added, so the -= removes the original subscription.
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            General.StatusDefault();
        }
        /// <summary>
        /// Passing aantal as both value and maximum fills the status bar. EditVars[5].Max is set to
        /// 0.
        /// </summary>
        void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[5].Max = 0;
        }
        /// <summary>
        /// Shows an empty bar with "Error !". EditVars[5].Max is set to 1, the only place in this
        /// class that sets that value.
        /// </summary>
        void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[5].Max = 1;
        }
        /// <summary>
        /// After a successful read it sets Max to 0 and File to 1, saves the project with the new
        /// table and refills the program view through ProgVullenThread.
        /// </summary>
        void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[5].Max = 0;
            Form1.EditVars[5].File = 1;
            Form1.SaveProject();
            Globals.glForm1.ProgVullenThread();
        }
        /// <summary>
        /// Sets the same flags and saves the project, but does not refill the view. The saved table
        /// may hold the records read before the failure.
        /// </summary>
        void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[5].Max = 0;
            Form1.EditVars[5].File = 1;
            Form1.SaveProject();
        }
    }
}
