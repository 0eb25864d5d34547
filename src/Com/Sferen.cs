/*
 * Moves the scene table Form1.SferenVars, up to 511 records of 16 bytes each, between the PC and
 * the controller in either direction, over LAN or serial. Lan sets Form1.code to S0 (send) or s0
 * (receive), and a one-shot timer then runs LanSend or LanReceive and disconnects. PortSend and
 * PortReceive open the port, wait for one byte and write the command; sp_DataReceived then carries
 * out the whole transfer with blocking reads, keyed on Form1.code. Each sent record is checked
 * against a CRC byte the controller returns. A record whose Nr is 255 ends the table on every
 * path. Result helpers update the status bar and EditVars[4], and receives also save the project.
 */
using System;
using System.IO.Ports;

namespace MaxTool.Com
{
    class Sferen : General
    {
        /// <summary>
        /// Set only by the SerialPort constructor.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Re-entry guard for sp_DataReceived: 1 while a transfer runs, swapped atomically.
        /// </summary>
        private int busy;
        /// <summary>
        /// Holds the CRC byte the controller returns for each record on the serial S0 path.
        /// </summary>
        int message;

        /// <summary>
        /// Used only by the LAN path; tim_Tick is attached only in the parameterless constructor.
        /// </summary>
        System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();

        /// <summary>
        /// The 2000 ms timeout bounds the handshake byte awaited in PortSend and PortReceive.
        /// </summary>
        public Sferen(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
        }

        public Sferen()
            : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }

