/*
 * Transfers the table of 41 push-button records in Form1.DrukknopVars between the PC and a
 * connected device, either over LAN through the LanIntro/LanOutput packets or over a serial port.
 * The shared Form1.code string steers both paths: "D0" writes the table to the device and "d0"
 * reads it back. On LAN, Lan stores the code and arms a 10 ms one-shot timer whose tick runs the
 * exchange. On serial, PortSend or PortReceive opens the port, waits for a byte and writes the
 * command, and sp_DataReceived performs the transfer when the device replies. Each written record
 * is checked against a checksum echoed by the device, and every path ends in the OK/NOK helpers
 * that update the status bar and EditVars[3].
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using msgbox = System.Windows.Forms.MessageBox;
 
namespace MaxTool
{
    namespace Com
    {
        /// <summary>
        /// Used in one of two modes chosen by the constructor: with a SerialPort for the Port
        /// methods and sp_DataReceived, or without one for the timer-driven Lan method.
        /// </summary>
        internal class Drukknoppen : General
        {
            /// <summary>
            /// Set only by the serial constructor and null for an instance built without a port, so
            /// only a serial-built instance can use PortSend, PortReceive and the port handlers.
            /// </summary>
            SerialPort sp;
            /// <summary>
            /// Last checksum byte read back from the device during the serial "D0" transfer.
            /// </summary>
            int message;
            /// <summary>
            /// One-shot UI timer that moves the LAN exchange out of Lan; only the parameterless
            /// constructor attaches its Tick handler.
            /// </summary>
            System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();

            public Drukknoppen(SerialPort poort)
                : base(poort, true)
            {
                sp = poort;

                // sp_Disposed detaches these handlers again, so disposing the port ends this
                // instance's serial role.
                sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                sp.Disposed += new EventHandler(sp_Disposed);
                // 2000 ms bounds the wait for the lock byte in PortSend and PortReceive;
                // sp_DataReceived raises it to 10000 ms for the transfer, and sp_Disposed sets it
                // back.
                sp.ReadTimeout = 2000;
            }

            /// <summary>
            /// The push-button form, of type MaxTool.Drukknoppen and not this class, whose grid
            /// ReceiveOK refills after a successful download.
            /// </summary>
            MaxTool.Drukknoppen drukknopform = new MaxTool.Drukknoppen();

            /// <summary>
            /// LAN mode: no port is stored, and the exchange runs from tim_Tick.
            /// </summary>
            public Drukknoppen()
                : base(false)
            {
                tim.Tick += new EventHandler(tim_Tick);
            }

            /// <summary>
            /// Stores the command in Form1.code, shows it and arms the 10 ms timer, so the blocking
            /// exchange runs from a later tick of the UI message loop rather than inside this call.
            /// A code other than "D0" or "d0" still arms the timer, but the tick then transfers
            /// nothing.
            /// </summary>
            public void Lan(string codes)
            {
                Form1.code = codes;
                Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
                Globals.glForm1.MousePointer("Waitcursor");
                if (Form1.code == "D0") Globals.glForm1.StatusText.Text = "Versturen";
                if (Form1.code == "d0") Globals.glForm1.StatusText.Text = "Ontvangen";
                tim.Interval = 10;
                tim.Enabled = true;
            }

            /// <summary>
            /// A WinForms timer ticks on the UI thread. Disabling it first makes it fire once per
            /// Lan call. The send or receive result picks the OK or NOK helper with 41 as the
            /// record count, and the LAN connection and status are reset on every path.
            /// </summary>
            void tim_Tick(Object myObject, EventArgs myEventArgs)
            {
                tim.Enabled = false;
                if (Form1.code == "D0")
                {
                    if (LanSend())
                    {
                        SendOK(41);
                    }
                    else
                    {
                        SendNOK(41);
                    }
                }
                if (Form1.code == "d0")
                {
                    if (LanReceive())
                    {
                        ReceiveOK(41);
                    }
                    else
                    {
                        ReceiveNOK(41);
                    }
                }
                LanDisconnect();
                StatusDefault();
            }

////////////////////////////////////////////////// LAN /////////////////////////////////////////////////////
            bool LanSend()
            {
                // Sends 41 records, each as one intro plus an 8-byte payload, and stops at the
                // first record whose checksum reply is missing or wrong.
                for (int x = 0; x < 41; x++)
                {
                    int addressL = 0;
                    int addressH = 1;
                    // Each record takes 8 bytes of device address space, starting at high byte 1,
                    // low byte 0. Example: x = 33 gives 264, which is above 255, so addressH
                    // becomes 1 + 264/256 = 2 and addressL becomes 264 - 256 = 8. x = 31 gives 248
                    // and stays at high byte 1. The last index, 40, gives high 2, low 64.
                    addressL = x * 8;  
                    if (addressL > 255) 
                    {
                        addressH = Convert.ToByte(addressH + (addressL / 256));  
                        addressL = (addressL - ((addressH - 1) * 256));          // alleen x = 32 tot 41
                    }

                    LanIntro[0] = 237;                                  // 0xED identifier 
                    LanIntro[1] = Convert.ToByte('D');                  // D STATUS WRITE
                    LanIntro[2] = Convert.ToByte('0');                  // 0
                    LanIntro[3] = 160;                                  // 0xA0
					LanIntro[4] = Convert.ToByte(addressH);
					LanIntro[5] = Convert.ToByte(addressL);
					// Payload length for this record.
					LanIntro[6] = 8;
                    if (!LanSendIntro(LanIntro, 16)) return false;

					// The checksum covers only this record's 8 payload bytes, so it restarts for
					// each record.
					Crc = 0;
					LanOutput[0] = Form1.DrukknopVars[x].Adres;
					AddCrc(Form1.DrukknopVars[x].Adres);

					// For Adres 'S', 'T' or 'W' the output byte is sent unchanged. For any other
					// Adres, the stored Uitgang is an index into ConversieVars and its To value is
					// sent. LanReceive reverses this through Converteer.
					if (Form1.DrukknopVars[x].Adres == 'S')
					{
						LanOutput[1] = Form1.DrukknopVars[x].Uitgang;
						AddCrc(Form1.DrukknopVars[x].Uitgang);
					}
					else if (Form1.DrukknopVars[x].Adres == 'T')
					{
						LanOutput[1] = Form1.DrukknopVars[x].Uitgang;
						AddCrc(Form1.DrukknopVars[x].Uitgang);
					}
					else if (Form1.DrukknopVars[x].Adres == 'W')
					{
						LanOutput[1] = Form1.DrukknopVars[x].Uitgang;
						AddCrc(Form1.DrukknopVars[x].Uitgang);
					}
					else
					{
						LanOutput[1] = Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[x].Uitgang].To);
						AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[x].Uitgang].To));
					}

					// Actie always goes through the ConversieVars mapping, whatever the Adres.
					LanOutput[2] = Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[x].Actie].To);
					AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[x].Actie].To));
					LanOutput[3] = Form1.DrukknopVars[x].StatusFunctie;
					AddCrc(Convert.ToByte(Form1.DrukknopVars[x].StatusFunctie));
					LanOutput[4] = Form1.DrukknopVars[x].StatusOn;
					AddCrc(Convert.ToByte(Form1.DrukknopVars[x].StatusOn));
					LanOutput[5] = Form1.DrukknopVars[x].StatusOff;
					AddCrc(Convert.ToByte(Form1.DrukknopVars[x].StatusOff));
					LanOutput[6] = Form1.DrukknopVars[x].VervangendeActie;
					AddCrc(Convert.ToByte(Form1.DrukknopVars[x].VervangendeActie));
					LanOutput[7] = Form1.DrukknopVars[x].Dimniveau;
					AddCrc(Convert.ToByte(Form1.DrukknopVars[x].Dimniveau));
					LanSendOutput(LanOutput, 8);

                    // The device answers each record with a packet whose first byte is its own
                    // checksum. No reply within 1000 ms, or a mismatch, makes LanSend return
                    // false, and tim_Tick then reports SendNOK.
                    if (Receive(1000))
                    {
                        if (LanInput[0] != Crc) // eerste byte is crc
                        {
                            msgbox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(x) +
                                ":\n\nMAX CRC = " + Convert.ToString(LanInput[0]) + "\nPC CRC = " +
                                Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    // Progress advances only after the record's checksum is confirmed.
                    Globals.glForm1.SetStatusBar(x, 41, "Versturen");
                }
                return true;
            }

            /// <summary>
            /// Requests the whole table with a single intro, then reads 41 reply packets of 8 bytes
            /// and fills DrukknopVars in order. When it returns false, the records received before
            /// the missing packet stay in DrukknopVars.
            /// </summary>
            bool LanReceive()
            {
                int addressL = 0;
                int addressH = 1;
                LanIntro[0] = 237;                  // 0xED identifier 
                LanIntro[1] = Convert.ToByte('d');  // d
                LanIntro[2] = Convert.ToByte('0');  // 0
                LanIntro[3] = 160;                  // 0xA0
				// Reading starts at the same base address as the first record LanSend writes: high
				// 1, low 0.
				LanIntro[4] = Convert.ToByte(addressH);
				LanIntro[5] = Convert.ToByte(addressL);
				if (!LanSendIntro(LanIntro, 16)) return false;
                else
                {
                    for (int x = 0; x < 41; x++)
                    {
                        if (Receive(1000))
                        {
                            // Decoding mirrors LanSend: Adres 'S', 'T' and 'W' keep the output
                            // byte as it is, any other Adres maps it back through Converteer, and
                            // Actie is mapped back for every record.
                            Form1.DrukknopVars[x].Adres = LanInput[0];
                            if (Form1.DrukknopVars[x].Adres == 'S')
                            {
                                Form1.DrukknopVars[x].Uitgang = LanInput[1];
                            }
							else if (Form1.DrukknopVars[x].Adres == 'T')
							{
								Form1.DrukknopVars[x].Uitgang = LanInput[1];
							}
							else if (Form1.DrukknopVars[x].Adres == 'W')
							{
								Form1.DrukknopVars[x].Uitgang = LanInput[1];
							}
							else
							{
                                Form1.DrukknopVars[x].Uitgang = Globals.glForm1.Converteer(LanInput[1]);
                            }

                            Form1.DrukknopVars[x].Actie = Globals.glForm1.Converteer(LanInput[2]);
                            Form1.DrukknopVars[x].StatusFunctie     = LanInput[3];
                            Form1.DrukknopVars[x].StatusOn          = LanInput[4];
                            Form1.DrukknopVars[x].StatusOff         = LanInput[5];
                            Form1.DrukknopVars[x].VervangendeActie  = LanInput[6];
                            Form1.DrukknopVars[x].Dimniveau         = LanInput[7];
                            Globals.glForm1.SetStatusBar(x, 41, "Ontvangen");
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return true; 
            }
            /// <summary>
            /// Opens the port, waits up to ReadTimeout for any byte and ignores its value, then
            /// writes "D0". The port stays open so that sp_DataReceived can run the transfer under
            /// Form1.code = "D0".
            /// </summary>
            public void PortSend(string codes)
            {
                Form1.code = codes;
                // When the port fails to open, the message is shown, the code is cleared and the
                // method returns without writing anything.
                try
                {
                    sp.Open();
                }
                catch (System.IO.IOException e)
                {
                    msgbox.Show(e.Message);
                    Form1.code = "";
                    return;
                }
                catch (UnauthorizedAccessException g)
                {
                    msgbox.Show(g.Message);
                    sp.Close();
                    Form1.code = "";
                    return;
                }
                // While the code is empty, any DataReceived dispatch only resets the cursor, so
                // bytes arriving before the command is written are not taken as a reply.
                Form1.code = "";
                sp.DiscardInBuffer();
                try
                {
                    // Blocks for up to 2000 ms, the ReadTimeout set in the constructor. A timeout
                    // clears the code and closes the port, so nothing more happens.
                    int lockByte = sp.ReadByte();
                    // The code must be set before writing, because the device's reply raises
                    // DataReceived and the handler dispatches on it.
                    Form1.code = codes;
                    sp.Write("D0");
                }
                catch (TimeoutException)
                {
                    Form1.code = "";
                    sp.Close();
                }
            }

            /// <summary>
            /// Follows the same open, wait and command sequence as PortSend, but writes "d0" so
            /// that sp_DataReceived reads the table.
            /// </summary>
            public void PortReceive(string codes)
            {
                Form1.code = codes;
                try
                {
                    sp.Open();
                }
                catch (System.IO.IOException e)
                {
                    msgbox.Show(e.Message);
                    Form1.code = "";
                    return;
                }
                catch (UnauthorizedAccessException g)
                {
                    msgbox.Show(g.Message);
                    sp.Close();
                    Form1.code = "";
                    return;
                }
                Form1.code = "";
                sp.DiscardInBuffer();
                try
                {
                    int lockByte = sp.ReadByte();
                    Form1.code = codes;
                    sp.Write("d0");
                }
                catch (TimeoutException)
                {
                    Form1.code = "";
                    sp.Close();
                }
            }

            /// <summary>
            /// Runs the serial transfer chosen by Form1.code once the device replies. SerialPort
            /// raises this event on a worker thread, so the first call re-posts itself with
            /// BeginInvoke. The second call, on the UI thread, does the work, including the
            /// blocking reads and the UI updates.
            /// </summary>
            void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                if (Globals.glForm1.InvokeRequired)
                {
                    Globals.glForm1.BeginInvoke(new SerialDataReceivedEventHandler(sp_DataReceived), sender, e);
                    return;
                }
                // Each ReadByte below may wait up to 10 s. A timeout anywhere lands in the catch,
                // which shows the error and closes the port.
                sp.ReadTimeout = 10000;
                Globals.glForm1.MousePointer("Waitcursor");
                try
                {
                    int addressL = 0;
                    int addressH = 1;
                    switch (Form1.code)
                    {
                        // No transfer is pending, so only the cursor is reset and any unread bytes
                        // stay in the buffer.
                        case "":
                            Globals.glForm1.MousePointer("Default");
                            break;
                            case "d0":
                            // The reply must start with 'd' (ASCII 100). Any other byte ends the
                            // transfer and closes the port.
                            if (sp.ReadByte() != 100) // lock d 
                            {
                                Globals.glForm1.StatusText.Text = "No Lock";
                                sp.Close();
                                return;
                            }

                            Globals.glForm1.SetStatusBar(0, 41, "Zoeken");
                            System.Threading.Thread.Sleep(100);

                            addressL = 0;
                            addressH = 1;
                            // Asks the device to send from address high 1, low 0. The records then
                            // arrive back to back, with no per-record checksum.
                            WriteControlByte(160, Convert.ToByte(addressH), Convert.ToByte(addressL), 0, 3);  // 0xA0

                            // Reads 41 records of 8 bytes each, in the same field order and with
                            // the same 'S'/'T'/'W' rule as the LAN receive.
                            for (int y = 0; y < 41; y++)
                            {
                                Form1.DrukknopVars[y].Adres = Convert.ToByte(sp.ReadByte());
								if (Form1.DrukknopVars[y].Adres == 'S')
                                {
                                    Form1.DrukknopVars[y].Uitgang = Convert.ToByte(sp.ReadByte());
                                }
								else if (Form1.DrukknopVars[y].Adres == 'T')
								{
									Form1.DrukknopVars[y].Uitgang = Convert.ToByte(sp.ReadByte());
								}
								else if (Form1.DrukknopVars[y].Adres == 'W')
								{
									Form1.DrukknopVars[y].Uitgang = Convert.ToByte(sp.ReadByte());
								}
								else
								{
									Form1.DrukknopVars[y].Uitgang = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
								}

								Form1.DrukknopVars[y].Actie = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                                Form1.DrukknopVars[y].StatusFunctie     = Convert.ToByte(sp.ReadByte());
                                Form1.DrukknopVars[y].StatusOn          = Convert.ToByte(sp.ReadByte());
                                Form1.DrukknopVars[y].StatusOff         = Convert.ToByte(sp.ReadByte());
                                Form1.DrukknopVars[y].VervangendeActie  = Convert.ToByte(sp.ReadByte());
                                Form1.DrukknopVars[y].Dimniveau         = Convert.ToByte(sp.ReadByte());
                                Globals.glForm1.SetStatusBar(y, 41, "Ontvangen");
                            }
                            // ReceiveOK saves the project and refreshes the grids before the port
                            // is closed.
                            ReceiveOK(41);
                            sp.Close();
                            break;

                        case "D0":
                            // The reply must start with 'D' (ASCII 68).
                            if (sp.ReadByte() != 68) // lock D 
                            {
                                Globals.glForm1.StatusText.Text = "No Lock";
                                sp.Close();
                                return;
                            }

                            Globals.glForm1.SetStatusBar(0, 41, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            for (int y = 0; y < 41; y++)
                            {
                                addressL = 0;
                                addressH = 1;
                                // Uses the same 8-bytes-per-record address split as LanSend: y =
                                // 32 gives 256, so high 2, low 0.
                                addressL = y * 8;
                                if (addressL > 255)
                                {
                                    addressH = Convert.ToByte(addressH + (addressL / 256));
                                    addressL = (addressL - ((addressH - 1) * 256));          // alleen waarde > 31
                                }
                                // Announces an 8-byte write at the record's address before the
                                // payload bytes follow.
                                WriteControlByte(160, Convert.ToByte(addressH), Convert.ToByte(addressL), 8, 4);  // 0xA0

                                // The checksum restarts for each record and is compared with the
                                // single byte the device returns after each 8-byte payload.
                                Crc = 0;

								WriteOneByte(Form1.DrukknopVars[y].Adres);
	                            AddCrc(Form1.DrukknopVars[y].Adres);

								if (Form1.DrukknopVars[y].Adres == 'S')
								{
									WriteOneByte(Form1.DrukknopVars[y].Uitgang);
									AddCrc(Form1.DrukknopVars[y].Uitgang);
								}
								else if (Form1.DrukknopVars[y].Adres == 'T')
								{
									WriteOneByte(Form1.DrukknopVars[y].Uitgang);
									AddCrc(Form1.DrukknopVars[y].Uitgang);
								}
								else if (Form1.DrukknopVars[y].Adres == 'W')
								{
									WriteOneByte(Form1.DrukknopVars[y].Uitgang);
									AddCrc(Form1.DrukknopVars[y].Uitgang);
								}
								else
								{
									WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[y].Uitgang].To));
									AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[y].Uitgang].To));
								}
								WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[y].Actie].To));
								AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DrukknopVars[y].Actie].To));
								WriteOneByte(Form1.DrukknopVars[y].StatusFunctie);
								AddCrc(Convert.ToByte(Form1.DrukknopVars[y].StatusFunctie));
								WriteOneByte(Form1.DrukknopVars[y].StatusOn);
								AddCrc(Convert.ToByte(Form1.DrukknopVars[y].StatusOn));
								WriteOneByte(Form1.DrukknopVars[y].StatusOff);
								AddCrc(Convert.ToByte(Form1.DrukknopVars[y].StatusOff));
								WriteOneByte(Form1.DrukknopVars[y].VervangendeActie);
								AddCrc(Convert.ToByte(Form1.DrukknopVars[y].VervangendeActie));
								WriteOneByte(Form1.DrukknopVars[y].Dimniveau);
								AddCrc(Convert.ToByte(Form1.DrukknopVars[y].Dimniveau));

								// A wrong checksum reports SendNOK, shows both values with the
								// record index, and closes the port without sending the remaining
								// records.
								message = sp.ReadByte();
                                if (message != Crc) // eerste byte is crc
                                {
                                    SendNOK(41);
                                    msgbox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(y) +
                                        ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " +
                                        Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    sp.Close();
                                    return;
                                }
                                Globals.glForm1.SetStatusBar(y, 41, "Versturen");
                                System.Threading.Thread.Sleep(1);
                            }
                            // Reached only when all 41 checksums matched.
                            SendOK(41);
                            sp.Close();
                            break;
                    }
                }
                catch (TimeoutException err)
                {
                    Globals.glForm1.StatusText.Text = "Time-out!";
                    System.Windows.Forms.MessageBox.Show(err.Message + "\n\n",
                        "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sp.Close();
                }

            }

            /// <summary>
            /// Runs when the port is disposed: it detaches both handlers so this instance no longer
            /// reacts to the port, then restores the 2000 ms timeout and the default status.
            /// </summary>
            void sp_Disposed(object sender, EventArgs e)
            {
                sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                sp.Disposed     -= new EventHandler(sp_Disposed);
                sp.ReadTimeout  = 2000;
                StatusDefault();
            }


            /// <summary>
            /// On a successful send, fills the progress bar and sets EditVars[3].Max to 0. SendNOK
            /// instead resets the bar to 0 and sets Max to 1.
            /// </summary>
            void SendOK(int aantal)
            {
                Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
                Form1.EditVars[3].Max = 0;
            }

            void SendNOK(int aantal)
            {
                Globals.glForm1.SetStatusBar(0, aantal, "Error !");
                Form1.EditVars[3].Max = 1;
            }

            /// <summary>
            /// On a successful receive, also sets EditVars[3].File to 1 and saves the project. It
            /// then refills whichever button grid has its toolbar button highlighted in DodgerBlue
            /// (0 for the first function, 1 for the second) and calls Tijd2FunctieVullenThread.
            /// </summary>
            void ReceiveOK(int aantal)
            {
                Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
                Form1.EditVars[3].Max = 0;
                Form1.EditVars[3].File = 1;        
                Form1.SaveProject();

                if (Globals.glForm1.ts1steFunctie.BackColor == System.Drawing.Color.DodgerBlue)     drukknopform.ButtonGridFillMax(0);
                if (Globals.glForm1.ts2deFunctie.BackColor == System.Drawing.Color.DodgerBlue) drukknopform.ButtonGridFillMax(1);
                Globals.glForm1.Tijd2FunctieVullenThread();
            }

            /// <summary>
            /// A failed receive still marks EditVars[3] and saves the project, so any records
            /// already written into DrukknopVars are stored. Unlike ReceiveOK, it leaves Max at 0
            /// and refreshes no grid.
            /// </summary>
            void ReceiveNOK(int aantal)
            {
                Globals.glForm1.SetStatusBar(0, aantal, "Error !");
                Form1.EditVars[3].Max = 0;
                Form1.EditVars[3].File = 1;
               
                Form1.SaveProject();
            }

        }
    }
}
