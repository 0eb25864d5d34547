/*
 * Requests one value for the current action address and output from the interface, either over LAN
 * or over the serial port, and shows it as the current temperature. The LAN path starts with Lan,
 * which stores the command in the shared Form1.code and arms a one-shot 10 ms timer; the timer's
 * tick runs LanSend, then LanDisconnect and StatusDefault. The serial path starts with
 * PortOpvragen, which opens the port, waits for one byte and writes "t1". The device's reply
 * raises DataReceived, and sp_DataReceived branches on Form1.code to finish the exchange and close
 * the port. Only the SerialPort constructor hooks the port events, and only the parameterless one
 * hooks the timer.
 */
using System;
using System.IO.Ports;
using MaxTool;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace MaxTool.Com
{
    class ActieTemp : General
    {
        private SerialPort sp;
        /// <summary>
        /// Reentrancy flag for sp_DataReceived, swapped with Interlocked: it is 1 while a handler
        /// runs and 0 otherwise.
        /// </summary>
        private int busy;
        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();

        /// <summary>
        /// Hooks the port's DataReceived and Disposed handlers. The 2000 ms ReadTimeout limits the
        /// wait for the confirm byte in PortOpvragen.
        /// </summary>
        public ActieTemp(SerialPort poort) : base(poort, true)     //constructor voor de poort
        {
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);

            sp.ReadTimeout = 2000;
        }
        /// <summary>
        /// LAN mode: no port is stored and only the timer tick is hooked, so this instance is
        /// driven through Lan.
        /// </summary>
        public ActieTemp() : base(false)
        {
            tim.Tick += new EventHandler(tim_Tick);
        }
        public void Lan(string codes)
        {
            Form1.code = codes;            

            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;

            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "t1") Globals.glForm1.StatusText.Text = "Opvragen";

            // Timer om het opsporen van fouten en excepties af te vangen 
            tim.Interval = 10;
            // With a 10 ms interval the exchange runs on the UI thread at the next tick, after Lan
            // has returned and the status texts are set.
            tim.Enabled = true;
        }

        // AfhandexlingAlsEvent
        private void tim_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the tick run only once for each Lan call.
            tim.Enabled = false;
            if (Form1.code == "t1")
            {
                if (LanSend())
                {                    
                }
                else
                {                    
                }

            }
            // Disconnect and status reset run whatever LanSend returned.
            LanDisconnect();
            General.StatusDefault();
        }

        // LanFuncties
        private bool LanSend()
        {
                                    
            // Intro
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('1');

            // The intro frame is marker 237 followed by the command letters 't' and '1'. If
            // sending it fails, the request ends with false.
            if (!LanSendIntro(LanIntro, 16)) return false;    

            // Actieadres //Actieuitgang startcode
            LanOutput[0] = (byte)Form1.PcActieAdres;
            // Three bytes are sent: the action address, then the conversion target of the selected
            // output twice.
            LanOutput[1] = (byte)Form1.ConversieVars[(byte)Form1.PcActieUitgang].To;
            LanOutput[2] = (byte)Form1.ConversieVars[(byte)Form1.PcActieUitgang].To;
            LanSendOutput(LanOutput, 3); 


            
            Globals.glForm1.SetStatusBar(1, 1, "Ontvangen");
            // Waits up to 1000 for one reply byte in LanInput[0]. A 238 is reported as Error; any
            // other value is stored in PcActieWaarde and displayed.
            if (Receive(1000))
            {
                if (LanInput[0] == 238)
                {
                    Globals.glForm1.SetStatusBar(1, 1, "Error");                    
                    return false;
                }
                Form1.PcActieWaarde = LanInput[0];
            } else {
                return false;
            }
            if (Convert.ToByte(Form1.PcActieWaarde) == 238) Globals.glForm1.SetStatusBar(1, 1, "Error");
            else Globals.glForm1.ActueleTempWeergeven(Form1.PcActieWaarde);
            return true;
        }

        /// <summary>
        /// Form1.code is cleared before opening, so a DataReceived raised while waiting for the
        /// confirm byte falls into the empty case and reads nothing.
        /// </summary>
        public void PortOpvragen(string codes)
        {
            // Datatransfer Interface -> Pc
            Form1.code = "";            

            try
            {
                sp.Open();
            }
            catch (IOException err)
            {
                MessageBox.Show(err.Message);
                Form1.code = "";                
                return;
            }
            catch (UnauthorizedAccessException err)
            {
                MessageBox.Show(err.Message);
                sp.Close();
                Form1.code = "";                
                return;
            }

            // Drops any bytes already buffered, so that ReadByte waits for a new one.
            sp.DiscardInBuffer();

            try
            {
                // Blocks up to ReadTimeout for one byte whose value is not checked. Only then is
                // the code set and "t1" written. On timeout the code is cleared and the port
                // closed, so no reply is handled.
                int confirm = sp.ReadByte();
                Form1.code = codes;
                sp.Write("t1");
            }
            catch (TimeoutException)
            {
                Form1.code = "";                
                sp.Close();
            }
        }

        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Exchange returns the old flag. If another handler is still running it returns 1, and
            // this call returns at once; the finally block puts it back to 0.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // Reads in the exchange may now wait up to 10 s. This value stays set until the port
            // is disposed, when it goes back to 2000.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    case (""):
                        Globals.glForm1.MousePointer("Default");
                        break;

                    case ("t1"):
                        {
                            // The device must first answer 116, ASCII 't'. Otherwise "No Lock" is
                            // shown through Invoke, because this handler runs on a port thread,
                            // and the port is closed.
                            if (sp.ReadByte() != 116)
                            {
                                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }

                            Globals.glForm1.SetStatusBar(0, 1, "Zoeken");
                            Thread.Sleep(100);
                            // The same three bytes as the LAN request are sent here, one at a
                            // time.
                            WriteOneByte((byte)Form1.PcActieAdres);
                            WriteOneByte((byte)Form1.ConversieVars[(byte)Form1.PcActieUitgang].To);
                            WriteOneByte((byte)Form1.ConversieVars[(byte)Form1.PcActieUitgang].To);

                            Globals.glForm1.SetStatusBar(1, 1, "Ontvangen");
                            // A reply byte of 238 is reported as Error; any other value is shown
                            // as the temperature.
                            Form1.PcActieWaarde = sp.ReadByte();
                            sp.Close();                            
                            if (Convert.ToByte(Form1.PcActieWaarde) == 238) Globals.glForm1.SetStatusBar(1, 1, "Error");
                            else Globals.glForm1.ActueleTempWeergeven(Form1.PcActieWaarde);                            
                            break;
                        }
                }
            }
            catch (TimeoutException err)
            {
                // Any read that exceeds ReadTimeout ends here: the status text and a message box
                // are shown and the port is closed.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(err.Message + "\n\n", "MaxTool",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        private void sp_Disposed(object sender, System.EventArgs e)
        {
            // Unhooks both handlers so a disposed port no longer calls into this object, and
            // restores the 2000 ms timeout that the handler raised.
            sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;

            General.StatusDefault();
        }

    
    }
}
