/*
 * Copies a table of 100 sixteen-character names between Form1.DescriptionProgVars and the MAX
 * device, over either the LAN link or a serial port, and checks a CRC per record when sending. The
 * LAN path starts in Lan, which stores the request code in Form1.code and arms a one-shot timer.
 * The timer's tick calls LanSend or LanReceive and then disconnects. The serial path is split in
 * two: PortSend or PortReceive opens the port, waits for one byte, stores the code and writes it,
 * and sp_DataReceived then handles the device's reply by switching on Form1.code. Form1.code is
 * the state shared by these steps, and an empty code means no transfer is pending.
 */
using System;
using System.Text;
using System.IO.Ports;			// needed for SerialPort
using System.Windows.Forms;

namespace MaxTool.Com
{
    class BenamingProg : General
	{
	    /// <summary>
	    /// Port given to the serial constructor. The LAN constructor leaves it null, so PortSend,
	    /// PortReceive and the serial handlers are for instances built with a port.
	    /// </summary>
	    private SerialPort sp;
	    /// <summary>
	    /// 0 when idle and 1 while sp_DataReceived runs a transfer. It is swapped with
	    /// Interlocked.Exchange, so a second DataReceived event raised during a transfer returns at
	    /// once instead of reading the same bytes.
	    /// </summary>
	    private int busy;

        /// <summary>
        /// Hooks DataReceived so the device's answer to PortSend or PortReceive gets processed, and
        /// hooks Disposed so both hooks are removed again. The 2-second ReadTimeout limits the
        /// single wait in PortSend and PortReceive.
        /// </summary>
        public BenamingProg(SerialPort poort)
            : base(poort, true)				// RS232Connect
		{
		sp = poort;
		sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
		sp.Disposed += new EventHandler(sp_Disposed);
		sp.ReadTimeout = 2000;		// 2 sec.
		}

        /// <summary>
        /// Last byte read in sp_DataReceived: a name character when receiving, or the device's CRC
        /// reply when sending.
        /// </summary>
        private int message;
        /// <summary>
        /// Windows Forms timer, so its Tick runs on the UI thread. Each Lan call uses it once to
        /// start the transfer after Lan has returned.
        /// </summary>
        private Timer tim = new Timer();

        public BenamingProg() 
            : base(false)				// LanConnect
        {
            tim.Tick += new System.EventHandler(tim_Tick);
        }

        /// <summary>
        /// Starts a LAN transfer. tim_Tick only does work for "N1" (send) and "n1" (receive); any
        /// other code just disconnects when the timer fires.
        /// </summary>
        public void Lan(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");

            if (Form1.code == "N1") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "n1") Globals.glForm1.StatusText.Text = "Ontvangen";

            // The 10 ms delay lets Lan return, with the status text and wait cursor already set,
            // before the blocking transfer runs in tim_Tick.
            tim.Interval = 10;
            tim.Enabled = true;
        }
        
        private void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires only once per Lan call.
            tim.Enabled = false;

            if (Form1.code == "N1")
            {
                if (LanSend()) SendOK(100); else SendNOK(100);
            }
            if (Form1.code == "n1")
            {
                if (LanReceive()) ReceiveOK(100); else ReceiveNOK(100);
            }

