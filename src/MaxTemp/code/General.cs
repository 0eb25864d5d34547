/*
 * Talks to the module either over a serial port or over a TCP socket, as chosen by the constructor
 * flag, and keeps a running byte checksum in Crc. In LAN mode the constructor fills the intro and
 * output buffers, starts a connect to the address and port in Form1.SettingsVars[0], and blocks
 * for up to two seconds. Each connect, send and receive pairs a Begin call with a wait on the
 * static allDone event that its callback sets. Because that event is static, the calls run one at
 * a time and all instances share it. sfeerReceiveLan sends a 16-byte request, reads 96 records
 * into Form1.MaxTempsferenVars, saves the project and then disconnects.
 */
using MaxTool.MaxTemp.code;
using System;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;

namespace MaxTool.MaxTemp.code
{
    class General
    {
        /// <summary>
        /// True means serial; only when it is false is the socket created, so the Lan and Receive
        /// methods need an instance built with false.
        /// </summary>
        private Boolean Port;
        public int Crc;
        private Socket client;
        /// <summary>
        /// Each Receive asks for up to 32 bytes into this buffer, and the next call overwrites it.
        /// </summary>
        public Byte[] LanInput = new Byte[32];
        public Byte[] LanIntro = new Byte[16];
        public Byte[] LanOutput = new Byte[36];
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        public General(Boolean serOrLan)
        {
            Port = serOrLan;
            if (!Port) 
            { 
                // The intro defaults to all 255 with its last two bytes set to 175; LanReceive
                // later overwrites bytes 0 to 5 before sending.
                for (int i = 0; i < LanIntro.Length; i++) { LanIntro[i] = 255; }
                LanIntro[14] = 175;
                LanIntro[15] = 175;
                for (int i = 0; i < LanOutput.Length; i++) { LanOutput[i] = 255; }
                
                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);// Create a TCP/IP socket. 

                allDone.Reset();
                client.BeginConnect(Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, 
                                new AsyncCallback(ConnectCallback1), client);
                // The wait ends when the callback fires or after two seconds, and the constructor
                // reports neither outcome, so callers must check client.Connected themselves, as
                // LanSendIntro does.
                allDone.WaitOne(2000);
            }
        }

        void ConnectCallback1(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            try
            {
                // A failed connect is swallowed here and the event is still set, which leaves the
                // socket unconnected instead of letting the constructor hang.
                s.EndConnect(ar);
            }
            catch
            {
            }
            allDone.Set();
        }

        public Socket GetClient()
        {
           return client;
        }


