/*
 * Sends one of two scene commands to the controller, either over the LAN link inherited from
 * General or over a serial port. S1 forwards one byte value (SfeerDoorstuur), while S2 is a reset
 * with no data. On the LAN path, Lan stores the command in the shared Form1.code and starts a
 * one-shot timer; its tick sends the intro, reports status and disconnects. On the serial path, a
 * Port method opens the port, waits for one byte and writes the command text. The DataReceived
 * handler then checks the echoed letter and finishes the exchange, keyed on Form1.code.
 */
using System;
using System.IO.Ports;

namespace MaxTool.Com
{
    class SfeerActies : General
    {
        /// <summary>
        /// Set only by the SerialPort constructor, so the Port methods and the DataReceived handler
        /// need an instance built that way.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Value forwarded by S1. Convert.ToByte throws OverflowException when it is sent if it
        /// falls outside 0..255.
        /// </summary>
        private int SfeerDoorstuur;

        /// <summary>
        /// Only the parameterless constructor attaches tim_Tick, so Lan drives the exchange only on
        /// an instance built that way.
        /// </summary>
        System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();

        /// <summary>
        /// The 2000 ms read timeout bounds the handshake byte awaited in the Port methods; the
        /// handler raises it before reading replies.
        /// </summary>
        public SfeerActies(SerialPort poort)
            : base(poort, true)
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
        }

        public SfeerActies()
            : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }

        /// <summary>
        /// The 10 ms timer lets this method return before the LAN exchange runs in tim_Tick on the
        /// UI thread.
        /// </summary>
        public void Lan(string codes, int sfeerdoorstuur)
        {
            Form1.code = codes;
            SfeerDoorstuur = sfeerdoorstuur;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "S1") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "S2") Globals.glForm1.StatusText.Text = "Versturen";
            tim.Interval = 10;
            tim.Enabled = true;
        }

        void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick runs once per Lan call. A code other than S1 or S2 skips
            // both branches but still disconnects and resets the status.
            tim.Enabled = false;
            if (Form1.code == "S1")
            {
                // A failed send shows "Error !" on the status bar, as other jobs do.
                if (LanSendActie()) SendOK(1); else Globals.glForm1.SetStatusBar(0, 1, "Error !");
            }
            if (Form1.code == "S2")
            {
                if (LanSendReset()) SendOK(1); else Globals.glForm1.SetStatusBar(0, 1, "Error !");
            }
            LanDisconnect();
            General.StatusDefault(); 
		}

        private bool LanSendActie()
        {
            // The intro carries the command letters S and 1, three zero bytes, and byte 6 set to
            // 1, the length of the data block that follows.
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('S');
            LanIntro[2] = Convert.ToByte('1');
            LanIntro[3] = 0;
            LanIntro[4] = 0;
            LanIntro[5] = 0;
            LanIntro[6] = 1;

            if (LanSendIntro(LanIntro, 16) == false) return false;

            // The single data byte.
            LanOutput[0] = Convert.ToByte(SfeerDoorstuur); 
            LanSendOutput(LanOutput, 1);

            return true;
        }

        /// <summary>
        /// Sets the intro bytes, with a data block length of 0.
        /// </summary>
        private bool LanSendReset()
        {
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('S');
            LanIntro[2] = Convert.ToByte('2');
            LanIntro[3] = 0;
            LanIntro[4] = 0;
            LanIntro[5] = 0;
            LanIntro[6] = 0;

            if (LanSendIntro(LanIntro, 16) == false) return false; else return true;
        }


        /// <summary>
        /// Form1.code is set before opening so the DataReceived handler knows which reply to
        /// expect. If the port fails to open, the message is shown and the code cleared. ReadByte
        /// waits up to ReadTimeout for the controller before S1 is written; on timeout the code is
        /// cleared and the port closed.
        /// </summary>
        public void PortSendActie(string codes, int sfeerdoorstuur)
        {
            Form1.code = codes;
            SfeerDoorstuur = sfeerdoorstuur;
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

            // Drops stale bytes so ReadByte waits for a fresh one.
            sp.DiscardInBuffer();

            try
            {
                int message = sp.ReadByte();
                sp.Write("S1");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Same handshake as PortSendActie but writes S2; no value is stored because the reset
        /// carries no data.
        /// </summary>
        public void PortSendReset(string codes)
        {
            Form1.code = codes;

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
                sp.Write("S2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// DataReceived is raised on a worker thread, so the handler re-posts itself with
        /// BeginInvoke and the rest runs on the UI thread.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (Globals.glForm1.InvokeRequired)
            {
                Globals.glForm1.BeginInvoke(new SerialDataReceivedEventHandler(sp_DataReceived), sender, e);
                return;
            }
            // Longer timeout for the reply reads below; sp_Disposed puts it back to 2000.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");

            try
            {
                switch (Form1.code)
                {
                    case ("")://geen actie
                        {
                            Globals.glForm1.MousePointer("Default");
                            break;
                        }
                    case ("S1")://alle sferen op actie doorsturen
                        {
                            // The controller must answer with the letter S. Any other byte shows
                            // No Lock and closes the port without reporting OK.
                            if (sp.ReadByte() != 'S')
                            {
                                Globals.glForm1.StatusText.Text = "No Lock";
                                sp.Close();
                                return;
                            }

                            System.Threading.Thread.Sleep(100);
                            WriteOneByte(Convert.ToByte(SfeerDoorstuur));

                            SendOK(1);
                            sp.Close();

                            break;
                        }
                    case ("S2")://sferen resetten
                        {
                            if (sp.ReadByte() != 'S')
                            {
                                Globals.glForm1.StatusText.Text = "No Lock";
                                sp.Close();
                                return;
                            }

                            SendOK(1);
                            sp.Close();

                            break;
                        }
                }
            }

            catch (TimeoutException ex)
            {
                Globals.glForm1.StatusText.Text = "Time-out!";
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n", "MaxTool",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                sp.Close();
            }
        }

        /// <summary>
        /// Unsubscribes both handlers so a disposed port no longer calls into this object, and
        /// restores the timeout.
        /// </summary>
        void sp_Disposed(object sender, EventArgs e)
        {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            General.StatusDefault();
        }

        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
        }
     
    }
}