            // Runs after either outcome, so the LAN link is closed even when the send or receive
            // failed.
            LanDisconnect();
            General.StatusDefault();
        }

        /// <summary>
        /// Sends the 100 names as separate 16-byte writes, each preceded by an intro that gives
        /// page and address. Returns false at the first failed intro, timeout or CRC mismatch.
        /// </summary>
        private bool LanSend()
			{
				for(int tel=0; tel < 100; tel++)
					{
                    // Each name takes 16 bytes, starting at address 64 of page 14, and addresses
                    // above 255 move into later pages. Example: tel 12 gives 64 + 192 = 256, so
                    // page 15 and address 0. Tel 99 gives 1648, so page 14 + 6 = 20 and address
                    // 1648 - 1536 = 112.
                    int address = 64;
                    int page = 14;      //bank 2
					address += (tel*16);
					if (address > 255)
						{
						page = Convert.ToByte(page + (address / 256));
						address = address - ((page - 14) * 256);
						}

                        LanIntro[0] = 237;          //start sequence
                        LanIntro[1] = Convert.ToByte('N');
                        LanIntro[2] = Convert.ToByte('1');
                        LanIntro[3] = 160;      //control byte for write
                        LanIntro[4] = Convert.ToByte(page);
                        LanIntro[5] = Convert.ToByte(address);
                        LanIntro[6] = 16;       //aantal bytes
                        if (LanSendIntro(LanIntro, 16) == false) return false;

						// The CRC restarts for every record and must match the single byte the
						// device answers with after the 16 data bytes.
						Crc = 0;
						for (int teller = 0; teller < 16; teller++)
							{
							// Substring throws for positions past the end of a shorter name, and a
							// null name throws as well. The catch then pads with spaces up to 16
							// bytes, and names longer than 16 characters are cut off.
							// Encoding.ASCII turns a non-ASCII character into '?' (63).
							try
								{
							    byte[] ASCIIValues = Encoding.ASCII.GetBytes(Form1.DescriptionProgVars[tel].Name.Substring(teller, 1));
                                    LanOutput[teller] = ASCIIValues[0];
                                    AddCrc(ASCIIValues[0]);
								}
							catch(Exception)
								{
                                    LanOutput[teller] = 32;   //space
                                    AddCrc(32);
								}
							}
                        LanSendOutput(LanOutput, 16);

							// The first byte of the device's answer is the CRC it computed over
							// the 16 bytes it received.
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

                        Globals.glForm1.SetStatusBar(tel, 100, "Versturen");
					}
				return true;
			}

        /// <summary>
        /// Sends one read intro for page 14, address 64, then expects 100 replies and takes the
        /// first 16 bytes of each reply in LanInput as one name. A missing reply returns false, and
        /// names already overwritten stay as they are.
        /// </summary>
        private bool LanReceive()
			{
            int address = 64;
            int page = 14;      //bank 2

                LanIntro[0] = 237;          //start sequence
                LanIntro[1] = Convert.ToByte('n');
                LanIntro[2] = Convert.ToByte('1');
                LanIntro[3] = 160;      //control byte for read
                LanIntro[4] = Convert.ToByte(page);
                LanIntro[5] = Convert.ToByte(address);
                if (LanSendIntro(LanIntro, 16) == false) return false;
			else
				{
				for(int tel=0; tel < 100; tel++)
					{
                        if (Receive(1000) == true)
							{
                            Form1.DescriptionProgVars[tel].Name = "";
							for (int teller = 0; teller < 16; teller++)
								{
								// Byte 255 marks an unused character position and is skipped;
								// every other byte is appended as its char. Example: 'A', 'B'
								// followed by fourteen 255 bytes gives "AB".
								if (LanInput[teller] == 255) Form1.DescriptionProgVars[tel].Name = Form1.DescriptionProgVars[tel].Name ?? ""; else Form1.DescriptionProgVars[tel].Name = Form1.DescriptionProgVars[tel].Name + Convert.ToChar(LanInput[teller]);
								}
							// An entry made only of 255 bytes ends up empty and is stored as "-".
							if (Form1.DescriptionProgVars[tel].Name == "") Form1.DescriptionProgVars[tel].Name = "-";
							Globals.glForm1.SetStatusBar(tel, 100, "Ontvangen");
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
		/// Opens the port and does the serial send handshake; the actual transfer runs later in
		/// sp_DataReceived. Form1.code is cleared first, so data arriving before the handshake
		/// finishes falls into the no-request case.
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
				// An open failure is shown and aborts before any byte is exchanged, and Form1.code
				// stays empty.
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
			
			// Drops stale bytes so that the ReadByte below only sees a byte the device sends now.
			sp.DiscardInBuffer();	// empty buffer			
			
			try
				{
                // Blocks until the device sends one byte, up to ReadTimeout: 2 s from the
                // constructor, or 10 s once sp_DataReceived has run. The byte's value is not
                // checked. Only after it arrives is the code stored and "N1" written, so the
                // device's echo reaches the "N1" case of sp_DataReceived.
                int message = sp.ReadByte();	// for Test
                Form1.code = codes;
				sp.Write("N1");
				}
			catch (TimeoutException)
				{
                // No byte arrived within the timeout, so the port is closed and the request
                // dropped without a message.
                Form1.code = "";
                sp.Close();
				}
        }


		/// <summary>
		/// Same handshake as PortSend, but it writes "n1", so the reply is handled by the receive
		/// case of sp_DataReceived.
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
                int message = sp.ReadByte();	// for Test
                Form1.code = codes;
				sp.Write("n1");
				}
			catch (TimeoutException)
				{
                Form1.code = "";
				sp.Close();
				}
		}


		/// <summary>
		/// SerialPort raises this on a thread-pool thread, which is why the status text is set
		/// through Invoke. The busy flag lets only one call run at a time.
		/// </summary>
		private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
			{
			if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
			// Raised for the whole transfer. It is not set back here, only in sp_Disposed, so
			// later handshakes also wait up to 10 s.
			sp.ReadTimeout = 10000;		// 10 Sec.
			Globals.glForm1.MousePointer("Waitcursor");

            try
                {
				switch (Form1.code)
					{
                        // No request is pending: incoming bytes are left unread and only the
                        // cursor is reset.
                        case "":
                            {
                                Globals.glForm1.MousePointer("Default");
                                break;
                            }
                        case "n1":					//receive project from MAX to PC
                            {
                                // The first byte must be the echoed 'n' (110). Any other byte
                                // aborts with "No Lock" and closes the port.
                                if (sp.ReadByte() != 110)
                                {
                                    Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                    sp.Close();
                                    return;
                                }
                                else
                                {
                                    Globals.glForm1.SetStatusBar(0, 100, "Zoeken");
                                    System.Threading.Thread.Sleep(100);                 //Geef MAX tijd om interrupt te verwerken (10 moet reeds voldoende zijn)
                                    int address = 64;
                                    int page = 14;      //bank 2
                                    // Sends control byte 160 with page 14 and address 64. After
                                    // that, 100 × 16 = 1600 bytes are read straight from the port
                                    // without a CRC check.
                                    WriteControlByte(160, Convert.ToByte(page), Convert.ToByte(address), 0, 3);

                                    for (int tel = 0; tel < 100; tel++)
                                    {
                                        Form1.DescriptionProgVars[tel].Name = "";
                                        for (int teller = 0; teller < 16; teller++)
                                        {
                                            message = sp.ReadByte();
                                            // Same decoding as LanReceive: 255 bytes are skipped,
                                            // and an empty result becomes "-" below.
                                            if (message == 255) Form1.DescriptionProgVars[tel].Name = Form1.DescriptionProgVars[tel].Name ?? ""; else Form1.DescriptionProgVars[tel].Name = Form1.DescriptionProgVars[tel].Name + Convert.ToChar(message);
                                        }
                                        if (Form1.DescriptionProgVars[tel].Name == "") Form1.DescriptionProgVars[tel].Name = "-";

                                        Globals.glForm1.SetStatusBar(tel, 100, "Ontvangen");
                                    }
						    ReceiveOK(100);
						    sp.Close();
						    }
						break;
						}
				
                    case "N1":
                    {
                        // 'N' (78) confirms the send request.
                        if (sp.ReadByte() != 78)
						    {
						    Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
						    sp.Close();
						    return;
						    }
					    else 
						    {
                                Globals.glForm1.SetStatusBar(0, 100, "Zoeken");
						    System.Threading.Thread.Sleep(100);                 //Geef MAX tijd om interrupt te verwerken (10 moet reeds voldoende zijn)

						    for(int tel=0; tel < 100; tel++)       //send data to MAX
							    {
                            // Same page and address layout as LanSend.
                            int address = 64;
                            int page = 14;      //bank 2
							address += (tel*16);
							if (address > 255)
								{
								page = Convert.ToByte(page + (address / 256));
								address = address - ((page - 14) * 256);
								}

						        WriteControlByte(160, Convert.ToByte(page), Convert.ToByte(address), 16, 4);
						    
						        Crc = 0;
						        for (int teller = 0; teller < 16; teller++)
							        {
							        try
								        {
    							        // Each character is written as a string, so SerialPort
    							        // encodes it with its own Encoding, while the CRC uses
    							        // Encoding.ASCII. For positions past the end, or a null
    							        // name, the catch writes a space.
    							        sp.Write(Form1.DescriptionProgVars[tel].Name.Substring(teller, 1));
						                byte[] ASCIIValues = Encoding.ASCII.GetBytes(Form1.DescriptionProgVars[tel].Name.Substring(teller, 1));
                                            AddCrc(ASCIIValues[0]);
                                    }
							        catch(Exception)
								        {
								        sp.Write(" ");
                                            AddCrc(32);
								        }
							    }

						        // Waits up to 10 s for the device's CRC byte for this record.
						        message = sp.ReadByte();

							        if (message != Crc)
								        {
                                        SendNOK(100);
								        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(tel) + ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
								        sp.Close();
								        return;
								        }

                                    Globals.glForm1.SetStatusBar(tel, 100, "Versturen");
						        System.Threading.Thread.Sleep(1);           //Vermijden buffer overflow.
							    }
                            SendOK(100);
						    sp.Close();
						    }
					    break;
				    }
                }

				}
			catch (TimeoutException timeouterror)
				{
				// A timeout at any read ends the transfer with a message and closes the port. The
				// OK and NOK calls are skipped, so names already received stay in
				// DescriptionProgVars without SaveProject.
				Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                    MessageBox.Show( timeouterror.Message + "\n\n", "MaxTool", MessageBoxButtons.OK,MessageBoxIcon.Error);	
				sp.Close();
				}
			finally
				{
				// Reset in finally, so the next DataReceived can run even after a timeout or
				// another exception.
				System.Threading.Interlocked.Exchange(ref busy, 0);
				}
			}

 
        /// <summary>
        /// Removing new delegate instances works because delegates compare equal by target and
        /// method, so both handlers added in the constructor are taken off.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
			{
			sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
			sp.Disposed -= new EventHandler(sp_Disposed);
			sp.ReadTimeout = 2000;		// timeout back to 2 sec.
            General.StatusDefault(); 
			}


        /// <summary>
        /// aantal is the record count and serves as both position and total, which fills the bar.
        /// SendNOK sets EditVars[9].Max to 1 instead of 0.
        /// </summary>
        private void SendOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");      
            Form1.EditVars[9].Max = 0;
            }
        private void SendNOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[9].Max = 1;
            }

        /// <summary>
        /// Both receive outcomes mark the project as changed and save it, so names received before
        /// a failure are kept.
        /// </summary>
        private void ReceiveOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[9].Max = 0;
            Form1.EditVars[9].File = 1;       // Project changed
            Form1.SaveProject();
            }
        private void ReceiveNOK(int aantal)
            {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[9].Max = 0;
            Form1.EditVars[9].File = 1;       // Project changed
            Form1.SaveProject();
            }


        }

}
