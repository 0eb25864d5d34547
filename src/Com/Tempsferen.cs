/*
 * Copies up to 40 six-byte records between Form1.TempsferenVars and the MAX device over LAN or a
 * serial port, and checks a CRC per record when sending. Uitgang and Actie are indexes into
 * Form1.ConversieVars: on send the device gets their .To values, and on receive the raw bytes are
 * mapped back through Converteer. A record whose Nr is 255 ends the list in all four paths, and
 * both send paths force its last byte to 255. The LAN path runs through Lan and a one-shot timer;
 * the serial path runs through PortSend or PortReceive and then sp_DataReceived, with Form1.code
 * naming the pending request.
 */
using System;
using System.IO.Ports;			// needed for SerialPort
using System.Windows.Forms;

namespace MaxTool.Com
{
    class Tempsferen : General
    {
        /// <summary>
        /// Set only by the serial constructor; LAN instances leave it null.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Interlocked flag, 1 while sp_DataReceived runs a transfer, so overlapping DataReceived
        /// events return at once.
        /// </summary>
        private int busy;

        /// <summary>
        /// Hooks the serial events. The 2-second ReadTimeout limits the handshake wait in PortSend
        /// and PortReceive.
        /// </summary>
        public Tempsferen(SerialPort poort)
            : base(poort, true)				// RS232Connect
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;		// 2 sec.
        }

        /// <summary>
        /// Last byte read in sp_DataReceived, used for the device's CRC reply.
        /// </summary>
        private int message;
        /// <summary>
        /// Windows Forms timer whose Tick runs on the UI thread once per Lan call.
        /// </summary>
        private Timer tim = new Timer();
        
        public Tempsferen() 
            : base(false)				// LanConnect
        {
            tim.Tick += new System.EventHandler(tim_Tick);
        }
        
        /// <summary>
        /// tim_Tick only acts on "T0" (send) and "t0" (receive); any other code just disconnects
        /// when the timer fires.
        /// </summary>
        public void Lan(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");

            if (Form1.code == "T0") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "t0") Globals.glForm1.StatusText.Text = "Ontvangen";

