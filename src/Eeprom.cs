/*
 * A form that erases one of two EEPROMs on either of two board types, over serial or TCP. Each
 * button asks for confirmation, sets the maximum of the progress bar, and stores a command
 * "E0".."E3" in Form1.code, which also serves as the busy flag. The device returns one byte per
 * block (16 or 32). Each byte equal to 255 moves the bar. Serial replies are read in
 * sp_DataReceived on the port's thread. A LAN exchange runs on a timer tick through blocking async
 * calls. Both paths end in SendOK, which fills the bar and starts tmrBar to clear it, and then
 * reset Form1.code to empty.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;

namespace MaxTool
{
	public class Eeprom : Form
	{
		#region Controles
		private Label lblTitel;
		private Button btnLC512_1;
		private Button btnLC1025_1;
		private ProgressBar pgbBar;
		private Button btnVerlaten;
		private GroupBox groupBox1;
		private Button btnLC512_2;
		private GroupBox groupBox2;
		private Button btnLC1025_2;
		private System.Windows.Forms.Timer tmrBar;
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Designer-style disposal; only the components container (holding tmrBar) is disposed
		/// here, not tim or the socket.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.lblTitel = new System.Windows.Forms.Label ();
			this.btnLC512_1 = new System.Windows.Forms.Button ();
			this.btnLC1025_1 = new System.Windows.Forms.Button ();
			this.pgbBar = new System.Windows.Forms.ProgressBar ();
			this.btnVerlaten = new System.Windows.Forms.Button ();
			this.groupBox1 = new System.Windows.Forms.GroupBox ();
			this.btnLC512_2 = new System.Windows.Forms.Button ();
			this.groupBox2 = new System.Windows.Forms.GroupBox ();
			this.btnLC1025_2 = new System.Windows.Forms.Button ();
			// Created in the components container so Dispose releases it with the form.
			this.tmrBar = new System.Windows.Forms.Timer (this.components);
			this.groupBox1.SuspendLayout ();
			this.groupBox2.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// lblTitel
			// 
			this.lblTitel.AutoSize = true;
			this.lblTitel.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitel.ForeColor = System.Drawing.Color.Red;
			this.lblTitel.Location = new System.Drawing.Point (12, 19);
			this.lblTitel.Name = "lblTitel";
			this.lblTitel.Size = new System.Drawing.Size (128, 13);
			this.lblTitel.TabIndex = 0;
			this.lblTitel.Text = "Wissen van Eeprom\'s";
			// 
			// btnLC512_1
			// 
			this.btnLC512_1.Location = new System.Drawing.Point (21, 30);
			this.btnLC512_1.Name = "btnLC512_1";
			this.btnLC512_1.Size = new System.Drawing.Size (106, 23);
			this.btnLC512_1.TabIndex = 1;
			this.btnLC512_1.Text = "Eeprom 1";
			this.btnLC512_1.UseVisualStyleBackColor = true;
			this.btnLC512_1.Click += new System.EventHandler (this.btnLC512_1_Click);
			// 
			// btnLC1025_1
			// 
			this.btnLC1025_1.Location = new System.Drawing.Point (21, 30);
			this.btnLC1025_1.Name = "btnLC1025_1";
			this.btnLC1025_1.Size = new System.Drawing.Size (106, 23);
			this.btnLC1025_1.TabIndex = 1;
			this.btnLC1025_1.Text = "Eeprom 1";
			this.btnLC1025_1.UseVisualStyleBackColor = true;
			this.btnLC1025_1.Click += new System.EventHandler (this.btnLC1025_1_Click);
			// 
			// pgbBar
			// 
			this.pgbBar.Location = new System.Drawing.Point (12, 206);
			this.pgbBar.Name = "pgbBar";
			this.pgbBar.Size = new System.Drawing.Size (260, 23);
			this.pgbBar.TabIndex = 2;
			// 
			// btnVerlaten
			// 
			this.btnVerlaten.Location = new System.Drawing.Point (192, 242);
			this.btnVerlaten.Name = "btnVerlaten";
			this.btnVerlaten.Size = new System.Drawing.Size (80, 22);
			this.btnVerlaten.TabIndex = 13;
			this.btnVerlaten.Text = "Verlaten";
			this.btnVerlaten.UseVisualStyleBackColor = true;
			this.btnVerlaten.Click += new System.EventHandler (this.btnVerlaten_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add (this.btnLC512_2);
			this.groupBox1.Controls.Add (this.btnLC512_1);
			this.groupBox1.Location = new System.Drawing.Point (12, 47);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size (260, 68);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Board with 24LC512:";
			// 
			// btnLC512_2
			// 
			this.btnLC512_2.Location = new System.Drawing.Point (133, 30);
			this.btnLC512_2.Name = "btnLC512_2";
			this.btnLC512_2.Size = new System.Drawing.Size (106, 23);
			this.btnLC512_2.TabIndex = 1;
			this.btnLC512_2.Text = "Eeprom 2";
			this.btnLC512_2.UseVisualStyleBackColor = true;
			this.btnLC512_2.Click += new System.EventHandler (this.btnLC512_2_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add (this.btnLC1025_2);
			this.groupBox2.Controls.Add (this.btnLC1025_1);
			this.groupBox2.Location = new System.Drawing.Point (12, 121);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size (260, 68);
			this.groupBox2.TabIndex = 15;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Board with 24LC1025:";
			// 
			// btnLC1025_2
			// 
			this.btnLC1025_2.Location = new System.Drawing.Point (133, 30);
			this.btnLC1025_2.Name = "btnLC1025_2";
			this.btnLC1025_2.Size = new System.Drawing.Size (106, 23);
			this.btnLC1025_2.TabIndex = 1;
			this.btnLC1025_2.Text = "Eeprom 2";
			this.btnLC1025_2.UseVisualStyleBackColor = true;
			this.btnLC1025_2.Click += new System.EventHandler (this.btnLC1025_2_Click);
			// 
			// tmrBar
			// 
			this.tmrBar.Interval = 1500;
			this.tmrBar.Tick += new System.EventHandler (this.tmrBar_Tick);
			// 
			// Eeprom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (283, 268);
			this.Controls.Add (this.groupBox2);
			this.Controls.Add (this.groupBox1);
			this.Controls.Add (this.btnVerlaten);
			this.Controls.Add (this.pgbBar);
			this.Controls.Add (this.lblTitel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Eeprom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Eeprom";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.Eeprom_FormClosing);
			this.groupBox1.ResumeLayout (false);
			this.groupBox2.ResumeLayout (false);
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		#region Variabelen
		public static System.Threading.ManualResetEvent allDone = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// A WinForms timer, so tim_Tick and the whole LAN exchange it drives run on the UI thread.
        /// </summary>
        private Timer tim = new Timer();
		private byte[] LanIntro = new byte[16];
        public byte[] LanInput = new byte[32];
		private Boolean Port = false;
		private SerialPort sp;
		/// <summary>
		/// 0 or 1, swapped atomically in sp_DataReceived so only one handler call reads the port at
		/// a time.
		/// </summary>
		private int busy;
		private Socket client;
		#endregion

		#region SerialPort strings
		/// <summary>
		/// The serial constructor does not hook tim. The click handlers pick the path from the Com
		/// setting, not from the constructor, so the form must be built with the constructor that
		/// matches that setting.
		/// </summary>
		public Eeprom (SerialPort poort)
		{
			sp = poort;
			Port = true;
			sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
			sp.Disposed += new System.EventHandler (this.sp_Disposed);
			// A 2 s limit for the handshake byte read in the PortSend methods; sp_DataReceived
			// raises it while blocks are erased.
			sp.ReadTimeout = 2000;
			InitializeComponent ();
			SetTaal ();
        }
        #endregion

        #region Lan strings
        /// <summary>
        /// The LAN constructor leaves sp null, so only the Lan path can be used on a form built
        /// this way.
        /// </summary>
        public Eeprom()
        {
            Port = false;
            for (int x = 0; x < LanIntro.Length; x++) LanIntro[x] = 255;
            LanIntro[14] = 0xAF;
            LanIntro[15] = 0xAF;
			tim.Tick += new System.EventHandler(this.tim_Tick);
			InitializeComponent();
			SetTaal();
        }
        #endregion

		#region SetTaal
		/// <summary>
		/// Any Taal other than 1 or 2 keeps the designer texts.
		/// </summary>
		private void SetTaal ()
		{
			if (Form1.SettingsVars[0].Taal == 1) {
				this.Text = "EEPROM";
				lblTitel.Text = "Wissen van Eeproms";
				btnVerlaten.Text = "Verlaten";
			}
			if (Form1.SettingsVars[0].Taal == 2) {
				this.Text = "EEPROM";
				lblTitel.Text = "Effacer les Eeproms";
				btnVerlaten.Text = "Quitter";
			}
		}
		#endregion

		#region ClickEvents
		private void btnLC512_1_Click (object sender, EventArgs e)
		{
			// A non-empty code means an erase is already running, so the click is ignored.
			if (Form1.code != "")
				return;
			DialogResult dlgReply;
			if (Form1.SettingsVars[0].Taal == 1)
				dlgReply = MessageBox.Show ("Eeprom 1 volledig wissen.\n\nBent u zeker ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			else
				dlgReply = MessageBox.Show ("Effacer Eeprom 1.\n\nEtes-vous sûr ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

			if (dlgReply == DialogResult.Cancel)
				return;
			// Set before the transfer starts, because Progressbar and SendOK(16) write values up
			// to this maximum.
			pgbBar.Maximum = 16;
			Form1.code = "E0";
			if (Form1.SettingsVars[0].Com == 0) {
				PortSend_LC512_1 ("E0");
			} else {
				Lan ("E0");
			}
		}

		private void btnLC512_2_Click (object sender, EventArgs e)
		{
			if (Form1.code != "")
				return;
			DialogResult dlgReply;
			if (Form1.SettingsVars[0].Taal == 1)
				dlgReply = MessageBox.Show ("Eeprom 2 volledig wissen.\n\nBent u zeker ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			else
				dlgReply = MessageBox.Show ("Effacer Eeprom 2.\n\nEtes-vous sûr ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

			if (dlgReply == DialogResult.Cancel)
				return;
			pgbBar.Maximum = 16;
			Form1.code = "E1";
			if (Form1.SettingsVars[0].Com == 0) {
				PortSend_LC512_2 ("E1");
			} else {
				Lan ("E1");
			}
		}

		private void btnLC1025_1_Click (object sender, EventArgs e)
		{
			if (Form1.code != "")
				return;
			DialogResult dlgReply;
			if (Form1.SettingsVars[0].Taal == 1)
				dlgReply = MessageBox.Show ("Eeprom 1 volledig wissen.\n\nBent u zeker ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			else
				dlgReply = MessageBox.Show ("Effacer Eeprom 1.\n\nEtes-vous sûr ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

			if (dlgReply == DialogResult.Cancel)
				return;
			// The two larger boards report 32 blocks, so the bar is widened to match SendOK(32).
			pgbBar.Maximum = 32;
			Form1.code = "E2";
			if (Form1.SettingsVars[0].Com == 0) {
				PortSend_LC1025_1 ("E2");
			} else {
				Lan ("E2");
			}
		}

		private void btnLC1025_2_Click (object sender, EventArgs e)
		{
			if (Form1.code != "")
				return;
			DialogResult dlgReply;
			if (Form1.SettingsVars[0].Taal == 1)
				dlgReply = MessageBox.Show ("Eeprom 2 volledig wissen.\n\nBent u zeker ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			else
				dlgReply = MessageBox.Show ("Effacer Eeprom 2.\n\nEtes-vous sûr ?", "EEPROM", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

			if (dlgReply == DialogResult.Cancel)
				return;
			pgbBar.Maximum = 32;
			Form1.code = "E3";
			if (Form1.SettingsVars[0].Com == 0) {
				PortSend_LC1025_2 ("E3");
			} else {
				Lan ("E3");
			}
		}
		#endregion

		#region Lan
		private void Lan (string codes)
		{
			client = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			allDone.Reset ();
			client.BeginConnect (Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, new AsyncCallback (ConnectCallback1), client);
			// Waits at most 2 s for the connection. A failure is not reported here; LanSendIntro
			// reports it when it finds the socket not connected.
			allDone.WaitOne (2000);
			
			Form1.code = codes;
			// A 10 ms one-shot tick lets the click handler return before the blocking exchange
			// begins.
			tim.Interval = 10;
			tim.Enabled = true;
		}
		
		private void ConnectCallback1 (IAsyncResult ar)
		{
			Socket tempClient = (Socket)ar.AsyncState;
			try {
				tempClient.EndConnect (ar);
			} catch {
				
			}
			
			allDone.Set ();
		}
		
		private void tim_Tick (object sender, System.EventArgs e)
		{
			// Disabled first so the exchange runs once per Lan call.
			tim.Enabled = false;
			if (Form1.code == "E0") {
				// Both outcomes call SendOK, so the bar is filled whether or not the intro was
				// sent.
				if (LanSend_LC512_1 ())
					SendOK (16);
					else
						SendOK (16);
			}
			if (Form1.code == "E1") {
				if (LanSend_LC512_2 ())
					SendOK (16);
					else
						SendOK (16);
			}
			if (Form1.code == "E2") {
				if (LanSend_LC1025_1 ())
					SendOK (32);
					else
						SendOK (32);
			}
			if (Form1.code == "E3") {
				if (LanSend_LC1025_2 ())
					SendOK (32);
					else
						SendOK (32);
			}
			// Closes the socket and clears Form1.code for every command, ending the busy state on
			// the LAN path.
			client.Close ();
			StatusDefault ();
		}

		/// <summary>
		/// Sends the 16-byte intro with command "E0" in bytes 1 and 2, then takes 16 replies. A
		/// reply whose first byte is 255 sets the bar to that block index, so block 5 sets the bar
		/// to 5.
		/// </summary>
		private Boolean LanSend_LC512_1 ()
		{
			LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('E');
            LanIntro[2] = Convert.ToByte('0');
			if (!LanSendIntro (LanIntro, 16))
				return (false);
			else {
				for (int x = 0; x < 16; x++) {
					// Receive ignores the timeout and always returns true, so each pass waits
					// until some data or a receive error arrives.
					if (Receive (1000, 0)) {
						if (LanInput[0] == 255)
                            Progressbar(x);
					}
				}

				return (true);
			}
		}

		private Boolean LanSend_LC512_2 ()
		{
			LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('E');
            LanIntro[2] = Convert.ToByte('1');
			if (!LanSendIntro (LanIntro, 16))
				return (false);
			else {
				for (int x = 0; x < 16; x++) {
					if (Receive (1000, 0)) {
						if (LanInput[0] == 255)
                            Progressbar(x);
					}
				}

				return (true);
			}
		}

		private Boolean LanSend_LC1025_1 ()
		{
			LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('E');
            LanIntro[2] = Convert.ToByte('2');
			if (!LanSendIntro (LanIntro, 16))
				return (false);
			else {
				// Same exchange as the 24LC512 version, but with 32 replies for this board.
				for (int x = 0; x < 32; x++) {
					if (Receive (1000, 0)) {
						if (LanInput[0] == 255)
                            Progressbar(x);
					}
				}

				return (true);
			}
		}

		private Boolean LanSend_LC1025_2 ()
		{
			LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('E');
            LanIntro[2] = Convert.ToByte('3');
			if (!LanSendIntro (LanIntro, 16))
				return (false);
			else {
				for (int x = 0; x < 32; x++) {
					if (Receive (1000, 0)) {
						if (LanInput[0] == 255)
                            Progressbar(x);
					}
				}

				return (true);
			}
		}
		
		/// <summary>
		/// Returns true once the send callback has run. SendCallback1 only releases the wait and
		/// does not check the send result.
		/// </summary>
		private Boolean LanSendIntro (byte[] LanIntro, int aantal)
		{
			// When the connect from Lan failed, the message is shown and false goes back to
			// tim_Tick.
			if (client.Connected) {
				allDone.Reset ();
				client.BeginSend (LanIntro, 0, aantal, SocketFlags.None, new AsyncCallback (SendCallback1), client);
				allDone.WaitOne ();
				return true;
			} else {
				if (Form1.SettingsVars[0].Taal == 1)
					MessageBox.Show ("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (Form1.SettingsVars[0].Taal == 2)
					MessageBox.Show ("Pas de connection!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void SendCallback1 (IAsyncResult ar)
		{
			allDone.Set ();
		}
		#endregion

		#region SerialPort
		private void PortSend_LC512_1 (string codes)
		{
			Form1.code = codes;
			try {
				// A failed open clears the busy code so another button can be tried.
				sp.Open ();
			} catch (System.IO.IOException ea) {
				MessageBox.Show (Convert.ToString (ea.Message));
				Form1.code = "";
				return;
			} catch (System.UnauthorizedAccessException eb) {
				MessageBox.Show (Convert.ToString (eb.Message));
				sp.Close ();
				Form1.code = "";
				return;
			}

			// Old input is dropped and the DataReceived handler detached, so the handshake byte
			// read next is taken here and not by sp_DataReceived.
			sp.DiscardInBuffer ();
			sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
			try {
				// Waits up to ReadTimeout (2 s) for one byte from the device before the command is
				// written; the byte's value is not used.
				int x = sp.ReadByte ();
				// Reattached before the write so the handler catches the device's reply to "E0".
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				sp.Write ("E0");
			} catch (TimeoutException) {
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				Form1.code = "";
				sp.Close ();
			}
		}

		private void PortSend_LC512_2 (string codes)
		{
			Form1.code = codes;
			try {
				sp.Open ();
			} catch (System.IO.IOException ea) {
				MessageBox.Show (Convert.ToString (ea.Message));
				Form1.code = "";
				return;
			} catch (System.UnauthorizedAccessException eb) {
				MessageBox.Show (Convert.ToString (eb.Message));
				sp.Close ();
				Form1.code = "";
				return;
			}

			sp.DiscardInBuffer ();
			sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
			try {
				int x = sp.ReadByte ();
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				sp.Write ("E1");
			} catch (TimeoutException) {
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				Form1.code = "";
				sp.Close ();
			}
		}

		private void PortSend_LC1025_1 (string codes)
		{
			Form1.code = codes;
			try {
				sp.Open ();
			} catch (System.IO.IOException ea) {
				MessageBox.Show (Convert.ToString (ea.Message));
				Form1.code = "";
				return;
			} catch (System.UnauthorizedAccessException eb) {
				MessageBox.Show (Convert.ToString (eb.Message));
				sp.Close ();
				Form1.code = "";
				return;
			}

			sp.DiscardInBuffer ();
			sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
			try {
				int x = sp.ReadByte ();
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				sp.Write ("E2");
			} catch (TimeoutException) {
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				Form1.code = "";
				sp.Close ();
			}
		}

		private void PortSend_LC1025_2 (string codes)
		{
			Form1.code = codes;
			try {
				sp.Open ();
			} catch (System.IO.IOException ea) {
				MessageBox.Show (Convert.ToString (ea.Message));
				Form1.code = "";
				return;
			} catch (System.UnauthorizedAccessException eb) {
				MessageBox.Show (Convert.ToString (eb.Message));
				sp.Close ();
				Form1.code = "";
				return;
			}

			sp.DiscardInBuffer ();
			sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
			try {
				int x = sp.ReadByte ();
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				sp.Write ("E3");
			} catch (TimeoutException) {
				sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler (this.sp_DataReceived);
				Form1.code = "";
				sp.Close ();
			}
		}

		private void sp_DataReceived (object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			// Exchange returns the old value: if another call already set 1, this one leaves at
			// once. The finally block puts 0 back on every exit, including the early returns.
			if (System.Threading.Interlocked.Exchange (ref busy, 1) == 1) return;
			// Up to 10 s is allowed between reply bytes while blocks are erased.
			sp.ReadTimeout = 10000;
			Globals.glForm1.MousePointer ("Waitcursor");
			int i, z;
			String TestStri1;
			try {
				TestStri1 = Form1.code;

				switch (TestStri1) {
					// No command pending, so the incoming bytes are left unread.
					case "":
						Globals.glForm1.MousePointer ("Default");
						break;
					case "E0":
					case "E1":
						// The reply must start with 'E'. Otherwise "No Lock" is shown through
						// Invoke, because this handler runs on the port's thread, and the port is
						// closed.
						if (sp.ReadByte () != 'E') {
							Globals.glForm1.Invoke ((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
							sp.Close ();
							return;
						}
						// Block i reporting 255 sets the bar to i; for 16 blocks it reaches 15 at
						// most, and SendOK(16) then sets it to the maximum.
						for (i = 0; i < 16; i++) {
							z = sp.ReadByte ();
							if (z == 255)
                                Progressbar(i);
						}
						SendOK (16);
						// Closing the port raises Disposed, so sp_Disposed restores the 2 s
						// timeout and clears Form1.code.
						sp.Close ();
						break;
					case "E2":
					case "E3":
						if (sp.ReadByte () != 'E') {
							Globals.glForm1.Invoke ((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
							sp.Close ();
							return;
						}
						for (i = 0; i < 32; i++) {
							z = sp.ReadByte ();
							if (z == 255)
                                Progressbar(i);
						}
						SendOK (32);
						sp.Close ();
						break;
				}

			} catch (TimeoutException ex) {
				Globals.glForm1.Invoke ((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
				MessageBox.Show (ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				sp.Close ();
			} finally {
				System.Threading.Interlocked.Exchange (ref busy, 0);
			}
		}

		/// <summary>
		/// Runs whenever the port is closed, so it is the point where the serial path returns to
		/// idle.
		/// </summary>
		private void sp_Disposed (object sender, EventArgs e)
		{
			sp.ReadTimeout = 2000;
			StatusDefault ();
		}
		#endregion

		/// <summary>
		/// Sets the bar to its maximum, because aantal equals the Maximum set by the click handler,
		/// then starts the 1.5 s reset timer.
		/// </summary>
		private void SendOK (int aantal)
		{
            Progressbar(aantal);
            TimerThread();
		}

		#region Ontvangen van antwoord
		/// <summary>
		/// timeOut is not used: the call waits without limit for ReceiveCallback and always returns
		/// true. t is printed as a prefix in the console dump.
		/// </summary>
		public Boolean Receive (int timeOut, int t)
		{
			StateObject state = new StateObject ();
			state.workSocket = client;
			state.teller = t;
			allDone.Reset ();
			client.BeginReceive (LanInput, 0, 32, SocketFlags.None, new AsyncCallback (ReceiveCallback), state);
			// Because this wait runs on the UI thread, the form does not respond until a reply or
			// a receive error arrives.
			allDone.WaitOne ();
			return (true);
		}

		private void ReceiveCallback (IAsyncResult ar)
		{
			StateObject state = (StateObject)ar.AsyncState;
			Socket client = state.workSocket;
			
			int bytesRead = 0;
			try {
				// Only a SocketException is caught here; bytesRead then stays 0 and nothing is
				// printed, but the wait is still released.
				bytesRead = client.EndReceive (ar);
			} catch (SocketException) {
			}
			if (bytesRead > 0) {
				Console.WriteLine ("");
				Console.Write (state.teller + ": ");
				for (int i = 0; i < 32; i++) {
					// Each byte is printed as three digits by the same add-1000-and-trim trick,
					// for example 255 as "255" and 0 as "000".
					Console.Write (Convert.ToString (LanInput[i] + 1000).Substring (1, 3) + " ");
				}
				Console.Write ("   END");
			}
			allDone.Set ();
		}
		#endregion

		class StateObject
		{
			public int teller;
			public Socket workSocket = null;
		}

		/// <summary>
		/// Clears only the busy code; it does not reset the mouse pointer or the status bar.
		/// </summary>
		public static void StatusDefault ()
		{
			Form1.code = "";
		}

        #region Threaded functions

		#region Repeaters
		private delegate void ViaThread(int waarde);
		private delegate void ViaThreadTimer();
		#endregion

		#region Progressbar
		/// <summary>
		/// Called from the serial event thread as well as the UI thread. Invoke blocks until the UI
		/// thread has set the value, and the value must not exceed pgbBar.Maximum.
		/// </summary>
		private void Progressbar (int waarde)
		{
			if (!this.InvokeRequired) {
				pgbBar.Value = waarde;
			} else {
				this.Invoke(new ViaThread(Progressbar), new object[]{waarde});
			}
		}
		#endregion

		#region Timer Progressbar
		/// <summary>
		/// Starts tmrBar on the UI thread, so its tick runs there.
		/// </summary>
		private void TimerThread ()
		{
			if (!this.InvokeRequired) {
				tmrBar.Enabled = true;
			} else {
				this.Invoke (new ViaThreadTimer (TimerThread));
			}
		}
		#endregion

		/// <summary>
		/// One-shot: disables itself and empties the bar after the finished erase.
		/// </summary>
		private void tmrBar_Tick (object sender, System.EventArgs e)
		{
			tmrBar.Enabled = false;
            Progressbar(0);
		}
		#endregion

		private void btnVerlaten_Click(object sender, System.EventArgs e)
		{
			// Leaving is refused while an erase is running.
			if (Form1.code != "")
				return;
			this.Close();
		}

		private void Eeprom_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Also blocks closing by other means, such as the title-bar button, while Form1.code
			// is set.
			if (Form1.code != "")
				e.Cancel = true;
		}

		
	}
}
