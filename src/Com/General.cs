/*
 * Talks to the device over either a serial port handed in by the caller or a TCP socket that the
 * LAN constructor opens to the address and port in the first settings entry. LAN sends and
 * receives start asynchronously, but each public method resets the static allDone event and waits
 * for its callback to set it, so calls behave as blocking. The callbacks store their outcome in
 * sendOk or receiveOk for the waiting method to return. The serial helpers write bytes one at a
 * time with short sleeps, and AddCrc keeps a running byte sum.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace MaxTool.Com
{
    class General
    {
		#region Variabelen
		/// <summary>
		/// Static, so every instance shares this one event; LAN operations on different instances
		/// must not overlap or one callback releases another's wait.
		/// </summary>
		public static System.Threading.ManualResetEvent allDone = new System.Threading.ManualResetEvent(false);
        private SerialPort sp;
        /// <summary>
        /// AddCrc pauses for the configured delay only when this is true.
        /// </summary>
        private Boolean Port;
        /// <summary>
        /// Running sum kept in 0..255 by AddCrc; nothing here resets it, so callers clear it before
        /// a new frame.
        /// </summary>
        public Int32 Crc;
        private Socket client;
        private Boolean sendOk;
        private Boolean receiveOk;
        /// <summary>
        /// Each Receive overwrites these 32 bytes with the latest reply.
        /// </summary>
        public byte[] LanInput = new byte[32];
        public byte[] LanIntro = new byte[16];
        public byte[] LanOutput = new byte[36];
        #endregion

        #region SerialPort strings
        public General(SerialPort port, Boolean serOrLan)
        {
            sp = port;
            Port = serOrLan;
        }
        #endregion

        #region Lan strings
        /// <summary>
        /// sp stays null with this constructor, so the serial write methods cannot be used on a LAN
        /// instance.
        /// </summary>
        public General(Boolean serOrLan)
        {
            Port = serOrLan;
            for (int x = 0; x < LanIntro.Length; x++) LanIntro[x] = 255;
            LanIntro[14] = 0xAF;
            LanIntro[15] = 0xAF;
            for (int x = 0; x < LanOutput.Length; x++) LanOutput[x] = 255;

			client = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
								allDone.Reset ();
								client.BeginConnect (Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, new AsyncCallback (ConnectCallback1), client);
								// Waits at most 2 s and ignores whether the connect finished; a
								// failed or pending connect shows up later as client.Connected
								// being false.
								allDone.WaitOne (2000);
        }

		private void ConnectCallback1 (IAsyncResult ar)
		{
			Socket tempClient = (Socket)ar.AsyncState;
			try {
				// A connect error is swallowed here; the event is still set so the constructor
				// never waits the full timeout for a refused connection.
				tempClient.EndConnect (ar);
			} catch {
			}
			allDone.Set ();
		}

		public Socket GetClient(){
			return(client);
		}
		
		public Boolean LanSendIntro(byte[] LanIntro, int aantal)
		{
			if (client.Connected) {
				allDone.Reset ();
				client.BeginSend (LanIntro, 0, aantal, SocketFlags.None, new AsyncCallback (SendCallback1), client);
				// No timeout: the caller blocks until SendCallback1 has stored sendOk.
				allDone.WaitOne ();
				return (sendOk);
			} else {
				if (Form1.SettingsVars[0].Taal == 1)
					MessageBox.Show ("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (Form1.SettingsVars[0].Taal == 2)
					MessageBox.Show ("Pas de connection!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return (false);
			}
		}
		
		/// <summary>
		/// No Connected check, unlike LanSendIntro, so it relies on an earlier successful intro.
		/// </summary>
		public Boolean LanSendOutput (byte[] LanOutput, int aantal)
		{
			allDone.Reset ();
			client.BeginSend (LanOutput, 0, aantal, SocketFlags.None, new AsyncCallback (SendCallback1), client);
			allDone.WaitOne ();
			return (sendOk);
		}

		private void SendCallback1 (IAsyncResult ar)
		{
			try {
				((Socket)ar.AsyncState).EndSend (ar);
				// sendOk is written before allDone.Set so the woken sender reads this call's
				// result.
				sendOk = true;
			} catch {
				sendOk = false;
			}
			allDone.Set ();
		}

		/// <summary>
		/// True only if a callback arrives within timeOut ms and reads at least one byte; with no
		/// reply, Receive(500) returns false after 500 ms.
		/// </summary>
		public Boolean Receive (int timeOut)
		{
			// Cleared first so a success left from an earlier receive cannot be returned.
			receiveOk = false;
			allDone.Reset ();
			client.BeginReceive (LanInput, 0, 32, SocketFlags.None, new AsyncCallback (ReceiveCallback), client);
			return (allDone.WaitOne (timeOut) && receiveOk);
		}
		
		private void ReceiveCallback (IAsyncResult ar)
		{
			Socket client = (Socket)ar.AsyncState;
			
			int bytesRead = 0;
			try {
				bytesRead = client.EndReceive (ar);
			} catch {
			}
			if (bytesRead > 0) {
				Console.WriteLine ("");
				for (int i = 0; i < 32; i++) {
					// Adding 1000 and taking three characters from index 1 gives a zero-padded
					// decimal: byte 7 becomes "1007", printed as "007".
					Console.Write (Convert.ToString (LanInput[i] + 1000).Substring (1, 3) + " ");
				}
				Console.Write ("   END");

				receiveOk = true;
			}
			allDone.Set ();
		}
		
		public Boolean LanDisconnect ()
		{
			client.Close ();
			return (true);
		}
		#endregion

		#region WriteControlByte & WriteOneChar & WriteOneByte
		/// <summary>
		/// Sends only the first aantal of the four bytes, each as its own write with a 1 ms pause,
		/// then waits 2 ms; aantal must be 0..4.
		/// </summary>
		public void WriteControlByte (byte control, byte highByte, byte lowByte, byte nr, int aantal)
        {
            Byte[] buf = new Byte[4];
            buf[0] = control;
            buf[1] = highByte;
            buf[2] = lowByte;
            buf[3] = nr;
            for (Int32 x = 0; x < aantal; x++)
            {
                sp.Write(buf, x, 1);
                System.Threading.Thread.Sleep(1);
            }
            System.Threading.Thread.Sleep(2);
        }

        public void WriteOneChar(char c)
        {
            Char[] buf = new Char[1];
            buf[0] = c;
            sp.Write(buf, 0, 1);
        }

        public void WriteOneByte(byte c)
        {
            Byte[] buf = new Byte[1];
            buf[0] = c;
            sp.Write(buf, 0, 1);
        }

        /// <summary>
        /// Adds modulo 256: Crc 250 plus 10 gives 260, reduced to 4. Because both values are at
        /// most 255, one subtraction is enough.
        /// </summary>
        public void AddCrc(Byte nr)
        {
            try
            {
                Crc += nr;
                if (Crc > 255)
                    Crc -= 256;
            }
            catch (System.OverflowException eo)
            {
                MessageBox.Show("Error: " + eo.Message);
            }
            if ( Port )
                System.Threading.Thread.Sleep(Form1.SettingsVars[0].Delay);
        }
        #endregion

        #region Status default
        public static void StatusDefault()
        {
            // Clearing Form1.code marks the tool idle; the Eeprom handlers refuse to start or
            // close while it is non-empty.
            Globals.glForm1.SetTimerStatusBar(1000);
            Globals.glForm1.MousePointer("Default");
            Form1.code = "";
        }
        #endregion
    }
}