            // Short delay so Lan returns before the blocking transfer starts.
            tim.Interval = 10;
            tim.Enabled = true;
        }

        private void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first so the transfer runs once per Lan call.
            tim.Enabled = false;

            if (Form1.code == "T0")
            {
                if (LanSend()) SendOK(40); else SendNOK(40);
            }
            if (Form1.code == "t0")
            {
                if (LanReceive()) ReceiveOK(40); else ReceiveNOK(40);
            }

            // Runs after success and failure alike.
            LanDisconnect();
            General.StatusDefault();
        }

        /// <summary>
        /// Sends records one at a time, each with an intro that names page 64 and the record's
        /// address. Stops after the record whose Nr is 255, so nothing past the end marker goes
        /// out. Returns false at the first failed intro, timeout or CRC mismatch.
        /// </summary>
        private bool LanSend()
        {
            for (int tel = 0; tel < 40; tel++)
            {
                // Records are 6 bytes apart, starting at address 0 of page 64. Example: tel 5
                // gives address 30. Since tel stays below 40, the highest address is 39 × 6 = 234,
                // so the page stays 64.
                int address = 0;
                int page = 64;      //bank 0

                address = tel * 6;
                if (address > 255)
                {
                    page = Convert.ToByte(page + (address / 256));
                    address = address - ((page - 64) * 256);
                }

                LanIntro[0] = 237;          //start sequence
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('0');
                LanIntro[3] = 160;          //control byte for write
                LanIntro[4] = Convert.ToByte(page);
                LanIntro[5] = Convert.ToByte(address);
                LanIntro[6] = 6;            //Aantal bytes
                if (LanSendIntro(LanIntro, 16) == false) return false;

                    // The CRC restarts per record and covers exactly the six bytes sent.
                    Crc = 0;
                    LanOutput[0] = Form1.TempsferenVars[tel].Nr;                                AddCrc(Form1.TempsferenVars[tel].Nr);
                    LanOutput[1] = Form1.TempsferenVars[tel].Adres;                             AddCrc(Form1.TempsferenVars[tel].Adres);
                    // The device gets the .To value of the ConversieVars entry the record points
                    // to, not the index itself.
                    LanOutput[2] = Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Uitgang].To);   AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Uitgang].To));
                    LanOutput[3] = Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Actie].To);     AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Actie].To));
                    LanOutput[4] = Form1.TempsferenVars[tel].Min;                               AddCrc(Form1.TempsferenVars[tel].Min);
                    // On the end-marker record the sixth byte is forced to 255 and also stored
                    // back into TempsferenVars before it is sent.
                    if (Form1.TempsferenVars[tel].Nr == 255) Form1.TempsferenVars[tel]._6 = 255;
                    LanOutput[5] = Form1.TempsferenVars[tel]._6;                                AddCrc(Form1.TempsferenVars[tel]._6);

                    LanSendOutput(LanOutput, 6);

						// The first byte of the device's answer is its CRC over the six bytes.
						if (Receive(1000) == true)
							{
							if ((LanInput[0] != Crc))
								{
								System.Windows.Forms.MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(tel) + ":\n\nMAX CRC = " + Convert.ToString(LanInput[0]) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								return false;
								}
							}
						else		// Timeout
							{
							return false;
							}

					    Globals.glForm1.SetStatusBar(tel, 40, "Versturen");
                        // The end marker is still sent and checked before the loop stops. A list
                        // with no Nr of 255 sends all 40 records.
                        if (Form1.TempsferenVars[tel].Nr == 255)             //einde lijst
						    {
						    break;
						    }
				    }
			return true;
            }

        /// <summary>
        /// Sends one read intro for page 64, address 0, then takes one reply per record until the
        /// record with Nr 255 or 40 records. Entries after the marker keep their old values, and a
        /// missing reply returns false.
        /// </summary>
        private bool LanReceive()
            {
			int address = 0;
			int page = 64;      //  bank 0

            LanIntro[0] = 237;          //start sequence
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('0');
            LanIntro[3] = 160;      //control byte for read
            LanIntro[4] = Convert.ToByte(page);
            LanIntro[5] = Convert.ToByte(address);
            if (LanSendIntro(LanIntro,16) == false) return false;
			else
				{
				for(int tel=0; tel < 40; tel++)
					{
                        if (Receive(1000) == true)
							{
                                Form1.TempsferenVars[tel].Nr = LanInput[0];
                                Form1.TempsferenVars[tel].Adres = LanInput[1];
                                // Raw bytes are turned back into ConversieVars indexes by
                                // Converteer, the reverse of the .To lookup used when sending.
                                Form1.TempsferenVars[tel].Uitgang = Globals.glForm1.Converteer(LanInput[2]);
                                Form1.TempsferenVars[tel].Actie = Globals.glForm1.Converteer(LanInput[3]);
                                Form1.TempsferenVars[tel].Min = LanInput[4];
                                Form1.TempsferenVars[tel]._6 = LanInput[5];
							Globals.glForm1.SetStatusBar(tel,  40, "Ontvangen");
						        if (Form1.TempsferenVars[tel].Nr == 255)                 //einde lijst
							    {
                                break;
							    }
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
        /// Serial send handshake: it clears the code, opens the port, waits for one byte, then
        /// stores the code and writes "T0". The transfer itself runs in sp_DataReceived.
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
			
			sp.DiscardInBuffer();	// empty buffer			

			try
				{
				// Blocks up to ReadTimeout for a byte from the device and does not check its
				// value. A timeout closes the port and drops the request silently.
				int message = sp.ReadByte();        // for Test
				Form1.code = codes;
				sp.Write("T0");
				}
			catch (TimeoutException)
				{
				Form1.code = "";
				sp.Close();
				}
        }

        /// <summary>
        /// Same handshake as PortSend, but it writes "t0".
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

			sp.DiscardInBuffer();	// empty buffer			

			try
				{
				int message = sp.ReadByte();        // for Test
				Form1.code = codes;
				sp.Write("t0");
				}
			catch (TimeoutException)
				{
				Form1.code = "";
				sp.Close();
				}
		}
		

        /// <summary>
        /// Thread-pool handler that switches on Form1.code. The busy flag makes overlapping events
        /// return without reading.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
			{
			if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
			// Stays at 10 s after this call until sp_Disposed sets it back.
			sp.ReadTimeout = 10000;		// 10 Sec.
			Globals.glForm1.MousePointer("Waitcursor");

            try
                {
                switch (Form1.code)
                {
                    // No request is pending, so only the cursor is reset.
                    case "":
                        {
                            Globals.glForm1.MousePointer("Default");
                            break;
                        }
                    case "t0":					//receive project from MAX to PC
                        {
                            // The first byte must be the echoed 't' (116); anything else aborts
                            // with "No Lock".
                            if (sp.ReadByte() != 116)
                            {
                                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }
                            else
                            {
                                Globals.glForm1.SetStatusBar(0, 40, "Zoeken");
                                System.Threading.Thread.Sleep(100);                 //Geef MAX tijd om interrupt te verwerken (10 moet reeds voldoende zijn)

                                int address = 0;
                                int page = 64;      //bank 0
                                // Control byte 160 with page 64 and address 0, after which the
                                // records are read straight from the port without a CRC check.
                                WriteControlByte(160, Convert.ToByte(page), Convert.ToByte(address), 0, 3);

                                for (int tel = 0; tel < 40; tel++)
                                {

                                    // Six bytes per record, in the same order the send paths write
                                    // them.
                                    Form1.TempsferenVars[tel].Nr = Convert.ToByte(sp.ReadByte());
                                    Form1.TempsferenVars[tel].Adres = Convert.ToByte(sp.ReadByte());
                                    Form1.TempsferenVars[tel].Uitgang = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                                    Form1.TempsferenVars[tel].Actie = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                                    Form1.TempsferenVars[tel].Min = Convert.ToByte(sp.ReadByte());
                                    Form1.TempsferenVars[tel]._6 = Convert.ToByte(sp.ReadByte());   

                                    Globals.glForm1.SetStatusBar(tel, 40, "Ontvangen");
                                    // Stops at the end marker; with no marker all 40 records are
                                    // read.
                                    if (Form1.TempsferenVars[tel].Nr == 255) break;
						        }
						    ReceiveOK(40);
						    sp.Close();
						    break;
						}
					}
				
				    case "T0":
				    {
					    // 'T' (84) confirms the send request.
					    if (sp.ReadByte() != 84)
						    {
						    Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
						    sp.Close();
						    return;
						    }
					    else 
						    {
                                Globals.glForm1.SetStatusBar(0, 40, "Zoeken");
						    System.Threading.Thread.Sleep(100);                 //Geef MAX tijd om interrupt te verwerken (10 moet reeds voldoende zijn)

                                int address = 0;
						    int page = 64;      //bank 0

                                for (int tel = 0; tel < 40; tel++)       //send data to MAX
                                {
                                    // Reset on every pass because address and page are declared
                                    // outside the loop.
                                    address = 0;
                                    page = 64;      //bank 0

						        address = tel *6;
						        if (address > 255)
							        {
							        page = Convert.ToByte(page + (address / 256));
							        address = address - ((page - 64) * 256);
							        }

						        // Announces a 6-byte write at this record's page and address.
						        WriteControlByte(160, Convert.ToByte(page), Convert.ToByte(address), 6, 4);
						    
						        Crc = 0;
                                WriteOneByte(Form1.TempsferenVars[tel].Nr);                         AddCrc(Form1.TempsferenVars[tel].Nr);
                                WriteOneByte(Form1.TempsferenVars[tel].Adres);                                AddCrc(Form1.TempsferenVars[tel].Adres);
                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Uitgang].To));     AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Uitgang].To));
                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Actie].To));       AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.TempsferenVars[tel].Actie].To));
                                WriteOneByte(Form1.TempsferenVars[tel].Min);                                  AddCrc(Form1.TempsferenVars[tel].Min);
                                // Forces the end marker's last byte to 255, as LanSend does.
                                if (Form1.TempsferenVars[tel].Nr == 255) Form1.TempsferenVars[tel]._6 = 255;
                                WriteOneByte(Form1.TempsferenVars[tel]._6);                                   AddCrc(Form1.TempsferenVars[tel]._6);

                                // The device's CRC for this record, with up to 10 s to arrive.
                                message = sp.ReadByte();

                                if (message != Crc)
                                {
                                    SendNOK(40);
                                    MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(tel) + ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    sp.Close();
                                    return;
                                }

                                    Globals.glForm1.SetStatusBar(tel, 40, "Versturen");
						        System.Threading.Thread.Sleep(1);           //Vermijden buffer overflow.
                                // Stops after the end marker has been written and checked.
                                if (Form1.TempsferenVars[tel].Nr == 255) break;
						        }
						    SendOK(40);
						    sp.Close();
						    }
					    break;
				    }
                }

				}
			catch (TimeoutException timeouterror)
				{
				// A timeout ends the transfer with a message and closes the port, skipping the OK
				// and NOK updates.
				Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                    MessageBox.Show(timeouterror.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);		
				sp.Close();
				}
			finally
				{
				// Cleared in finally so later events can run after any exception.
				System.Threading.Interlocked.Exchange(ref busy, 0);
				}
			}

        /// <summary>
        /// Removes both handlers; the new delegates compare equal to the ones added in the
        /// constructor.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
			{
			sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
			sp.Disposed -= new EventHandler(sp_Disposed);
			sp.ReadTimeout = 2000;		// timeout back to 2 sec.
            General.StatusDefault();
			}

        /// <summary>
        /// Uses EditVars[6]; SendNOK sets Max to 1, and the bar is filled with aantal as both
        /// position and total.
        /// </summary>
        private void SendOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");      
            Form1.EditVars[6].Max = 0;
            }
        private void SendNOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[6].Max = 1;
            }

        /// <summary>
        /// After marking and saving the project, calls TempsferenVullenThread with the received
        /// list.
        /// </summary>
        private void ReceiveOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[6].Max = 0;
            Form1.EditVars[6].File = 1;       // Project changed
            Form1.SaveProject();
            Globals.glForm1.TempsferenVullenThread();
            }
        /// <summary>
        /// Saves records received before the failure but does not call TempsferenVullenThread.
        /// </summary>
        private void ReceiveNOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[6].Max = 0;
            Form1.EditVars[6].File = 1;       // Project changed
            Form1.SaveProject();
            }

        }

    
}
