/*
 * Sends 96 rows of 16-character names over a serial port after the "N3" start code and checks a
 * one-byte CRC from the device for each row. PortSend stores the code in Form1.code, sets up the
 * port and starts a one-shot timer. Either the first received data or that timer wins, using the
 * shared replied flag. The data handler then writes every row, shows progress, and records success
 * or failure in EditVars[26].Max.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace MaxTool.MaxTemp.code
{
    class groepSendSer : General
    {
        SerialPort sp;
        private int busy;
        System.Threading.Timer startTimer;
        /// <summary>
        /// Holds 0 while waiting, 1 once data has arrived and 2 once the start timeout has fired;
        /// Interlocked makes the two outcomes exclusive.
        /// </summary>
        int replied;

        public groepSendSer()
            : base(true)
        { }

        public void PortSend(string codes)
        {
            //nodig om te kunnen werken.
            Form1.code = codes;

            sp = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One);
            sp.PortName = "COM" + Form1.SettingsVars[0].Poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            replied = 0;
            base.WriteStartCode(sp,"N3");
            // Fires once after ReadTimeout (2000 ms) and does not repeat.
            startTimer = new System.Threading.Timer(StartCodeTimeout, sp, sp.ReadTimeout, Timeout.Infinite);
        }

        private void StartCodeTimeout(object state)
        {
            // The port is closed only if no reply came first; a late timer after a reply does
            // nothing.
            if (Interlocked.CompareExchange(ref replied, 2, 0) == 0)
                ((SerialPort)state).Close();
        }

        void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // If the timeout already won, the data is ignored.
            if (Interlocked.Exchange(ref replied, 1) == 2)
                return;
            // The busy flag drops any DataReceived call raised while a transfer is still running.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // The limit is raised to 10000 ms for the per-row CRC reads.
            sp.ReadTimeout = 10000;
            
            Globals.glForm1.MousePointer("Waitcursor");

            try
            {
                switch (Form1.code)
                {
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;
                    case "N3":
                        // The device must answer with 'N' first; this read consumes that byte.
                        if ((char)sp.ReadByte() == 'N') //78 = ASCII Value van N
                        {
                            Globals.glForm1.SetStatusBar(0, 96, "Zoeken");
                            Thread.Sleep(100);

                            for (int Row = 0; Row < 96; Row++)
                            {
                                int Add = 0;
                                int Add2 = 24;
                                // Row * 16 is split into a high byte based at 24 and a low byte.
                                // Row 20 gives 320, so Add2 = 25 and Add = 64. Row 95 gives Add2 =
                                // 29 and Add = 240. Rows up to 15 keep Add2 = 24.
                                Add += (Row * 16);

                                if (Add > 255)
                                {
                                    Add2 =  Convert.ToByte(Add2 + Add / 256);
                                    Add = Add - ((Add2 - 24) * 256);
                                }

                                WriteControlByte(sp, 0xa0, Convert.ToByte(Add2), Convert.ToByte(Add), 16, 0x4);


                                //Verstuur 16 bytes
                                Crc = 0;

                                // Crc must be zeroed first so it covers only these 16 characters.
                                for (int byt = 0; byt < 16; byt++)
                                {
                                    //Versturen 1 char
                                    try
                                    {
                                        sp.Write(Form1.DescriptionMaxTempsferenVars[Row].Name.Substring(byt, 1));
                                        byte[] zend = System.Text.Encoding.ASCII.GetBytes(Form1.DescriptionMaxTempsferenVars[Row].Name.Substring(byt, 1));
                                        AddCrc(zend[0]);
                                    }
                                    catch (Exception)
                                    {
                                        // If Substring throws, such as for a name shorter than 16
                                        // characters, a space is sent and added to the CRC
                                        // instead.
                                        sp.Write(" ");
                                        AddCrc(0x20);
                                    }
                                    
                                }

                                // The device sends back its own CRC after each row; a mismatch
                                // stops the transfer, and the port closes without SendOK.
                                int CrcGet = sp.ReadByte();
                                if (CrcGet != Crc)
                                {
                                    SendNOK();
                                    MessageBox.Show("CRC error ! \n\n" + "Fout opgetreden op regel " + Convert.ToString(Row) +
                                           ":\n\nMAX CRC = " + Convert.ToString(CrcGet) +
                                           "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    sp.Close();
                                    return;
                                }

                                Globals.glForm1.SetStatusBar(Row, 96, "Versturen");

                                Thread.Sleep(1);
                            }
                            SendOK();
                            sp.Close();
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }
                        break;
                }
            }
            catch (TimeoutException errT)
            {
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(errT.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SendNOK();
                sp.Close();
            }
            finally
            {
                // Clears busy on every exit path, including the early returns.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        void sp_Disposed(object sender, EventArgs e)
        {
            // Unhooks both handlers so a disposed port raises no further callbacks into this
            // object.
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            StatusDefault();
        }

        void SendOK()
        {
            // A zero Max at index 26 marks the send as done; SendNOK sets it to 1 so the item
            // stays pending.
            Form1.EditVars[26].Max = 0;
            Globals.glForm1.SetStatusBar(96, 96, "OK !");
        }

        void SendNOK()
        {
            Globals.glForm1.SetStatusBar(0, 96, "Error !");
            Form1.EditVars[26].Max = 1;
        }  
    }
}
