/*
 * Sends one PC action to the device: an address plus converted output and action values taken from
 * Form1, over a serial port or over LAN through the General base class. The serial path has two
 * steps. PortOpvragen opens the port, waits for a first byte and writes "C1"; sp_DataReceived then
 * checks the 'C' reply, writes the three action bytes and closes the port. On the LAN path, Lan
 * sets Form1.code and starts a 10 ms timer, and its tick sends header and data and then
 * disconnects. Form1.code is shared state that tells both paths which exchange is running.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MaxTool.Com
{
    class ActiePC : General
    {
        // ======================================
        // Declarations
        // ======================================
        private SerialPort sp;
        /// <summary>
        /// Only the LAN constructor uses the timer; being a Forms timer, its tick runs on the UI
        /// thread after Lan returns.
        /// </summary>
        private Timer tim = new Timer();

        public ActiePC(SerialPort poort)
            : base(poort, true)
        {   
            sp = poort;
            // These handlers stay attached until the port is disposed; sp_Disposed removes them.
            sp.DataReceived += sp_DataReceived;
            sp.Disposed += sp_Disposed;
            // PortOpvragen's probe read waits this long for the device before giving up.
            sp.ReadTimeout = 2000;              
        }
        // ------------------------------------------
        public ActiePC()
            : base(false)
        {
            tim.Tick += tim_Tick;
        }

        // ---------------------------------------------------------
        // Function: Lan
        // Description: Connection to device
        // ---------------------------------------------------------
        public void Lan(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "C1")
                Globals.glForm1.StatusText.Text = "Opvragen";
            // The send is deferred to tim_Tick, which fires only once because it disables the
            // timer first.
            tim.Interval = 10;
            tim.Enabled = true;
        }
        // ---------------------------------------------------------
        // Function: tim_Tick
        // Description: Send data thru LAN
        // ------------------------------------------------------------------------------
        void tim_Tick(object sender, EventArgs e)
        {
            tim.Enabled = false;
            if (Form1.code == "C1")
            {
                if (LanSend())
                { }
                else
                { }
            }
            // ------------------------
            // DISCONNECT
            // ------------------------
            LanDisconnect();
            // Disconnect and status reset run whether or not LanSend succeeded.
            StatusDefault();
        }
        // ---------------------------------------------------------
        // Function: LanSend
        // Description: Send the action to the LAN
        // Return: True -> succeed else fail
        // ------------------------------------------------------------------------------
        private bool LanSend()
        {
            // Command in header
            LanIntro[0] = 237;
            // Bytes 1 and 2 carry the command letters "C1", and the intro goes out as 16 bytes.
            LanIntro[1] = Convert.ToByte('C');
            LanIntro[2] = Convert.ToByte('1');

            // Send 16 bytes
            if (!LanSendIntro(LanIntro, 16)) return false;
            else
            {
                // The address is sent as is; output and action are first looked up in
                // ConversieVars, so output 5 sends ConversieVars[5].To.
                LanOutput[0] = (byte)Form1.PcActieAdres;
                LanOutput[1] = (byte)Form1.ConversieVars[(int)(byte)Form1.PcActieUitgang].To;
                LanOutput[2] = (byte)Form1.ConversieVars[(int)(byte)Form1.PcActieActie].To;
                LanSendOutput(LanOutput, 3);
                Globals.glForm1.SetStatusBar(1, 1, "Versturen");
                return true;
            }
        }
        // ---------------------------------------------------------
        // Function: PortOpvragen
        // Description: Open serialport 
        // Parameter: codes = function to execute
        // ------------------------------------------------------------------------------
        public void PortOpvragen(string codes)
        {
            // Cleared before opening so sp_DataReceived leaves the device's first byte to the probe
            // read; set after it so the handler knows which command the reply belongs to. It
            // is cleared on every failure so late data is ignored.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException m)
            {
                MessageBox.Show(m.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException n)
            {
                MessageBox.Show(n.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            // ---------------
            sp.DiscardInBuffer();
            // Send command C1
            try
            {
                // Blocks until the device sends any byte or ReadTimeout runs out; the byte's value
                // is not checked, only that one arrived.
                int x = sp.ReadByte();
                Form1.code = codes;
                sp.Write("C1");
            }
            // No response so close serialpoort
            catch (System.TimeoutException)
            {
                // On a time-out the command is dropped and the port is closed, so the receive
                // handler has nothing to act on.
                Form1.code = "";
                sp.Close();
            }
        }
        // ---------------------------------------------------------
        // Function: sp_DataReceived
        // Description: Serial port receive data event
        // Parameter: sender, event
        // ------------------------------------------------------------------------------
        void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Raised to 10 s for reads in this handler; sp_Disposed sets it back to 2 s.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    // Data that arrives while no command is set is left unread, and only the
                    // cursor is restored.
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        return;
                    // --------- Send action ------------
                    case "C1":
                        // First retrieve answer C1
                        if (sp.ReadByte() != 67) { sp.Close(); return; }                        
                        Globals.glForm1.SetStatusBar(0, 1, "Zoeken");
                        // A short pause follows the 'C' reply, then the three action bytes are
                        // written one at a time, in the same order LanSend uses.
                        System.Threading.Thread.Sleep(100);
                        WriteOneByte((byte)Form1.PcActieAdres);
                        WriteOneByte((byte)Form1.ConversieVars[(int)(byte)Form1.PcActieUitgang].To);
                        WriteOneByte((byte)Form1.ConversieVars[(int)(byte)Form1.PcActieActie].To);
                        Globals.glForm1.SetStatusBar(1, 1, "Versturen");
                        sp.Close();
                        break;
                }
            }
            catch (TimeoutException t)
            {
                // DataReceived runs on a worker thread, so the status label is updated through
                // Invoke.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(t.Message + "\n\n",
                                       "MaxTool",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                // No response so close serialpoort
                sp.Close();
            }
        }
        // ---------------------------------------------------------
        // Function: sp_Disposed
        // Description: Serial port dispose event 
        // Parameter: sender, event
        // ---------------------------------------------------------
        private void sp_Disposed(object sender, EventArgs e)
        {
            // Unhooks both handlers so the disposed port no longer calls into this object, then
            // restores the default timeout and status.
            sp.DataReceived -= this.sp_DataReceived;
            sp.Disposed -= this.sp_Disposed;
            sp.ReadTimeout = 2000;
            StatusDefault();
        }
    }
}
