/*
 * WinForms user control that shows 24 temperature zones in a grid and moves their whole
 * configuration between the shared Form1 buffers and an external controller, over a serial port or
 * a TCP socket as chosen by SettingsVars[0].Com. Form1.code acts as both the busy flag and the
 * command selector: a button sets it to "t2" (read), "T2" (write) or "t3" (live status), and
 * StatusDefault clears it again. On serial, PortSend, PortReceive and PortReceiveInfo open the
 * port and send the command, and sp_DataReceived then runs the transfer on the port's event
 * thread. On LAN, Lan connects and arms a one-shot timer whose tick calls LanSend, LanReceive or
 * LanInfo. Both paths move the same 416-record image, confirm each written record with an additive
 * checksum built by AddCrc, and finish through the OK/NOK helpers, which update the status bar and
 * the EditVars[25] flags and, after reads, save the project and refill the grid.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace MaxTool.MaxTemp
{
    /// <summary>
    /// The constructor that is called decides the transport: the SerialPort one sets Port and hooks
    /// the port events, and the parameterless one prepares the LAN header buffers and the timer, so
    /// sp and the LAN fields are only meaningful on instances built the matching way.
    /// </summary>
    public class TempUser : UserControl
    {
        /// <summary>
        /// Static, so one event is shared by every instance; each LAN step (connect, send, receive)
        /// Resets it, starts an async call whose callback Sets it, then waits on it, so only one
        /// such step can be outstanding at a time.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);
        private IContainer components = null;
        /// <summary>
        /// Scratch holder for bytes read from the serial port, including padding bytes that are
        /// read only to be skipped and the checksum byte returned after each written record.
        /// </summary>
        private int message;
        /// <summary>
        /// Running checksum of one record: it is set to 0 before each record, advanced by AddCrc
        /// for every data byte, and compared with the single byte the controller answers.
        /// </summary>
        public int Crc;
        /// <summary>
        /// True only for the serial constructor; AddCrc then pauses after every byte, while LAN
        /// transfers run without that pause.
        /// </summary>
        private bool Port;
        /// <summary>
        /// Created anew by every Lan call and closed at the end of tim_Tick, so it never outlives
        /// one command.
        /// </summary>
        private Socket client;
        private ToolStrip tsStrip;
        public ToolStripButton ReadMax;
        /// <summary>
        /// One-shot timer: Lan arms it at 10 ms and tim_Tick disables it first, so each LAN command
        /// runs exactly once, on the UI thread, after the click handler that started it has
        /// returned.
        /// </summary>
        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        public ToolStripButton WriteMax;
        public DataGridView dgvOverzicht;
        private Label lblTitel;
        /// <summary>
        /// 16-byte LAN request header; requests rewrite only their leading bytes, and everything
        /// after those keeps the values set in the LAN constructor or left by earlier requests.
        /// </summary>
        private byte[] LanIntro = new byte[16];
        /// <summary>
        /// Outgoing LAN record buffer; the largest record is 32 bytes, so only the first 32 of the
        /// 64 bytes are ever sent.
        /// </summary>
        private byte[] LanOutput = new byte[64];
        /// <summary>
        /// Receive buffer for one LAN read; Receive asks for up to 32 bytes and callers read only
        /// the leading bytes of the record they expect.
        /// </summary>
        public byte[] LanInput = new byte[32];
        /// <summary>
        /// Focus target for ReadMax_Click and WriteMax_Click; it is added to Controls last and sits
        /// inside the grid's bounds, so the grid covers it on screen.
        /// </summary>
        private Button button1;
        private Button btnStatus;
        private Button btnPompen;
        private Label lblInterval;
        private ComboBox cmbInterval;
        /// <summary>
        /// Null on instances built with the parameterless constructor.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// 0 or 1, swapped with Interlocked.Exchange in sp_DataReceived so a second DataReceived
        /// event that arrives during a transfer returns at once.
        /// </summary>
        private int busy;

        public TempUser(SerialPort poort)
        {
            sp = poort;

            Port = true;
            // Attached before InitializeComponent; TempUser_VisibleChanged later detaches and
            // reattaches these handlers as the control is shown, hidden or moved.
            sp.DataReceived += sp_DataReceived;
            sp.Disposed += sp_Disposed;
            // 2000 ms bounds the single handshake ReadByte in PortSend, PortReceive and
            // PortReceiveInfo; sp_DataReceived raises it to 10000 for the transfer and sp_Disposed
            // sets it back.
            sp.ReadTimeout = 2000;


            InitializeComponent();

            MakeForm();
        }

        /// <summary>
        /// LAN constructor: sp stays null here, so the serial paths only work on instances built
        /// with the port constructor.
        /// </summary>
        public TempUser()
        {
            Port = false; //Geen seriële poort

            // Bytes 7 to 13 are never rewritten by LanSend, LanReceive or LanInfo, so they stay
            // 255 in every request header, and bytes 14 and 15 stay at the value set just below.
            for (int i = 0; i < LanIntro.Length; i++) // begin lan intro met 16 * 255
                LanIntro[i] = 255;
            LanIntro[14] = 175; // die van de MAX Lan
            LanIntro[15] = 175; // die van de MAX Lan

            for (int i = 0; i < LanOutput.Length; i++) // begin Lanoutput met 64 * 255
                LanOutput[i] = 255;

            tim.Tick += tim_Tick; // Lan timer om send/receive functie uit te voeren via switch code aka "T2"

            InitializeComponent();

            MakeForm();
        }


        /// <summary>
        /// Builds the ten grid columns and 24 rows and fills the fixed combo lists; texts follow
        /// SettingsVars[0].Taal, where 1 gives Dutch and 2 French, and any other value leaves the
        /// designer defaults and empty column headers.
        /// </summary>
        private void MakeForm()
        {
            #region Nederlands

            if (Form1.SettingsVars[0].Taal == 1)
            {
                ReadMax.Text = "Inlezen";
                WriteMax.Text = "Versturen";
                lblTitel.Text = "Overzicht temperaturen";
                btnPompen.Text = "Pompinstelling";
                btnStatus.Text = "Status";
                lblInterval.Text = "Interval van metingen (min.)";
            }

            #endregion

            #region Frans

            if (Form1.SettingsVars[0].Taal == 2)
            {
                ReadMax.Text = "Lecture";
                WriteMax.Text = "Envoyer";
                lblTitel.Text = "Présentation température";
                btnPompen.Text = "Pompes";
                btnStatus.Text = "Status";
                lblInterval.Text = "Interval de mesurements (min.)";
            }

            #endregion

            // Grid events are attached here instead of in InitializeComponent, once per
            // construction of the control.
            dgvOverzicht.CellClick += dgvOverzicht_CellClick;
            dgvOverzicht.CellEndEdit += dgvOverzicht_CellEndEdit;

            #region DatagridView style Tempuser

            DataGridView dgv = dgvOverzicht;
            // Columns are created in code; the indexes 0 to 9 used throughout this class depend on
            // this exact order, and columns 6 to 9 also get names that the load and status code
            // look up.
            dgv.Columns.Clear(); //kolommen aanmaken

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[0].HeaderText = "Nr";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[0].HeaderText = "N°";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[1].HeaderText = "Ruimte";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[1].HeaderText = "Pièce";

            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[2].HeaderText = "Groep";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[2].HeaderText = "Groupe";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[3].HeaderText = "ID nummers";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[3].HeaderText = "Numéro's ID";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[4].HeaderText = "Instellingen";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[4].HeaderText = "Paramètres";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[5].HeaderText = "Klep";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[5].HeaderText = "Vanne";

            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[6].HeaderText = "Afw.";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[6].HeaderText = "Ecart";
            dgv.Columns[6].Name = "afwijking";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[7].HeaderText = "Act. T°";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[7].HeaderText = "T° act.";
            dgv.Columns[7].Name = "actueel";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[8].HeaderText = "Gevr. T°";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[8].HeaderText = "T° dem.";
            dgv.Columns[8].Name = "gevraagd";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[9].HeaderText = "Led - Status";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[9].HeaderText = "Led - Status";
            dgv.Columns[9].Name = "led";

            for (int i = 0; i < 10; i++) // geen kolommen te sorteren
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only columns 0 to 6 are locked; columns 7 to 9, which show live values, stay
            // resizable.
            for (int i = 0; i < 7; i++) // geen resizable kolommen
            {
                dgv.Columns[i].Resizable = DataGridViewTriState.False;
            }
            // Columns 1, 2 and 6 remain editable and are saved in CellEndEdit; columns 3 to 5 are
            // buttons handled in CellClick.
            dgv.Columns[0].ReadOnly = true; // regel nummer read-only
            dgv.Columns[7].ReadOnly = true; // temperatuur read-only
            dgv.Columns[8].ReadOnly = true; // gevraagde T° read-only
            dgv.Columns[9].ReadOnly = true; // Led read-only

            dgv.Columns[0].Width = 32;
            dgv.Columns[1].Width = 120;
            dgv.Columns[2].Width = 120;
            dgv.Columns[3].Width = 70;
            dgv.Columns[4].Width = 80;
            dgv.Columns[5].Width = 60;
            dgv.Columns[6].Width = 60;
            dgv.Columns[7].Width = 60;
            dgv.Columns[8].Width = 60;
            dgv.Columns[9].Width = 60;

            dgv.Rows.Clear(); // rijen aanmaken
            // Exactly 24 rows, one per zone; every loop over the zone buffers in this class treats
            // index i as grid row i.
            for (int i = 0; i < 24; i++)
            {
                dgv.Rows.Add();
                dgv.Rows[i].Cells[0].Value = (i + 1).ToString(); //regel nummer
                if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[i].Cells[3].Value = "ID"; //ID rij
                if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[i].Cells[3].Value = "ID"; //ID rij
                if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[i].Cells[4].Value = "Instellingen"; //ID rij
                if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[i].Cells[4].Value = "Paramètres"; //ID rij
                if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[i].Cells[5].Value = "Klep"; //ID rij
                if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[i].Cells[5].Value = "Vanne"; //ID rij
            }
            for (int i = 0; i < 24; i++)
            {
                // Rows 0-7 and 16-23 get beige and rows 8-15 light blue, giving three bands of
                // eight zones.
                if (dgv.Rows[i].Index < 8) dgv.Rows[i].DefaultCellStyle.BackColor = Color.Beige;
                if (dgv.Rows[i].Index >= 8 && dgv.Rows[i].Index < 16) dgv.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                if (dgv.Rows[i].Index >= 16) dgv.Rows[i].DefaultCellStyle.BackColor = Color.Beige; 
            }
            for (int i = 0; i < 24; i++)
            {
                dgv.Rows[i].Resizable = DataGridViewTriState.False; // rijen niet resizable
            }


            var txt = (DataGridViewTextBoxColumn) dgv.Columns[1];
            // 15 matches the 15 name bytes each description record carries when sent, so names
            // cannot grow beyond what is transmitted.
            txt.MaxInputLength = 15; ////lengte ruimte naam max 15 tekens

            // Builds 61 offset entries from -3°C to +3°C in 0.1 steps, so item index n stands for
            // (n - 30)/10 °C: index 30 is "0°C", index 35 is "+0.5°C" and index 7 is "-2.3°C";
            // TempDivVars[i].Afw stores this index.
            var cmb = (DataGridViewComboBoxColumn) dgvOverzicht.Columns[6];
            cmb.Items.Clear();
            cmb.Items.Add("-3°C");
            for (int i = 9; i > 0; i--)
            {
                cmb.Items.Add("-2." + i + "°C");
            }
            cmb.Items.Add("-2°C");
            for (int i = 9; i > 0; i--)
            {
                cmb.Items.Add("-1." + i + "°C");
            }
            cmb.Items.Add("-1°C");
            for (int i = 9; i > 0; i--)
            {
                cmb.Items.Add("-0." + i + "°C");
            }
            cmb.Items.Add("0°C");
            for (int i = 1; i < 10; i++)
            {
                cmb.Items.Add("+0." + i + "°C");
            }
            cmb.Items.Add("+1°C");
            for (int i = 1; i < 10; i++)
            {
                cmb.Items.Add("+1." + i + "°C");
            }
            cmb.Items.Add("+2°C");
            for (int i = 1; i < 10; i++)
            {
                cmb.Items.Add("+2." + i + "°C");
            }
            cmb.Items.Add("+3°C");

            // Items are the ints 1 to 30, so SelectedIndex is always the interval minus one.
            for (int i = 1; i < 31; i++)
            {
                cmbInterval.Items.Add(i);
            }

            #endregion DatagridView style Tempuser
        }


        /// <summary>
        /// Fills the grid from the buffers once the control loads; MakeForm has already built the
        /// rows and columns in the constructor.
        /// </summary>
        private void TempUser_Load(object sender, EventArgs e)
        {
            VulGegevens();
        }

        /// <summary>
        /// Only the grid is disabled; the tool strip buttons stay clickable and rely on the
        /// Form1.code guard to refuse a second command.
        /// </summary>
        private void DisableAll()
        {
            dgvOverzicht.Enabled = false;
        }

        private void EnableAll()
        {
            // Can be reached from the serial event thread through SendOK and SendNOK, so it calls
            // itself again on the UI thread through Invoke.
            if (!InvokeRequired)
            {
                dgvOverzicht.Enabled = true;
            }
            else
            {
                Invoke(new ViaThread(EnableAll));
            }
        }


        /// <summary>
        /// Copies names, groups, offsets and the interval from the Form1 buffers into the grid; it
        /// runs on load and after every LAN or serial read through ReceiveOK or ReceiveNOK.
        /// </summary>
        private void VulGegevens()
        {
            #region combo afwijking wordt in MakeForm() gedaan !

            #endregion

            // Group names come from GroepTypeVars[40] onward and stop at the first "-" or empty
            // entry, so at most 20 names, and "-" is always appended last.
            var cmb = (DataGridViewComboBoxColumn)dgvOverzicht.Columns[2];
            cmb.Items.Clear();
            for (int i = 0; i < 20; i++) //groep omschrijvingen
            {
                if (Form1.GroepTypeVars[40 + i].Groep != "-" && Form1.GroepTypeVars[40 + i].Groep != "")
                    cmb.Items.Add(Form1.GroepTypeVars[40 + i].Groep);
                else
                    break;
            }
            cmb.Items.Add("-");


            for (int i = 0; i < 24; i++)
            {
                dgvOverzicht.Rows[i].Cells[1].Value = Form1.TempOmsVars[i].Name; // omschrijvingen

                try // combobox waar index niet bestaat, vult met "-" in de plaats
                {
                    // A stored group g maps to item g - 40, e.g. 42 shows the third group name;
                    // 255 (no group), values under 40 and indexes past the list all fall into the
                    // catch and show "-".
                    dgvOverzicht.Rows[i].Cells[2].Value = cmb.Items[Form1.TempOmsVars[i].Group - 40]; // groep in overzichtstabel
                }

                catch
                {
                    dgvOverzicht.Rows[i].Cells[2].Value = "-";
                }

                var cmbAfw = (DataGridViewComboBoxCell)dgvOverzicht.Rows[i].Cells["afwijking"];
                
                // 255 is shown as item 30, "0°C"; any other Afw is used directly as the item
                // index, which is in range only for 0 to 60.
                if (Form1.TempDivVars[i].Afw == 255)
                    dgvOverzicht.Rows[i].Cells["afwijking"].Value = cmbAfw.Items[30]; // afwijking TCPU
                else
                    dgvOverzicht.Rows[i].Cells["afwijking"].Value = cmbAfw.Items[Form1.TempDivVars[i].Afw];
                        
            }

            try
            {
                // Adres of relay record 27 holds the interval: 5 selects index 4, which shows 5,
                // and 0 clears the selection; values above 30 throw and the catch clears it.
                // Setting SelectedIndex raises cmbInterval_SelectedIndexChanged, which writes the
                // value back.
                cmbInterval.SelectedIndex = Form1.TempKlepVars[27].Adres - 1;
            }
            catch
            {
                cmbInterval.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Starts a status ("t3") request unless another command is running; the answer arrives
        /// later through sp_DataReceived or tim_Tick and ends in TempFromMaxTonen.
        /// </summary>
        private void GetTempFromMax()
        {
            if (Form1.code != "") return;
            Form1.code = "t3"; // info request

            if (Form1.SettingsVars[0].Com == 0)
            {
                PortReceiveInfo("t3"); // seriële poort
            }
            else
            {
                Lan("t3"); // lan verbinding die via tim_Tick een status geeft
            }
        }

        /// <summary>
        /// Paints the three live columns on the UI thread: ActTemp holds two bytes per zone
        /// (indexes 2i and 2i+1), GevrTemp and TempLed one byte each; it is called from LanInfo or
        /// queued by the serial handler.
        /// </summary>
        private void TempFromMaxTonen(int[] ActTemp, int[] GevrTemp, int[] TempLed) // Toon temperaturen bij Status (D=)
        {
            DataGridViewCellStyle active = new DataGridViewCellStyle();
            active.BackColor = Color.White;

            DataGridViewCellStyle inactive = new DataGridViewCellStyle();
            inactive.BackColor = Color.LightGray;

            DataGridViewCellStyle zero = new DataGridViewCellStyle();
            zero.BackColor = Color.Coral;

            DataGridViewCellStyle plus = new DataGridViewCellStyle();
            plus.BackColor = Color.LightBlue;

            for (int i = 0; i < 24; i++)
            {
                // The second byte is checked first, so 85 there overrides every code in the first
                // byte.
                if (ActTemp[(i*2) + 1] == 85)
                {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "Temp control not OK";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = inactive;
                }
                
                    //2 cellen tussen nul en 1 dus 39 en 87 betekenen 39/10 = 3,9 graden
                else if (ActTemp[i*2] == 0)
                {
                    // With first byte 0 only the second byte is shown, e.g. 0 and 21 give "21°C".
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = ActTemp[(i*2) + 1] + "°C";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = zero;
                }
                    // treden tussen 0 en +50°C
                else if (ActTemp[i*2] == 255)
                {
                    // First byte 255 shows the second byte with a minus sign, e.g. 255 and 4 give
                    // "-4°C".
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "-" + ActTemp[(i*2) + 1] + "°C";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = plus;
                }
                    //blauwe achtergrond
                else if (ActTemp[i*2] == 240)
                {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "-";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = active;
                }
                    //geen aangesloten DS-1820
                else if (ActTemp[i*2] == 254)
                {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "No ID's on this 1-Wire";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = inactive;
                }
                else if(ActTemp[i*2] == 253)
                {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "Temp control not OK";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = inactive;
                }
                else if (ActTemp[i*2] == 252)
                {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "Wrong ID or Ch";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = inactive;
                }
                else if (ActTemp[i*2] != 0 && ActTemp[i*2] != 240)
                //alleen treden positief en negatief 
                {
                    // Any other first byte is printed after the second with a comma, e.g. first 5
                    // and second 21 give "21,5°C".
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = ActTemp[(i*2) + 1] + "," + ActTemp[i*2] + "°C";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = zero;
                }
                    
            }

            for (int i = 0; i < 24; i++) // gevraagde temperaturen in overzicht
            {
                if (GevrTemp[i] != 254) // MAX geeft 254 wanneer dit niet gekend is
                {
                    // Adds 50 and splits the result into whole and tenth digits, e.g. 173 becomes
                    // 223 and is shown as "22,3°C".
                    GevrTemp[i] = GevrTemp[i] + 50; // terug naar vriendelijke waarden
                    dgvOverzicht.Rows[i].Cells["gevraagd"].Value = (GevrTemp[i]/10) + "," + (GevrTemp[i] - ((GevrTemp[i]/10)*10)) + "°C";
                }
                if (GevrTemp[i] == 254)
                    dgvOverzicht.Rows[i].Cells["gevraagd"].Value = "-";
            }

            for (int i = 0; i < 24; i++) // SLb status in overzicht
            {

                // Grey is applied first, so a code that matches none of the cases below keeps the
                // cell's previous text on a grey background.
                dgvOverzicht.Rows[i].Cells["led"].Style = inactive;

                if (TempLed[i] == 240)
                {
                    dgvOverzicht.Rows[i].Cells["led"].Value = "-";
                    dgvOverzicht.Rows[i].Cells["led"].Style = active;
                }
                else if (TempLed[i] == 255)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "No Led config";

                else if (TempLed[i] == 254)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "No ID's on this 1-Wire";

                else if (TempLed[i] == 253)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "Led control not OK";

                else if (TempLed[i] == 252)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "Wrong ID or Ch";

                else
                {
                    // The four letter codes are shown as the character itself, e.g. 67 prints 'C',
                    // each with its own background colour.
                    if (TempLed[i] == 67) //C Cooling
                    {
                        dgvOverzicht.Rows[i].Cells["led"].Value = Convert.ToChar(TempLed[i]);
                        DataGridViewCellStyle xxx = new DataGridViewCellStyle();
                        xxx.BackColor = Color.LightGreen;
                        dgvOverzicht.Rows[i].Cells["led"].Style = xxx;
                    }

                    if (TempLed[i] == 83) //S Stop, no ventilation
                    {
                        dgvOverzicht.Rows[i].Cells["led"].Value = Convert.ToChar(TempLed[i]);
                        DataGridViewCellStyle xxx = new DataGridViewCellStyle();
                        xxx.BackColor = Color.OrangeRed;
                        dgvOverzicht.Rows[i].Cells["led"].Style = xxx;
                    }

                    if (TempLed[i] == 99) //c Cooling, reduced speed
                    {
                        dgvOverzicht.Rows[i].Cells["led"].Value = Convert.ToChar(TempLed[i]);
                        DataGridViewCellStyle xxx = new DataGridViewCellStyle();
                        xxx.BackColor = Color.Lime;
                        dgvOverzicht.Rows[i].Cells["led"].Style = xxx;
                    }

                    if (TempLed[i] == 115) //s stop, no ventilation
                    {
                        dgvOverzicht.Rows[i].Cells["led"].Value = Convert.ToChar(TempLed[i]);
                        DataGridViewCellStyle xxx = new DataGridViewCellStyle();
                        xxx.BackColor = Color.HotPink;
                        dgvOverzicht.Rows[i].Cells["led"].Style = xxx;
                    }
                }
            }

        }
        /// <summary>
        /// Button columns 3, 4 and 5 open modal dialogs for the clicked zone and pass the row index
        /// through Tag; an OK result sets EditVars[25].Max and .File to 1, as the other edits in
        /// this control do.
        /// </summary>
        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return; // header

            if (e.ColumnIndex == 3) // ID's
            {
                Form form;
                // On serial the ID dialog is handed the open SerialPort; on LAN it is created
                // without one.
                if (Form1.SettingsVars[0].Com == 0)
                {
                    form = new frmID(sp);
                    form.Tag = e.RowIndex; // index doorgeven aan form.tag
                    DialogResult result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        Form1.EditVars[25].Max = 1;
                        Form1.EditVars[25].File = 1;
                    }
                }
                else
                {
                    form = new frmID();
                    form.Tag = e.RowIndex; // index doorgeven aan form.tag
                    DialogResult result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        Form1.EditVars[25].Max = 1;
                        Form1.EditVars[25].File = 1;
                    }
                }
            }
            if (e.ColumnIndex == 4) // instellingen
            {
                Form form = new frmInstelling();
                form.Tag = e.RowIndex; // index doorgeven aan form.tag
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Form1.EditVars[25].Max = 1;
                    Form1.EditVars[25].File = 1;
                }
            }
            if (e.ColumnIndex == 5) // klep paramaters
            {
                Form form = new frmKlep();
                form.Tag = e.RowIndex; // index doorgeven aan form.tag
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Form1.EditVars[25].Max = 1;
                    Form1.EditVars[25].File = 1;
                }
            }
        }

        /// <summary>
        /// Copies an edited cell back into the Form1 buffers, with the row index used as the zone
        /// index.
        /// </summary>
        private void dgvOverzicht_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int teller = e.RowIndex; // teller aanmaken

            if (e.ColumnIndex == 1) // omschrijvingen
            {
                // Row 0 is always stored, so the first zone can always be named.
                if (teller == 0)
                {
                    BewaarOms(teller);
                    return;
                }

                // A later row is stored only if no earlier row still has the name "-"; e.g.
                // editing row 3 while row 1 is "-" keeps the text in the grid but leaves
                // TempOmsVars[3] unchanged.
                for (int i = 0; i < teller; i++) // Bestaand voorafgaand record verwijderd ?
                {
                    if (Form1.TempOmsVars[i].Name == "-") return;
                    //Dat kan enkel wanneer de gebruiker eerst alle records verwijderd heeft en dan een nieuw record invult
                    //Het huidige record wordt dan niet bewaard, maar gewacht tot het volledige eerste record is ingevuld
                }
                BewaarOms(teller); //Bewaar omschrijving van huidig record
            }


            if (e.ColumnIndex == 2) // groep combobox
            {
                try
                {
                    // Als dgvOverzicht.CurrentCell.Value = "-"
                    // Dan op plaats van 255 geven, want dat geeft de TCPU de opdracht om geen huisbrein te gebruiken
                    // Dit laat toe om ruimtes in te stellen zonder huisgroep ervan

                    var cmb = (DataGridViewComboBoxColumn) dgvOverzicht.Columns[2];
                    byte groepsnummer;

                    // The group number is the item index plus 40, e.g. the third item becomes 42,
                    // and "-" becomes 255; a null cell value throws and the catch leaves the
                    // buffer untouched.
                    if (dgvOverzicht.CurrentCell.Value.ToString() == "-")
                        groepsnummer = 255;
                    else
                        groepsnummer = Convert.ToByte(cmb.Items.IndexOf(dgvOverzicht.CurrentCell.Value) + 40);

                    Form1.TempOmsVars[teller].Group = groepsnummer;
                    Form1.EditVars[25].Max = 1;
                    Form1.EditVars[25].File = 1;
                }
                catch
                {
                }
            }
            if (e.ColumnIndex == 6) // index afwijking TCPU
            {
                // The stored offset is the item index of the chosen text, e.g. "+0.5°C" is item 35
                // and is sent as 35.
                var cmb = (DataGridViewComboBoxCell) dgvOverzicht.Rows[teller].Cells[6];
                int index = cmb.Items.IndexOf(dgvOverzicht.Rows[teller].Cells[6].Value);
                Form1.TempDivVars[teller].Afw = Convert.ToByte(index);
            }
        }

        /// <summary>
        /// Stores the current cell's text as the zone name; an empty cell has a null value,
        /// ToString throws, and "-" is stored instead, the same placeholder the reads use for blank
        /// names.
        /// </summary>
        private void BewaarOms(int root) // bewaar omschrijving in buffer
        {
            string omschrijving;

            try
            {
                omschrijving = dgvOverzicht.CurrentCell.Value.ToString();
                Form1.TempOmsVars[root].Name = omschrijving;
            }
            catch
            {
                omschrijving = "-";
                Form1.TempOmsVars[root].Name = omschrijving;
            }

            Form1.EditVars[25].Max = 1;
            Form1.EditVars[25].File = 1;
        }
        /// <summary>
        /// Starts a full read ("t2") of the controller's image unless another command is running.
        /// </summary>
        private void ReadMax_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid ends any open cell edit, so CellEndEdit has stored it
            // before the command starts.
            button1.Focus();
            if (Form1.code != "") return;
            Form1.code = "t2";

            if (Form1.SettingsVars[0].Com == 0)
            {
                PortReceive("t2");
            }
            else
            {
                Lan("t2");
            }
            // Form1.code is still set only when a transfer actually started: PortReceive clears it
            // on failure, while Lan always leaves it set.
            if (Form1.code != "") DisableAll();
            WriteMax.Enabled = true;
        }

        private void WriteMax_Click(object sender, EventArgs e)
        {
            button1.Focus();
            if (Form1.code != "") return;
            // The project is saved before sending, so the file holds the same data that is about
            // to be written.
            Form1.SaveProject();
            Form1.code = "T2";

            if (Form1.SettingsVars[0].Com == 0)
            {
                PortSend("T2");
            }
            else
            {
                Lan("T2");
            }
            // The grid stays disabled until SendOK or SendNOK re-enables it at the end of the
            // transfer.
            DisableAll();
        }




        /* functions voor LAN communication */
        public void Lan(string codes)
        {
            // Connection errors do not surface here: ConnectCallback1 swallows them and the wait
            // ends after at most 2000 ms, leaving LanSendIntro to find the socket unconnected.
            client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            allDone.Reset();
            client.BeginConnect(Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, ConnectCallback1, client);
            allDone.WaitOne(2000); // connect timeout

            // tim_Tick chooses which transfer to run from this value.
            Form1.code = codes; // Read/Write

            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            
            if (Form1.code == "T2" &&  Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "t2" &&  Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Ontvangen";
            if (Form1.code == "t3" &&  Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Info";

            if (Form1.code == "T2" && Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Envoyer";
            if (Form1.code == "t2" && Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Lecture";
            if (Form1.code == "t3" && Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Info";

            // The transfer runs in tim_Tick on the UI thread after this click handler returns, so
            // the status text and wait cursor set above get a chance to paint first.
            tim.Interval = 10;
            tim.Enabled = true;
        }

        /// <summary>
        /// Runs on a pool thread; a failed connect is ignored so that the waiting Lan call always
        /// resumes.
        /// </summary>
        private void ConnectCallback1(IAsyncResult ar)
        {
            var client = (Socket) ar.AsyncState;
            try
            {
                client.EndConnect(ar);
            }
            catch
            {
            }
            allDone.Set();
        }

        /// <summary>
        /// Runs the pending LAN command once and reports through the OK/NOK helpers, then closes
        /// the socket, and StatusDefault clears Form1.code for the next command.
        /// </summary>
        private void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the timer fires only once per Lan call.
            tim.Enabled = false;

            // Lan Verzenden
            if (Form1.code == "T2")
            {
                if (LanSend())
                {
                    // 416 = 24 + 32 + 168 + 168 + 24, the number of records in the full image; the
                    // status call uses 4 steps instead.
                    SendOK(416);
                }
                else
                {
                    SendNOK(416);
                }
            }

            // Lan ontvangen
            if (Form1.code == "t2")
            {
                if (LanReceive())
                {
                    ReceiveOK(416);
                }
                else
                {
                    ReceiveNOK(416);
                }
            }

            if (Form1.code == "t3")
            {
                if (LanInfo())
                {
                    ReceiveOK(4);
                }
                else
                {
                    ReceiveNOK(4);
                }
            }

            client.Close();
            StatusDefault();
        }

        /* *************** LAN SEND ************************* */

        private bool LanSend()
        {
            // Writes the image in five blocks laid back to back from address 0: 24 ID records of
            // 32 bytes (0-767), 32 relay records of 2 (768-831), 168 period records of 16
            // (832-3519), 168 temperature records of 8 (3520-4863) and 24 descriptions of 16
            // (4864-5247). Each record is a 16-byte header, then its data, then one checksum byte
            // back; a missing reply or mismatch stops with false.
            int lsb, msb;

            // zet 24 * 32 IDS in de MAX
            for (int i = 0; i < 24; i++)
            {
                lsb = 0;
                msb = 0;


                // The address i*32 is split into high and low bytes, e.g. i = 23 gives 736, so msb
                // 2 and lsb 224.
                lsb = i * 32;
                if (lsb > 255)
                {
                    msb = Convert.ToByte(msb + (lsb/256));
                    lsb -= msb*256;
                }

                // Header layout: bytes 0 to 3 are fixed per write, 4 and 5 carry the address, 6
                // the record length.
                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = Convert.ToByte(msb);
                LanIntro[5] = Convert.ToByte(lsb);
                LanIntro[6] = 32;

                if (!LanSendIntro(LanIntro, 16)) return false;

                // The checksum restarts for every record and covers every data byte, including the
                // 255 padding.
                Crc = 0;
                LanOutput[0] = Form1.TempIDVars[i].ID1;
                AddCrc(Form1.TempIDVars[i].ID1);
                LanOutput[1] = Form1.TempIDVars[i].ID2;
                AddCrc(Form1.TempIDVars[i].ID2);
                LanOutput[2] = Form1.TempIDVars[i].ID3;
                AddCrc(Form1.TempIDVars[i].ID3);
                LanOutput[3] = Form1.TempIDVars[i].ID4;
                AddCrc(Form1.TempIDVars[i].ID4);
                LanOutput[4] = Form1.TempIDVars[i].ID5;
                AddCrc(Form1.TempIDVars[i].ID5);
                LanOutput[5] = Form1.TempIDVars[i].ID6;
                AddCrc(Form1.TempIDVars[i].ID6);
                LanOutput[6] = Form1.TempIDVars[i].ID7;
                AddCrc(Form1.TempIDVars[i].ID7);
                LanOutput[7] = Form1.TempIDVars[i].ID8;
                AddCrc(Form1.TempIDVars[i].ID8);
                LanOutput[8] = Form1.TempIDVars[i].Ch;
                AddCrc(Form1.TempIDVars[i].Ch);

                LanOutput[9] = Form1.TempLedIDVars[i].ID1;
                AddCrc(Form1.TempLedIDVars[i].ID1);
                LanOutput[10] = Form1.TempLedIDVars[i].ID2;
                AddCrc(Form1.TempLedIDVars[i].ID2);
                LanOutput[11] = Form1.TempLedIDVars[i].ID3;
                AddCrc(Form1.TempLedIDVars[i].ID3);
                LanOutput[12] = Form1.TempLedIDVars[i].ID4;
                AddCrc(Form1.TempLedIDVars[i].ID4);
                LanOutput[13] = Form1.TempLedIDVars[i].ID5;
                AddCrc(Form1.TempLedIDVars[i].ID5);
                LanOutput[14] = Form1.TempLedIDVars[i].ID6;
                AddCrc(Form1.TempLedIDVars[i].ID6);
                LanOutput[15] = Form1.TempLedIDVars[i].ID7;
                AddCrc(Form1.TempLedIDVars[i].ID7);
                LanOutput[16] = Form1.TempLedIDVars[i].ID8;
                AddCrc(Form1.TempLedIDVars[i].ID8);
                LanOutput[17] = Form1.TempLedIDVars[i].Ch;
                AddCrc(Form1.TempLedIDVars[i].Ch);

                LanOutput[18] = Form1.TempDivVars[i].Pomp;
                AddCrc(Form1.TempDivVars[i].Pomp);
                LanOutput[19] = Form1.TempDivVars[i].Afw;
                AddCrc(Form1.TempDivVars[i].Afw);

                // Pads the 20 data bytes out to the 32-byte record with 255.
                for (int j = 20; j < 32; j++)
                {
                    LanOutput[j] = 255;
                    AddCrc(255);
                }

                LanSendOutput(LanOutput, 32);
                // The first received byte is compared with the local sum; a timeout or zero-byte
                // read also ends the transfer with false.
                if (Receive(1000, 0))
                {
                    if (LanInput[0] != Crc)
                    {
                        string[] x = new[]
                                         {
                                             "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                             ":\n\nMAX CRC = ",
                                             Convert.ToString(LanInput[0]), "\nPC CRC = ", Convert.ToString(Crc)
                                         };
                        MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // Progress counts records out of 416, with each block offset by the number of
                // records in the blocks before it.
                Globals.glForm1.SetStatusBar(i, 416, "Versturen");
            }

            // zet 24 relais om operatie
            for (int i = 0; i < 32; i++)
            {
                lsb = 0;
                msb = 3;

                // msb starts at 3 (address 768); with i at most 31, lsb reaches at most 62, so the
                // carry branch is not entered for this block.
                lsb = i * 2;
                if (lsb > 255)
                {
                    msb = Convert.ToByte( msb + (lsb/256));
                    lsb -= (msb - 3)*256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = Convert.ToByte(msb);
                LanIntro[5] = Convert.ToByte(lsb);
                LanIntro[6] = 2;

                if (!LanSendIntro(LanIntro, 16)) return false;

                Crc = 0;
                LanOutput[0] = Form1.TempKlepVars[i].Adres;
                AddCrc(Form1.TempKlepVars[i].Adres);
                // The output index is sent through ConversieVars rather than as stored; record 27
                // carries the measurement interval chosen in cmbInterval.
                LanOutput[1] = Convert.ToByte(Form1.ConversieVars[Form1.TempKlepVars[i].Uitgang].To);
                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.TempKlepVars[i].Uitgang].To));
                
                LanSendOutput(LanOutput, 2);
                if (Receive(1000, 0))
                {
                    if (LanInput[0] != Crc)
                    {
                        string[] x = new[]
                            {"CRC error ! \n\nFout opgetreden op regel ",
                            Convert.ToString(i), ":\n\nMAX CRC = ",Convert.ToString(LanInput[0]), "\nPC CRC = ", 
                            Convert.ToString(Crc)};
                        MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                Globals.glForm1.SetStatusBar(i+24, 416, "Versturen");
            }

            // zet 168 perioden in de MAX
            for (int i = 0; i < 168; i++)
            {
                lsb = 64;
                msb = 3;

                // Starts at 3*256 + 64 = 832; e.g. i = 12 gives 256, so msb 4 and lsb 0 (1024),
                // and i = 167 gives msb 13 and lsb 176 (3504).
                lsb += i * 16;
                if (lsb > 255)
                {
                    msb = Convert.ToByte(msb + (lsb/256));
                    lsb -= (msb - 3)*256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = Convert.ToByte(msb);
                LanIntro[5] = Convert.ToByte(lsb);
                LanIntro[6] = 16;

                if (!LanSendIntro(LanIntro, 16)) return false;

                Crc = 0;
                LanOutput[0] = Form1.TempPeriodesVars[i].P1h;
                AddCrc(Form1.TempPeriodesVars[i].P1h);
                LanOutput[1] = Form1.TempPeriodesVars[i].P1m;
                AddCrc(Form1.TempPeriodesVars[i].P1m);
                LanOutput[2] = Form1.TempPeriodesVars[i].P2h;
                AddCrc(Form1.TempPeriodesVars[i].P2h);
                LanOutput[3] = Form1.TempPeriodesVars[i].P2m;
                AddCrc(Form1.TempPeriodesVars[i].P2m);
                LanOutput[4] = Form1.TempPeriodesVars[i].P3h;
                AddCrc(Form1.TempPeriodesVars[i].P3h);
                LanOutput[5] = Form1.TempPeriodesVars[i].P3m;
                AddCrc(Form1.TempPeriodesVars[i].P3m);
                LanOutput[6] = Form1.TempPeriodesVars[i].P4h;
                AddCrc(Form1.TempPeriodesVars[i].P4h);
                LanOutput[7] = Form1.TempPeriodesVars[i].P4m;
                AddCrc(Form1.TempPeriodesVars[i].P4m);
                LanOutput[8] = Form1.TempPeriodesVars[i].P5h;
                AddCrc(Form1.TempPeriodesVars[i].P5h);
                LanOutput[9] = Form1.TempPeriodesVars[i].P5m;
                AddCrc(Form1.TempPeriodesVars[i].P5m);
                LanOutput[10] = Form1.TempPeriodesVars[i].P6h;
                AddCrc(Form1.TempPeriodesVars[i].P6h);
                LanOutput[11] = Form1.TempPeriodesVars[i].P6m;
                AddCrc(Form1.TempPeriodesVars[i].P6m);

                for (int j = 12; j < 16; j++)
                {
                    LanOutput[j] = 255;
                    AddCrc(255);
                }

                LanSendOutput(LanOutput, 16);
                if (Receive(1000, 0))
                {
                    if (LanInput[0] != Crc)
                    {
                        string[] x = new[]
                                         {
                                             "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                             ":\n\nMAX CRC = ",
                                             Convert.ToString(LanInput[0]), "\nPC CRC = ", Convert.ToString(Crc)
                                         };
                        MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                Globals.glForm1.SetStatusBar(i + 24 + 32, 416, "Versturen");
            }

            // zet 168 temperaturen in de MAX
            for (int i = 0; i < 168; i++)
            {
                lsb = 192;
                msb = 13;

                // Starts at 13*256 + 192 = 3520; e.g. i = 167 gives 1528, so msb 18 and lsb 248
                // (4856).
                lsb += i * 8;
                if (lsb > 255)
                {
                    msb = Convert.ToByte(msb + (lsb/256));
                    lsb -= (msb - 13)*256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = Convert.ToByte(msb);
                LanIntro[5] = Convert.ToByte(lsb);
                LanIntro[6] = 8;

                if (!LanSendIntro(LanIntro, 16)) return false;

                Crc = 0;
                LanOutput[0] = Form1.TempTempVars[i].T1;
                AddCrc(Form1.TempTempVars[i].T1);
                LanOutput[1] = Form1.TempTempVars[i].T2;
                AddCrc(Form1.TempTempVars[i].T2);
                LanOutput[2] = Form1.TempTempVars[i].T3;
                AddCrc(Form1.TempTempVars[i].T3);
                LanOutput[3] = Form1.TempTempVars[i].T4;
                AddCrc(Form1.TempTempVars[i].T4);
                LanOutput[4] = Form1.TempTempVars[i].T5;
                AddCrc(Form1.TempTempVars[i].T5);
                LanOutput[5] = Form1.TempTempVars[i].T6;
                AddCrc(Form1.TempTempVars[i].T6);

                for (int j = 6; j < 8; j++)
                {
                    LanOutput[j] = 255;
                    AddCrc(255);
                }

                LanSendOutput(LanOutput, 8);
                if (Receive(1000, 0))
                {
                    if (LanInput[0] != Crc)
                    {
                        string[] x = new[]
                                         {
                                             "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                             ":\n\nMAX CRC = ",
                                             Convert.ToString(LanInput[0]), "\nPC CRC = ", Convert.ToString(Crc)
                                         };
                        MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                Globals.glForm1.SetStatusBar(i + 24 + 32 + 168, 416, "Versturen");
            }

            // zet 24 omschrijvingen in de MAX
            for (int i = 0; i < 24; i++)
            {
                lsb = 0;
                msb = 19;

                // Starts at 19*256 = 4864; e.g. i = 23 gives 368, so msb 20 and lsb 112.
                lsb = i * 16;
                if (lsb > 255)
                {
                    msb = Convert.ToByte(msb + (lsb/256));
                    lsb -= (msb - 19)*256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = Convert.ToByte(msb);
                LanIntro[5] = Convert.ToByte(lsb);
                LanIntro[6] = 16;

                if (!LanSendIntro(LanIntro, 16)) return false;

                Crc = 0;
                // Each name fills 15 bytes: Substring past the end throws and a space (32) is sent
                // instead, so "Hall" goes out as four letters and eleven spaces; Encoding.ASCII
                // turns non-ASCII characters into '?'. Byte 15 is the group number.
                for (int j = 0; j < 15; j++)
                {
                    try
                    {
                        byte[] b = Encoding.ASCII.GetBytes(Form1.TempOmsVars[i].Name.Substring(j, 1));
                        LanOutput[j] = b[0];
                        AddCrc(b[0]);
                    }
                    catch (Exception)
                    {
                        LanOutput[j] = 32;
                        AddCrc(32);
                    }
                }
                LanOutput[15] = Form1.TempOmsVars[i].Group;
                AddCrc(Form1.TempOmsVars[i].Group);

                LanSendOutput(LanOutput, 16);
                if (Receive(1000, 0))
                {
                    if (LanInput[0] != Crc)
                    {
                        string[] x = new[]
                                         {
                                             "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                             ":\n\nMAX CRC = ",
                                             Convert.ToString(LanInput[0]), "\nPC CRC = ", Convert.ToString(Crc)
                                         };
                        MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                Globals.glForm1.SetStatusBar(i + 24 + 32 + 168 + 168, 416, "Versturen");
            }

            return true;
        }

        /* *************** LAN RECEIVE ************************* */

        private bool LanReceive()
        {
            // Sends one "t2" header for address 0, then takes the whole image as consecutive
            // replies, one Receive per record, in the same block order LanSend writes; only each
            // record's leading data bytes are used and no checksum is compared.
            int lsb = 0;
            int msb = 0;

            #region write control

            // Only bytes 0 to 5 are set, so byte 6 and everything after it keep what earlier
            // requests left in LanIntro.
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('2');
            LanIntro[3] = 162;
            LanIntro[4] = Convert.ToByte(msb);
            LanIntro[5] = Convert.ToByte(lsb);

            if (!LanSendIntro(LanIntro, 16)) return false;

            for (int i = 0; i < 24; i++)
            {
                if (Receive(1000, i))
                {
                    Form1.TempIDVars[i].ID1 = LanInput[0];
                    Form1.TempIDVars[i].ID2 = LanInput[1];
                    Form1.TempIDVars[i].ID3 = LanInput[2];
                    Form1.TempIDVars[i].ID4 = LanInput[3];
                    Form1.TempIDVars[i].ID5 = LanInput[4];
                    Form1.TempIDVars[i].ID6 = LanInput[5];
                    Form1.TempIDVars[i].ID7 = LanInput[6];
                    Form1.TempIDVars[i].ID8 = LanInput[7];
                    Form1.TempIDVars[i].Ch = LanInput[8];
                    Form1.TempLedIDVars[i].ID1 = LanInput[9];
                    Form1.TempLedIDVars[i].ID2 = LanInput[10];
                    Form1.TempLedIDVars[i].ID3 = LanInput[11];
                    Form1.TempLedIDVars[i].ID4 = LanInput[12];
                    Form1.TempLedIDVars[i].ID5 = LanInput[13];
                    Form1.TempLedIDVars[i].ID6 = LanInput[14];
                    Form1.TempLedIDVars[i].ID7 = LanInput[15];
                    Form1.TempLedIDVars[i].ID8 = LanInput[16];
                    Form1.TempLedIDVars[i].Ch = LanInput[17];
                    Form1.TempDivVars[i].Pomp = LanInput[18];
                    Form1.TempDivVars[i].Afw = LanInput[19];
                    Globals.glForm1.SetStatusBar(i, 416, "Ontvangen");
                }
                else
                {
                    return false;
                }
            }


            for (int i = 0; i < 32; i++)
            {
                if (Receive(1000, i))
                {
                    Form1.TempKlepVars[i].Adres = LanInput[0];
                    Form1.TempKlepVars[i].Uitgang = Globals.glForm1.Converteer(LanInput[1]);
                    Globals.glForm1.SetStatusBar(i + 24, 416, "Ontvangen");
                }
                else
                {
                    return false;
                }
            }

            for (int i = 0; i < 168; i++)
            {
                if (Receive(1000, i))
                {
                    Form1.TempPeriodesVars[i].P1h = LanInput[0];
                    Form1.TempPeriodesVars[i].P1m = LanInput[1];
                    Form1.TempPeriodesVars[i].P2h = LanInput[2];
                    Form1.TempPeriodesVars[i].P2m = LanInput[3];
                    Form1.TempPeriodesVars[i].P3h = LanInput[4];
                    Form1.TempPeriodesVars[i].P3m = LanInput[5];
                    Form1.TempPeriodesVars[i].P4h = LanInput[6];
                    Form1.TempPeriodesVars[i].P4m = LanInput[7];
                    Form1.TempPeriodesVars[i].P5h = LanInput[8];
                    Form1.TempPeriodesVars[i].P5m = LanInput[9];
                    Form1.TempPeriodesVars[i].P6h = LanInput[10];
                    Form1.TempPeriodesVars[i].P6m = LanInput[11];
                    Globals.glForm1.SetStatusBar(i + 24 + 32, 416, "Ontvangen");
                }
                else
                {
                    return false;
                }
            }

            for (int i = 0; i < 168; i++)
            {
                if (Receive(1000, i))
                {
                    Form1.TempTempVars[i].T1 = LanInput[0];
                    Form1.TempTempVars[i].T2 = LanInput[1];
                    Form1.TempTempVars[i].T3 = LanInput[2];
                    Form1.TempTempVars[i].T4 = LanInput[3];
                    Form1.TempTempVars[i].T5 = LanInput[4];
                    Form1.TempTempVars[i].T6 = LanInput[5];
                    Globals.glForm1.SetStatusBar(i + 24 + 32 + 168, 416, "Ontvangen");
                }
                else
                {
                    return false;
                }
            }

            for (int i = 0; i < 24; i++)
            {
                if (Receive(1000, i))
                {
                    Form1.TempOmsVars[i].Name = "";
                    for (int j = 0; j < 15; j++)
                    {
                        // Bytes of 255 are dropped and the others become characters, so a name
                        // made only of 255 bytes comes out empty and is replaced by "-".
                        if (LanInput[j] == 255)
                            Form1.TempOmsVars[i].Name = Form1.TempOmsVars[i].Name + "";
                        else
                            Form1.TempOmsVars[i].Name = Form1.TempOmsVars[i].Name + Convert.ToChar(LanInput[j]);
                    }
                    if (Form1.TempOmsVars[i].Name == "") // omschrijvingen 
                        Form1.TempOmsVars[i].Name = "-";
                    Form1.TempOmsVars[i].Group = LanInput[15];
                    Globals.glForm1.SetStatusBar(i + 24 + 32 + 168 + 168, 416, "Ontvangen");
                }
                else
                {
                    return false;
                }
            }

            return true;

            #endregion writecontrol
        }

        private bool LanInfo()
        {
            // Buffers for the status display: 48 bytes of current temperatures (two per zone), 24
            // requested temperatures and 24 LED codes, filled from four replies of 24 bytes each.
            var temp1 = new int[48];
            var temp2 = new int[24];
            var temp3 = new int[24];

            #region write control

            // Only bytes 0 to 2 are set here; bytes 3 to 6 keep whatever the previous request
            // wrote.
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('3');

            if (!LanSendIntro(LanIntro, 16)) return false;

            if (Receive(1000, 0))
            {
                for (int i = 0; i < 24; i++)
                {
                    temp1[i] = LanInput[i];
                }
                Globals.glForm1.SetStatusBar(1, 4, "Info");
            }
            else
            {
                return false;
            }

            if (Receive(1000, 0))
            {
                for (int i = 0; i < 24; i++)
                {
                    temp1[i + 24] = LanInput[i];
                }
                Globals.glForm1.SetStatusBar(2, 4, "Info");
            }
            else
            {
                return false;
            }

            if (Receive(1000, 0))
            {
                for (int i = 0; i < 24; i++)
                {
                    temp2[i] = LanInput[i];
                }
                Globals.glForm1.SetStatusBar(3, 4, "Info");
            }
            else
            {
                return false;
            }

            if (Receive(1000, 0))
            {
                for (int i = 0; i < 24; i++)
                {
                    temp3[i] = LanInput[i];
                }
                Globals.glForm1.SetStatusBar(4, 4, "Info");
            }
            else
            {
                return false;
            }


            // Already on the UI thread, since LanInfo is called from the timer tick.
            TempFromMaxTonen(temp1, temp2, temp3);

            return true;

            #endregion lanwrite
        }

        /// <summary>
        /// Sends the first aantal header bytes and blocks until SendCallback1 fires; an unconnected
        /// socket, such as after a failed connect in Lan, shows a message in the chosen language
        /// and returns false, which ends the whole transfer.
        /// </summary>
        private bool LanSendIntro(byte[] LanIntro, int aantal)
        {
            if (client.Connected)
            {
                allDone.Reset();
                client.BeginSend(LanIntro, 0, aantal, SocketFlags.None, SendCallback1, client);
                allDone.WaitOne();
                return true;
            }
            if (Form1.SettingsVars[0].Taal == 1)
                MessageBox.Show("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK,
                             MessageBoxIcon.Hand);
            if (Form1.SettingsVars[0].Taal == 2)
                MessageBox.Show("Pas de connection!", "Communication", MessageBoxButtons.OK,
                             MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Same wait without the connection check; it always returns true, so a send problem only
        /// shows up as a missing reply in Receive.
        /// </summary>
        private bool LanSendOutput(byte[] LanOutput, int aantal)
        {
            allDone.Reset();
            client.BeginSend(LanOutput, 0, aantal, SocketFlags.None, SendCallback1, client);
            allDone.WaitOne();
            return true;
        }

        /// <summary>
        /// Only releases the thread waiting in LanSendIntro or LanSendOutput.
        /// </summary>
        private void SendCallback1(IAsyncResult ar)
        {
            allDone.Set();
        }

        // Functions voor poort communication

        public void PortSend(string codes)
        {
            // Clearing Form1.code makes a DataReceived event during the handshake fall into the
            // empty-code case; the command is stored only after the port has answered.
            Form1.code = "";

            try
            {
                sp.Open();
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message);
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
                // Waits up to ReadTimeout (2000 ms from the constructor) for any byte from the
                // controller before writing the command; on timeout the port is closed and no
                // transfer starts.
                int temp = sp.ReadByte();
                Form1.code = codes;
                sp.Write("T2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        public void PortReceive(string codes)
        {
            // Same handshake as PortSend, but it writes "t2" to request a read.
            Form1.code = "";

            try
            {
                sp.Open();
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message);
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
                int temp = sp.ReadByte();
                Form1.code = codes;
                sp.Write("t2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        public void PortReceiveInfo(string codes)
        {
            // Same handshake again, writing "t3" to request live status.
            Form1.code = "";

            try
            {
                sp.Open();
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message);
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
                int temp = sp.ReadByte();
                Form1.code = codes;
                sp.Write("t3");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread and carries out the whole transfer selected by
        /// Form1.code; grid work goes through Invoke or BeginInvoke, and the port is closed when a
        /// command finishes or fails.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Returns at once if a transfer is already running; busy is cleared again in the
            // finally block.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            sp.ReadTimeout = 10000; // aftelling stop bij het begin transfer
            Globals.glForm1.MousePointer("Waitcursor");

            int lsb, msb;
            var buffer = new byte[8];
            var infotemp1 = new int[48];
            var infotemp2 = new int[24];
            var infotemp3 = new int[24];

            try
            {
                // Case "" covers data arriving while no command is set, for example during the
                // handshake in the Port methods.
                switch (Form1.code)
                {
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;

                    case "t2":
                        // A read must start with the byte 't'; otherwise the status shows "No
                        // Lock" and nothing is read.
                        if (sp.ReadByte() != 't')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }

                        // POORT lode ID's
                        Globals.glForm1.SetStatusBar(0, 416, "Zoeken");
                        Thread.Sleep(100);

                        lsb = 0;
                        msb = 0;

                        // aantal 3 sends only control, msb and lsb (address 0) without a length
                        // byte; the loops below then read all 5248 bytes of the image with no
                        // checksum.
                        WriteControlByte(162, Convert.ToByte(msb), Convert.ToByte(lsb), 0, 3);

                        for (int i = 0; i < 24; i++)
                        {
                            Form1.TempIDVars[i].ID1 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID2 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID3 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID4 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID5 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID6 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID7 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].ID8 = Convert.ToByte(sp.ReadByte());
                            Form1.TempIDVars[i].Ch = Convert.ToByte(sp.ReadByte());

                            Form1.TempLedIDVars[i].ID1 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID2 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID3 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID4 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID5 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID6 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID7 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].ID8 = Convert.ToByte(sp.ReadByte());
                            Form1.TempLedIDVars[i].Ch = Convert.ToByte(sp.ReadByte());

                            Form1.TempDivVars[i].Pomp = Convert.ToByte(sp.ReadByte());
                            Form1.TempDivVars[i].Afw = Convert.ToByte(sp.ReadByte());

                            // The 12 padding bytes complete the 32-byte ID record and are
                            // discarded.
                            for (int j = 0; j < 12; j++)
                            {
                                message = sp.ReadByte();
                            }
                            Globals.glForm1.SetStatusBar(i, 416, "Ontvangen");
                        }

                        // POORT Lode Klepgegevens
                        for (int i = 0; i < 32; i++)
                        {
                            Form1.TempKlepVars[i].Adres = Convert.ToByte(sp.ReadByte());
                            Form1.TempKlepVars[i].Uitgang =
                                Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Globals.glForm1.SetStatusBar(i + 24, 416, "Ontvangen");
                        }

                        // POORT lode 168 tijdlijnen
                        for (int i = 0; i < 168; i++)
                        {
                            Form1.TempPeriodesVars[i].P1h = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P1m = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P2h = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P2m = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P3h = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P3m = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P4h = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P4m = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P5h = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P5m = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P6h = Convert.ToByte(sp.ReadByte());
                            Form1.TempPeriodesVars[i].P6m = Convert.ToByte(sp.ReadByte());
                            // Four padding bytes complete the 16-byte period record.
                            for (int j = 0; j < 4; j++)
                            {
                                message = sp.ReadByte();
                            }
                            Globals.glForm1.SetStatusBar(i + 24 + 32, 416, "Ontvangen");
                        }

                        // POORT lode 168 temperaturen
                        for (int i = 0; i < 168; i++)
                        {
                            Form1.TempTempVars[i].T1 = Convert.ToByte(sp.ReadByte());
                            Form1.TempTempVars[i].T2 = Convert.ToByte(sp.ReadByte());
                            Form1.TempTempVars[i].T3 = Convert.ToByte(sp.ReadByte());
                            Form1.TempTempVars[i].T4 = Convert.ToByte(sp.ReadByte());
                            Form1.TempTempVars[i].T5 = Convert.ToByte(sp.ReadByte());
                            Form1.TempTempVars[i].T6 = Convert.ToByte(sp.ReadByte());
                            // Two padding bytes complete the 8-byte temperature record.
                            for (int j = 0; j < 2; j++)
                            {
                                message = sp.ReadByte();
                            }

                            Globals.glForm1.SetStatusBar(i + 24 + 32 + 168, 416, "Ontvangen");
                        }

                        // POORT lode omschrijvingen
                        for (int i = 0; i < 24; i++)
                        {
                            Form1.TempOmsVars[i].Name = "";
                            for (int j = 0; j < 15; j++)
                            {
                                message = sp.ReadByte();

                                if (message == 255)
                                    Form1.TempOmsVars[i].Name = Form1.TempOmsVars[i].Name + "";
                                else
                                    Form1.TempOmsVars[i].Name = Form1.TempOmsVars[i].Name + Convert.ToChar(message);
                            }
                            if (Form1.TempOmsVars[i].Name == "") // omschrijvingen 
                                Form1.TempOmsVars[i].Name = "-";

                            Form1.TempOmsVars[i].Group = Convert.ToByte(sp.ReadByte());
                            Globals.glForm1.SetStatusBar(i + 24 + 32 + 168 + 168, 416, "Ontvangen");
                        }

                        // ReceiveOK refills the grid, so it is run on the UI thread through Invoke
                        // before the port is closed.
                        this.Invoke((MethodInvoker)delegate { ReceiveOK(416); });
                        sp.Close();
                        break;

                    case "T2":
                        // A write must start with the byte 'T'.
                        if (sp.ReadByte() != 'T')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }

                        // POORT zetten ID's
                        Globals.glForm1.SetStatusBar(0, 416, "Zoeken");
                        Thread.Sleep(100);
                        for (int i = 0; i < 24; i++)
                        {
                            lsb = 0;
                            msb = 0;

                            lsb = i * 32;
                            if (lsb > 255)
                            {
                                msb = Convert.ToByte(msb + (lsb/256));
                                lsb -= msb*256;
                            }

                            // Each record header here is four bytes: control 162, address high and
                            // low, and record length; the address arithmetic is the same as in
                            // LanSend.
                            WriteControlByte(162, Convert.ToByte(msb), Convert.ToByte(lsb), 32, 4);

                            Crc = 0;
                            WriteOneByte(Form1.TempIDVars[i].ID1);
                            AddCrc(Form1.TempIDVars[i].ID1);
                            WriteOneByte(Form1.TempIDVars[i].ID2);
                            AddCrc(Form1.TempIDVars[i].ID2);
                            WriteOneByte(Form1.TempIDVars[i].ID3);
                            AddCrc(Form1.TempIDVars[i].ID3);
                            WriteOneByte(Form1.TempIDVars[i].ID4);
                            AddCrc(Form1.TempIDVars[i].ID4);
                            WriteOneByte(Form1.TempIDVars[i].ID5);
                            AddCrc(Form1.TempIDVars[i].ID5);
                            WriteOneByte(Form1.TempIDVars[i].ID6);
                            AddCrc(Form1.TempIDVars[i].ID6);
                            WriteOneByte(Form1.TempIDVars[i].ID7);
                            AddCrc(Form1.TempIDVars[i].ID7);
                            WriteOneByte(Form1.TempIDVars[i].ID8);
                            AddCrc(Form1.TempIDVars[i].ID8);
                            WriteOneByte(Form1.TempIDVars[i].Ch);
                            AddCrc(Form1.TempIDVars[i].Ch);
                            WriteOneByte(Form1.TempLedIDVars[i].ID1);
                            AddCrc(Form1.TempLedIDVars[i].ID1);
                            WriteOneByte(Form1.TempLedIDVars[i].ID2);
                            AddCrc(Form1.TempLedIDVars[i].ID2);
                            WriteOneByte(Form1.TempLedIDVars[i].ID3);
                            AddCrc(Form1.TempLedIDVars[i].ID3);
                            WriteOneByte(Form1.TempLedIDVars[i].ID4);
                            AddCrc(Form1.TempLedIDVars[i].ID4);
                            WriteOneByte(Form1.TempLedIDVars[i].ID5);
                            AddCrc(Form1.TempLedIDVars[i].ID5);
                            WriteOneByte(Form1.TempLedIDVars[i].ID6);
                            AddCrc(Form1.TempLedIDVars[i].ID6);
                            WriteOneByte(Form1.TempLedIDVars[i].ID7);
                            AddCrc(Form1.TempLedIDVars[i].ID7);
                            WriteOneByte(Form1.TempLedIDVars[i].ID8);
                            AddCrc(Form1.TempLedIDVars[i].ID8);
                            WriteOneByte(Form1.TempLedIDVars[i].Ch);
                            AddCrc(Form1.TempLedIDVars[i].Ch);
                            WriteOneByte(Form1.TempDivVars[i].Pomp);
                            AddCrc(Form1.TempDivVars[i].Pomp);
                            WriteOneByte(Form1.TempDivVars[i].Afw);
                            AddCrc(Form1.TempDivVars[i].Afw);
                            for (int j = 0; j < 12; j++)
                            {
                                WriteOneByte(255);
                                AddCrc(255);
                            }

                            // After each record the controller's single checksum byte is read and
                            // compared; a mismatch reports the failing record index, marks the
                            // send as failed and stops.
                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(416);
                                string[] x = new[]
                                                 {
                                                     "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                                     ":\n\nMAX CRC = ",
                                                     Convert.ToString(message), "\nPC CRC = ", Convert.ToString(Crc)
                                                 };
                                MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i, 416, "Versturen");
                            Thread.Sleep(1);
                        }

                        // POORT zetten relais
                        for (int i = 0; i < 32; i++)
                        {
                            lsb = 0;
                            msb = 3;

                            lsb = i * 2;
                            if (lsb > 255)
                            {
                                msb = Convert.ToByte(msb + (lsb/256));
                                lsb -= (msb - 3)*256;
                            }

                            WriteControlByte(162, Convert.ToByte(msb), Convert.ToByte(lsb), 2, 4);

                            Crc = 0;
                            WriteOneByte(Form1.TempKlepVars[i].Adres);
                            AddCrc(Form1.TempKlepVars[i].Adres);
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.TempKlepVars[i].Uitgang].To));
                            AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.TempKlepVars[i].Uitgang].To));

                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(416);
                                string[] x = new[]
                                                 {
                                                     "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                                     ":\n\nMAX CRC = ",
                                                     Convert.ToString(message), "\nPC CRC = ", Convert.ToString(Crc)
                                                 };
                                MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i + 24, 416, "Versturen");
                            Thread.Sleep(1);
                        }

                        // POORT zetten Perioden
                        for (int i = 0; i < 168; i++)
                        {
                            lsb = 64;
                            msb = 3;

                            lsb += i * 16;
                            if (lsb > 255)
                            {
                                msb = Convert.ToByte(msb + (lsb/256));
                                lsb -= (msb - 3)*256;
                            }

                            WriteControlByte(162, Convert.ToByte(msb), Convert.ToByte(lsb), 16, 4);

                            Crc = 0;
                            WriteOneByte(Form1.TempPeriodesVars[i].P1h);
                            AddCrc(Form1.TempPeriodesVars[i].P1h);
                            WriteOneByte(Form1.TempPeriodesVars[i].P1m);
                            AddCrc(Form1.TempPeriodesVars[i].P1m);
                            WriteOneByte(Form1.TempPeriodesVars[i].P2h);
                            AddCrc(Form1.TempPeriodesVars[i].P2h);
                            WriteOneByte(Form1.TempPeriodesVars[i].P2m);
                            AddCrc(Form1.TempPeriodesVars[i].P2m);
                            WriteOneByte(Form1.TempPeriodesVars[i].P3h);
                            AddCrc(Form1.TempPeriodesVars[i].P3h);
                            WriteOneByte(Form1.TempPeriodesVars[i].P3m);
                            AddCrc(Form1.TempPeriodesVars[i].P3m);
                            WriteOneByte(Form1.TempPeriodesVars[i].P4h);
                            AddCrc(Form1.TempPeriodesVars[i].P4h);
                            WriteOneByte(Form1.TempPeriodesVars[i].P4m);
                            AddCrc(Form1.TempPeriodesVars[i].P4m);
                            WriteOneByte(Form1.TempPeriodesVars[i].P5h);
                            AddCrc(Form1.TempPeriodesVars[i].P5h);
                            WriteOneByte(Form1.TempPeriodesVars[i].P5m);
                            AddCrc(Form1.TempPeriodesVars[i].P5m);
                            WriteOneByte(Form1.TempPeriodesVars[i].P6h);
                            AddCrc(Form1.TempPeriodesVars[i].P6h);
                            WriteOneByte(Form1.TempPeriodesVars[i].P6m);
                            AddCrc(Form1.TempPeriodesVars[i].P6m);
                            for (int j = 0; j < 4; j++)
                            {
                                WriteOneByte(255);
                                AddCrc(255);
                            }

                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(416);
                                string[] x = new[]
                                                 {
                                                     "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                                     ":\n\nMAX CRC = ",
                                                     Convert.ToString(message), "\nPC CRC = ", Convert.ToString(Crc)
                                                 };
                                MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i + 24 + 32, 416, "Versturen");
                            Thread.Sleep(1);
                        }

                        // POORT zetten temperaturen
                        for (int i = 0; i < 168; i++)
                        {
                            lsb = 192;
                            msb = 13;

                            lsb += i * 8;
                            if (lsb > 255)
                            {
                                msb = Convert.ToByte(msb + (lsb/256));
                                lsb -= (msb - 13)*256;
                            }

                            WriteControlByte(162, Convert.ToByte(msb), Convert.ToByte(lsb), 8, 4);

                            Crc = 0;
                            WriteOneByte(Form1.TempTempVars[i].T1);
                            AddCrc(Form1.TempTempVars[i].T1);
                            WriteOneByte(Form1.TempTempVars[i].T2);
                            AddCrc(Form1.TempTempVars[i].T2);
                            WriteOneByte(Form1.TempTempVars[i].T3);
                            AddCrc(Form1.TempTempVars[i].T3);
                            WriteOneByte(Form1.TempTempVars[i].T4);
                            AddCrc(Form1.TempTempVars[i].T4);
                            WriteOneByte(Form1.TempTempVars[i].T5);
                            AddCrc(Form1.TempTempVars[i].T5);
                            WriteOneByte(Form1.TempTempVars[i].T6);
                            AddCrc(Form1.TempTempVars[i].T6);

                            for (int j = 0; j < 2; j++)
                            {
                                WriteOneByte(255);
                                AddCrc(255);
                            }

                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(416);
                                string[] x = new[]
                                                 {
                                                     "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                                     ":\n\nMAX CRC = ",
                                                     Convert.ToString(message), "\nPC CRC = ", Convert.ToString(Crc)
                                                 };
                                MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i + 24 + 32 + 168, 416, "Versturen");
                            Thread.Sleep(1);
                        }

                        // POORT zetten omschrijvingen
                        for (int i = 0; i < 24; i++)
                        {
                            lsb = 0;
                            msb = 19;

                            lsb = i * 16;
                            if (lsb > 255)
                            {
                                msb = Convert.ToByte(msb + (lsb/256));
                                lsb -= (msb - 19)*256;
                            }

                            WriteControlByte(162, Convert.ToByte(msb), Convert.ToByte(lsb), 16, 4);

                            Crc = 0;
                            for (int j = 0; j < 15; j = j + 1)
                            {
                                try
                                {
                                    // Characters are written as strings through the port's
                                    // encoding, while the checksum adds their ASCII byte; past the
                                    // end of the name a space (32) is written instead.
                                    sp.Write(Form1.TempOmsVars[i].Name.Substring(j, 1));
                                    byte[] b = Encoding.ASCII.GetBytes(Form1.TempOmsVars[i].Name.Substring(j, 1));
                                    AddCrc(b[0]);
                                }
                                catch (Exception)
                                {
                                    sp.Write(" ");
                                    AddCrc(32);
                                }
                            }
                            WriteOneByte(Form1.TempOmsVars[i].Group);
                            AddCrc(Form1.TempOmsVars[i].Group);

                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(416);
                                string[] x = new[]
                                                 {
                                                     "CRC error ! \n\nFout opgetreden op regel ", Convert.ToString(i),
                                                     ":\n\nMAX CRC = ",
                                                     Convert.ToString(message), "\nPC CRC = ", Convert.ToString(Crc)
                                                 };
                                MessageBox.Show(string.Concat(x), "Communicatiefout", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i + 24 + 32 + 168 + 168, 416, "Versturen");
                            Thread.Sleep(1);
                        }

                        // SendOK runs on this thread; EnableAll moves itself onto the UI thread.
                        SendOK(416);
                        sp.Close();
                        break;

                    case "t3":
                        if (sp.ReadByte() != 't')
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }

                        // Reads the same 96 bytes as LanInfo, in four blocks of 24.
                        for (int i = 0; i < 24; i++)
                        {
                            infotemp1[i] = sp.ReadByte();
                        }
                        Globals.glForm1.SetStatusBar(1, 4, "Info");

                        for (int i = 0; i < 24; i++)
                        {
                            infotemp1[i + 24] = sp.ReadByte();
                        }
                        Globals.glForm1.SetStatusBar(2, 4, "Info");

                        for (int i = 0; i < 24; i++)
                        {
                            infotemp2[i] = sp.ReadByte();
                        }
                        Globals.glForm1.SetStatusBar(3, 4, "Info");

                        for (int i = 0; i < 24; i++)
                        {
                            infotemp3[i] = sp.ReadByte();
                        }
                        Globals.glForm1.SetStatusBar(4, 4, "Info");
                        // Both calls are queued to the UI thread in order, so ReceiveOK's grid
                        // refill runs before the status columns are painted.
                        BeginInvoke(new ViaThread(() => ReceiveOK(4)));
                        sp.Close();

                        BeginInvoke(new ViaThread(() => TempFromMaxTonen(infotemp1, infotemp2, infotemp3)));
                        break;
                }
            }
            catch (TimeoutException ex)
            {
                // Any read that exceeds the 10 s timeout ends here: the status shows "Time-out!",
                // a message box appears and the port is closed.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                // Runs on every exit, including the early returns after "No Lock" and checksum
                // errors.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        /// <summary>
        /// SerialPort.Close disposes the port and raises Disposed, so this runs after every closed
        /// transfer or failed handshake: it restores the 2000 ms handshake timeout, and
        /// StatusDefault clears Form1.code, which ends the busy state on the serial path.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
        {
            sp.ReadTimeout = 2000; // default setting
            StatusDefault();
        }

        /// <summary>
        /// Parses hex pairs, e.g. "0AFF" gives {10, 255}, and adds each byte to the running Crc, so
        /// callers must reset Crc first; an odd-length string throws on its last pair.
        /// </summary>
        public byte[] StrToByteArray(string str)// Omzetten Hexstring naar bytearray
        {
            var hexindex = new byte[str.Length/2];

            int j = 0;
            for (int i = 0; i < str.Length; i = i + 2)
            {
                hexindex[j] = Convert.ToByte(str.Substring(i, 2), 16);
                AddCrc(hexindex[j]);
                j++;
            }
            return hexindex;
        }

        /// <summary>
        /// Prefixes a 0 and keeps the last two hex digits, e.g. 5 gives "05" and 255 gives "FF"
        /// from "0FF"; an empty array returns null.
        /// </summary>
        public string ByteArrayToString(byte[] b) //Omzetten Bytearray naar hexstring
        {
            string hex = null;
            for (int i = 0; i < b.Length; i++)
            {
                string temp = string.Format("0{0:X}", b[i]);
                hex += string.Format("0{0:X}", b[i]).Substring(temp.Length - 2, 2);
            }
            return hex;
        }

        /// <summary>
        /// A successful write fills the progress bar and sets EditVars[25].Max to 0; the project
        /// was already saved in WriteMax_Click.
        /// </summary>
        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[25].Max = 0;
            EnableAll();
        }

        /// <summary>
        /// A failed write empties the progress bar and sets EditVars[25].Max to 1.
        /// </summary>
        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[25].Max = 1;
            EnableAll();
        }

        /// <summary>
        /// After a read, sets EditVars[25].File, saves the project and refills the grid; it touches
        /// controls through VulGegevens, so it must run on the UI thread.
        /// </summary>
        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[25].Max = 0;
            Form1.EditVars[25].File = 1; // bewaren naar file na lees actie
            Form1.SaveProject(); // project saven 
            EnableAll();
            VulGegevens(); // data laden 
        }

        /// <summary>
        /// Same steps as ReceiveOK apart from the error status, so records read before the failure
        /// are kept, saved and shown.
        /// </summary>
        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[25].Max = 0;
            Form1.EditVars[25].File = 1; // bewaren naar file na lees actie
            Form1.SaveProject(); // project saven
            EnableAll();
            VulGegevens(); // data laden 
        }

        /// <summary>
        /// Waits up to timeOut ms for one BeginReceive of at most 32 bytes into LanInput and
        /// returns false on timeout or when the callback saw 0 bytes or an error; t only labels the
        /// console log. Each call is taken as one whole record.
        /// </summary>
        public bool Receive(int timeOut, int t)
        {
            var state = new StateObject();
            state.workSocket = client;
            state.teller = t;
            allDone.Reset();
            client.BeginReceive(LanInput, 0, 32, SocketFlags.None, ReceiveCallback, state);
            if (!allDone.WaitOne(timeOut) || state.gelezen <= 0) return false;
            
            return true;
        }

        /// <summary>
        /// Releases the waiting Receive and stores the byte count. When bytes arrived it also writes the 32
        /// buffer bytes to the console as three-digit numbers, e.g. 7 becomes "007".
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            var state = (StateObject) ar.AsyncState;
            Socket handler = state.workSocket;
            int bytesRead;
            try
            {
                bytesRead = handler.EndReceive(ar);
            }
            catch (Exception)
            {
                // An error is treated like a closed connection, so Receive reports failure.
                bytesRead = 0;
            }
            state.gelezen = bytesRead;
            if (bytesRead > 0)
            {
                Console.WriteLine("");
                Console.Write(state.teller + ": ");
                for (int i = 0; i < 32; i++)
                {
                    Console.Write(Convert.ToString(LanInput[i] + 1000).Substring(1, 3) + " ");
                }
                Console.Write("   END");
            }
            allDone.Set();
        }

        /// <summary>
        /// Writes the first aantal bytes of {control, high, low, nr} one at a time with 1 ms
        /// pauses, then waits 2 ms more; aantal 3 leaves out nr, as the read request does.
        /// </summary>
        public void WriteControlByte(byte control, byte highByte, byte lowByte, byte nr, int aantal)
        {
            var buff = new byte[4];

            buff[0] = control;
            buff[1] = highByte;
            buff[2] = lowByte;
            buff[3] = nr;
            for (int i = 0; i < aantal; i++)
            {
                sp.Write(buff, i, 1);
                Thread.Sleep(1); // even wachten op MAX EPROM
            }
            Thread.Sleep(2); // even wachten op MAX EPROM
        }

        /// <summary>
        /// Sends a single char through the port's encoding.
        /// </summary>
        public void WriteOneChar(char c)
        {
            var buff = new char[1];

            buff[0] = c;
            sp.Write(buff, 0, 1);
        }

        /// <summary>
        /// Sends a single raw byte; in write transfers each call is followed by AddCrc, which paces
        /// the stream.
        /// </summary>
        public void WriteOneByte(byte c)
        {
            var buff = new byte[1];

            buff[0] = c;
            sp.Write(buff, 0, 1);
        }

        /// <summary>
        /// Adds a byte modulo 256, e.g. Crc 200 plus 100 gives 44; on serial it then sleeps
        /// SettingsVars[0].Delay ms, which paces every data byte written in sp_DataReceived.
        /// </summary>
        public void AddCrc(byte nr)
        {
            try
            {
                Crc = Crc + nr;
                if (Crc > 255)
                    Crc = Crc - 256;
            }
            catch (OverflowException e)
            {
                MessageBox.Show("Error: " + e.Message);
            }
            if (Port) Thread.Sleep(Form1.SettingsVars[0].Delay); // pauzeer wegens MAX rekenwerk
        }

        /// <summary>
        /// Static reset of the shared status: timer status bar, default cursor and Form1.code
        /// cleared, so the next command can start.
        /// </summary>
        public static void StatusDefault()
        {
            Globals.glForm1.SetTimerStatusBar(1000);
            Globals.glForm1.MousePointer("Default");
            Form1.code = "";
        }

        /// <summary>
        /// When the control is hidden or taken off the form in COM mode the port handlers are
        /// detached and the port closed. They are attached again when the control is shown.
        /// </summary>
        private void TempUser_VisibleChanged(object sender, EventArgs e)
        {
            if (Form1.SettingsVars[0].Com == 0) // com
            {
                try
                {
                    // Always detached first because both VisibleChanged and ParentChanged call
                    // this handler; without it each call would add another subscription.
                    sp.DataReceived -= sp_DataReceived;
                    sp.Disposed -= sp_Disposed;
                    if (Visible && Parent != null)
                    {
                        sp.DataReceived += sp_DataReceived;
                        sp.Disposed += sp_Disposed;
                    }
                    else
                        sp.Close();
                }
                catch
                {
                }
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            // Starts a status request that fills the live columns.
            GetTempFromMax();
        }

        /// <summary>
        /// Opens the pump settings dialog; an OK result sets the same EditVars[25] flags as the
        /// grid dialogs.
        /// </summary>
        private void btnPompen_Click(object sender, EventArgs e)
        {
            Form form = new frmPompen();
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                Form1.EditVars[25].Max = 1;
                Form1.EditVars[25].File = 1;
            }
        }

        /// <summary>
        /// Writes the chosen minutes into both fields of relay record 27, e.g. index 4 stores 5,
        /// and a cleared selection stores 0; it also fires when VulGegevens sets SelectedIndex.
        /// </summary>
        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            Form1.TempKlepVars[27].Adres = Convert.ToByte(cmbInterval.SelectedIndex + 1);
            Form1.TempKlepVars[27].Uitgang = Convert.ToByte(cmbInterval.SelectedIndex + 1);
        }

        #region Codegenerated

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides creating the controls it wires Load to TempUser_Load, and both
        /// VisibleChanged and ParentChanged to TempUser_VisibleChanged, while the grid events are
        /// attached in MakeForm.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (TempUser));
            this.tsStrip = new System.Windows.Forms.ToolStrip();
            this.ReadMax = new System.Windows.Forms.ToolStripButton();
            this.WriteMax = new System.Windows.Forms.ToolStripButton();
            this.dgvOverzicht = new System.Windows.Forms.DataGridView();
            this.lblTitel = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.btnPompen = new System.Windows.Forms.Button();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.tsStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
            this.SuspendLayout();
            // 
            // tsStrip
            // 
            this.tsStrip.BackColor = System.Drawing.Color.Transparent;
            this.tsStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadMax,
            this.WriteMax});
            this.tsStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStrip.Location = new System.Drawing.Point(0, 491);
            this.tsStrip.Name = "tsStrip";
            this.tsStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsStrip.Size = new System.Drawing.Size(680, 25);
            this.tsStrip.TabIndex = 59;
            this.tsStrip.Text = "toolStrip1";
            // 
            // ReadMax
            // 
            this.ReadMax.AutoToolTip = false;
            this.ReadMax.Image = ((System.Drawing.Image)(resources.GetObject("ReadMax.Image")));
            this.ReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadMax.Name = "ReadMax";
            this.ReadMax.Size = new System.Drawing.Size(64, 22);
            this.ReadMax.Text = "Inlezen";
            this.ReadMax.Click += new System.EventHandler(this.ReadMax_Click);
            // 
            // WriteMax
            // 
            this.WriteMax.AutoToolTip = false;
            this.WriteMax.BackColor = System.Drawing.Color.Transparent;
            this.WriteMax.Image = ((System.Drawing.Image)(resources.GetObject("WriteMax.Image")));
            this.WriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteMax.Name = "WriteMax";
            this.WriteMax.Size = new System.Drawing.Size(77, 22);
            this.WriteMax.Text = "Versturen";
            this.WriteMax.Click += new System.EventHandler(this.WriteMax_Click);
            // 
            // dgvOverzicht
            // 
            this.dgvOverzicht.AllowUserToAddRows = false;
            this.dgvOverzicht.AllowUserToDeleteRows = false;
            this.dgvOverzicht.AllowUserToResizeRows = false;
            this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOverzicht.Location = new System.Drawing.Point(20, 36);
            this.dgvOverzicht.Name = "dgvOverzicht";
            this.dgvOverzicht.RowHeadersWidth = 32;
            this.dgvOverzicht.Size = new System.Drawing.Size(639, 374);
            this.dgvOverzicht.TabIndex = 63;
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(20, 13);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(639, 20);
            this.lblTitel.TabIndex = 66;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(497, 348);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 67;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new System.Drawing.Point(584, 418);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(75, 23);
            this.btnStatus.TabIndex = 68;
            this.btnStatus.Text = "btnStatus";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnPompen
            // 
            this.btnPompen.Location = new System.Drawing.Point(20, 418);
            this.btnPompen.Name = "btnPompen";
            this.btnPompen.Size = new System.Drawing.Size(97, 23);
            this.btnPompen.TabIndex = 69;
            this.btnPompen.Text = "btnPompen";
            this.btnPompen.UseVisualStyleBackColor = true;
            this.btnPompen.Click += new System.EventHandler(this.btnPompen_Click);
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(169, 418);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(261, 23);
            this.lblInterval.TabIndex = 70;
            this.lblInterval.Text = "label1";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.Location = new System.Drawing.Point(436, 418);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(73, 21);
            this.cmbInterval.TabIndex = 71;
            this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
            // 
            // TempUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.btnPompen);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.dgvOverzicht);
            this.Controls.Add(this.tsStrip);
            this.Controls.Add(this.button1);
            this.Name = "TempUser";
            this.Size = new System.Drawing.Size(680, 516);
            this.Load += new System.EventHandler(this.TempUser_Load);
            this.VisibleChanged += new System.EventHandler(this.TempUser_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.TempUser_VisibleChanged);
            this.tsStrip.ResumeLayout(false);
            this.tsStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Codegenerated

        #region Nested type: StateObject

        /// <summary>
        /// Carries per-call data from Receive to ReceiveCallback: the socket, a log label and the
        /// byte count the callback reports back.
        /// </summary>
        private class StateObject //Data buffer for LAN Receive
        {
            public int teller;
            /// <summary>
            /// Set by ReceiveCallback before it signals allDone and read by Receive after the wait.
            /// </summary>
            public int gelezen;
            public Socket workSocket = null;
        }

        #endregion

        /// <summary>
        /// Parameterless delegate used with Invoke and BeginInvoke to move work onto the UI thread.
        /// </summary>
        private delegate void ViaThread();
    }
}
