/*
 * Reads 96 description names of 16 bytes each from a device over a serial port into
 * Form1.DescriptionMaxTempsferenVars. PortReceive stores the request code in Form1.code, builds
 * the port on the configured COM number, hooks the handlers and sends the start code. When data
 * arrives, sp_DataReceived picks a branch by Form1.code, checks the 'n' reply, requests the block
 * and reads the names while updating the status bar. Closing the port disposes it, which raises
 * Disposed, so sp_Disposed unhooks the handlers, saves the project and restores the status.
 */
using System;

using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace MaxTool.MaxTemp.code
    {
    class groepReceiveSer : General
        {
        /// <summary>
        /// Replaced on every PortReceive call, and shared with the handlers that run on the serial
        /// event thread.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Re-entry flag for sp_DataReceived: 0 when idle, 1 while a read is in progress.
        /// </summary>
        private int busy;

        public groepReceiveSer()
            : base(true)
            {
            }

        /// <summary>
        /// The start code sent is always "n3", whatever codes holds; the code stored in Form1.code
        /// only selects the branch in sp_DataReceived.
        /// </summary>
        public void PortReceive(string codes)
            {
            Form1.code = codes;
            sp = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One);
            sp.PortName = "COM" + Form1.SettingsVars[0].Poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            WriteStartCode(sp, "n3");
            }

        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
            // DataReceived can fire again while this handler is still reading bytes; the atomic
            // swap lets only one call drain the port, and the finally block clears the flag.
            if (Interlocked.Exchange(ref busy, 1) == 1) return;
            // Each ReadByte now waits up to 10 seconds before it throws TimeoutException, which
            // allows for the long 96 x 16 byte read.
            sp.ReadTimeout=10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
                {
                int a, b, c, g, i;
                switch (Form1.code)
                    {
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;
                    case "n3":
                        // The device must answer with 'n'. On any other byte the status is set on
                        // the UI thread, and the port is closed; the finally block still resets
                        // busy.
                        if (sp.ReadByte() != 'n')
                            {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                            }
                        Globals.glForm1.SetStatusBar(0, 96, "Zoeken");
                        Thread.Sleep(100);
                        a = 0; // Segment of address into eeprom
                        b = 24; // Offset Description
                        WriteControlByte(sp, 0xA0, Convert.ToByte(b), Convert.ToByte(a), 0, 3);
                        // Each name is 16 bytes, and 0xFF bytes are skipped. For example, 'A', 'B'
                        // and then fourteen 0xFF bytes give "AB".
                        for (c = 0; c < 96; c++)
                            {
                            Form1.DescriptionMaxTempsferenVars[c].Name = "";
                            for (g = 0; g < 16; g++)
                                {
                                i = sp.ReadByte();
                                if (i == 0xFF)
                                    Form1.DescriptionMaxTempsferenVars[c].Name = Form1.DescriptionMaxTempsferenVars[c].Name + "";
                                else
                                    Form1.DescriptionMaxTempsferenVars[c].Name = Form1.DescriptionMaxTempsferenVars[c].Name + Convert.ToChar(i);
                                }
                            // A name made only of 0xFF bytes would be empty, so it is stored as
                            // "-".
                            if (Form1.DescriptionMaxTempsferenVars[c].Name == "") Form1.DescriptionMaxTempsferenVars[c].Name = "-";
                            Globals.glForm1.SetStatusBar(c, 96, "Ontvangen");
                            }
                        ReceiveOK();
                        sp.Close();
                        break;

                    }

                }
            catch (TimeoutException ex)
                {
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ReceiveNOK();
                sp.Close();
                }
            finally
                {
                Interlocked.Exchange(ref busy, 0);
                }
               

            }

        /// <summary>
        /// Removing with new delegate instances works because delegates compare equal by target and
        /// method, so the disposed port no longer calls back.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
            {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            Form1.SaveProject();
            StatusDefault();
            }

        private void ReceiveOK()
            {
            Globals.glForm1.SetStatusBar(96, 96, "OK !");
            Form1.EditVars[26].Max = 0;
            Form1.EditVars[26].File = 1;
            }

        /// <summary>
        /// Differs from ReceiveOK only in the status bar progress (0) and text; both set
        /// EditVars[26] the same way.
        /// </summary>
        private void ReceiveNOK()
            {
            Globals.glForm1.SetStatusBar(0, 96, "Error !");
            Form1.EditVars[26].Max = 0;
            Form1.EditVars[26].File = 1;
            }

        
        }
    }
