/*
 * Reads 96 eight-byte records from a device over a serial port into Form1.MaxTempsferenVars.
 * PortReceive opens the port through WriteStartCode and then pumps UI messages until allDone is
 * set. The rest happens in sp_DataReceived, which checks the first reply byte, requests the block
 * at address 24*256 and reads 768 bytes. Each way out of the "t4" branch closes the port, and
 * sp_Disposed then saves the project, restores the status bar and releases the waiting call.
 */
using System;

namespace MaxTool.MaxTemp.code
{
    class sfeerReceiveSer : General
    {
        /// <summary>
        /// A new port is created on each PortReceive call, and the handlers use this field rather
        /// than the sender argument.
        /// </summary>
        System.IO.Ports.SerialPort sp;
        /// <summary>
        /// Holds 0 while idle and 1 while a handler run is reading, so a second DataReceived event
        /// that arrives during the blocking reads returns at once.
        /// </summary>
        private int busy;
        public sfeerReceiveSer()
            : base(true)
        {
        }

        /// <summary>
        /// Waits until the port is disposed: allDone is set in sp_Disposed, or by WriteStartCode
        /// when the port does not open, so every other path that ends the read must close the port.
        /// </summary>
        public void PortReceive(string codes)
        {
            Form1.code = codes;
            // The COM1 name is replaced on the next line with the port number from the settings.
            sp = new System.IO.Ports.SerialPort("COM1", 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            sp.PortName = "COM" + Form1.SettingsVars[0].Poort;                        // comport + nr setten
            sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived); // eventhandeler
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;                                                                  // 2 sec Timeout
            // Reset comes before the start code is written, so a port that WriteStartCode closes
            // when no byte arrives still releases the wait.
            allDone.Reset();
            WriteStartCode(sp, "t4");
            // Messages are pumped while waiting, so that the handler's calls onto this (UI) thread
            // can run.
            while (!allDone.WaitOne(10)) System.Windows.Forms.Application.DoEvents();
        }

        void sp_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // The timeout is raised from 2 to 10 seconds for the reads below; any ReadByte that
            // waits longer throws TimeoutException, which the first catch handles.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;

                    case "t4":
                        // A wrong first byte closes the port without calling ReceiveNOK, so
                        // EditVars[27] is left unchanged, but sp_Disposed still saves the project.
                        if (sp.ReadByte() != 0x74)                  // Check for lock
                        {
                            Globals.glForm1.Invoke((System.Windows.Forms.MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 96, "Zoeken");
                        System.Threading.Thread.Sleep(100);
                        {
                            int adres = 24*256+0;
                            // Address 6144 is passed as high byte 24 and low byte 0.
                            WriteControlByte(sp, 0xA2, Convert.ToByte(adres / 256), Convert.ToByte(adres - ((adres / 256) * 256)), 0, 3);
                            // Reads 96 records of 8 bytes in order; only Actie goes through
                            // Converteer, and the other fields are stored as read.
                            for (int i = 0; i < 96; i++)
                            {
                             Form1.MaxTempsferenVars[i].Nr = Convert.ToByte(sp.ReadByte());
                             Form1.MaxTempsferenVars[i].Ruimte = Convert.ToByte(sp.ReadByte());
                             Form1.MaxTempsferenVars[i].Actie = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                             Form1.MaxTempsferenVars[i].Min = Convert.ToByte(sp.ReadByte());
                             Form1.MaxTempsferenVars[i]._5 = Convert.ToByte(sp.ReadByte());
                             Form1.MaxTempsferenVars[i]._6 = Convert.ToByte(sp.ReadByte());
                             Form1.MaxTempsferenVars[i]._7 = Convert.ToByte(sp.ReadByte());
                             Form1.MaxTempsferenVars[i]._8 = Convert.ToByte(sp.ReadByte());
                             Globals.glForm1.SetStatusBar(i, 96, "Ontvangen");
                            }
                        }

                        ReceiveOK();
                        sp.Close();
                        break;
                }
            }
            catch (TimeoutException te)
            {
                Globals.glForm1.Invoke((System.Windows.Forms.MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                System.Windows.Forms.MessageBox.Show(te.Message + "\n\n", "MaxTool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                ReceiveNOK();
                sp.Close();
            }
            catch (Exception ex)
            {
                // Any other failure also closes the port, so sp_Disposed releases PortReceive.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n", "MaxTool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                ReceiveNOK();
                sp.Close();
            }
            finally
            {
                // This runs on every path, including the early return, so a later DataReceived
                // event can be handled.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        void sp_Disposed(object sender, EventArgs e)
        {
            // New delegate instances still remove the subscriptions, because delegate equality
            // compares target and method.
            sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            Form1.SaveProject();
            StatusDefault();
            // Set last, so PortReceive returns only after the project has been saved.
            allDone.Set();
        }

        /// <summary>
        /// ReceiveOK and ReceiveNOK set the same EditVars[27] values and differ only in the
        /// status-bar text.
        /// </summary>
        void ReceiveOK()
        {
            Globals.glForm1.SetStatusBar(96, 96, "OK !");
            Form1.EditVars[27].Max = 0;
            Form1.EditVars[27].File = 1;
        }
        void ReceiveNOK()
        {
            Globals.glForm1.SetStatusBar(0, 96, "Error !");
            Form1.EditVars[27].Max = 0;
            Form1.EditVars[27].File = 1;
        }
    }
}
