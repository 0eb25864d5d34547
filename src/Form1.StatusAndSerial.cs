/*
 * Exchanges a 64-record table with the device on the serial port sp, and keeps the form's status
 * bar, logs, labels and grids current from whichever thread is running. sp_DataReceived checks the
 * shared code string to choose a direction. It sends headers with WriteControlByte and single
 * bytes with WriteOneByte, and keeps a running byte sum in crc through AddCrc. Most public UI
 * methods share one pattern: off the UI thread they call themselves again through Invoke, and on
 * the UI thread they set controls. Other methods fill the module grid, reset the output names of
 * unused outputs and prepare printing through MyDataGridViewPrinter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Security;
using System.IO.Ports;
using Dbi;

namespace MaxTool
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds 0 or 1 and is swapped atomically by sp_DataReceived, so a DataReceived event that
		/// arrives during a transfer returns at once instead of reading the port alongside the
		/// running one.
		/// </summary>
		private int busy;
		/// <summary>
		/// "d9" reads 64 four-byte records into ZallanixVars and "D9" writes them from
		/// ZallanixVars, each after a one-byte lock reply. Any other code value falls through the
		/// switch and leaves the port open.
		/// </summary>
		public void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Exchange returns the old value, so 1 means a transfer is already running. Returning
			// before the try block leaves busy set for that transfer to clear.
			if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
			// Each ReadByte below waits up to 10 seconds, and a TimeoutException in either branch
			// ends in the catch.
			sp.ReadTimeout = 10000;
			MousePointer("Waitcursor");
			try
			{
				switch (code)
				{
					case "d9":
						#region uploaden config       
						// Echoes the shared message value into the receive log as a single
						// character.
						ReceiveMessage(Convert.ToChar(message).ToString());
						// The first reply byte must be 100. Otherwise the port is closed and
						// nothing is read.
						if (sp.ReadByte() != 100)
						{
							this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; });
							sp.Close();
							break;
						}
						// The maximum of 256 is 64 records times 4 bytes, and each byte moves the
						// bar by one.
						SetStatusBar(0, 256, "Zoeken");
						Thread.Sleep(100);
						int AdresOpvraag = 0;
						byte AdresOpvraagOvertollig = 4;
						// With aantal 3 only 0xA0, high byte 4 and low byte 0 go out. The fourth
						// array element is not sent.
						WriteControlByte(0xA0, Convert.ToByte(AdresOpvraagOvertollig), Convert.ToByte(AdresOpvraag), 0, 3);
						for (int x = 0; x < 64; x++)
						{
							// Each record arrives in the order Code, Adres, Uitgang, Actie.
							ZallanixVars[x].Code = Convert.ToByte(sp.ReadByte());
							SetStatusBar(x * 4, 256, "Ontvangen");
							ZallanixVars[x].Adres = Convert.ToByte(sp.ReadByte());
							SetStatusBar(x * 4 + 1, 256, "Ontvangen");
							// For Adres 0x53, 0x54 or 0x57 the third byte is stored as received.
							// For any other Adres it is mapped through Converteer, which gives 0
							// when no entry matches.
							if (ZallanixVars[x].Adres == 0x53) ZallanixVars[x].Uitgang = Convert.ToByte(sp.ReadByte()); else
							if (ZallanixVars[x].Adres == 0x54) ZallanixVars[x].Uitgang = Convert.ToByte(sp.ReadByte()); else
							if (ZallanixVars[x].Adres == 0x57) ZallanixVars[x].Uitgang = Convert.ToByte(sp.ReadByte()); else
								ZallanixVars[x].Uitgang = Converteer(Convert.ToByte(sp.ReadByte()));
							SetStatusBar(x * 4 + 2, 256, "Ontvangen");
							// Actie is always mapped through Converteer, whatever the Adres.
							ZallanixVars[x].Actie = Converteer(Convert.ToByte(sp.ReadByte()));
							SetStatusBar(x * 4 + 3, 256, "Ontvangen");
						}
						// The last progress value set in the loop is 255 (63*4+3), so the bar ends
						// one short of its maximum here.
						this.Invoke((MethodInvoker)delegate { StatusText.Text = "OK !"; });
						sp.Close();
						break;
					#endregion
					case "D9":
						#region downloaden
						ReceiveMessage(Convert.ToChar(message).ToString());
						// The download expects 68 as its lock reply.
						if (sp.ReadByte() != 68)
						{
							this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; });
							sp.Close();
							break;
						}
						SetStatusBar(0, 256, "Zoeken");
						Thread.Sleep(100);
						// Each record gets its own header and its own checksum reply before the
						// next record is sent.
						for (int x = 0; x < 64; x++)
						{
							AdresOpvraag = 0;
							AdresOpvraagOvertollig = 4;
							// x*4 runs from 0 to 252, so for example x = 10 sends high byte 4 and
							// low byte 40.
							AdresOpvraag = x * 4;
							if (AdresOpvraag > 255)
							{
								AdresOpvraagOvertollig = Convert.ToByte(AdresOpvraagOvertollig + (AdresOpvraag / 256));
								AdresOpvraag = AdresOpvraag - ((AdresOpvraagOvertollig - 1) * 256);
							}
							// All four header bytes go out here, the last one being 4.
							WriteControlByte(0xA0, Convert.ToByte(AdresOpvraagOvertollig), Convert.ToByte(AdresOpvraag), 4, 4);
							// crc is reset for each record, so the device's reply is compared with
							// the sum of these four bytes only.
							crc = 0;
							WriteOneByte(ZallanixVars[x].Code);
							AddCrc(ZallanixVars[x].Code);
							SendMessage("char " + x * 4 + ": '" + ZallanixVars[x].Code + "'");
							SetStatusBar(x * 4, 256, "Versturen");
							WriteOneByte(ZallanixVars[x].Adres);
							AddCrc(ZallanixVars[x].Adres);
							SendMessage("char " + (x * 4 + 1) + ": '" + ZallanixVars[x].Adres + "'");
							SetStatusBar(x * 4 + 1, 256, "Versturen");
							// This mirrors the upload. The three raw Adres values send Uitgang
							// unchanged, and the others send ConversieVars[Uitgang].To, using the
							// stored value as an index.
							if (ZallanixVars[x].Adres == 0x53) { WriteOneByte(ZallanixVars[x].Uitgang); AddCrc(ZallanixVars[x].Uitgang); } else
							if (ZallanixVars[x].Adres == 0x54) { WriteOneByte(ZallanixVars[x].Uitgang); AddCrc(ZallanixVars[x].Uitgang); } else
							if (ZallanixVars[x].Adres == 0x57) { WriteOneByte(ZallanixVars[x].Uitgang); AddCrc(ZallanixVars[x].Uitgang); } else
								{ WriteOneByte(Convert.ToByte(ConversieVars[ZallanixVars[x].Uitgang].To)); AddCrc(Convert.ToByte(ConversieVars[ZallanixVars[x].Uitgang].To)); }
							SetStatusBar(x * 4 + 2, 256, "Versturen");
							WriteOneByte(Convert.ToByte(ConversieVars[ZallanixVars[x].Actie].To));
							AddCrc(Convert.ToByte(ConversieVars[ZallanixVars[x].Actie].To));
							SetStatusBar(x * 4 + 3, 256, "Versturen");
							// The device answers each record with one byte, and that byte is
							// compared with crc.
							message = sp.ReadByte();
							if (message != crc)
							{
								// On a mismatch the index of the failing record is reported, the
								// port is closed, code is cleared and the method returns. The
								// finally block still clears busy.
								MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(x) + ":\n\nMAX CRC = " + Convert.ToString(message) + "\nPC CRC = " + Convert.ToString(crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								sp.Close();
								MousePointer("Default");
								code = "";
								SetStatusBar(0, 256, "Error !");
								return;
							}
							Thread.Sleep(1);
						}
						// Sets the bar to full after all 64 records are confirmed.
						SetStatusBar(256, 256, "OK !");
						sp.Close();
						break;
						#endregion
				}//EndSwitch          
			}
			catch (System.TimeoutException ex)
			{
				// A timeout in either branch shows the message and closes the port. Here code is
				// not cleared.
				this.Invoke((MethodInvoker)delegate { StatusText.Text = "Time-out!"; });
				MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				sp.Close();
				return;
			}
			finally
			{
				System.Threading.Interlocked.Exchange(ref busy, 0);
			}
		}
		/// <summary>
		/// Restores a 2 second read timeout, starts the 3 second timer that blanks the status bar,
		/// resets the cursor and clears code.
		/// </summary>
		private void sp_Disposed(object sender, EventArgs e)
		{
			sp.ReadTimeout = 2000;
			SetTimerStatusBar(3000);
			MousePointer("Default");
			code = "";
		}
		
		/// <summary>
		/// Scans the first 100 ConversieVars entries for the first one whose To equals x, and
		/// returns that entry's Of. When none matches it returns 0.
		/// </summary>
		public byte Converteer(byte x)
		{
			for (int i = 0; i < 100; i++)
			{
				if (ConversieVars[i].To == x) return Convert.ToByte(ConversieVars[i].Of);
			}
			return 0;
		}
		
		/// <summary>
		/// Keeps crc as a byte sum modulo 256; for example, crc 250 plus 10 gives 260, which
		/// becomes 4. The sleep of SettingsVars[0].Delay milliseconds also paces the download,
		/// because each written byte is followed by AddCrc.
		/// </summary>
		private void AddCrc(byte nr)
		{
			try
			{
				crc += nr;
				if (crc > 255) crc -= 256;
			}
			catch (OverflowException ex)
			{
				MessageBox.Show("Error: " + ex.Message);
			}
			Thread.Sleep(SettingsVars[0].Delay);
		}
		
		/// <summary>
		/// Sends the first aantal bytes of control, highByte, lowByte and nr one at a time, 1 ms
		/// apart, then pauses 2 ms. aantal must lie between 0 and 4 to stay inside the four-byte
		/// array.
		/// </summary>
		private void WriteControlByte(byte control, byte highByte, byte lowByte, byte nr, int aantal)
		{
			byte[] Control = new byte[4];
			Control[0] = control;
			Control[1] = highByte;
			Control[2] = lowByte;
			Control[3] = nr;
			for (int i = 0; i < aantal; i++)
			{
				sp.Write(Control, i, 1);
				Thread.Sleep(1);
			}
			Thread.Sleep(2);
		}
		
        /// <summary>
        /// How the character turns into bytes depends on sp's Encoding.
        /// </summary>
        private void WriteOneChar(char c)
		{
			char[] Char = new char[1];
			Char[0] = c;
			sp.Write(Char, 0, 1);
		}
		
        /// <summary>
        /// Sends a single raw byte with no pause. The download loop paces bytes through AddCrc.
        /// </summary>
        private void WriteOneByte(byte c)
		{
			byte[] Byte = new byte[1];
			Byte[0] = c;
			sp.Write(Byte, 0, 1);
		}
		
        /// <summary>
        /// Appends one line to txtReceive. From a worker thread, Invoke blocks until the UI thread
        /// has done the append.
        /// </summary>
        public void ReceiveMessage(string message)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetTextCallback(ReceiveMessage), new object[] { message });
			}
			else
			{
				txtReceive.Text = txtReceive.Text + message + Environment.NewLine;
			}
		}
        
        /// <summary>
        /// Appends one line to txtSend, marshalled in the same way as ReceiveMessage.
        /// </summary>
        public void SendMessage(string message)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetTextCallback(SendMessage), new object[] { message });
			}
			else
			{
				txtSend.Text = txtSend.Text + message + Environment.NewLine;
			}
		}
		
        /// <summary>
        /// Clears both communication logs.
        /// </summary>
        private void btnWisReceiveSend_Click(object sender, EventArgs e)
		{
			txtReceive.Text = "";
			txtSend.Text = "";
		}
        
        /// <summary>
        /// Safe to call from the transfer thread. Maximum is set before Value, so Value is checked
        /// against the new range.
        /// </summary>
        public void SetStatusBar(int waarde, int max, string tekst)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetStatusBarCallback(SetStatusBar), new object[] { waarde, max, tekst });
			}
			else
			{
				StatusBar.Maximum = max;
				StatusBar.Value = waarde;
				StatusCode.Text = "Code " + code;
				StatusText.Text = tekst;
			}
		}
        
        /// <summary>
        /// Does the same as SetStatusBar without marshalling, so it is only for callers already on
        /// the UI thread.
        /// </summary>
        public void SetStatusBar2(int waarde, int max, string tekst)
		{
			StatusBar.Maximum = max;
			StatusBar.Value = waarde;
			StatusCode.Text = "Code " + code;
			StatusText.Text = tekst;
		}
        
        /// <summary>
        /// Only "Waitcursor" and "Default" change the cursor, and any other string leaves it as it
        /// is.
        /// </summary>
        public void MousePointer(string icoon)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetMousePointerCallback(MousePointer), new object[] { icoon });
			}
			else
			{
				if (icoon == "Waitcursor") this.Cursor = Cursors.WaitCursor;
				if (icoon == "Default") this.Cursor = Cursors.Default;
			}
		}
        
        public void ActueleTempWeergeven(int temp)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetOneInt(ActueleTempWeergeven), new object[] { temp });
			}
			else
			{
				lblTempActueel.Text = temp.ToString() + "°C";
			}
		}
        
        public void LdrValueFill(string val)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetTextCallback(LdrValueFill), new object[] { val });
			}
			else
			{
				lblLdrValue.Text = val + "%";
			}
		}
         
        public void LdrValueMinFill(string val)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetTextCallback(LdrValueMinFill), new object[] { val });
			}
			else
			{
				lblLdrMinValue.Text = val + "%";
			}
		}
         
        public void LdrValueMaxFill(string val)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetTextCallback(LdrValueMaxFill), new object[] { val });
			}
			else
			{
				lblLdrMaxValue.Text = val + "%";
			}
		}
        
        /// <summary>
        /// val is a 1-based button number and must parse as an integer, because the name comes from
        /// NameButtonVars[val-1].Max. The newest press is inserted as row 0 with the time as
        /// hh:mm:ss and becomes the only selected row.
        /// </summary>
        public void ButtonValueFillMax(string val)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetTextCallback(ButtonValueFillMax), new object[] { val });
			}
			else
			{
				lblDiagButton.Text = val;
				lblDiagKnopAdres.Text = "Max";
				DataGridView dgv = dgvDiagDrukknoppen;
				dgv.Rows.Insert(0, 1);
				dgv.Rows[0].Cells[0].Value = val;
				dgv.Rows[0].Cells[1].Value = Convert.ToString(System.DateTime.Now.TimeOfDay).Substring(0, 8);
				txbDiagButtonName.Text = NameButtonVars[Convert.ToInt16(val) - 1].Max;
				foreach (DataGridViewRow dgvr in dgv.Rows) dgvr.Selected = false;
				dgv.Rows[0].Selected = true;
			}
		}
        
        /// <summary>
        /// ButSxScan[1] holds a character code from 65 to 82 (A to R) and ButSxScan[2] a zero-based
        /// button index. For example, 66 and 3 show "B4" and the name NameButtonVars[3].B. Codes
        /// outside that range leave the name box unchanged.
        /// </summary>
        public void ButtonValueFillSX(int[] ButSxScan)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThreadIntArray(ButtonValueFillSX), new object[] { ButSxScan });
			}
			else
			{
				lblDiagButton.Text = Convert.ToString(ButSxScan[2] + 1);
				lblDiagKnopAdres.Text = Convert.ToString(Convert.ToChar(ButSxScan[1]));
				DataGridView dgv = dgvDiagDrukknoppen;
				dgv.Rows.Insert(0, 1);
				dgv.Rows[0].Cells[0].Value = Convert.ToString(Convert.ToChar(ButSxScan[1])) + Convert.ToString(ButSxScan[2] + 1);
				dgv.Rows[0].Cells[1].Value = Convert.ToString(System.DateTime.Now.TimeOfDay).Substring(0, 8);
				switch (ButSxScan[1] - 65)
				{
					case 0: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].A; break;
					case 1: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].B; break;
					case 2: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].C; break;
					case 3: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].D; break;
					case 4: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].E; break;
					case 5: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].F; break;
					case 6: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].G; break;
					case 7: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].H; break;
					case 8: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].I; break;
					case 9: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].J; break;
					case 10: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].K; break;
					case 11: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].L; break;
					case 12: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].M; break;
					case 13: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].N; break;
					case 14: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].O; break;
					case 15: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].P; break;
					case 16: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].Q; break;
					case 17: txbDiagButtonName.Text = NameButtonVars[ButSxScan[2]].R; break;
				}
				foreach (DataGridViewRow dgvr in dgv.Rows) dgvr.Selected = false;
				dgv.Rows[0].Selected = true;
			}
		}
        
        public void SetLabelDiagButtonScanning(string tekst)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetOneString(SetLabelDiagButtonScanning), new object[] { tekst });
			}
			else
			{
				lblDiagButtonScanning.Text = tekst;
			}
		}
        
        public void SetLabelDiagLdrScanning(string tekst)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetOneString(SetLabelDiagLdrScanning), new object[] { tekst });
			}
			else
			{
				lblDiagLdrScanning.Text = tekst;
			}
		}
        
        /// <summary>
        /// Arms tmrStatusbar with the given interval in milliseconds, so the status bar is blanked
        /// once that time has passed.
        /// </summary>
        public void SetTimerStatusBar(int x)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetOneInt(SetTimerStatusBar), new object[] { x });
			}
			else
			{
				tmrStatusbar.Interval = x;
				tmrStatusbar.Enabled = true;
			}
		}
		
        /// <summary>
        /// The timer is disabled first, so each call to SetTimerStatusBar blanks the bar once.
        /// </summary>
        private void tmrStatusbar_Tick(object sender, EventArgs e)
		{
			tmrStatusbar.Enabled = false;
			StatusBar.Value = 0;
			StatusText.Text = "";
			StatusCode.Text = "       ";
		}
        
        /// <summary>
        /// Lets worker code refill the button form on the UI thread. The next three methods do the
        /// same for the program, scene and temperature-scene forms.
        /// </summary>
        public void Tijd2FunctieVullenThread()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThread(Tijd2FunctieVullenThread));
			}
			else
			{
				drukknopform.Tijd2FunctieVullen();
			}
		}
        
        public void ProgVullenThread()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThread(ProgVullenThread));
			}
			else
			{
				progform.ProgVullen();
			}
		}
        
        public void SferenVullenThread()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThread(SferenVullenThread));
			}
			else
			{
				sferenform.SfeerItemsWissen();
				sferenform.SfeerKeuzeVullen();
			}
		}
		
        public void TempsferenVullenThread()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThread(TempsferenVullenThread));
			}
			else
			{
				tempsferenform.TempsferenVullen();
			}
		}
		
        public void ClockCorrectieThread()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThread(ClockCorrectieThread));
			}
			else
			{
                // 255 is shown as 0 in both correction boxes, and after filling them the controls
                // are enabled for editing.
                if (ClockMin != 255)
                    cmbClockMin.Text = Convert.ToString(ClockMin);
				else
					cmbClockMin.Text = "0";
				if (ClockPlus != 255)
					cmbClockPlus.Text = Convert.ToString(ClockPlus);
				else
					cmbClockPlus.Text = "0";
				cmbClockMin.Enabled = true; lblClockMin.Enabled = true;
				cmbClockPlus.Enabled = true; lblClockPlus.Enabled = true;
				btnWriteClockCor.Enabled = true;
			}
		}
        
        public void DiagnoseTijdVullenThread(string x)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThreadString(DiagnoseTijdVullenThread), new object[] { x });
			}
			else
			{
				// Convert.ToDateTime parses using the current culture.
				dtpDiagMaxClock.Value = Convert.ToDateTime(x);
			}
		}
        
        public void DiagnoseDatumVullenThread(string x)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThreadString(DiagnoseDatumVullenThread), new object[] { x });
			}
			else
			{
				// The string must match dd-MM-yyyy exactly, or ParseExact throws a
				// FormatException.
				dtpDiagMaxDate.Value = DateTime.ParseExact(x, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
			}
		}
        
		public void DiagnoseFirmwareVersieVullenThread(string x)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThreadString(DiagnoseFirmwareVersieVullenThread), new object[] { x });
			}
			else
			{
				lblFirmwareVersieX.Text = x;
			}
		}
		
		public void DiagnoseFirmwareDatumVullenThread(string x)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ViaThreadString(DiagnoseFirmwareDatumVullenThread), new object[] { x });
			}
			else
			{
				lblFirmwareDatumX.Text = x;
			}
		}
		
        /// <summary>
        /// Rebuilds the grid and fills its 18 rows: the number 1 to 18, the address as a character,
        /// and the type name.
        /// </summary>
        public void FilldgvConfigModules()
		{
			MakedgvConfigModules();
			for (int x = 0; x < 18; x++)
			{
				DataGridView dgvConfig = dgvConfigModules;
				dgvConfig.Rows[x].Cells[0].Value = (x + 1);
				// An Adres whose string form is "*" leaves the address cell empty, and any other
				// Adres is shown as a character.
				if (Convert.ToString(ConfigVars[x].Adres) == "*") dgvConfig.Rows[x].Cells[2].Value = "";
				if (Convert.ToString(ConfigVars[x].Adres) != "*") dgvConfig.Rows[x].Cells[2].Value = Convert.ToChar(ConfigVars[x].Adres);
				// Taal 1 gives Dutch names and Taal 2 French. The type numbers are those of Configuratie and
				// the explorer bar. Any other Taal, or a type without a case, leaves the type cell as built
				// by MakedgvConfigModules.
				switch (Convert.ToString(ConfigVars[x].Type))
				{
					case "0": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Relaismodule"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module relais"; break;
					case "1": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Dimmodule"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module dim"; break;
					case "2": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Temperatuurmodule"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module température"; break;
					case "3": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "LCD module"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module LCD"; break;
					case "4": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Relais DC module"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module relais DC"; break;
					case "5": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Alarmmodule"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module alarme"; break;
					case "6": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Audio Interface"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Interface audio"; break;
					case "7": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Simulatiemodule"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module simulation"; break;
					case "8": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "I.R. module"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module I.R."; break;
					case "11": if (SettingsVars[0].Taal == 1) dgvConfig.Rows[x].Cells[1].Value = "Ambiance module"; if (SettingsVars[0].Taal == 2) dgvConfig.Rows[x].Cells[1].Value = "Module ambiance"; break;
				}
			}
		}
        
        /// <summary>
        /// Each module letter from A to R owns 12 UitgangVars slots starting at (letter-65)*12.
        /// Slots the module's type leaves unused get the default name, letter plus number, and
        /// Groep 255. For example, letter C with type 2 resets slots 33 to 35 to C10, C11 and C12.
        /// </summary>
        public void ResetOngebruikteAdressen()
		{
			int kar;
			int TypeModule;
			for (int x = 65; x < 83; x++)
			{
				// 99 marks a letter that no ConfigVars entry uses, and then all 12 slots are
				// reset.
				kar = x; TypeModule = 99;
				for (int y = 0; y < 18; y++)
				{
					// The first config entry with this address decides the type.
					if (Convert.ToInt16(ConfigVars[y].Adres) == x) { TypeModule = Convert.ToInt16(ConfigVars[y].Type); break; }
				}
				if (TypeModule == 99)
				{
					for (int z = 0; z < 12; z++)
					{
						UitgangVars[(kar - 65) * 12 + z].Omschrijving = Convert.ToString(Convert.ToChar(kar)) + (z + 1);
						UitgangVars[ (kar - 65) * 12 + z].Groep = 255;
					}
				}
				// The types keep these numbers of leading outputs: 1 and 6 keep 4, 2 keeps 9, 8
				// and 11 keep 8, 7 keeps 1 and 3 keeps none. Types without a branch keep all 12.
				if (TypeModule != 99)
				{
					if (TypeModule == 1 || TypeModule == 6)
					{
						for (int z = 4; z < 12; z++) 
						{
							UitgangVars[((kar - 65) * 12) + z].Omschrijving = Convert.ToString(Convert.ToChar(kar)) + (z + 1);
							UitgangVars[((kar-65) * 12) + z].Groep = 255;
						}
					}
					if (TypeModule == 2)
					{
						for (int z = 9; z < 12; z++)
						{
							UitgangVars[((kar - 65) * 12) + z].Omschrijving = Convert.ToString(Convert.ToChar(kar)) + (z + 1);
							UitgangVars[((kar - 65) * 12) + z].Groep = 255;
						}
					}
					if (TypeModule == 11 || TypeModule == 8)
					{
						for (int z = 8; z < 12; z++)
						{
							UitgangVars[((kar - 65) * 12) + z].Omschrijving = Convert.ToString(Convert.ToChar(kar)) + (z + 1);
							UitgangVars[((kar - 65) * 12) + z].Groep = 255;
						}
					}
					if (TypeModule == 3)
					{
						for (int z = 0; z < 12; z++)
						{
							UitgangVars[((kar - 65) * 12) + z].Omschrijving = Convert.ToString(Convert.ToChar(kar)) + (z + 1);
							UitgangVars[((kar - 65) * 12) + z].Groep = 255;
						}
					}
					if (TypeModule == 7)
					{
						for (int z = 1; z < 12; z++)
						{
							UitgangVars[((kar - 65) * 12) + z].Omschrijving = Convert.ToString(Convert.ToChar(kar)) + (z + 1);
							UitgangVars[((kar - 65) * 12) + z].Groep = 255;
						}
					}
				}
			}
		}
		
        private void PrintConfigTSButton_Click(object sender, EventArgs e)
		{
			ToolStripButton test = (ToolStripButton)sender;
			test.Text = "test";
			if (SetupThePrinting("dgvConfigModules", "Configuratie")) MyPrintDocument.Print();
		}
		
        /// <summary>
        /// The highlighted function button picks first or second function in the title. A tab Tag
        /// of 99 titles the page Max200; any other Tag is shown as the letter Tag+65, so Tag 2
        /// gives "Module C". The tab is looked up at SelectedIndex - 1.
        /// </summary>
        private void PrintButtonTSButton_Click(object sender, EventArgs e)
		{
			if (ts1steFunctie.BackColor == System.Drawing.Color.DodgerBlue)
			{
				if (Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) == 99)
				{
					if (SetupThePrinting("dgvButton", "Max200" + "\n\n" + "Eerste functie drukknoppen" + "\n ")) MyPrintDocument.Print();
				}
				if (Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) != 99)
				{
					if (SetupThePrinting("dgvButton", "Module " + Convert.ToChar(Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) + 65) + "\n\n" + "Eerste functie drukknoppen" + "\n ")) MyPrintDocument.Print();
				}
			}
			if (ts2deFunctie.BackColor == System.Drawing.Color.DodgerBlue)
			{
				if (Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) == 99)
				{
					if (SetupThePrinting("dgvButton", "Max200" + "\n\n" + "Tweede functie drukknoppen" + "\n ")) MyPrintDocument.Print();
				}
				if (Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) != 99)
				{
					if (SetupThePrinting("dgvButton", "Module " + Convert.ToChar(Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) + 65) + "\n\n" + "Tweede functie drukknoppen" + "\n ")) MyPrintDocument.Print();
				}
			}
		}
		
        private void PrintSferenTSButton_Click(object sender, EventArgs e)
		{
			// With no scene selected, nothing is printed.
			if (cmbSfeerkeuze.SelectedIndex == -1) return;
			sferenform.MakePrintList();
			dbiListSferenPrint.PrintReportType = Dbi.WinControl.enumPrintReportType.Preview;
			dbiListSferenPrint.PrintPageTitleText = "\n Sferen";
			dbiListSferenPrint.PrintPageSubTitleText = "Sfeer: " + cmbSfeerkeuze.SelectedItem.ToString();
			dbiListSferenPrint.Print();
		}
		
        /// <summary>
        /// Expands every item so that its child rows appear in the landscape column preview.
        /// </summary>
        private void PrintProgTSButton_Click(object sender, EventArgs e)
		{
			dbiListProg.PrintReportType = Dbi.WinControl.enumPrintReportType.Preview;
			dbiListProg.PrintPageTitleText = "\n Overzicht programmaties";
			dbiListProg.PrintPageSubTitleText = "";
			dbiListProg.PrintReportType = Dbi.WinControl.enumPrintReportType.Preview;
			dbiListProg.PrintListFormat = Dbi.WinControl.enumPrintListFormat.Columns;
			dbiListProg.PrintPageSettings.Landscape = true;
			for (int i = 0; i < Globals.glForm1.dbiListProg.Items.Count; i++)
			{
				dbiListProg.Items[i].Expand();
			}
			dbiListProg.Print();
		}
			
        /// <summary>
        /// Prints a landscape column preview of the temperature scenes with every item expanded.
        /// </summary>
        private void PrintTempsfeerTSButton_Click(object sender, EventArgs e)
		{
			dbiListTempsferen.PrintReportType = Dbi.WinControl.enumPrintReportType.Preview;
			dbiListTempsferen.PrintPageTitleText = "\n Overzicht temperatuur sferen";
			dbiListTempsferen.PrintPageSubTitleText = "";
			dbiListTempsferen.PrintReportType = Dbi.WinControl.enumPrintReportType.Preview;
			dbiListTempsferen.PrintListFormat = Dbi.WinControl.enumPrintListFormat.Columns;
			dbiListTempsferen.PrintPageSettings.Landscape = true;
			for (int i = 0; i < Globals.glForm1.dbiListTempsferen.Items.Count; i++)
			{
				dbiListTempsferen.Items[i].Expand();
			}
			dbiListTempsferen.Print();
		}
		
        /// <summary>
        /// Returns false when the dialog is cancelled. Otherwise it applies the chosen printer,
        /// sets 40 hundredths of an inch margins and builds a printer for the named grid. A name
        /// other than the two handled leaves the previous MyDataGridViewPrinter in place.
        /// </summary>
        private bool SetupThePrinting(string dgv, string titel)
		{
			PrintDialog MyPrintDialog = new PrintDialog();
			MyPrintDialog.AllowCurrentPage = false;
			MyPrintDialog.AllowPrintToFile = false;
			MyPrintDialog.AllowSelection = false;
			MyPrintDialog.AllowSomePages = false;
			MyPrintDialog.PrintToFile = false;
			MyPrintDialog.ShowHelp = false;
			MyPrintDialog.ShowNetwork = false;
        
			if (MyPrintDialog.ShowDialog() != DialogResult.OK) return false;
			
			MyPrintDocument.DocumentName = "Configuratie";
			MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
			MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
			MyPrintDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
			if (dgv == "dgvConfigModules") MyDataGridViewPrinter = new DataGridViewPrinter(dgvConfigModules, MyPrintDocument, true, true, titel, new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
			if (dgv == "dgvButton") MyDataGridViewPrinter = new DataGridViewPrinter(dgvButton, MyPrintDocument, true, true, titel, new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
			return true;
		}
        
        /// <summary>
        /// Runs once for each page. DrawDataGridView returns true while rows remain, and that asks
        /// the print job for another page.
        /// </summary>
        private void MyPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
			if (more == true) e.HasMorePages = true;
		}
		
		void xMLFilesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			xmlviewform.StartUp();
			xmlviewform.tabControl1.SelectedIndex = 0;
			xmlviewform.Show();
		}
		
		void variabelenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Editform.FilldgvEdit();
			Editform.Show();
		}
		
		/// <summary>
		/// When SettingsVars[0].Com is 0, the EEPROM dialog is given this form's port sp; otherwise
		/// it is created without one.
		/// </summary>
		void eepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Eeprom editform;
			if (SettingsVars[0].Com == 0)
			{
				editform = new Eeprom(sp);
				editform.ShowDialog();
			}
			else
			{
				editform = new Eeprom();
				editform.ShowDialog();
			}
		}
			
		/// <summary>
		/// Loads default settings, clears the project path and autosave, rebuilds the module grid
		/// and clears the user controls, so no file is tied to the session until the project is
		/// saved under a new name.
		/// </summary>
		void mnuNew_Click(object sender, EventArgs e)
		{
			varsloadform.LoadDefault();
			projectload = 0;
			SettingsVars[0].Path = "";
			MakedgvConfigModules();
			this.Text = "Max-Tool " + this.Version;
			saveToolStripMenuItem.Enabled = false;
			UserControlsWissen();
			SettingsVars[0].Path = "";
			SettingsVars[0].AutoSave = 0;
			AutoSaveColor();
		}
	}
}
