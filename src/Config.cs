/*
 * Moves the module configuration table between the PC and a device over LAN or a serial port. The
 * table is held in Form1.ConfigVars as 18 entries, each an address character plus a type byte. The
 * shared Form1.code selects the operation: "A0" writes the table, "a0" reads it and "z0" scans it.
 * On LAN, Lan stores the code and arms a one-shot 10 ms timer whose tick runs the exchange. On
 * serial, PortSend, PortReceive or PortScan opens the port, waits for a byte and writes the
 * command, and sp_DataReceived handles the reply; writes are checked by one checksum over all 36
 * bytes, and OK/NOK helpers update the status bar and EditVars[0].
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using msgbox = System.Windows.Forms.MessageBox;
 
namespace MaxTool
{
    namespace Com
    {
        /// <summary>
        /// Used either with a SerialPort, for the Port methods and sp_DataReceived, or without one,
        /// for the timer-driven Lan path.
        /// </summary>
        internal class Config : General
        {
            /// <summary>
            /// Set only by the serial constructor.
            /// </summary>
            SerialPort sp;
            /// <summary>
            /// Checksum byte read back after a serial "A0" write.
            /// </summary>
            int message;
     
            public Config(SerialPort poort) : base (poort, true)
            {
                sp = poort;

                sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                sp.Disposed += new EventHandler(sp_Disposed);
                // 2000 ms bounds the wait for the lock byte in the Port methods. sp_DataReceived
                // raises it to 10000 ms and sp_Disposed restores it.
                sp.ReadTimeout = 2000;
            }

            /// <summary>
            /// One-shot timer for the LAN path; only the parameterless constructor attaches its
            /// Tick handler.
            /// </summary>
            System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();

            public Config() : base(false)
            {
                tim.Tick += new EventHandler(tim_Tick);
            }

            /// <summary>
            /// Stores the command and arms the timer, so the blocking LAN exchange runs from a
            /// later UI tick instead of inside this call.
            /// </summary>
            public void Lan(string codes)
            {
                Form1.code = codes;
                Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
                Globals.glForm1.MousePointer("Waitcursor");
                if (Form1.code == "A0") Globals.glForm1.StatusText.Text = "Versturen";
                if (Form1.code == "z0") Globals.glForm1.StatusText.Text = "Scanning ...";
                if (Form1.code == "a0") Globals.glForm1.StatusText.Text = "Ontvangen";

                tim.Interval = 10;
                tim.Enabled = true;
            }

            /// <summary>
            /// Disabling the timer first limits it to one tick per Lan call. "a0" and "z0" share
            /// LanReceiveScan, which takes its request letter from the code, and on success both
            /// also enable the write-config button. Every path ends by closing the LAN connection
            /// and restoring the status.
            /// </summary>
            void tim_Tick(Object myObject, EventArgs myEventArgs)
            {
                tim.Enabled = false;

                if (Form1.code == "A0")
                {
                    if (LanSend())
                    {
                        SendOK(36);
                    }
                    else
                    {
                        SendNOK(36);
                    }
                }
                if (Form1.code == "z0")
                {
                    if (LanReceiveScan())
                    {
                        Globals.glForm1.WriteConfigTSButton.Enabled = true;
                        ReceiveOK(36);
                    }
                    else
                    {
                        ReceiveNOK(36);
                    }
                }
                if (Form1.code == "a0")
                {
                    if (LanReceiveScan())
                    {
                        Globals.glForm1.WriteConfigTSButton.Enabled = true;
                        ReceiveOK(36);
                    }
                    else
                    {
                        ReceiveNOK(36);
                    }
                }
                LanDisconnect();
                StatusDefault();
            }
////////////////////////////////////////////////// LAN /////////////////////////////////////////////////////
            bool LanSend()
            {
                // A single intro announces all 36 payload bytes at address 0, 0.
                LanIntro[0] = 237;                                  // 0xED identifier 
                LanIntro[1] = Convert.ToByte('A');                  // A
                LanIntro[2] = Convert.ToByte('0');                  // 0
                LanIntro[3] = 160;                                  // 0xA0
                LanIntro[4] = 0;
                LanIntro[5] = 0;
                LanIntro[6] = 36;
                if (!LanSendIntro(LanIntro, 16)) return false;
                // One checksum covers the whole payload: the 18 Adres bytes first, then the 18
                // Type bytes.
                Crc = 0;
                for (int x = 0; x < 18; x++)
                {
                    LanOutput[x] = Convert.ToByte(Form1.ConfigVars[x].Adres); // eerste 18 bytes
                    AddCrc(Convert.ToByte(Form1.ConfigVars[x].Adres));
                    // Progress counts payload bytes out of 36: 1 to 18 for the addresses and 19 to
                    // 36 for the types.
                    Globals.glForm1.SetStatusBar2(x + 1, 36, "Versturen");
                }
                for (int x = 0; x < 18; x++)
                {
                    LanOutput[x + 18] = Convert.ToByte(Form1.ConfigVars[x].Type);  // laatste 18 bytes
                    AddCrc(Form1.ConfigVars[x].Type);
                    Globals.glForm1.SetStatusBar2(x + 19, 36, "Versturen");
                }
                LanSendOutput(LanOutput, 36);
                // The reply's first byte must equal the PC checksum within 1000 ms. Otherwise
                // LanSend returns false and tim_Tick reports SendNOK.
                if (Receive(1000))
                {
                    if (LanInput[0] != Crc) // eerste byte is crc
                    {
                        msgbox.Show("CRC error ! \n\nFout opgetreden\n\nMAX CRC = " +
                            Convert.ToString(LanInput[0]) + "\nPC CRC = " +
                            Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Requests the table with the letter 'a' or 'z', taken from Form1.code, then reads two
            /// packets of 18 bytes. The first packet holds the Adres characters and the second the
            /// Type bytes.
            /// </summary>
            bool LanReceiveScan()
            {
                LanIntro[0] = 237;                  // 0xED identifier 
                if (Form1.code == "a0") LanIntro[1] = Convert.ToByte('a');
                if (Form1.code == "z0") LanIntro[1] = Convert.ToByte('z');
                LanIntro[2] = Convert.ToByte('0');  // 0
                LanIntro[3] = 160;                  // 0xA0
                LanIntro[4] = 0;
                LanIntro[5] = 0;
                if (!LanSendIntro(LanIntro, 16)) return false;
                // The new entries are built in a local array so that Form1.ConfigVars is replaced
                // in one step.
                ConfigVar[] nieuw = new ConfigVar[18];
                if (Receive(30000)) //1000  geen 30 sec .. bij restart max
                {
                    // The list is cleared only after both blocks arrive, so a timeout on either
                    // block leaves the old table untouched.
                    for (int x = 0; x < 18; x++)
                    {
                        var vars = new ConfigVar 
                        {
                            Adres = Convert.ToChar(LanInput[x]),  // eerste 18 bytes
                        };
                        nieuw[x] = vars;
                        Globals.glForm1.SetStatusBar2(x + 1, 36, "Ontvangen");
                    }
                }
                else
                {
                    return false;
                }
                if (Receive(30000)) //1000  geen 30 sec .. bij restart max
                {
                    for (int x = 0; x < 18; x++)
                    {
                        // Pairs each type with the address at the same index from the first
                        // packet.
                        nieuw[x].Type = Convert.ToByte(LanInput[x]);  // laatste 18 bytes
                        Globals.glForm1.SetStatusBar2(x + 19, 36, "Ontvangen");
                    }
                    Form1.ConfigVars.Clear();
                    for (int x = 0; x < 18; x++) Form1.ConfigVars.Add(nieuw[x]);
                }
                else
                {
                    return false;
                }
                return true;
            }
////////////////////////////////////////////////////////////////////////////////////////////////////
            public void PortSend(string codes)
            {
                // The code stays empty while the port is opened and the lock byte is awaited, so a
                // DataReceived event in that window only resets the cursor.
                Form1.code = "";

                try
                {
                    sp.Open();
                }
                catch (System.IO.IOException e)
                {
                    msgbox.Show(e.Message);
                    Form1.code = "";
                    return;
                }
                catch (UnauthorizedAccessException g)
                {
                    msgbox.Show(g.Message);
                    sp.Close();
                    Form1.code = "";
                    return;
                }
                // Drops bytes already buffered, so the ReadByte below waits for a new one.
                sp.DiscardInBuffer();
                
                try
                {
                    // Waits up to 2000 ms for any byte and ignores its value. On timeout the code
                    // stays empty and the port is closed. Otherwise the code is set before "A0" is
                    // written, because the reply is dispatched on it.
                    int lockByte = sp.ReadByte();
                    Form1.code = codes;
                    sp.Write("A0");
                }
                catch (TimeoutException)
                {
                    Form1.code = "";
                    sp.Close();
                }
            }

            /// <summary>
            /// Follows the same sequence as PortSend with the command "a0". The write-config button
            /// is enabled as soon as the command is written, before any data arrives.
            /// </summary>
            public void PortReceive(string codes)
            {
                Form1.code = "";
                try
                {
                    sp.Open();
                }
                catch (System.IO.IOException e)
                {
                    msgbox.Show(e.Message);
                    Form1.code = "";
                    return;
                }
                catch (UnauthorizedAccessException g)
                {
                    msgbox.Show(g.Message);
                    sp.Close();
                    Form1.code = "";
                    return;
                }
                sp.DiscardInBuffer();
                try
                {
                    int lockByte = sp.ReadByte();
                    Form1.code = codes;
                    sp.Write("a0");
                    Globals.glForm1.WriteConfigTSButton.Enabled = true;
                }
                catch (TimeoutException)
                {
                    Form1.code = "";
                    sp.Close();
                }
                
            }
            
            /// <summary>
            /// Follows the same sequence with "z0". The stored code, not the written command,
            /// selects the case that sp_DataReceived runs.
            /// </summary>
            public void PortScan(string code)
            {
                Form1.code = "";

                try
                {
                    sp.Open();
                }
                catch (System.IO.IOException e)
                {
                    msgbox.Show(e.Message);
                    Form1.code = "";
                    return;
                }
                catch (UnauthorizedAccessException g)
                {
                    msgbox.Show(g.Message);
                    sp.Close();
                    Form1.code = "";
                    return;
                }
                sp.DiscardInBuffer();
                
                try
                {
                    int lockByte = sp.ReadByte();
                    Form1.code = code;
                    sp.Write("z0");
                    Globals.glForm1.WriteConfigTSButton.Enabled = true;
                }
                catch (TimeoutException)
                {
                    Form1.code = "";
                    sp.Close();
                }

            }

            /// <summary>
            /// Handles the serial reply selected by Form1.code on the port's event thread. The
            /// blocking reads happen there, while the "No Lock", "Time-out!" and OK updates are
            /// marshalled to the form with Invoke.
            /// </summary>
            void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                // Every ReadByte below may wait up to 10 s. A timeout is caught at the end,
                // reported, and closes the port.
                sp.ReadTimeout = 10000;
                Globals.glForm1.MousePointer("Waitcursor");
                
                try
                {
                    switch (Form1.code)
                    {
                        case "":
                            Globals.glForm1.MousePointer("Default");
                            break;
                        case "A0":
                            // The reply must begin with 'A' (ASCII 65).
                            if (sp.ReadByte() != 65) // lock A
                            {
                                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }

                            Globals.glForm1.SetStatusBar(0, 36, "Zoeken");
                            System.Threading.Thread.Sleep(100); 

                            // Announces a 36-byte write at address 0, 0 before the payload is
                            // streamed.
                            WriteControlByte(160, 0, 0, 36, 4);  // 0xA0

                            // The checksum covers all 36 bytes in the same order as the LAN send,
                            // and the device returns one byte to compare with it.
                            Crc = 0;
                            for (int x = 0; x < 18; x++)
                            {
                                WriteOneChar(Form1.ConfigVars[x].Adres); // eerste 18 bytes
                                AddCrc(Convert.ToByte(Form1.ConfigVars[x].Adres));
                                Globals.glForm1.SetStatusBar(x + 1, 36, "Versturen");
                            }
                            for (int x = 0; x < 18; x++)
                            {
                                WriteOneByte(Form1.ConfigVars[x].Type);  // laatste 18 bytes
                                AddCrc(Form1.ConfigVars[x].Type);
                                Globals.glForm1.SetStatusBar(x + 19, 36, "Versturen");
                            }
                            message = sp.ReadByte();
                            if (message != Crc) // eerste byte is crc
                            {
                                Globals.glForm1.SetStatusBar(0, 36, "Error !");    
                                msgbox.Show("CRC error ! \n\nFout opgetreden\n\nMAX CRC = " +
                                    Convert.ToString(message) + "\nPC CRC = " +
                                    Convert.ToString(Crc), "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.Invoke((MethodInvoker)delegate { SendOK(36); });
                            sp.Close();
                            break;

                        case "a0":
                            // The reply must begin with 'a' (ASCII 97). After the read command is
                            // written, this case empties the list, changes the code and returns. A
                            // later DataReceived event then reads the table bytes in the
                            // "Config_downloaden" case.
                            if (sp.ReadByte() != 97) // lock a
                            {
                                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }

                            Globals.glForm1.SetStatusBar(0, 36, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            WriteControlByte(160, 0, 0, 0, 3); // 0xA0
                            Form1.ConfigVars.Clear();
                            Form1.code = "Config_downloaden"; // om dubbele config items te voorkomen
                            break;

                        // Reads 18 address characters, then 18 type bytes, into the list emptied
                        // by the "a0" case. Type is set by index, so the list must hold exactly
                        // these 18 new entries.
                        case "Config_downloaden":
                            for (int x = 0; x < 18; x++)
                            {
                                var vars = new ConfigVar
                                {
                                    Adres = Convert.ToChar(sp.ReadByte()),  // eerste 18 bytes
                                };
                                Form1.ConfigVars.Add(vars);
                                Globals.glForm1.SetStatusBar(x + 1, 36, "Ontvangen");
                            }
                            for (int x = 0; x < 18; x++)
                            {
                                    Form1.ConfigVars[x].Type = Convert.ToByte(sp.ReadByte());  // laatste 18 bytes
                                    Globals.glForm1.SetStatusBar(x + 19, 36, "Ontvangen");
                            }
                            Globals.glForm1.Invoke((MethodInvoker)delegate { ReceiveOK(36); });
                            sp.Close();
                            break;

                        case "z0":
                            // The reply must begin with 'z' (ASCII 122). Unlike the read, the scan
                            // clears the list and reads all 18 entries in the same event, each as
                            // an address byte followed by its type byte.
                            if (sp.ReadByte() != 122) // lock z
                            {
                                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                                sp.Close();
                                return;
                            }
                            Form1.ConfigVars.Clear();
                            Globals.glForm1.SetStatusBar(0, 18, "Zoeken");
                            for (int x = 0; x < 18; x++)
                            {
                                    var vars = new ConfigVar
                                    {
                                        Adres = Convert.ToChar(sp.ReadByte()),
                                        Type = Convert.ToByte(sp.ReadByte()),
                                    };
                                    Form1.ConfigVars.Add(vars);
                                    // Each received address and type is also passed to
                                    // ReceiveMessage as text.
                                    Globals.glForm1.ReceiveMessage(Form1.ConfigVars[x].Adres.ToString());
                                    Globals.glForm1.ReceiveMessage(Form1.ConfigVars[x].Type.ToString());
                                    // Progress here counts out of 18 entries, while ReceiveOK
                                    // below still reports 36.
                                    Globals.glForm1.SetStatusBar(x + 1, 18, "Scanning ...");
                            }
                            Globals.glForm1.Invoke((MethodInvoker)delegate { ReceiveOK(36); });
                            sp.Close();
                            break;
                    }
                }
                catch (TimeoutException err)
                {
                    Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                    msgbox.Show(err.Message + "\n\n",
                        "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sp.Close();
                }

            }

            /// <summary>
            /// Runs when the port is disposed: it detaches both handlers and restores the 2000 ms
            /// timeout and the default status.
            /// </summary>
            void sp_Disposed(object sender, EventArgs e)
            {
                sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                sp.Disposed     -= new EventHandler(sp_Disposed);
                sp.ReadTimeout  = 2000;
                StatusDefault();
            }

            /// <summary>
            /// On a successful send, fills the progress bar and sets EditVars[0].Max to 0. SendNOK
            /// instead resets the bar and sets Max to 1.
            /// </summary>
            void SendOK(int aantal)
            {
                Globals.glForm1.SetStatusBar2(aantal, aantal, "OK !");  
                Form1.EditVars[0].Max = 0;
            }


      void SendNOK(int aantal)
      {
        Globals.glForm1.SetStatusBar2(0, aantal, "Error !");
        Form1.EditVars[0].Max = 1;
      }
            /// <summary>
            /// On a successful receive, sets EditVars[0] to Max 0 and File 1 and saves the project.
            /// It then rebuilds the configuration grid, redraws the explorer bar and calls
            /// ResetOngebruikteAdressen, so the views reflect the new table.
            /// </summary>
            void ReceiveOK( int aantal)
            {
                 Globals.glForm1.SetStatusBar2(aantal, aantal, "OK !");
                Form1.EditVars[0].Max = 0;
                Form1.EditVars[0].File = 1;
                Form1.SaveProject();

                Globals.glForm1.FilldgvConfigModules();
                Globals.glForm1.dbiExploreBarFirstDraw();
                Globals.glForm1.ResetOngebruikteAdressen(); 
            }
 
            /// <summary>
            /// A failed receive still sets File to 1 and saves the project with whatever ConfigVars
            /// holds at that point, but refreshes no views.
            /// </summary>
            void ReceiveNOK(int aantal)
            {
                Globals.glForm1.SetStatusBar2(0, aantal, "Error !");
                Form1.EditVars[0].Max = 0;
                Form1.EditVars[0].File = 1;
               
                Form1.SaveProject();
            }
        }
    }
}