        public bool LanSendIntro(Byte[] LanIntro, int aantal)
        {
            if (client.Connected)
            {
                allDone.Reset();
                client.BeginSend(LanIntro, 0, aantal, SocketFlags.None, new AsyncCallback(SendCallback1), client);
                // Waits with no timeout until SendCallback1 fires.
                allDone.WaitOne();
                return true;
            }
            else
            {
                if (Form1.SettingsVars[0].Taal == 1) { MessageBox.Show("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                if (Form1.SettingsVars[0].Taal == 2) { MessageBox.Show("Pas de connection!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }
        }

        /// <summary>
        /// Unlike LanSendIntro, this does not check Connected before sending.
        /// </summary>
        public bool LanSendOutput(Byte[] LanOutput, int aantal)
        {
            allDone.Reset();
            client.BeginSend(LanOutput, 0, aantal, SocketFlags.None, new AsyncCallback(SendCallback1), client);
            allDone.WaitOne();
            return true;
        }

        private void SendCallback1(IAsyncResult ar)
        {
            allDone.Set();
        }

        public bool Receive(int timeOut)
        {
            allDone.Reset();
            client.BeginReceive(LanInput, 0, 32, SocketFlags.None, new AsyncCallback(ReceiveCallback), client);
            // On a timeout the socket is disconnected with reuse allowed and false is returned, so
            // callers abort the transfer.
            if (allDone.WaitOne(timeOut)) { return true; }
            else 
            {
                client.Disconnect(true);
                return false;
            };
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            int received;
            try { received = s.EndReceive(ar); }
            catch { return; }
            // The event is set only when bytes arrived; zero bytes or a failed EndReceive leave it
            // unset, so Receive runs into its timeout and returns false.
            if (received > 0)
            {
                Console.WriteLine();
                for (int i = 0; i < 32; i++)
                {
                    // Adding 1000 and taking three characters pads each byte to three digits: 7
                    // gives 1007, which prints as 007, and 255 prints as 255.
                    Console.Write(Convert.ToString(LanInput[i] + 1000).Substring(1, 3) + " ");
                }
                Console.Write("   END");
                allDone.Set();
            }
        }

        public Boolean LanDisconnect()
        {
            client.Close();
            return true;
        }

        //-------------------------------------------------------------------------------------
        //Communicatie via de serial poort
        //-------------------------------------------------------------------------------------

        public void WriteStartCode(SerialPort poort, string code)
        {
            // Opens the port and waits for one byte from the module before writing the code. Form1.code
            // is empty while it waits, so the receive handler leaves that byte alone. On an
            // open failure or a read timeout, Form1.code is emptied and the port is left closed.
            // A port that never opened raises no Disposed, so an open failure sets allDone itself.
            SerialPort sp = poort;
            byte c = 0;
            // The caller's code is kept here so it can be restored once the module has answered.
            string codes = Form1.code;
            Form1.code = "";
            try { sp.Open(); }
            catch (System.IO.IOException fout) { MessageBox.Show(fout.Message); Form1.code = ""; allDone.Set(); return; }
            catch (System.UnauthorizedAccessException fout) { MessageBox.Show(fout.Message); sp.Close(); Form1.code = ""; allDone.Set(); return; }
            // Drops any bytes already buffered so that ReadByte waits for a fresh byte from the
            // module.
            sp.DiscardInBuffer();
            // On success, Form1.code is restored before the code string is written, and the port
            // is left open for the caller.
            try
            { c = (byte)sp.ReadByte(); Form1.code = codes; sp.Write(code); }
            catch (System.TimeoutException) { Form1.code = ""; sp.Close(); }
        }

        public void WriteControlByte(SerialPort poort, byte control, byte highByte, byte lowByte, byte nr, int aantal)
        {
            SerialPort sp = poort;
            byte[] buffer = new byte[4];
            buffer[0] = control;
            buffer[1] = highByte;
            buffer[2] = lowByte;
            buffer[3] = nr;
            // Sends the first aantal bytes of control, high, low and nr one at a time with 1 ms
            // between them, so aantal must be from 0 to 4.
            for (int i = 0; i < aantal; i++) { sp.Write(buffer, i, 1); Thread.Sleep(1); }
            Thread.Sleep(2);
        }

        public void WriteOneByte(SerialPort poort, byte c)
        {
            SerialPort sp = poort;
            byte[] buffer = new byte[1];
            buffer[0] = c;
            sp.Write(buffer, 0, 1);
        }
        
        public void AddCrc(byte nr)
        {
            try
            {
                // Keeps the sum modulo 256; for example, Crc 250 plus 10 gives 260, which becomes
                // 4. Both values are at most 255, so one subtraction is enough.
                Crc = Crc + nr;
                if (Crc > 255) Crc = Crc - 256;
            }
            catch (OverflowException fout) { MessageBox.Show("Error: " + fout.Message); }
            // Only in serial mode does each checksum step also wait the configured Delay in
            // milliseconds.
            if (Port) Thread.Sleep(Form1.SettingsVars[0].Delay);
        }

        public static void StatusDefault()
        {
            // Restores the status bar timer and the default cursor, and clears Form1.code so no
            // transfer is marked as running.
            Globals.glForm1.SetTimerStatusBar(1000);
            Globals.glForm1.MousePointer("Default");
            Form1.code = "";
        }
    }

    class sfeerReceiveLan : General
    {
        /// <summary>
        /// Passing false selects LAN mode, so constructing this object already starts the socket
        /// connect and waits for it.
        /// </summary>
        public sfeerReceiveLan() : base(false) //connect met socket
        {}
        
        public void LanReceive(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Ontvangen";
            if (Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Lecture";
            if (LanReceive()) Globals.glForm1.SetStatusBar(96, 96, "OK !"); else Globals.glForm1.SetStatusBar(0, 96, "Error !");
            
            // Whether or not the transfer succeeded, EditVars[27] is set and the project is saved.
            // The socket is closed last, after the status is reset.
            Form1.EditVars[27].Max = 0; Form1.EditVars[27].File = 1;
            Form1.SaveProject();
            StatusDefault();
            LanDisconnect();
        }

        private bool LanReceive()
        {
            byte teller1, teller2 = 0;

            teller1 = 0;
            // Intro byte 4 carries teller2 and byte 5 carries teller1, so the request is sent with
            // 24 and 0.
            teller2 = 24;           //voorlopig altijd 24 keer 4 = 96

            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte(116);
            LanIntro[2] = Convert.ToByte(52);
            LanIntro[3] = 162;
            LanIntro[4] = Convert.ToByte(teller2);
            LanIntro[5] = Convert.ToByte(teller1);
            
            if (!LanSendIntro(LanIntro, 16)) return false;
            else
            {
                // Each of the 96 records takes one Receive of up to 32 bytes, of which only the
                // first eight are kept, and the status bar shows the record number out of 96.
                for (int teller = 0; teller < 96; teller++)
                {
                    if (Receive(1000))
                    {
                        Form1.MaxTempsferenVars[teller].Nr = LanInput[0];
                        Form1.MaxTempsferenVars[teller].Ruimte = LanInput[1];
                        Form1.MaxTempsferenVars[teller].Actie = LanInput[2];
                        Form1.MaxTempsferenVars[teller].Min = LanInput[3];
                        Form1.MaxTempsferenVars[teller]._5 = LanInput[4];
                        Form1.MaxTempsferenVars[teller]._6 = LanInput[5];
                        Form1.MaxTempsferenVars[teller]._7 = LanInput[6];
                        Form1.MaxTempsferenVars[teller]._8 = LanInput[7];
                        Globals.glForm1.SetStatusBar(teller, 96, "Ontvangen");
                    }
                    else 
                    { 
                        // Receive has already disconnected the socket at this point; the caller
                        // still calls LanDisconnect afterwards.
                        MessageBox.Show("Timeout", "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        return false; 
                    }
                }
                return true;
            }
        }
    }
}