        /// <summary>
        /// Sets the status text for S0 or s0 and starts the 10 ms timer, so the transfer runs on
        /// the UI thread after this method returns.
        /// </summary>
        public void Lan(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "S0") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "s0") Globals.glForm1.StatusText.Text = "Ontvangen";
            tim.Interval = 10;
            tim.Enabled = true;
        }

        void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first so the transfer runs once. Both outcomes report against 511, the
            // table size, and the link is closed afterwards in every case.
            tim.Enabled = false;
            if (Form1.code == "S0")
            {
                if (LanSend()) { SendOK(511); } else { SendNOK(511); }
            }
            if (Form1.code == "s0")
            {
                if (LanReceive()) { ReceiveOK(511); } else { ReceiveNOK(511); }
            }
            LanDisconnect();
            General.StatusDefault();            
		}

        /// <summary>
        /// Sends each record as its own frame: an intro with the record address, then 16 data
        /// bytes, then a wait for the controller's one-byte CRC. Returns false on a failed intro, a
        /// missing reply or a CRC mismatch.
        /// </summary>
        private bool LanSend()
        {
                                       
            for (int i = 0; i < 511; i++)
            {
                int tel = 0;
                int tel2 = 32;
                // The address is 32:0 plus 16 per record, split into a high and a low byte. For i
                // = 20, tel = 320, so tel2 = 32 + 1 = 33 and tel = 320 - 256 = 64. For i up to 15,
                // tel stays at most 240 and tel2 stays 32. For i = 510, the pair is 63 and 224.
                tel = i * 16;

                if (tel > 255)
                {
                    tel2 = Convert.ToByte(tel2 + (tel / 256));
                    tel -= (tel2 - 32) * 256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('S');
                LanIntro[2] = Convert.ToByte('0');
                // Byte 3 is fixed at 160, bytes 4 and 5 hold the address computed above, and byte
                // 6 gives the 16-byte length of the data block.
                LanIntro[3] = 160;
                LanIntro[4] = Convert.ToByte(tel2);
                LanIntro[5] = Convert.ToByte(tel);
                LanIntro[6] = 16;


                if (LanSendIntro(LanIntro, 16) == false) return false;

                // The CRC restarts for every record and covers exactly the 16 bytes placed in
                // LanOutput, in the same order.
                Crc = 0;
                LanOutput[0] = Form1.SferenVars[i].Nr; AddCrc(Form1.SferenVars[i].Nr);
                LanOutput[1] = Form1.SferenVars[i].Adres; AddCrc(Form1.SferenVars[i].Adres);

                // Addresses 83, 84 and 87 send Uitgang as is. Any other address sends it mapped
                // through ConversieVars, so Uitgang must then be a valid index there.
                if (Form1.SferenVars[i].Adres == 83)
                {
                    LanOutput[2] = Form1.SferenVars[i].Uitgang; AddCrc(Form1.SferenVars[i].Uitgang);
                }
                else if (Form1.SferenVars[i].Adres == 84)
                {
                    LanOutput[2] = Form1.SferenVars[i].Uitgang; AddCrc(Form1.SferenVars[i].Uitgang);              
                }
                else if (Form1.SferenVars[i].Adres == 87)
                {
                    LanOutput[2] = Form1.SferenVars[i].Uitgang; AddCrc(Form1.SferenVars[i].Uitgang);
                }
                else
                {
                    LanOutput[2] = Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Uitgang].To);
                    AddCrc(Convert.ToByte( Form1.ConversieVars[Form1.SferenVars[i].Uitgang].To));
                }

                // Actie is mapped through ConversieVars for every record.
                LanOutput[3] = Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Actie].To); AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Actie].To));
                LanOutput[4] = Form1.SferenVars[i].Mon; AddCrc(Form1.SferenVars[i].Mon);
                LanOutput[5] = Form1.SferenVars[i].Moff; AddCrc(Form1.SferenVars[i].Moff);
                LanOutput[6] = Form1.SferenVars[i].Son; AddCrc(Form1.SferenVars[i].Son);
                LanOutput[7] = Form1.SferenVars[i].Soff; AddCrc(Form1.SferenVars[i].Soff);
                LanOutput[8] = Form1.SferenVars[i].Ldr; AddCrc(Form1.SferenVars[i].Ldr);
                LanOutput[9] = Form1.SferenVars[i]._10; AddCrc(Convert.ToByte( Form1.SferenVars[i]._10));
                LanOutput[10] = Form1.SferenVars[i]._11; AddCrc(Convert.ToByte(Form1.SferenVars[i]._11));
                LanOutput[11] = Form1.SferenVars[i]._12; AddCrc(Convert.ToByte(Form1.SferenVars[i]._12));
                LanOutput[12] = Form1.SferenVars[i]._13; AddCrc(Convert.ToByte(Form1.SferenVars[i]._13));
                LanOutput[13] = Form1.SferenVars[i]._14; AddCrc(Convert.ToByte(Form1.SferenVars[i]._14));
                LanOutput[14] = Form1.SferenVars[i]._15; AddCrc(Convert.ToByte(Form1.SferenVars[i]._15));
                // The end record's last byte is forced to 255 before sending; this also changes
                // the stored record.
                if (Form1.SferenVars[i].Nr == 255) Form1.SferenVars[i]._16 = 255;
                LanOutput[15] = Form1.SferenVars[i]._16; AddCrc(Convert.ToByte(Form1.SferenVars[i]._16));


                LanSendOutput(LanOutput, 16);
                
                // Receive puts the controller's reply in LanInput. Its first byte must equal the
                // CRC computed here; otherwise the mismatch is shown with the record index and the
                // send stops.
                if (Receive(1000) == true)
                {
                    if (LanInput[0] != Crc)
                    {
                        System.Windows.Forms.MessageBox.Show("CRC error ! \n\n"
                            + "Fout opgetreden op regel " + Convert.ToString(i) + ":\n\n"
                            + "MAX CRC = " + Convert.ToString(LanInput[0]) + "\n"
                            + "PC CRC = " + Convert.ToString(Crc), "Communicatiefout",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else return false;

                Globals.glForm1.SetStatusBar(i,511, "Versturen");
                // Nr 255 marks the last record. It is sent and checked before the loop stops, so a
                // marker at index k means k + 1 frames.
                if (Form1.SferenVars[i].Nr == 255)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends one intro with command s0 and start address 32:0, then reads up to 511 replies of
        /// 16 bytes into SferenVars in order. Stops after the record with Nr 255. A missing reply
        /// returns false, and the records read so far stay in place.
        /// </summary>
        private bool LanReceive()
        {
            int tel = 0;
            int tel2 = 32;

            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('s');
            LanIntro[2] = Convert.ToByte('0');
            LanIntro[3] = 160;
            LanIntro[4] = Convert.ToByte(tel2);
            LanIntro[5] = Convert.ToByte(tel);


            if (LanSendIntro(LanIntro, 16) == false) return false;

            for (int i = 0; i < 511; i++)
            {
                if (Receive(1000) == true)
                {
                    Form1.SferenVars[i].Nr = LanInput[0];
                    Form1.SferenVars[i].Adres = LanInput[1];

                    // Same address rule as sending: 83, 84 and 87 keep Uitgang raw, and the others
                    // pass it through Converteer.
                    if (Form1.SferenVars[i].Adres == 83)
                    {
                        Form1.SferenVars[i].Uitgang = LanInput[2];
                    }
                    else if (Form1.SferenVars[i].Adres == 84)
                    {
                        Form1.SferenVars[i].Uitgang = LanInput[2];
                    }
                    else if (Form1.SferenVars[i].Adres == 87)
                    {
                        Form1.SferenVars[i].Uitgang = LanInput[2];
                    }
                    else
                    {                                      
                        Form1.SferenVars[i].Uitgang = Globals.glForm1.Converteer(LanInput[2]);
                    }

                    Form1.SferenVars[i].Actie = Globals.glForm1.Converteer(LanInput[3]);
                    Form1.SferenVars[i].Mon = LanInput[4];
                    Form1.SferenVars[i].Moff = LanInput[5];
                    Form1.SferenVars[i].Son = LanInput[6];
                    Form1.SferenVars[i].Soff = LanInput[7];
                    Form1.SferenVars[i].Ldr = LanInput[8];
                    Form1.SferenVars[i]._10 = LanInput[9];
                    Form1.SferenVars[i]._11 = LanInput[10];
                    Form1.SferenVars[i]._12 = LanInput[11];
                    Form1.SferenVars[i]._13 = LanInput[12];
                    Form1.SferenVars[i]._14 = LanInput[13];
                    Form1.SferenVars[i]._15 = LanInput[14];
                    Form1.SferenVars[i]._16 = LanInput[15];

                    Globals.glForm1.SetStatusBar(i, 511, "Ontvangen");
                    if (Form1.SferenVars[i].Nr == 255)
                    {
                        break;
                    }
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Form1.code stays empty until the handshake byte arrives, so a DataReceived raised before
        /// the command is written takes the no-action case. If the port fails to open, the message
        /// is shown and nothing is sent; on timeout the port is closed. Once S0 is written, the
        /// controller's reply drives sp_DataReceived.
        /// </summary>
        public void PortSend(string codes)
        {
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message); Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); sp.Close(); Form1.code = ""; return; }

            // Drops stale input so ReadByte waits for a fresh byte from the controller.
            sp.DiscardInBuffer();

            try
            {
                int message = sp.ReadByte();
                Form1.code = codes;
                sp.Write("S0");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Same handshake as PortSend but writes s0, so the controller starts sending the table.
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
                System.Windows.Forms.MessageBox.Show(ex.Message); Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); sp.Close(); Form1.code = ""; return; }

            sp.DiscardInBuffer();

            try
            {
                int message = sp.ReadByte();
                Form1.code = codes;
                sp.Write("s0");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Runs on the port's worker thread and performs the whole transfer with blocking reads.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Exchange returns the old value, so events raised while a transfer is already running
            // return at once. The finally block clears the flag.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // Longer timeout for the record reads. A timeout anywhere lands in the catch, which
            // shows the message and closes the port.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                int DataByte, Regel;

                switch (Form1.code)
                {
                    case ("")://geen actie
                        {
                            Globals.glForm1.MousePointer("Default");
                            break;
                        }
                    case ("s0")://alle sferen ophalen
                        {
                            // The first reply byte must echo the command letter. Otherwise No Lock
                            // is shown, marshalled to the UI thread with Invoke, and the port
                            // closed.
                            if (sp.ReadByte() != 's')
                            {
                                Globals.glForm1.Invoke((System.Windows.Forms.MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(0, 511, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            Regel = 0;
                            DataByte = 32;
                            // Writes the start address 32:0 with the same 160 lead as the LAN
                            // intro; the table bytes are then read straight from the port.
                            WriteControlByte(160, Convert.ToByte(DataByte), Convert.ToByte(Regel), 0, 3);
                            for (int i = 0; i < 511; i++)
                            {
                                // Each record is 16 bytes read in wire order, with the same Adres
                                // rule for Uitgang as LanReceive. A record with Nr 255 is stored
                                // and ends the loop.
                                Form1.SferenVars[i].Nr = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i].Adres = Convert.ToByte(sp.ReadByte());

                                if (Form1.SferenVars[i].Adres == 83)
                                {
                                    Form1.SferenVars[i].Uitgang = Convert.ToByte(sp.ReadByte());
                                }
                                else if (Form1.SferenVars[i].Adres == 84)
                                {
                                    Form1.SferenVars[i].Uitgang = Convert.ToByte(sp.ReadByte());
                                }
                                else if (Form1.SferenVars[i].Adres == 87)
                                {
                                    Form1.SferenVars[i].Uitgang = Convert.ToByte(sp.ReadByte());
                                }
                                else
                                {
                                    Form1.SferenVars[i].Uitgang = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                                }      
                          
                                Form1.SferenVars[i].Actie = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                                Form1.SferenVars[i].Mon = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i].Moff = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i].Son = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i].Soff = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i].Ldr = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._10 = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._11 = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._12 = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._13 = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._14 = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._15 = Convert.ToByte(sp.ReadByte());
                                Form1.SferenVars[i]._16 = Convert.ToByte(sp.ReadByte());

                                Globals.glForm1.SetStatusBar(i, 511, "Ontvangen");
                                if (Form1.SferenVars[i].Nr == 255)
                                {
                                    break;
                                }
                            }
                            // Runs after the loop, whether it stopped at the marker or after 511
                            // records.
                            ReceiveOK(511);
                            sp.Close();

                            break;
                        }

                    case ("S0")://alle sferen terugsturen
                        {
                            if (sp.ReadByte() != 'S')
                            {
                                Globals.glForm1.Invoke((System.Windows.Forms.MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(0, 511, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            for (int i = 0; i < 511; i++)
                            { 
                                Regel = 0;
                                DataByte = 32;

                                // Same address split as LanSend: record i starts at 32:0 plus i *
                                // 16, e.g. i = 20 gives 33 and 64.
                                Regel = i * 16;
                                if (Regel > 255)
                                {
                                    DataByte = Convert.ToByte(DataByte + (Regel / 256));
                                    Regel -= (DataByte - 32) * 256;
                                }

                                // Header with the record address and a length of 16, followed by
                                // the record bytes written one at a time.
                                WriteControlByte(160, Convert.ToByte(DataByte), Convert.ToByte(Regel), 16, 4);

                                // The CRC restarts per record and follows every written byte in
                                // order. It uses the same Adres and ConversieVars rules and the
                                // same forced 255 on the end record as LanSend.
                                Crc = 0;
                                WriteOneByte(Form1.SferenVars[i].Nr); AddCrc(Form1.SferenVars[i].Nr);
                                WriteOneByte(Form1.SferenVars[i].Adres); AddCrc(Form1.SferenVars[i].Adres);

                                if (Form1.SferenVars[i].Adres == 83)
                                {
                                    WriteOneByte(Form1.SferenVars[i].Uitgang); AddCrc(Form1.SferenVars[i].Uitgang);
                                }
                                else if (Form1.SferenVars[i].Adres == 84)
                                {
                                    WriteOneByte(Form1.SferenVars[i].Uitgang); AddCrc(Form1.SferenVars[i].Uitgang);
                                }
                                else if (Form1.SferenVars[i].Adres == 87)
                                {
                                    WriteOneByte(Form1.SferenVars[i].Uitgang); AddCrc(Form1.SferenVars[i].Uitgang);
                                }
                                else
                                {
                                    WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Uitgang].To));
                                    AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Uitgang].To));
                                }                               

                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Actie].To));
                                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.SferenVars[i].Actie].To));
                                WriteOneByte(Form1.SferenVars[i].Mon); AddCrc(Form1.SferenVars[i].Mon);
                                WriteOneByte(Form1.SferenVars[i].Moff); AddCrc(Form1.SferenVars[i].Moff);
                                WriteOneByte(Form1.SferenVars[i].Son); AddCrc(Form1.SferenVars[i].Son);
                                WriteOneByte(Form1.SferenVars[i].Soff); AddCrc(Form1.SferenVars[i].Soff);
                                WriteOneByte(Form1.SferenVars[i].Ldr); AddCrc(Form1.SferenVars[i].Ldr);
                                WriteOneByte(Form1.SferenVars[i]._10); AddCrc(Convert.ToByte(Form1.SferenVars[i]._10));
                                WriteOneByte(Form1.SferenVars[i]._11); AddCrc(Convert.ToByte(Form1.SferenVars[i]._11));
                                WriteOneByte(Form1.SferenVars[i]._12); AddCrc(Convert.ToByte(Form1.SferenVars[i]._12));
                                WriteOneByte(Form1.SferenVars[i]._13); AddCrc(Convert.ToByte(Form1.SferenVars[i]._13));
                                WriteOneByte(Form1.SferenVars[i]._14); AddCrc(Convert.ToByte(Form1.SferenVars[i]._14));
                                WriteOneByte(Form1.SferenVars[i]._15); AddCrc(Convert.ToByte(Form1.SferenVars[i]._15));
                                if (Form1.SferenVars[i].Nr == 255) Form1.SferenVars[i]._16 = 255;
                                WriteOneByte(Form1.SferenVars[i]._16); AddCrc(Convert.ToByte(Form1.SferenVars[i]._16));

                                // After the 16 bytes the controller answers with its CRC. On a
                                // mismatch, failure is reported, both values are shown with the
                                // record index, and the port closes without sending the rest.
                                message = sp.ReadByte();
                                if (message != Crc)
                                {
                                    SendNOK(511);
                                    System.Windows.Forms.MessageBox.Show("CRC error ! \n\n"
                                        + "Fout opgetreden op regel " + Convert.ToString(i) + ":\n\n"
                                        + "MAX CRC = " + Convert.ToString(message) + "\n"
                                        + "PC CRC = " + Convert.ToString(Crc), "Communicatiefout",
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    sp.Close();
                                    return;
                                }

                                Globals.glForm1.SetStatusBar(i, 511, "Versturen");
                                // Brief pause between records.
                                System.Threading.Thread.Sleep(1);


                                if (Form1.SferenVars[i].Nr == 255)
                                {
                                    break;
                                }
                            }
                            SendOK(511);
                            sp.Close();

                            break;
                        }
                }
            }
            catch (TimeoutException ex)
            {
                // StatusText is set through Invoke because this handler is not on the UI thread.
                Globals.glForm1.Invoke((System.Windows.Forms.MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n", "MaxTool",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                // Cleared in finally, so an early return or exception does not leave the guard
                // set.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        /// <summary>
        /// Unsubscribes so the disposed port stops calling in, then restores the timeout and resets
        /// the status display.
        /// </summary>
        void sp_Disposed(object sender, EventArgs e)
        {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;            
            General.StatusDefault();
        }

        /// <summary>
        /// Success after a send clears EditVars[4].Max; SendNOK sets it to 1.
        /// </summary>
        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");           
            Form1.EditVars[4].Max = 0;
        }

        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0,aantal, "Error !");
            Form1.EditVars[4].Max = 1;
        }

        /// <summary>
        /// After a receive, both outcomes clear EditVars[4].Max, set EditVars[4].File to 1 and save
        /// the project; only success also starts SferenVullenThread.
        /// </summary>
        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[4].Max = 0;
            Form1.EditVars[4].File = 1;
            Form1.SaveProject();
            Globals.glForm1.SferenVullenThread();
        }

        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[4].Max = 0;
            Form1.EditVars[4].File = 1;
            Form1.SaveProject();
        }

    }
}
