/*
 * Runs diagnostic commands against a remote unit over two transports: a socket reached through the
 * base class's Lan helpers, and a serial port driven by the Port methods and a DataReceived
 * handler. Both paths use the static Form1.code as their state. A command method stores a
 * two-character code, and the reply code switches on it. Once a start command is accepted, the
 * code becomes a scan state such as ButtonScanMax, so later packets or bytes are read as scan
 * data. On the socket path, scan and stop commands run an asynchronous receive loop in
 * ReceiveCallback, while reads and writes of the log, time, correction values and firmware wait
 * synchronously on Receive(1000). On the serial path, most Port methods open the port, wait for
 * one byte, set the code and write the command; sp_DataReceived does the rest and closes the port
 * when a command finishes or fails.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MaxTool.Com
{
    /// <summary>
    /// Holds the serial port and per-session counters for one diagnostic session; the socket
    /// buffers LanIntro, LanInput and LanOutput, Crc and the transfer helpers come from General.
    /// Serial commands need the SerialPort constructor, because the other constructor leaves sp
    /// null.
    /// </summary>
    class Diagnose : General
    {
        /// <summary>
        /// Same SerialPort object that is passed to the base constructor; the Port methods open and
        /// close it per command, and sp_DataReceived reads from it.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Re-entry flag for sp_DataReceived: 0 when idle, 1 while a handler runs. It is set and
        /// cleared with Interlocked.Exchange, so a second DataReceived event that arrives mid-read
        /// returns at once instead of taking bytes the running handler is waiting for.
        /// </summary>
        private int busy;
        /// <summary>
        /// Last byte read by the serial handler in the button scan, stop and correction cases, kept
        /// as the int that ReadByte returns.
        /// </summary>
        private int message;
        /// <summary>
        /// Progress counter for the scan status bar. Each command method resets it to 0, and each
        /// received packet or event advances it by one; it runs from 1 to 50 and then wraps to 0.
        /// </summary>
        private int BarPosition;
        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        /// <summary>
        /// The 48 log values. The socket path fills them in two 24-byte halves and the serial path
        /// fills them one byte at a time; each entry becomes one cell of the single row shown in
        /// dbiListLdrLog.
        /// </summary>
        private int[] LdrLog = new int[48];

        /// <summary>
        /// Serial constructor: hooks the port's DataReceived and Disposed events so that replies
        /// arriving after a Port command reach sp_DataReceived, and sp_Disposed can undo both
        /// subscriptions.
        /// </summary>
        public Diagnose(SerialPort poort)
            : base(poort, true)
		{
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            // 2000 ms limits the single ReadByte each Port method does before writing.
            // sp_DataReceived raises the limit to 10000 ms for multi-byte replies, and only
            // sp_Disposed sets it back to 2000.
            sp.ReadTimeout = 2000;
		}

        /// <summary>
        /// Socket-only constructor: no port is stored and no events are hooked, so only the Lan
        /// path is usable; a Port method called on this instance would dereference a null sp.
        /// </summary>
        public Diagnose()
            : base(false)
        {
        }

        /// <summary>
        /// Entry point for the socket path: records the command code, resets the progress bar,
        /// shows the code and a wait cursor, then runs the matching Lan method. A code outside the
        /// listed ones still updates the status code and cursor, but nothing is sent.
        /// </summary>
        public void Lan(string codes)
        {
            // Form1.code is shared with ReceiveCallback. The stop commands d2, l2 and l3 keep this
            // value, which is how the receive loop recognises their replies.
            Form1.code = codes;
            BarPosition = 0;
            Globals.glForm1.StatusCode.Text = "Code "+Form1.code ;
            Globals.glForm1.MousePointer("Waitcursor");

            // These are separate ifs rather than else-if, but only one can match. A start method
            // may replace Form1.code with ButtonScanMax, ButtonScanSX or LdrScan, and none of
            // those is tested further down.
            if (Form1.code == "d1")
            {
                Globals.glForm1.StatusText.Text = "Scanning..";
                LanSendStartButtonMax();
            }

            if (Form1.code == "d2")
            {
                Globals.glForm1.StatusText.Text = "Stop..";
                LanSendStopButton();
            }

            if (Form1.code == "d3")
            {
                Globals.glForm1.StatusText.Text = "Scanning..";
                LanSendStartButtonSX();
            }

            if (Form1.code == "l1")
            {
                Globals.glForm1.StatusText.Text = "LDR scanning..";
                LanSendStartLdr();
            }

            if (Form1.code == "l2")
            {
                Globals.glForm1.StatusText.Text = "Stop..";
                LanSendStopLdr();
            }

            if (Form1.code == "l3")
            {
                Globals.glForm1.StatusText.Text = "Stop..";
                LanSendStopLdrEnReset();
            }

            if (Form1.code == "l4")
            {
                Globals.glForm1.StatusText.Text = "Zoeken";
                LanReadLdrLog();
            }

            if (Form1.code == "K0")
            {
                Globals.glForm1.StatusText.Text = "Klok";
                LanSendKlok();
            }

            if (Form1.code == "k0")
            {
                Globals.glForm1.StatusText.Text = "Klok";
                LanReadKlok();
            }

            if (Form1.code == "K1")
            {
                Globals.glForm1.StatusText.Text = "Klok";
                LanSendKlokCorrectie();
            }

            if (Form1.code == "k1")
            {
                Globals.glForm1.StatusText.Text = "Klok";
                LanReadKlokCorrectie();
            }

            if (Form1.code == "v0")
            {
                Globals.glForm1.StatusText.Text = "Firmware";
                LanReadFirmware();
            }
        }

        private void tim_Tick(object sender, System.EventArgs e)
        {
        }

        #region Lan

        /// <summary>
        /// Sends the d1 start command. Once the intro is out, it switches to the ButtonScanMax
        /// state and starts the asynchronous receive loop. The loop runs until a zero-byte read, a
        /// socket error, or a 0xFF reply in the d2 stop state disconnects it.
        /// </summary>
        private void LanSendStartButtonMax()
        {
            // Intro layout used by every command here: byte 0 is 0xED, and bytes 1 and 2 are the
            // two ASCII characters of the command, here 'd' and '1'. Sixteen bytes of LanIntro are
            // sent.
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('d');
            LanIntro[2] = System.Convert.ToByte('1');

            // If the intro cannot be sent, the busy code is cleared and no receive loop is started.
            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            // The code changes only after a successful send, so ReceiveCallback reads each later
            // packet as a button value rather than as a reply to d1.
            Form1.code = "ButtonScanMax";

            // Only language settings 1 and 2 have a label text; any other Taal value leaves the
            // scanning label as it was.
            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.SetLabelDiagButtonScanning("Scanning drukknoppen Max200 ...");
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.SetLabelDiagButtonScanning("Scanning boutons Max200 ...");

            // Up to 32 bytes land in LanInput. ReceiveCallback gets the socket as its state and
            // re-arms itself with the same buffer and size.
            System.Net.Sockets.Socket client = GetClient();
            client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), client);
        }

        /// <summary>
        /// Same flow as the d1 start but with command d3. Here the loop runs in the ButtonScanSX
        /// state, where only packets whose first byte is 0xAA reach the form.
        /// </summary>
        private void LanSendStartButtonSX()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('d');
            LanIntro[2] = System.Convert.ToByte('3');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            Form1.code = "ButtonScanSX";

            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.SetLabelDiagButtonScanning("Scanning drukknoppen SX modules ...");
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.SetLabelDiagButtonScanning("Scanning boutons modules SX ...");

            System.Net.Sockets.Socket client = GetClient();
            client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), client);
        }

        /// <summary>
        /// Sends d2 without changing Form1.code, which Lan has already set to d2. ReceiveCallback
        /// then resends this intro after each reply until one starts with 0xFF.
        /// </summary>
        private void LanSendStopButton()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('d');
            LanIntro[2] = System.Convert.ToByte('2');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            System.Net.Sockets.Socket client = GetClient();
            client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), client);
        }

        /// <summary>
        /// Starts the l1 LDR scan. After the intro is sent, the state becomes LdrScan, and each
        /// packet the loop receives updates the three LDR fields from its first three bytes.
        /// </summary>
        private void LanSendStartLdr()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('l');
            LanIntro[2] = System.Convert.ToByte('1');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            Form1.code = "LdrScan";

            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.SetLabelDiagLdrScanning("Scanning lichtcel ...");
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.SetLabelDiagLdrScanning("Scanning cellule ...");

            System.Net.Sockets.Socket client = GetClient();
            client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), client);
        }

        /// <summary>
        /// Stop command l2. Like the button stop, it keeps the code set by Lan, so the receive loop
        /// repeats the intro until a reply starts with 0xFF.
        /// </summary>
        private void LanSendStopLdr()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('l');
            LanIntro[2] = System.Convert.ToByte('2');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            System.Net.Sockets.Socket client = GetClient();
            client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), client);
        }

        /// <summary>
        /// Stop command l3. ReceiveCallback handles it exactly like l2; the two differ only in the
        /// command character sent.
        /// </summary>
        private void LanSendStopLdrEnReset()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('l');
            LanIntro[2] = System.Convert.ToByte('3');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            System.Net.Sockets.Socket client = GetClient();
            client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), client);
        }

        /// <summary>
        /// Reads the 48-entry log synchronously: sends l4, takes the first 24 bytes of LanInput
        /// from each of two replies into LdrLog, and shows the result as one list row. If either
        /// Receive fails within 1000 ms, it shows an error and disconnects before the list is
        /// touched.
        /// </summary>
        private void LanReadLdrLog()
        {
            int i;

            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('l');
            LanIntro[2] = System.Convert.ToByte('4');
            
            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            // The first reply fills LdrLog[0..23].
            if (Receive(1000) == true)
            {
                for (i = 0; i < 24; i++)
                {
                    LdrLog[i] = LanInput[i];
                    // Progress is reported against 48, so after this half the bar stands at 23 of
                    // 48.
                    Globals.glForm1.SetStatusBar(i, 48, "Ontvangen");
                }
            }
            else
            {
                Globals.glForm1.SetStatusBar(48, 48, "Error !");
                LanDisconnect();
                StatusDefault();
                return;
            }

            // The second reply fills LdrLog[24..47], with each index shifted by 24: LanInput[0]
            // goes to LdrLog[24] and LanInput[23] to LdrLog[47].
            if (Receive(1000) == true)
            {
                for (i = 0; i < 24; i++)
                {
                    LdrLog[i + 24] = LanInput[i];
                    Globals.glForm1.SetStatusBar(i + 24, 48, "Ontvangen");
                }
            }

            else
            {
                Globals.glForm1.SetStatusBar(48, 48, "Error !");
                LanDisconnect();
                StatusDefault();
                return;
            }

            // The list is cleared first, so afterwards it holds exactly one row, whose 48 cells
            // are the log values as decimal text.
            Globals.glForm1.dbiListLdrLog.Items.Clear();
            Dbi.WinControl.dbiNodeItem listItem = new Dbi.WinControl.dbiNodeItem();

            for (i = 0; i < 48; i++)
                listItem.SetCellText(i, System.Convert.ToString(LdrLog[i]));

            Globals.glForm1.dbiListLdrLog.Items.Add(listItem);

            Globals.glForm1.StatusText.Text = "OK !";
            // Both error branches above and this success path end with LanDisconnect followed by
            // StatusDefault.
            LanDisconnect();
            StatusDefault();
        }

        /// <summary>
        /// Sends the time and date from the two date pickers as seven bytes after the K0 intro:
        /// second, minute, hour, day of week, day, month and two-digit year, each mapped through
        /// Form1.ConversieVars. No reply is awaited; the bar shows OK once LanSendOutput returns.
        /// </summary>
        private void LanSendKlok()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('K');
            LanIntro[2] = System.Convert.ToByte('0');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            // Each field is used as an index into Form1.ConversieVars, and that entry's To value
            // is sent as a byte. Seconds and minutes reach 59, so the table needs entries for
            // indexes 0 to 59.
            LanOutput[0] = System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentClock.Value.Second].To); 
            LanOutput[1] = System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentClock.Value.Minute].To);
            LanOutput[2] = System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentClock.Value.Hour].To);
            // DayOfWeek counts Sunday as 0, so adding 1 gives 1 for Sunday through 7 for Saturday
            // before the lookup.
            LanOutput[3] = System.Convert.ToByte(Form1.ConversieVars[System.Convert.ToInt16(Globals.glForm1.dtpDiagCurrentDate.Value.DayOfWeek) + 1].To);
            LanOutput[4] = System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentDate.Value.Day].To);
            LanOutput[5] = System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentDate.Value.Month].To);
            // The year is turned into text and characters 2 and 3 are kept, so a four-digit year
            // ending in 09 becomes the index 9. This needs a year string of at least four
            // characters.
            LanOutput[6] = System.Convert.ToByte(Form1.ConversieVars[System.Convert.ToInt16((System.Convert.ToString(Globals.glForm1.dtpDiagCurrentDate.Value.Year).Substring(2, 2)))].To);
            // Only the first 7 bytes of LanOutput are sent.
            LanSendOutput(LanOutput, 7);

                
            Globals.glForm1.SetStatusBar(7, 7, "OK !");
            LanDisconnect();
            StatusDefault();
        }

        /// <summary>
        /// Sends k0 and waits up to 1000 ms for the reply. Bytes 0 to 6 are second, minute, hour,
        /// day of week, day, month and year, and each passes through Converteer before being shown
        /// as a time text and a date text.
        /// </summary>
        private void LanReadKlok()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('k');
            LanIntro[2] = System.Convert.ToByte('0');

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            if (Receive(1000) == true)
            {
                // Bytes arrive as second, minute and hour, so the text below prints them in
                // reverse order, hour first.
                byte IncomingSek = Globals.glForm1.Converteer(LanInput[0]);
                byte IncomingMin = Globals.glForm1.Converteer(LanInput[1]);
                byte IncomingUur = Globals.glForm1.Converteer(LanInput[2]);
                // Adding 100 and keeping characters 1 and 2 pads to two digits: 7 gives 107 and
                // then 07, and 45 gives 145 and then 45. A value of 100 or more loses its leading
                // digit, so 123 gives 223 and then 23.
                Globals.glForm1.DiagnoseTijdVullenThread(System.Convert.ToString(IncomingUur + 100).Substring(1, 2) + ":" +
                    System.Convert.ToString(IncomingMin + 100).Substring(1, 2) + ":" +
                    System.Convert.ToString(IncomingSek + 100).Substring(1, 2));

                byte IncomingDag = Globals.glForm1.Converteer(LanInput[3]);
                byte IncomingDate = Globals.glForm1.Converteer(LanInput[4]);
                byte IncomingMonth = Globals.glForm1.Converteer(LanInput[5]);
                byte IncomingYear = Globals.glForm1.Converteer(LanInput[6]);
                // The century is fixed text: the year part is the literal 20 followed by the two
                // padded digits of the converted year byte.
                Globals.glForm1.DiagnoseDatumVullenThread(System.Convert.ToString(IncomingDate + 100).Substring(1, 2) + "-" +
                    System.Convert.ToString(IncomingMonth + 100).Substring(1, 2) + "-20" +
                    System.Convert.ToString(IncomingYear + 100).Substring(1, 2));

                Globals.glForm1.SetStatusBar(7, 7, "OK !");
                LanDisconnect();
                StatusDefault();
            }
            else
            {
                Globals.glForm1.SetStatusBar(7, 7, "Error !");
                LanDisconnect();
                StatusDefault();
                return;
            }
        }

        /// <summary>
        /// Writes the two correction values Form1.ClockMin and Form1.ClockPlus after a K1 intro
        /// that carries extra header bytes. It then checks the one-byte reply against a CRC
        /// computed over the two bytes sent.
        /// </summary>
        private void LanSendKlokCorrectie()
        {
            int data = 36;
            int address = 0;

            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('K');
            LanIntro[2] = System.Convert.ToByte('1');
            // Bytes 3 to 6 extend the usual three-byte header with fixed values: 0xA0, address 0,
            // data value 36 and 2. The read command k1 sets the same bytes 3 to 5 but not byte 6.
            LanIntro[3] = 0xA0;
            LanIntro[4] = System.Convert.ToByte(address);
            LanIntro[5] = System.Convert.ToByte(data);
            LanIntro[6] = 2;

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            // Crc is reset before the two AddCrc calls, so the value compared below covers exactly
            // ClockMin then ClockPlus, in that order.
            Crc = 0;
            LanOutput[0] = Form1.ClockMin;
            AddCrc(Form1.ClockMin);
            Globals.glForm1.SetStatusBar(1, 2, "Versturen");
            LanOutput[1] = Form1.ClockPlus;
            AddCrc(Form1.ClockPlus);
            Globals.glForm1.SetStatusBar(2, 2, "Versturen");
            LanSendOutput(LanOutput, 2);

            if (Receive(1000) == true)
            {
                // A mismatch shows both CRC values in a message box and sets the bar to error. A
                // Receive failure instead takes the else branch and disconnects.
                if (LanInput[0] != Crc)
                {
                    MessageBox.Show("CRC error ! \n\nFout opgetreden op regel 0:\n\nMAX CRC = " + System.Convert.ToString(LanInput[0]) + "\nPC CRC = " + Crc, "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Globals.glForm1.SetStatusBar(0, 2, "Error !");
                    StatusDefault();
                    return;
                }

                Globals.glForm1.SetStatusBar(2, 2, "OK !");
                    
                LanDisconnect();
                StatusDefault();
            }

            else
            {
                Globals.glForm1.SetStatusBar(2, 2, "Error !");
                LanDisconnect();
                StatusDefault();
                return;
            }
        }

        /// <summary>
        /// Sends k1 with the same address and data header bytes as the write. It then stores the
        /// first two reply bytes as ClockMin and ClockPlus and calls the form to display them.
        /// </summary>
        private void LanReadKlokCorrectie()
        {
            int data = 36;
            int address = 0;

            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('k');
            LanIntro[2] = System.Convert.ToByte('1');
            LanIntro[3] = 0xA0;
            LanIntro[4] = System.Convert.ToByte(address);
            LanIntro[5] = System.Convert.ToByte(data);

            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            if (Receive(1000) == true)
            {
                    // Stored raw; the time and firmware values, by contrast, pass through
                    // Converteer.
                    Form1.ClockMin = LanInput[0];

                    Form1.ClockPlus = LanInput[1];
                    Globals.glForm1.SetStatusBar(2, 2, "OK !");
                
                    // Called only after both static values have been replaced from this reply.
                    Globals.glForm1.ClockCorrectieThread();    

                LanDisconnect();
                StatusDefault();
            }

            else
            {
                Globals.glForm1.SetStatusBar(2, 2, "Error !");
                LanDisconnect();
                StatusDefault();
                return;
            }
        }

        /// <summary>
        /// Sends v0 and reads six bytes, each passed through Converteer. The first three form a
        /// version text, and the next three form a slash-separated text with 20 placed before the
        /// last pair.
        /// </summary>
        private void LanReadFirmware()
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = System.Convert.ToByte('v');
            LanIntro[2] = System.Convert.ToByte('0');
            
            if (!LanSendIntro(LanIntro, 16))
            {
                StatusDefault();
                return;
            }

            if (Receive(1000) == true)
            {
                byte IncomingVersion = Globals.glForm1.Converteer(LanInput[0]);
                byte IncomingSubversion = Globals.glForm1.Converteer(LanInput[1]);
                byte IncomingRevisie = Globals.glForm1.Converteer(LanInput[2]);
                // Version and subversion are padded to two digits with the +100 step and the
                // revision is appended unpadded, so bytes 1, 2 and 3 give 01.02 Rev.3.
                Globals.glForm1.DiagnoseFirmwareVersieVullenThread(System.Convert.ToString(IncomingVersion + 100).Substring(1, 2) + "." +
                    System.Convert.ToString(IncomingSubversion + 100).Substring(1, 2) + " Rev." +
                    IncomingRevisie);

                byte IncomingBuild = Globals.glForm1.Converteer(LanInput[3]);
                byte IncomingDate = Globals.glForm1.Converteer(LanInput[4]);
                byte IncomingMonth = Globals.glForm1.Converteer(LanInput[5]);
                // Bytes 3, 4 and 5 are padded the same way and joined with slashes; the literal
                // "/20" precedes the padded digits of byte 5.
                Globals.glForm1.DiagnoseFirmwareDatumVullenThread(System.Convert.ToString(IncomingBuild + 100).Substring(1, 2) + "/" +
                    System.Convert.ToString(IncomingDate + 100).Substring(1, 2) + "/20" +
                    System.Convert.ToString(IncomingMonth + 100).Substring(1, 2));

                Globals.glForm1.SetStatusBar(6, 6, "OK !");
                LanDisconnect();
                StatusDefault();
            }
            else
            {
                Globals.glForm1.SetStatusBar(6, 6, "Error !");
                LanDisconnect();
                StatusDefault();
                return;
            }
        }

        /// <summary>
        /// Completion handler of the asynchronous receive loop, running on a thread-pool thread. It
        /// reads how many bytes arrived and acts according to Form1.code. Unless a stop reply ended
        /// the session, it starts the next BeginReceive on the same socket. A zero-byte read or any
        /// exception ends the loop without a new receive.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            // Cleared only after a 0xFF stop reply has disconnected, so the loop is not re-armed
            // on a closed socket.
            int disconnect = 1;
            Globals.glForm1.mnuReset.Visible = false;
            try
            {
                System.Net.Sockets.Socket client =
                    (System.Net.Sockets.Socket)ar.AsyncState;
                // EndReceive returns the number of bytes written to LanInput; zero means the
                // remote side closed the connection.
                int read = client.EndReceive(ar);

                if (read > 0)
                {
                    for (int i = 0; i < read; i++)
                        LanInput[i] = LanInput[i];

                    // First bytes of 0xBB and 0xFF are not passed on; any other first byte is
                    // shown as its decimal value.
                    if (Form1.code == "ButtonScanMax")
                    {
                        if ((LanInput[0] != 0xBB) && (LanInput[0] != 0xFF))
                        {
                            Globals.glForm1.ButtonValueFillMax(System.Convert.ToString(LanInput[0]));
                        }
                        // Wraps after 50: from 50 the increment gives 51, which resets to 0, so
                        // the bar cycles 1 to 50, then 0, then 1 again.
                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;

                        Globals.glForm1.SetStatusBar(BarPosition, 50, "Scanning...");
                    }

                    // Copies the first three bytes into ints and forwards them only when the first
                    // is 0xAA; the bar advances on every packet either way.
                    if (Form1.code == "ButtonScanSX")
                    {
                        int[] tempData = new int[3];

                        tempData[0] = System.Convert.ToInt16(LanInput[0]);
                        tempData[1] = System.Convert.ToInt16(LanInput[1]);
                        tempData[2] = System.Convert.ToInt16(LanInput[2]);

                        if (LanInput[0] == 0xAA)
                        {
                            Globals.glForm1.ButtonValueFillSX(tempData);
                        }
                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;

                        Globals.glForm1.SetStatusBar(BarPosition, 50, "Scanning...");
                    }

                    // Bytes 0, 1 and 2 go to the value, maximum and minimum LDR fields, and the
                    // wait cursor is cleared once values appear.
                    if (Form1.code == "LdrScan")
                    {
                        Globals.glForm1.LdrValueFill(System.Convert.ToString(LanInput[0]));
                        Globals.glForm1.LdrValueMaxFill(System.Convert.ToString(LanInput[1]));
                        Globals.glForm1.LdrValueMinFill(System.Convert.ToString(LanInput[2]));
                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;
                        Globals.glForm1.SetStatusBar(BarPosition, 50, "LDR scanning...");
                        Globals.glForm1.MousePointer("Default");
                    }

                    // Stop state: a reply starting with 0xFF ends the session; anything else sends
                    // the d2 intro again and waits for the next packet.
                    if (Form1.code == "d2")
                    {
                        if (LanInput[0] == 0xFF)

                        {
                            disconnect = 0;
                            Globals.glForm1.SetStatusBar(50, 50, "Stop");
                            Globals.glForm1.SetLabelDiagButtonScanning("");
                            LanDisconnect();
                            StatusDefault();
                            return;
                        }
                        else
                        {
                            // LanIntro still holds the stop command. If it cannot be resent, the
                            // handler returns before re-arming, which ends the loop.
                            if (!LanSendIntro(LanIntro, 16))
                                return;
                        }
                    }

                    // Same stop handshake for l2 and l3, but it clears the LDR label instead of
                    // the button label.
                    if ((Form1.code == "l2") || (Form1.code == "l3"))
                    {
                        if (LanInput[0] == 0xFF)

                        {
                            disconnect = 0;
                            Globals.glForm1.SetStatusBar(50, 50, "Stop");
                            Globals.glForm1.SetLabelDiagLdrScanning("");
                            LanDisconnect();
                            StatusDefault();
                            return;
                        }
                        else
                        {
                            if (!LanSendIntro(LanIntro, 16))
                                return;
                        }
                    }

                    // Reached by every state that did not return, including the scan states, so
                    // the loop goes on until a stop reply, a zero-byte read or an exception.
                    if (disconnect == 1)
                        client.BeginReceive(LanInput, 0, 32, System.Net.Sockets.SocketFlags.None,
                        new AsyncCallback(ReceiveCallback), client);
                }
            }

            catch (System.Net.Sockets.SocketException)
            {
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Mod

        /// <summary>
        /// Serial start for the d1 button scan. It clears the code, opens the port, discards old
        /// input and blocks on ReadByte until one byte arrives; only then does it set Form1.code to
        /// the caller's code and write d1. sp_DataReceived handles the echo and all later bytes.
        /// </summary>
        public void PortSendMaxButton(string codes)
        {
            // Cleared before opening, so a DataReceived event raised by the first incoming byte
            // lands in the empty-code case, which reads nothing and leaves that byte for the
            // ReadByte below.
            Form1.code = "";
            BarPosition = 0;

            try
            {
                // An IOException shows its message and returns with the port not open. An
                // UnauthorizedAccessException, which Open raises when access to the port is
                // denied, also calls Close.
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            // Drops bytes already buffered, so the byte read next arrived after the port was
            // opened.
            sp.DiscardInBuffer();

            try
            {
                // Blocks until one byte arrives or ReadTimeout expires. On timeout, the catch
                // closes the port and leaves the code empty, so no command is written.
                int Canbusy = sp.ReadByte();
                // The code is set before the write, so it is already in place when the echo of d1
                // raises DataReceived.
                Form1.code = codes;
                sp.Write("d1");
            }

            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Same sequence as PortSendMaxButton, but it writes d3, which sp_DataReceived turns into
        /// the ButtonScanSX state after a 'd' echo.
        /// </summary>
        public void PortSendModButton(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("d3");
            }

            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Stops a running button scan on a port that is already open; it neither opens the port
        /// nor writes anything itself. Setting the code to d2 makes the next DataReceived event
        /// enter the loop that writes d2 until it reads 0xFF, then closes the port.
        /// </summary>
        public void PortSendStopButton(string codes)
        {
            Form1.code = codes;
            BarPosition = 0;

            // Needs the port open, as a scan started by PortSendMaxButton or PortSendModButton
            // leaves it; SerialPort throws InvalidOperationException here on a closed port.
            sp.DiscardInBuffer();

            try
            {
                // A timeout here closes the port and clears the code, so the handler stops
                // processing scan data.
                int Canbusy = sp.ReadByte();
            }
            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial start for the LDR scan: the same open, flush and wait sequence, then it writes
        /// l1. sp_DataReceived moves to LdrScan after an 'l' echo.
        /// </summary>
        public void PortSendLdr(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("l1");
            }

            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Stops the LDR scan on the open port by setting the code to l2; the handler then writes
        /// l2 repeatedly until it reads 0xFF.
        /// </summary>
        public void PortSendStopLdr(string codes)
        {
            Form1.code = codes;
            BarPosition = 0;

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
            }
            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Same as PortSendStopLdr but with code l3; the handler writes whichever of the two codes
        /// is current.
        /// </summary>
        public void PortSendStopLdrEnReset(string codes)
        {
            Form1.code = codes;
            BarPosition = 0;

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
            }
            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial read of the LDR log: writes l4 after the ready byte. The handler expects an 'l'
        /// echo followed by 48 single bytes, and sets the bar by byte index, so BarPosition is not
        /// touched here.
        /// </summary>
        public void PortReadLdrLog(string codes)
        {
            Form1.code = "";

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("l4");
            }
            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial time write: writes K0. After a 'K' echo, the handler sends the seven
        /// picker-derived bytes one at a time.
        /// </summary>
        public void PortSendKlok(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("K0");
            }
            
            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial time read: writes k0. After a 'k' echo, the handler reads seven bytes and fills
        /// the time and date fields.
        /// </summary>
        public void PortReadKlok(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("k0");
            }
            
            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial correction write: writes K1. After a 'K' echo, the handler sends a control header
        /// and the two correction bytes, then compares the reply with the CRC.
        /// </summary>
        public void PortSendKlokCorrectie(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("K1");
            }

            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial correction read: writes k1. After a 'k' echo, the handler sends a control header
        /// and reads ClockMin and ClockPlus.
        /// </summary>
        public void PortReadKlokCorrectie(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("k1");
            }

            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Serial firmware read: writes v0. After a 'v' echo, the handler reads six bytes for the
        /// version text and the date text.
        /// </summary>
        public void PortReadFirmware(string codes)
        {
            Form1.code = "";
            BarPosition = 0;

            try
            {
                sp.Open();
            }

            catch (System.IO.IOException ioE)
            {
                MessageBox.Show(ioE.Message);
                Form1.code = "";

                return;
            }

            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";

                return;
            }

            sp.DiscardInBuffer();

            try
            {
                int Canbusy = sp.ReadByte();
                Form1.code = codes;
                sp.Write("v0");
            }

            catch (TimeoutException ex)
            {
                Form1.code = "";
                sp.Close();

                return;
            }
        }

        /// <summary>
        /// Runs on the SerialPort event thread whenever input arrives, and advances the state held
        /// in Form1.code. Start codes check the one-byte echo, then either switch to a scan state
        /// or show No Lock and close. Scan states read one packet per event and keep the port open.
        /// Stop, read and write codes do their whole exchange inside one event and close the port.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Exchange returns the previous value. If it was already 1, another invocation is
            // running, so this one returns without touching the port. The finally block sets it
            // back to 0.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // Raised to 10000 ms because several cases read many bytes or loop on replies within
            // one event; the value stays in force for later commands.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");
            try
            {
                switch (Form1.code)
                {
                    // An empty code means no command is pending, as during the ready-byte wait in
                    // the Port methods; nothing is read.
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;
                    // The first byte must be ASCII 'd' (100). Only then does the code become
                    // ButtonScanMax, so that the following events read button values.
                    case "d1":
                        if (sp.ReadByte() == System.Convert.ToInt16('d'))
                        {
                            Form1.code = "ButtonScanMax";
                            if (Form1.SettingsVars[0].Taal == 1)
                                Globals.glForm1.SetLabelDiagButtonScanning("Scanning drukknoppen Max200 ...");
                            if (Form1.SettingsVars[0].Taal == 2)
                                Globals.glForm1.SetLabelDiagButtonScanning("Scanning boutons Max200 ...");
                        }
                        else
                        {
                            // StatusText is set through Invoke because this handler runs off the
                            // UI thread; the port is then closed, which ends the session.
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }
                        break;

                    case "d3":
                        if (sp.ReadByte() == System.Convert.ToInt16('d'))
                        {
                            Form1.code = "ButtonScanSX";
                            if (Form1.SettingsVars[0].Taal == 1)
                                Globals.glForm1.SetLabelDiagButtonScanning("Scanning drukknoppen SX modules ...");
                            if (Form1.SettingsVars[0].Taal == 2)
                                Globals.glForm1.SetLabelDiagButtonScanning("Scanning boutons modules SX ...");
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }
                        break;

                    // One byte per event: any value except 0xBB is shown, and 0xBB discards
                    // whatever else is buffered.
                    case "ButtonScanMax":
                        message = sp.ReadByte();
                        if (message != System.Convert.ToInt16(0xBB))
                        {
                            Globals.glForm1.ButtonValueFillMax(System.Convert.ToString(message));
                        }
                        else
                            sp.DiscardInBuffer();

                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;
                        Globals.glForm1.SetStatusBar(BarPosition, 50, "Button scanning...");
                        break;

                    // Reads three bytes per event. A first byte of 0xAA sends all three to the
                    // form; anything else flushes the input buffer.
                    case "ButtonScanSX":
                        int[] tempData = new int[3];
                        tempData[0] = sp.ReadByte();
                        tempData[1] = sp.ReadByte();
                        tempData[2] = sp.ReadByte();

                        if (tempData[0] == System.Convert.ToInt16(0xAA))
                        {
                            Globals.glForm1.ButtonValueFillSX(tempData);
                        }
                        else
                            sp.DiscardInBuffer();

                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;

                        Globals.glForm1.SetStatusBar(BarPosition, 50, "Button scanning...");
                        break;

                    // Repeats the d2 write, reported through SendMessage, and reads one reply byte
                    // each time. 0xFF ends the loop; any other byte is reported as NOK and retried
                    // after 55 ms, so scan bytes still arriving are consumed here.
                    case "d2":

                        while (true)
                        {
                            sp.Write("d2");
                            Globals.glForm1.SendMessage("d2");
                            message = sp.ReadByte();
                            if (System.Convert.ToByte(message) == 0xFF)
                            {
                                Globals.glForm1.SetStatusBar(50, 50, "Stop");
                                Globals.glForm1.SetLabelDiagButtonScanning("");
                                break;
                            }
                            else
                            {
                                Globals.glForm1.ReceiveMessage("NOK");
                                System.Threading.Thread.Sleep(55);
                            }
                        }
                        sp.Close();
                        break;

                    // Same echo check as d1 but for 'l', moving to the LdrScan state.
                    case "l1":
                        if (sp.ReadByte() == System.Convert.ToInt16('l'))
                        {
                            Form1.code = "LdrScan";
                            if (Form1.SettingsVars[0].Taal == 1)
                                Globals.glForm1.SetLabelDiagLdrScanning("Scanning lichtcel ...");
                            if (Form1.SettingsVars[0].Taal == 2)
                                Globals.glForm1.SetLabelDiagLdrScanning("Scanning cellule ...");
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }
                        break;

                    // Reads three bytes in order for the value, maximum and minimum fields; each
                    // ReadByte may wait up to 10000 ms.
                    case "LdrScan":
                        Globals.glForm1.LdrValueFill(System.Convert.ToString(System.Convert.ToByte(sp.ReadByte())));
                        Globals.glForm1.LdrValueMaxFill(System.Convert.ToString(System.Convert.ToByte(sp.ReadByte())));
                        Globals.glForm1.LdrValueMinFill(System.Convert.ToString(System.Convert.ToByte(sp.ReadByte())));
                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;
                        Globals.glForm1.SetStatusBar(BarPosition, 50, "LDR scanning...");
                        Globals.glForm1.MousePointer("Default");
                        break;

                    // Writes the current code, l2 or l3, and reads one byte each time until a 0xFF
                    // arrives. Unlike d2 there is no pause between attempts; a missing reply
                    // leaves the loop through the timeout handler.
                    case "l2":
                    case "l3":

                        while (true)
                        {
                            sp.Write(Form1.code);
                            message = sp.ReadByte();
                            if (System.Convert.ToByte(message) == 0xFF)
                            {
                                Globals.glForm1.SetStatusBar(50, 50, "Stop");
                                Globals.glForm1.SetLabelDiagLdrScanning("");
                                break;
                            }
                        }
                        sp.Close();
                        break;

                    // After the 'l' echo, reads 48 bytes one at a time into LdrLog. The row is
                    // built on this thread, and only the list changes go through Invoke, because
                    // dbiListLdrLog is a UI control.
                    case "l4":
                        if (sp.ReadByte() == System.Convert.ToInt16('l'))
                        {
                            Globals.glForm1.SetStatusBar(0, 48, "Zoeken");
                            for (int i = 0; i < 48; i++)
                            {
                                LdrLog[i] = sp.ReadByte();
                                Globals.glForm1.SetStatusBar(i, 48, "Ontvangen");
                            }

                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "OK !"; });
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.dbiListLdrLog.Items.Clear(); });
                            Dbi.WinControl.dbiNodeItem listItem = new Dbi.WinControl.dbiNodeItem();
                            for (int i = 0; i < 48; i++)
                                listItem.SetCellText(i, System.Convert.ToString(LdrLog[i]));

                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.dbiListLdrLog.Items.Add(listItem); });
                            sp.Close();
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }
                        break;

                    // After the 'K' echo and a 100 ms pause, sends the same seven mapped bytes as
                    // LanSendKlok with one WriteOneByte each, advancing the bar from 1 to 7.
                    case "K0":
                        if (sp.ReadByte() == System.Convert.ToInt16('K'))
                        {
                            Globals.glForm1.SetStatusBar(0, 7, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentClock.Value.Second].To));
                            Globals.glForm1.SetStatusBar(1, 7, "Versturen");
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentClock.Value.Minute].To));
                            Globals.glForm1.SetStatusBar(2, 7, "Versturen");
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentClock.Value.Hour].To));
                            Globals.glForm1.SetStatusBar(3, 7, "Versturen");
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[System.Convert.ToInt16(Globals.glForm1.dtpDiagCurrentDate.Value.DayOfWeek) + 1].To));
                            Globals.glForm1.SetStatusBar(4, 7, "Versturen");
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentDate.Value.Day].To));
                            Globals.glForm1.SetStatusBar(5, 7, "Versturen");
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[Globals.glForm1.dtpDiagCurrentDate.Value.Month].To));
                            Globals.glForm1.SetStatusBar(6, 7, "Versturen");
                            WriteOneByte(System.Convert.ToByte(Form1.ConversieVars[System.Convert.ToInt16((System.Convert.ToString(Globals.glForm1.dtpDiagCurrentDate.Value.Year).Substring(2, 2)))].To));
                            Globals.glForm1.SetStatusBar(7, 7, "Versturen");
                            Globals.glForm1.MousePointer("Default");
                            Globals.glForm1.SetStatusBar(7, 7, "OK !");
                            sp.Close();
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }

                        break;

                    // Reads seven bytes after the 'k' echo and formats them as LanReadKlok does,
                    // updating the bar after each byte.
                    case "k0":
                        if (sp.ReadByte() == System.Convert.ToInt16('k'))
                        {
                            Globals.glForm1.SetStatusBar(0, 7, "Zoeken");
                            byte IncomingSek = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(1, 7, "Onvangen");
                            byte IncomingMin = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(2, 7, "Onvangen");
                            byte IncomingUur = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(3, 7, "Onvangen");
                            Globals.glForm1.DiagnoseTijdVullenThread(System.Convert.ToString(IncomingUur + 100).Substring(1, 2) + ":" +
                                System.Convert.ToString(IncomingMin + 100).Substring(1, 2) + ":" +
                                System.Convert.ToString(IncomingSek + 100).Substring(1, 2));

                            byte IncomingDag = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(4, 7, "Onvangen");
                            byte IncomingDate = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(5, 7, "Onvangen");
                            byte IncomingMonth = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(6, 7, "Onvangen");
                            byte IncomingYear = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(7, 7, "Onvangen");
                            Globals.glForm1.DiagnoseDatumVullenThread(System.Convert.ToString(IncomingDate + 100).Substring(1, 2) + "-" +
                                    System.Convert.ToString(IncomingMonth + 100).Substring(1, 2) + "-20" +
                                    System.Convert.ToString(IncomingYear + 100).Substring(1, 2));
                            Globals.glForm1.MousePointer("Default");
                            Globals.glForm1.SetStatusBar(7, 7, "OK !");
                            sp.Close();
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }

                        break;

                    // After the 'K' echo and a pause, WriteControlByte sends the header; the two
                    // correction bytes then go out with the CRC recomputed from 0.
                    case "K1":
                        Globals.glForm1.ReceiveMessage(System.Convert.ToString(System.Convert.ToChar(message)));
                        if (sp.ReadByte() == System.Convert.ToInt16('K'))
                        {
                            Globals.glForm1.SetStatusBar(0, 2, "Zoeken");
                            System.Threading.Thread.Sleep(100);

                            int data = 36;
                            int address = 0;

                            WriteControlByte(0xA0, System.Convert.ToByte(address), System.Convert.ToByte(data), 2, 4);
                            Crc = 0;
                            WriteOneByte(Form1.ClockMin);
                            AddCrc(Form1.ClockMin);
                            Globals.glForm1.SetStatusBar(1, 2, "Versturen");
                            WriteOneByte(Form1.ClockPlus);
                            AddCrc(Form1.ClockPlus);
                            Globals.glForm1.SetStatusBar(2, 2, "Versturen");
                            // This single reply byte must equal Crc. A mismatch shows both values
                            // and returns after closing the port; a match reports OK.
                            message = sp.ReadByte();

                            if (message != Crc)
                            {
                                MessageBox.Show("CRC error ! \n\nFout opgetreden op regel 0:\n\nMAX CRC = " + System.Convert.ToString(message) + "\nPC CRC = " + Crc, "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sp.Close();

                                Globals.glForm1.MousePointer("Default");
                                Globals.glForm1.SetStatusBar(0, 2, "Error !");

                                return;
                            }
                            else
                            {
                                Globals.glForm1.SetStatusBar(2, 2, "OK !");
                                sp.Close();
                            }
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }

                        break;

                    // After the 'k' echo, sends the control header and stores the next two bytes
                    // directly as ClockMin and ClockPlus before ClockCorrectieThread shows them.
                    case "k1":
                        if (sp.ReadByte() == System.Convert.ToInt16('k'))
                        {
                            Globals.glForm1.SetStatusBar(0, 2, "Zoeken");
                            System.Threading.Thread.Sleep(100);
                            int data = 36;
                            int address = 0;

                            WriteControlByte(0xA0, System.Convert.ToByte(address), System.Convert.ToByte(data), 0, 3);
                            
                            Form1.ClockMin = System.Convert.ToByte(sp.ReadByte());
                            Globals.glForm1.SetStatusBar(1, 2, "Ontvangen");

                            Form1.ClockPlus = System.Convert.ToByte(sp.ReadByte());
                            Globals.glForm1.SetStatusBar(2, 2, "Ontvangen");

                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "OK !"; });

                            Globals.glForm1.ClockCorrectieThread();    
                            
                            sp.Close();
                        }
                        else
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                        }

                        break;

                    // Reads six bytes after the 'v' echo and builds the same version and date
                    // texts as LanReadFirmware.
                    case "v0":
                        if (sp.ReadByte() == System.Convert.ToInt16('v'))
                        {
                            Globals.glForm1.SetStatusBar(0, 6, "Zoeken");
                            byte IncomingVersion = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(1, 6, "Onvangen");
                            byte IncomingSubversion = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(2, 6, "Onvangen");
                            byte IncomingRevisie = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(3, 6, "Onvangen");
                            Globals.glForm1.DiagnoseFirmwareVersieVullenThread(System.Convert.ToString(IncomingVersion + 100).Substring(1, 2) + "." +
                               System.Convert.ToString(IncomingSubversion + 100).Substring(1, 2) + " Rev." +
                               IncomingRevisie);

                            byte IncomingBuild = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(4, 6, "Onvangen");
                            byte IncomingDate = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(5, 6, "Onvangen");
                            byte IncomingMonth = Globals.glForm1.Converteer(System.Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(6, 6, "Onvangen");
                            Globals.glForm1.DiagnoseFirmwareDatumVullenThread(System.Convert.ToString(IncomingBuild + 100).Substring(1, 2) + "/" +
                                System.Convert.ToString(IncomingDate + 100).Substring(1, 2) + "/20" +
                                System.Convert.ToString(IncomingMonth + 100).Substring(1, 2));
                            Globals.glForm1.MousePointer("Default");
                            Globals.glForm1.SetStatusBar(6, 6, "OK !");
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
            catch (TimeoutException ex)
            {
                // Any ReadByte that outlasts ReadTimeout ends the exchange here: the status shows
                // Time-out, a message box appears, and the port is closed, so the next command
                // starts with a new Open.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);

                sp.Close();
            }
            finally
            {
                // Runs on every exit, including the early return in the CRC error case and
                // exceptions not caught above, so the busy flag is always released.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        /// <summary>
        /// Disposal cleanup: removes both handlers, restores the 2000 ms timeout and resets the
        /// status. Removing works with new delegate instances because delegates compare equal by
        /// target and method.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
        {
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed -= new EventHandler(sp_Disposed);
            sp.ReadTimeout = 2000;
            StatusDefault();
        }
        #endregion
    }
}
