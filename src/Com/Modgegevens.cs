/*
 * Transfers a block of ModGegevens bytes between the program and the interface, sending with code
 * "M0" and receiving with "m0", over LAN or over the serial port. ModStart holds three bytes: the
 * first one minus 65 picks the row of ModGegevens and EditModVars, and all three are sent to the
 * device. In LAN mode, Lan stores the code, ModStart and ModAantal and arms a one-shot timer; its
 * tick runs LanSend or LanReceive and then the matching OK or NOK routine. In serial mode,
 * PortSend or PortReceive opens the port, waits for one byte and writes the command, and
 * sp_DataReceived completes the exchange according to Form1.code. The OK and NOK routines update
 * the status bar and the row's ModKnoppen flag, and receiving also saves the project.
 */
using System;
using System.IO.Ports;
using MaxTool;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace MaxTool.Com
{
    class Modgegevens : MaxTool.Com.General 
    {
        private SerialPort sp;
        /// <summary>
        /// Reentrancy flag for sp_DataReceived, swapped with Interlocked.
        /// </summary>
        private int busy;
        /// <summary>
        /// Holds the device's reply byte in the serial send path.
        /// </summary>
        private int message; 
        /// <summary>
        /// Number of bytes to transfer; it is also the full length passed to the status bar.
        /// </summary>
        private int ModAantal;

        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        /// <summary>
        /// Three start bytes; Lan, PortSend and PortReceive replace this array with the caller's
        /// array.
        /// </summary>
        private byte[] ModStart = new byte[3];

        public Modgegevens(SerialPort poort) : base(poort, true)     //constructor voor de poort
        {
            sp = poort;
            sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);

            sp.ReadTimeout = 2000;
        }
        /// <summary>
        /// LAN mode: no port is stored and only the timer tick is hooked.
        /// </summary>
        public Modgegevens() : base(false) 
        {
            tim.Tick += new EventHandler(tim_Tick);
            
        }
        public void Lan(string codes, byte[] modstart, int modaantal)
        {
            Form1.code = codes;
            // The caller's array reference is kept, so it must hold at least three bytes and must
            // not change until the transfer ends.
            ModStart = modstart;
            ModAantal = modaantal;

            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;

            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.code == "M0") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "m0") Globals.glForm1.StatusText.Text = "Ontvangen";

            // Timer om het opsporen van fouten en excepties af te vangen
            tim.Interval = 10;
            // The 10 ms one-shot tick runs the transfer on the UI thread after Lan returns.
            tim.Enabled = true;
        }

        // AfhandexlingAlsEvent
        private void tim_Tick(object sender, EventArgs e)
        {
            tim.Enabled = false;

            // Each LAN transfer ends in exactly one OK or NOK routine, chosen by the result of
            // LanSend or LanReceive.
            if (Form1.code == "M0")
            {
                if (LanSend())
                {
                    SendOK(ModAantal);
                }
                else
                {
                    SendNOK(ModAantal);
                }
            }

            if (Form1.code == "m0")
            {
                if (LanReceive())
                {
                    ReceiveOK(ModAantal);
                }
                else
                {
                    ReceiveNOK(ModAantal);
                }
            }

            // Runs whatever the transfer returned.
            LanDisconnect();
            General.StatusDefault();
        }

        // LanFuncties
        private bool LanSend()
        {
            // Intro
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('M');
            LanIntro[2] = Convert.ToByte('0');
            LanIntro[3] = ModStart[0];
            LanIntro[4] = ModStart[1];
            LanIntro[5] = ModStart[2];
            // The intro frame is marker 237, the command letters 'M' and '0', then the three
            // ModStart bytes.
            if (!LanSendIntro(LanIntro, 16)) return false;

            // Gegevens uitlezen uit de modbus array (MaxTool.vb)
            int i = Convert.ToInt16(ModStart[0]) - 65;

            // ACK ontvangen
            if (Receive(1000))
            {
                // A reply of 170 starts the data phase. The row index is ModStart[0] - 65, so a
                // first byte of 66 uses row 1. Each byte goes out paired with 170, followed by a
                // 100 ms pause, so ModAantal = 4 sends eight bytes in about 420 ms, counting the
                // 20 ms lead.
                if (LanInput[0] == 170)
                {
                    Thread.Sleep(20);
                    for (int j = 0; j < ModAantal; j++)
                    {
                        LanOutput[0] = Form1.ModGegevens[i, j];
                        LanOutput[1] = 170;
                        LanSendOutput(LanOutput, 2);
                        Globals.glForm1.SetStatusBar(j, ModAantal, "Versturen");

                        Thread.Sleep(100);
                    }
                }
                // A reply of 238 aborts with a message. Any other reply sends no data, but the
                // code still waits for the end-control byte below.
                if (LanInput[0] == 238)
                {
                    MessageBox.Show("Versturen van gegevens niet gelukt (Catch) !",
                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else
            {
                return false;
            }

            // End-Control
            if (Receive(1000))
            {
                // The device must close with 171 within 1000. Any other byte, or no byte, fails
                // the send.
                if (LanInput[0] != 171)
                {
                    MessageBox.Show("Versturen van gegevens niet gelukt (End-control) !",
                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Versturen van gegevens niet gelukt (End-control) !",
                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private bool LanReceive()
        {
            // Intro
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('m');
            LanIntro[2] = Convert.ToByte('0');
            LanIntro[3] = ModStart[0];
            LanIntro[4] = ModStart[1];
            LanIntro[5] = ModStart[2];
            // Same intro as LanSend, but with the letters 'm' and '0'.
            if (!LanSendIntro(LanIntro, 16)) return false;

            // Vergelijking voor foutmelding
            byte[] vglmod = new byte[2];
            // vglmod[0] holds the previously received byte, so that two 238 bytes in a row can be
            // detected.
            vglmod[0] = 0;
            vglmod[1] = 0;

            // Gegevens uitlezen uit de modbus array (MaxTool.vb)
            int i = Convert.ToInt16(ModStart[0]) - 65;
            // The second and third start bytes are stored in columns 1022 and 1023 of the row.
            // This happens before the device answers, so they stay there even if the receive
            // fails.
            Form1.ModGegevens[i, 1022] = Convert.ToByte(ModStart[1]);
            Form1.ModGegevens[i, 1023] = Convert.ToByte(ModStart[2]);

            // ACK ontvangen
            if (Receive(1000))
            {
                // Only a reply of 170 within 1000 lets the data phase start.
                if (LanInput[0] != 170)
                {
                    MessageBox.Show("Ontvangen van gegevens niet gelukt (Catch) !",
                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Ontvangen van gegevens niet gelukt (Catch) !",
                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Gegevens ontvangen
            for (int j = 0; j < ModAantal; j++)
            {
                // Each of the ModAantal bytes must arrive within 1000 and is written into the row
                // at once, so on failure the bytes received so far stay in ModGegevens.
                if (Receive(1000))
                {
                    Form1.ModGegevens[i, j] = LanInput[0];
                    Globals.glForm1.SetStatusBar(j, ModAantal, "Ontvangen");

                    // Two 238 bytes in a row end the receive. For 12, 238, 238 it stops at j = 2,
                    // while a single 238 followed by another value is kept as data.
                    if (Form1.ModGegevens[i, j] == 238 && vglmod[0] == 238)
                    {
                        MessageBox.Show("Ontvangen van gegevens niet gelukt !",
                        "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    vglmod[0] = Form1.ModGegevens[i, j];
                }
                else
                {
                    MessageBox.Show("Ontvangen van gegevens niet gelukt (Catch) !",
                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps the start bytes and count for sp_DataReceived, then runs the open, confirm-byte
        /// and command handshake, writing "M0".
        /// </summary>
        public void PortSend(string codes, byte[] modstart, int modaantal)
        {
            Form1.code = "";
            ModStart = modstart;
            ModAantal = modaantal;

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

            sp.DiscardInBuffer();

            try
            {
                // Waits up to ReadTimeout for one byte whose value is not checked. Only after it
                // arrives is the code set, so the device's answer to "M0" is handled as a send.
                int confirm = sp.ReadByte();
                Form1.code = codes;
                sp.Write("M0");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        
        /// <summary>
        /// Same handshake as PortSend, but writing "m0". On success it also enables
        /// WriteButtonTSButton.
        /// </summary>
        public void PortReceive(string codes, byte[] modstart, int modaantal)
        {
            Form1.code = "";
            ModStart = modstart;
            ModAantal = modaantal;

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

            sp.DiscardInBuffer();

            try
            {
                int confirm = sp.ReadByte();
                Form1.code = codes;
                sp.Write("m0");
                Globals.glForm1.WriteButtonTSButton.Enabled = true;
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        private void sp_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // If another handler is running, this call returns at once; the finally block clears
            // the flag.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // From here each ReadByte may wait up to 10 s, until the port is disposed.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    case (""):
                        Globals.glForm1.MousePointer("Default");
                        break;  

                    case ("m0"):
                    {
                        // Vergelijking voor foutmelding
                        byte[] vglmod = new byte[2];
                        vglmod[0] = 0;
                        vglmod[1] = 0;

                        // The first byte must be 109, ASCII 'm', matching the command. Otherwise
                        // "No Lock" is shown through Invoke and the port is closed.
                        if (sp.ReadByte() != 109)
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }

                        Globals.glForm1.SetStatusBar(0, ModAantal, "Zoeken");
                        Thread.Sleep(100);
                        // Sends the three start bytes, then reads ModAantal data bytes, each
                        // blocking up to ReadTimeout. A timeout lands in the catch below.
                        sp.Write(ModStart, 0, 3);

                        int i = Convert.ToInt16(ModStart[0]) - 65;
                        // As in LanReceive, the second and third start bytes go to columns 1022
                        // and 1023 of the row.
                        Form1.ModGegevens[i, 1022] = Convert.ToByte(ModStart[1]);
                        Form1.ModGegevens[i, 1023] = Convert.ToByte(ModStart[2]);

                        for (int j = 0; j < ModAantal; j++)
                        {
                            Form1.ModGegevens[i, j] = Convert.ToByte(sp.ReadByte());
                            Globals.glForm1.SetStatusBar(j, ModAantal, "Ontvangen");
                            // Same two-238 rule as LanReceive: the transfer ends through
                            // ReceiveNOK, a message and closing the port.
                            if (Form1.ModGegevens[i, j] == 238 && vglmod[0] == 238)
                            {
                                ReceiveNOK(ModAantal);
                                MessageBox.Show("Ontvangen van gegevens niet gelukt !",
                                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                sp.Close();
                                return;
                            }
                            vglmod[0] = Form1.ModGegevens[i, j];

                        }

                        // ReceiveOK is run on the UI thread through Invoke, because it saves the
                        // project and reads form controls.
                        Globals.glForm1.Invoke((MethodInvoker)delegate { ReceiveOK(ModAantal); });
                        sp.Close();
                        break;
                    }
                    case ("M0"):
                        {
                            // The first byte must be 77, ASCII 'M', matching the command.
                            if (sp.ReadByte() != 77)
                            {
                                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }

                            Globals.glForm1.SetStatusBar(0, ModAantal, "Zoeken");
                            Thread.Sleep(100);
                            sp.Write(ModStart, 0, 3);

                            int i = Convert.ToInt16(ModStart[0]) - 65;

                            // One reply byte decides the outcome. A 170 sends the row as
                            // byte-and-170 pairs, as LanSend does, and 238 reports failure. Any
                            // other value takes neither branch.
                            message = sp.ReadByte();
                            if (Convert.ToByte(message) == 170)
                            {
                                Thread.Sleep(20);
                                byte[] intro = new byte[2];
                                for (int j = 0; j < ModAantal; j++)
                                {
                                    intro[0] = Form1.ModGegevens[i, j];
                                    intro[1] = 170;
                                    sp.Write(intro, 0, 2);
                                    Globals.glForm1.SetStatusBar(j, ModAantal, "Versturen");

                                    Thread.Sleep(100);
                                }

                                SendOK(ModAantal);
                                sp.Close();
                            }
                            else if (Convert.ToByte(message) == 238) 
                            {
                                SendNOK(ModAantal);
                                MessageBox.Show("Versturen van gegevens niet gelukt (Catch) !",
                                    "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                sp.Close();
                            } 
                            else
                            {
                            }
                            break;
                        }
                }
            }
            catch (TimeoutException err)
            {
                // A read that exceeds ReadTimeout ends here: the status text and a message box are
                // shown and the port is closed.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text ="Time-out!"; });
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
            // Unhooks both handlers and restores the 2000 ms timeout.
            sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;

            General.StatusDefault();
        }

        /// <summary>
        /// Fills the status bar and clears the ModKnoppen flag of the row picked by ModStart[0] -
        /// 65.
        /// </summary>
        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditModVars[ModStart[0] - 65].ModKnoppen = 0;
        }

        /// <summary>
        /// Empties the status bar and sets the row's ModKnoppen to 1 after a failed send.
        /// </summary>
        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditModVars[ModStart[0] - 65].ModKnoppen = 1;
        }

        /// <summary>
        /// Clears ModKnoppen, sets EditVars[3].File to 1 and saves the project. Then, unless the
        /// first tab is selected or the tab before the selected one has Tag 99, it refills the
        /// button grid for that tab's Tag.
        /// </summary>
        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditModVars[ModStart[0] - 65].ModKnoppen = 0;
            Form1.EditVars[3].File = (byte)1;
            Form1.SaveProject();
            if (Globals.glForm1.DbiTabsButton.SelectedIndex == 0) return;
            if (Convert.ToInt16(Globals.glForm1.DbiTabsButton.Tabs[Globals.glForm1.DbiTabsButton.SelectedIndex - 1].Tag) == 99) return;
            MaxTool.Drukknoppen drukkop = new MaxTool.Drukknoppen();
            try
            {
                // Refills function 0 or 1, depending on which toolbar button is DodgerBlue; both
                // may run. Any exception from the refill is swallowed.
                if (Globals.glForm1.ts1steFunctie.BackColor == System.Drawing.Color.DodgerBlue) drukkop.ButtonGridFillMod(0, Convert.ToInt16(Globals.glForm1.DbiTabsButton.Tabs[Globals.glForm1.DbiTabsButton.SelectedIndex - 1].Tag));
                if (Globals.glForm1.ts2deFunctie.BackColor == System.Drawing.Color.DodgerBlue) drukkop.ButtonGridFillMod(1, Convert.ToInt16(Globals.glForm1.DbiTabsButton.Tabs[Globals.glForm1.DbiTabsButton.SelectedIndex - 1].Tag));
            }
            catch
            {
            }
        }

        /// <summary>
        /// A failed receive still saves the project, keeping any bytes already written to the row,
        /// and sets ModKnoppen to 0.
        /// </summary>
        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditModVars[ModStart[0] - 65].ModKnoppen = 0;
            Form1.EditVars[3].File = (byte)1;
            Form1.SaveProject();
        }
    }
}
