/*
 * Edits the description (up to 15 characters) and group of each output of one module, held in the
 * shared Form1 tables, and transfers them to or from the device over the serial port or over TCP.
 * FilldgvConfigModule builds the grid for one address and type, and cell edits write back into
 * Form1.UitgangVars at once. Form1.code is both the busy flag and the pending command: a button
 * sets it, the transfer runs later in sp_DataReceived (serial) or tim_Tick (LAN), and
 * StatusDefault clears it. Serial work runs on the port's event thread and reaches the UI through
 * Invoke, while LAN steps are serialized through allDone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.IO;
using System.Drawing.Printing;

namespace MaxTool
{
    public partial class Configuratie : Form
    {
        /// <summary>
        /// One-shot timer used only in LAN mode. Lan starts it with a 10 ms interval so that
        /// tim_Tick runs the transfer after the click handler has returned, and tim_Tick disables
        /// it again as its first step.
        /// </summary>
        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        /// <summary>
        /// 16-byte header block sent before each LAN transfer. Bytes 0 to 6 are overwritten per
        /// command; the remaining bytes keep the values set in the parameterless constructor.
        /// </summary>
        private byte[] LanIntro = new byte[16];
        /// <summary>
        /// 16-byte payload for one output: 15 description characters followed by the group byte.
        /// </summary>
        private byte[] LanOutput = new byte[16];
        /// <summary>
        /// Receive buffer for BeginReceive. Each reply is read into it from index 0, up to 32
        /// bytes.
        /// </summary>
        private byte[] LanInput = new byte[32];
        private Edit Editform = new Edit();

        /// <summary>
        /// Last checksum byte read from the serial port, compared with Crc.
        /// </summary>
        private int message;
        /// <summary>
        /// Zero-based module address. Output k of this module lives at Form1.UitgangVars[Adres * 12
        /// + k], and the letter shown to the user is Adres + 65 in ASCII, so 0 gives 'A'.
        /// </summary>
        private int Adres;
        /// <summary>
        /// Module type. It picks the row count and the block of 20 group names in
        /// Form1.GroepTypeVars that starts at Type * 20.
        /// </summary>
        private int Type;
        private SerialPort sp;
        /// <summary>
        /// Guard that is 0 or 1, set with Interlocked.Exchange so that a second DataReceived event
        /// does nothing while one is still being handled.
        /// </summary>
        private int busy;
        /// <summary>
        /// Number of grid rows (outputs) for the current Type, set by FilldgvConfigModule.
        /// </summary>
        private int aantal;
        /// <summary>
        /// The three bytes of a C1 command: module letter, zero-based output row and action code.
        /// They are captured in dgvConfigModule_CellClick and sent by sp_DataReceived or LanSend.
        /// </summary>
        private byte C1_adres;
        private byte C1_uitgang;
        private byte C1_actie;
        /// <summary>
        /// True when the form was built with a serial port; AddCrc then sleeps after each byte.
        /// </summary>
        private bool Port;
        /// <summary>
        /// Running 8-bit checksum of the bytes sent for one block, kept between 0 and 255 by
        /// AddCrc.
        /// </summary>
        private int Crc;
        /// <summary>
        /// Socket for the current LAN transfer, created in Lan and closed at the end of tim_Tick.
        /// </summary>
        private Socket client;

        /// <summary>
        /// Serial-mode constructor. Load and FormClosing touch sp only when
        /// Form1.SettingsVars[0].Com is 0, so this constructor pairs with that setting.
        /// </summary>
        public Configuratie(SerialPort poort)
        {
            Port = true;
            sp = poort;
            // Two seconds is the wait for the device's first byte in the Port* methods.
            // sp_DataReceived raises it to ten seconds, and sp_Disposed restores it.
            sp.ReadTimeout = 2000;
            InitializeComponent();
            Taal();
        }

        /// <summary>
        /// LAN-mode constructor. sp stays null, so Com must not be 0 while this form is shown.
        /// </summary>
        public Configuratie()
        {
            Port = false;

            for (int i = 0; i < 16; i++) LanIntro[i] = 255;
            LanIntro[14] = 175;
            LanIntro[15] = 175;

            for (int i = 0; i < 16; i++) LanOutput[i] = 255;

            // Only this constructor hooks tim, since only the LAN path starts it.
            tim.Tick += new EventHandler(tim_Tick);

            InitializeComponent();
            Taal();
        }

        /// <summary>
        /// Sets the toolbar captions for the language in Form1.SettingsVars[0].Taal: 1 is Dutch and
        /// 2 French. Any other value keeps the designer captions.
        /// </summary>
        private void Taal()
        {
            //nederlands
            if (Form1.SettingsVars[0].Taal == 1)
            {
                ReadOutputTSOutputs.Text = "Inlezen";
                WriteOutputTSOutputs.Text = "Versturen";
                DefaultOutputTSOutputs.Text = "Default";
                DefaultOutputTSOutputs.ToolTipText = "Default waardes toekennen";
                ExitOutputsTSConfig.Text = "Verlaten";
            }

            //french
            if (Form1.SettingsVars[0].Taal == 2)
            {
                ReadOutputTSOutputs.Text = "Lecture";
                WriteOutputTSOutputs.Text = "Envoyer";
                DefaultOutputTSOutputs.Text = "Default";
                DefaultOutputTSOutputs.ToolTipText = "Attribuer des valeurs default";
                ExitOutputsTSConfig.Text = "Quitter";
            }
        }

        private void Configuratie_Load(object sender, EventArgs e)
        {
            StatusText.Text = "";
            StatusBar.Value = 0;
            // The port events are hooked only in serial mode. Configuratie_FormClosing removes
            // them again, so a closed form no longer reacts to port data.
            if (Form1.SettingsVars[0].Com == 0)
            {
                sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                sp.Disposed += new EventHandler(sp_Disposed);
            }
            dgvConfigModule.CellEndEdit += new DataGridViewCellEventHandler(dgvConfigModule_CellEndEdit);
            dgvConfigModule.CellClick += new DataGridViewCellEventHandler(dgvConfigModule_CellClick);
            // button1 lies behind the grid. The handlers give it focus to take focus away from the
            // grid before they act.
            button1.SendToBack();
        }

        //-----------------------------Data Inlezen/Schrijven
        public void FilldgvConfigModule(int adres_, int type_)     //vullen van de grid
        {
            // Rebuilds the grid for one module. Six fresh columns replace the designer columns,
            // the group combo gets this type's group names plus "-", one row is added per output,
            // and each row is filled from Form1.UitgangVars. Calling it again for another module
            // clears everything first.
            DataGridView dgv = dgvConfigModule;
            Adres = adres_;
            Type = type_;
            StatusAdresType.Text = "Address: " + Adres + " Type: " + Type;
            
            // Column order is Nr, description, group combo, narrow spacer, ON button and OFF
            // button. The click and edit handlers address columns by the indexes 0 to 5, so this
            // order must stay.
            dgv.Columns.Clear();
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[0].HeaderText = "Nr";   
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[1].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[1].HeaderText = "Description";
            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[2].HeaderText = "Groep";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[2].HeaderText = "Groupe";
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[3].HeaderText = "";
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[4].HeaderText = "ON";
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[5].HeaderText = "OFF";
            for (int i = 0; i < 6; i++)
            {
                dgv.Columns[i].Resizable = System.Windows.Forms.DataGridViewTriState.False;
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DataGridViewTextBoxColumn FirstColumn = (DataGridViewTextBoxColumn)dgvConfigModule.Columns[0];
            FirstColumn.ReadOnly = true;

            dgvConfigModule.Columns[3].ReadOnly = true;
            dgvConfigModule.Columns[4].ReadOnly = true;
            dgvConfigModule.Columns[5].ReadOnly = true;
          
            DataGridViewTextBoxColumn textboxColumn = (DataGridViewTextBoxColumn)dgvConfigModule.Columns[1];
            // 15 matches the 15 description bytes sent per output.
            textboxColumn.MaxInputLength = 15;
            
            for (int i = 0; i < 6; i++)
            dgv.Columns[i].Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[0].Width = 30;
            dgv.Columns[1].Width = 130;
            dgv.Columns[2].Width = 130;
            dgv.Columns[3].Width = 10;
            dgv.Columns[4].Width = 40;
            dgv.Columns[5].Width = 40;
            
            DataGridViewComboBoxColumn comboBoxColumn = (DataGridViewComboBoxColumn)dgvConfigModule.Columns[2];
            comboBoxColumn.MaxDropDownItems = 24;

            dgvConfigModule.Rows.Clear();

            //vullen comboboxColumn
            comboBoxColumn.Items.Clear();
            // Group names for this type occupy GroepTypeVars[Type * 20] to [Type * 20 + 19]. The
            // list stops at the first "-" entry, either bare or padded to 16 characters, so only
            // the leading names count. For example, Type 1 reads entries 20 to 39.
            for (int i = 0; i < 20; i++)
            {
                if (Form1.GroepTypeVars[Type * 20 + i].Groep != "-" &&
                     Form1.GroepTypeVars[Type * 20 + i].Groep != "-               ")
                    comboBoxColumn.Items.Add(Form1.GroepTypeVars[Type * 20 + i].Groep);
                else
                {
                    break;
                }
            }
            // "-" always comes last in the list and stands for group value 255, meaning no group.
            comboBoxColumn.Items.Add("-");

            // Rows per type are 12 for types 0, 4 and 5; 4 for types 1 and 6; 9 for type 2; 8 for
            // types 8 and 11; 1 for type 7; and none for type 3. The window title adds the module
            // letter, so Adres 2 gives "C".
            if (Type == 0)
            {
                aantal = 12;
                for (int i = 0; i < 12; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Relaismodule " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Relais " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 1)
            {
                aantal = 4;
                for (int i = 0; i < 4; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Dimmodule " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Dim " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 2)
            {
                aantal = 9;
                for (int i = 0; i < 9; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Temperatuurmodule " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Température " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 3)
            {
                aantal = 0;
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie LCD module " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module LCD " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 4)
            {
                aantal = 12;
                for (int i = 0; i < 12; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Relaismodule DC " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Relais DC " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 5)
            {
                aantal = 12;
                for (int i = 0; i < 12; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Alarmmodule " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Alarme " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 6)
            {
                aantal = 4;
                for (int i = 0; i < 4; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Audio interface " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Interface Audio " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 7)
            {
                aantal = 1;
                for (int i = 0; i < 1; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Simulatiemodule " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Simulation " + System.Convert.ToChar(Adres + 65);
            }
            if (Type == 8)
            {
                aantal = 8;
                for (int i = 0; i < 8; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie I.R. module " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module I.R. " + System.Convert.ToChar(Adres + 65);
            }
            //Module II
            if (Type == 11)
            {
                aantal = 8;
                for (int i = 0; i < 8; i++) dgvConfigModule.Rows.Add();
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Configuratie Ambiance module " + System.Convert.ToChar(Adres + 65);
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Configuration Module Ambiance " + System.Convert.ToChar(Adres + 65);
            }

            dgvConfigModule.RowsDefaultCellStyle.BackColor = Color.White;
            dgvConfigModule.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
            //vullen dgv
            for (int k = 0; k < aantal; k++)
            {
                // A stored group is an absolute number, and subtracting Type * 20 gives the combo
                // index: for Type 1 the value 23 shows Items[3]. An index outside the list throws,
                // and the catch leaves that row partly filled.
                try
                {
                    dgvConfigModule.Rows[k].Cells[4].Value = "On";
                    dgvConfigModule.Rows[k].Cells[5].Value = "Off";
                    dgvConfigModule.Rows[k].Cells[0].Value = System.Convert.ToString(k + 1);  
                    dgvConfigModule.Rows[k].Cells[1].Value = Form1.UitgangVars[Adres * 12 + k].Omschrijving;
                    if (Form1.UitgangVars[Adres * 12 + k].Groep == 255)
                        dgvConfigModule.Rows[k].Cells[2].Value = "-";
                    else
                        dgvConfigModule.Rows[k].Cells[2].Value = comboBoxColumn.Items[Form1.UitgangVars[Adres * 12 + k].Groep - (Type * 20)];
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Reads descriptions and groups from the device. It returns without action while another
        /// transfer is running, since Form1.code is then non-empty. Otherwise it sets "u1" and
        /// starts the serial or LAN path chosen by SettingsVars[0].Com.
        /// </summary>
        private void ReadOutputTSOutputs_Click(object sender, EventArgs e)
        {
            button1.Focus();
            if (Form1.code != "") return;
            Form1.code = "u1";
            if (Form1.SettingsVars[0].Com == 0)
            {
                PortReceiveOmschrijving("u1");
            }
            else
            {
                Lan("u1");
            }
        }
        /// <summary>
        /// Sends the 12 descriptions and groups of this module to the device under command "U1".
        /// Like the read button, it does nothing while Form1.code is set.
        /// </summary>
        private void WriteOutputTSOutputs_Click(object sender, EventArgs e)
        {
            button1.Focus();
            if (Form1.code != "") return;
            Form1.SaveProject();
            Form1.code = "U1";
            if (Form1.SettingsVars[0].Com == 0)
            {
                PortSendOmschrijving("U1");
            }
            else
            {
                Lan("U1");
            }
        }

        //----------------------------Events
        private void dgvConfigModule_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on a data row in the ON (4) or OFF (5) button columns send a C1 command.
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex != -1 && (e.ColumnIndex == 4 || e.ColumnIndex == 5))
            {
                if (Form1.code != "") return;
                // Module letter as ASCII, so Adres 0 gives 65, 'A'. The row index is sent
                // zero-based.
                C1_adres = System.Convert.ToByte(Adres + 65);
                C1_uitgang = System.Convert.ToByte(e.RowIndex);
                switch (e.ColumnIndex)
                {
                    // ON sends action 1 and OFF sends 0, except for type 2, where they are 30 and
                    // 99. The action value is used as an index into Form1.ConversieVars when it is
                    // sent.
                    case 4:
                        C1_actie = 1;
                        //Module II
                        if (Type == 2) C1_actie = 30;  //enkel module 2 beschikken over actie
                        break;
                    case 5:
                        C1_actie = 0;
                        //Module II
                        if (Type == 2) C1_actie = 99;  //enkel module 2 beschikken over actie
                        break;
                }
                Form1.code = "C1";
                if (Form1.SettingsVars[0].Com == 0)
                {
                    PortOpvragen("C1");
                    
                }
                else
                {
                    Lan("C1");
                }
            }
        }
        /// <summary>
        /// Starts the one-shot status timer with an interval of x ms. When called from another
        /// thread, the call is re-run on the UI thread through Invoke.
        /// </summary>
        public void SetTimerStatusBar(int x)
        {
            if (!this.InvokeRequired)
            {
                tmrStatusbar.Interval = x;
                tmrStatusbar.Enabled = true;
            }
            else
            {
                this.Invoke(new SetOneInt(SetTimerStatusBar), new object[] { x });
            }
        }
        /// <summary>
        /// Can be called from the serial event thread because it marshals itself with Invoke.
        /// Maximum is set before Value, so a call such as SetStatusBar(12, 12, ...) never sets
        /// Value above the old maximum.
        /// </summary>
        public void SetStatusBar(int waarde, int max, string tekst)
        {
            if (!this.InvokeRequired)
            {
                StatusBar.Maximum = max;
                StatusBar.Value = waarde;
                StatusText.Text = tekst;
            }
            else
            {
                this.Invoke(new SetStatusBarCallback(SetStatusBar), new object[] { waarde, max, tekst });
            }
        }
        /// <summary>
        /// Accepts only "Waitcursor" and "Default"; any other string leaves the cursor as it is.
        /// </summary>
        private void MousePointer(string icoon)
        {
            if (!this.InvokeRequired)
            {
                if (icoon == "Waitcursor") this.Cursor = Cursors.WaitCursor;
                if (icoon == "Default") this.Cursor = Cursors.Default;
            }
            else
            {
                this.Invoke(new SetMousePointerCallback(MousePointer), new object[] { icoon });
            }
        }
        /// <summary>
        /// Takes the position from CurrentCell rather than from e, so PrintOutputsTSConfig_Click
        /// can call it with null arguments. Column 1 stores the description and column 2 the group;
        /// both set the file and module change flags.
        /// </summary>
        private void dgvConfigModule_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvConfigModule.CurrentCell == null) return;
            int i = dgvConfigModule.CurrentCell.RowIndex;
            if (dgvConfigModule.CurrentCell.ColumnIndex == 1)
            {
                string omsuitgang = System.Convert.ToString(dgvConfigModule.CurrentCell.Value);
                Form1.UitgangVars[Adres * 12 + i].Omschrijving = omsuitgang;
                Form1.EditVars[1].File = 1;
                Form1.EditModVars[Adres].OmsUitgangen = 1;
            }
            if (dgvConfigModule.CurrentCell.ColumnIndex == 2)
            {
                try
                {
                    byte watgroep;
                    DataGridViewComboBoxColumn comboBoxColumn = (DataGridViewComboBoxColumn)dgvConfigModule.Columns[2];
                    // "-" maps to 255 (no group), and any other name maps to its combo index plus
                    // Type * 20, so index 2 on type 2 gives 42. Errors such as a null cell value
                    // are swallowed, and the stored group then stays unchanged.
                    if (dgvConfigModule.CurrentCell.Value.ToString() == "-")
                        watgroep = 255;
                    else
                        watgroep = System.Convert.ToByte(comboBoxColumn.Items.IndexOf(dgvConfigModule.CurrentCell.Value) + (Type * 20));
                    Form1.UitgangVars[Adres * 12 + i].Groep = watgroep;
                    Form1.EditVars[1].File = 1;
                    Form1.EditModVars[Adres].OmsUitgangen = 1;
                }
                catch { }
            }
        }
        private void PrintOutputsTSConfig_Click(object sender, EventArgs e)
        {
            // EndEdit commits any open cell edit, and the direct handler call copies it into the
            // Form1 data before the print dialog opens.
            dgvConfigModule.EndEdit();
            dgvConfigModule_CellEndEdit(null, null);
            if (SetupThePrinting())
                MyPrintDocument.Print();
        }
        private bool SetupThePrinting()
        {
            // Offers only whole-document printing. On OK it copies the chosen printer settings
            // into MyPrintDocument, sets margins of 40 hundredths of an inch, and builds the grid
            // printer titled with the form caption. Cancelling returns false, so nothing prints.
            System.Windows.Forms.PrintDialog MyPrintDialog = new System.Windows.Forms.PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            MyPrintDocument.DocumentName = this.Text;
            MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            MyPrintDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);

            MyDataGridViewPrinter = new DataGridViewPrinter(dgvConfigModule, MyPrintDocument, true, true, this.Text, new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            
            return true;
        }
        private void MyPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PrintDocument raises PrintPage again for as long as HasMorePages is set, so the page
            // count follows DrawDataGridView's return value.
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (more == true) e.HasMorePages = true;
        }
        private void tmrStatusbar_Tick(object sender, EventArgs e)
        {
            // Fires once after the interval given to SetTimerStatusBar: it disables itself, then
            // clears the bar and the text.
            tmrStatusbar.Enabled = false;
            StatusBar.Value = 0;
            StatusText.Text = "";
        }
        private DataGridViewPrinter MyDataGridViewPrinter;
        private void DefaultOutputTSOutputs_Click(object sender, EventArgs e)
        {
            // Local count that hides the aantal field. Types not listed below keep 0, so for them
            // all 12 slots get group 255.
            int aantal = 0;
            DialogResult Ans;
            if (Form1.SettingsVars[0].Taal == 1)
                Ans = MessageBox.Show("Default omschrijving en groep toekennen. \n\nBent u zeker ?", "Default", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); 
            else
                Ans = MessageBox.Show("Subvention default description et groupe. \n\nEtes-vous sûr ?", "Default", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Ans == DialogResult.No) return;
            // Resets all 12 output slots of the module. Descriptions become the module letter plus
            // a two-digit number: Adres 1 and i 0 give "B01", because "101".Substring(1, 2) is
            // "01". The first aantal outputs get group Type * 20, the first group of the type, and
            // the rest get 255.
            if (Type == 0 || Type == 4 || Type == 5) aantal = 12;
            if (Type == 1 || Type == 6) aantal = 4;
            //Module II
            if (Type == 11 || Type == 8) aantal = 8;
            if (Type == 2) aantal = 9;
            if (Type == 7) aantal = 1;
            for (int i = 0; i < aantal; i++)
            {
                Form1.UitgangVars[Adres * 12 + i].Omschrijving = Convert.ToChar(Adres + 65) + Convert.ToString(i + 101).Substring(1, 2);
                Form1.UitgangVars[Adres * 12 + i].Groep = (System.Convert.ToByte(Type * 20));
            }
            for (int i = aantal; i < 12; i++)
            {
                Form1.UitgangVars[Adres * 12 + i].Omschrijving = Convert.ToChar(Adres + 65) + Convert.ToString(i + 101).Substring(1, 2);
                Form1.UitgangVars[Adres * 12 + i].Groep = 255;
            }
            try
            {
                // Updates all 12 grid rows. For types with fewer rows, Rows[i] throws at the first
                // missing row and the catch ends the loop there. Each combo shows Items[0], which
                // matches group Type * 20 when the type has at least one named group.
                for (int i = 0; i < 12; i++)
                {
                    dgvConfigModule.Rows[i].Cells[1].Value =
                        Convert.ToChar(System.Convert.ToChar(Adres + 65)) + Convert.ToString(i + 101).Substring(1, 2);
                    DataGridViewComboBoxColumn comboBoxColumn = (DataGridViewComboBoxColumn)dgvConfigModule.Columns[2];
                    dgvConfigModule.Rows[i].Cells[2].Value = comboBoxColumn.Items[0];
                }
            }catch{}
            // Marks the project file and this module's outputs as changed.
            Form1.EditVars[1].File = 1;
            Form1.EditModVars[Adres].OmsUitgangen = 1;
            dgvConfigModule.RefreshEdit();
        }

        //-----------------------------LAN
        private void Lan(string codes)
        {
            // Opens a new TCP connection to the configured address and port and waits at most 2 s
            // for ConnectCallback1. It then sets Form1.code and starts tim, so tim_Tick runs the
            // transfer. If the connection failed, the first LanSendIntro finds client.Connected
            // false and reports it.
            client = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // allDone is reset before each asynchronous call and waited on after it; the callbacks
            // set it.
            allDone.Reset();
            client.BeginConnect(Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, new AsyncCallback(ConnectCallback1), client);

            // Wait for connect.
            allDone.WaitOne(2000);

            Form1.code = codes;
            MousePointer("Waitcursor");
            if (Form1.code == "U1") StatusText.Text = "Versturen";
            if (Form1.code == "u1") StatusText.Text = "Ontvangen";
            if (Form1.code == "C1") StatusText.Text = "Opvragen";
            tim.Interval = 10;
            tim.Enabled = true;
        }

        private void ConnectCallback1(IAsyncResult ar)
        {
            // Completes the connect and swallows any failure. allDone is set either way, so Lan
            // stops waiting as soon as the attempt ends.
            Socket client = (Socket)ar.AsyncState;
            try
            {
                client.EndConnect(ar);
            }
            catch { }
            allDone.Set();
        }

        private void tim_Tick(object sender, EventArgs e)
        {
            // Runs once per Lan call on the UI thread. It dispatches on Form1.code, reports the
            // result through the OK/NOK helpers, then closes the socket and frees Form1.code
            // through StatusDefault. While it waits for the device, the UI thread is blocked.
            tim.Enabled = false;

            if (Form1.code == "U1")
            {
                if (LanSendOmschrijving())
                {
                    SendOK(12);
                }
                else
                {
                    SendNOK(12);
                }
            }

            if (Form1.code == "u1")
            {
                if (LanReceiveOmschrijving())
                {
                    ReceiveOK(12);
                }
                else
                {
                    ReceiveNOK(12);
                }
            }

            // C1 has no result branch here; LanSend sets the status itself.
            if (Form1.code == "C1")
            {
                if (LanSend())
                {
                }
                else
                {
                }
            }
            client.Close();
            StatusDefault();

        }

        private bool LanSendOmschrijving()
        {
            // om 12 uitgangen te verwerken
            for (int i = 0; i < 12; i++)
            {
                // eerst header declaratie versturen
                int rest = 0;
                int deler = 128;

                // Each module spans 192 bytes, 16 per output. The offset is split into a high byte
                // of 128 plus offset / 256 and a low byte holding the remainder. Adres 2 and i 3
                // give 432, so deler is 129 and rest is 176; Adres 0 and i 0 give 128 and 0.
                rest = Adres * 192 + i * 16;
                if (rest > 255)
                {
                    deler = System.Convert.ToByte(deler + (rest / 256));
                    rest = rest - ((deler - 128) * 256);
                }

                // Header layout: bytes 1 and 2 hold the ASCII command, bytes 4 and 5 the location
                // and byte 6 the count, while bytes 0 and 3 are fixed values.
                LanIntro[0] = 237;
                LanIntro[1] = (byte)'U';
                LanIntro[2] = (byte)'1';    
                LanIntro[3] = 160;
                LanIntro[4] = (byte)deler;
                LanIntro[5] = (byte)rest;
                LanIntro[6] = 16;       //Aantal bytes
                if (!LanSendIntro(LanIntro, 16))
                    return false;

                //PC crc initialisatie
                Crc = 0;

                //Omschrijving
                for (int k = 0; k < 15; k++)
                {
                    try
                    {
                        // Substring past the end of a shorter description throws, and the catch
                        // pads with a space (32). "Hall" therefore sends H, a, l, l and 11 spaces.
                        // Both branches add the sent byte to Crc, so the checksum matches what
                        // went out.
                        byte[] cd = System.Text.Encoding.ASCII.GetBytes(Form1.UitgangVars[Adres * 12 + i].Omschrijving.Substring(k, 1));
                        LanOutput[k] = cd[0];
                        AddCrc(cd[0]);
                    }
                    catch (Exception)
                    {
                        LanOutput[k] = 32;
                        AddCrc(32);
                    }
                }
                //Groep
                try
                {
                    // The group is the last data byte; 255 means no group.
                    LanOutput[15] = (byte)Form1.UitgangVars[Adres * 12 + i].Groep;
                    AddCrc((byte)(System.Convert.ToByte(Form1.UitgangVars[Adres * 12 + i].Groep)));
                }
                catch (Exception)
                {
                    LanOutput[15] = 32;
                    AddCrc(32);
                }
                // LanSendOutput returns true in every case, so its result is not tested.
                LanSendOutput(LanOutput, 16);

                if (Receive(1000, 0))
                {
                    // LanInput[0] is the device's checksum for the block. A mismatch shows the
                    // output index and both values, then aborts.
                    if (LanInput[0] != Crc)
                    {
                        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(i) + ":\n\nMAX CRC = " + Convert.ToString(LanInput[0])
                            + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                SetStatusBar(i, 12, "Versturen");
            }
            return true;
        }

        private bool LanReceiveOmschrijving()
        {
            // Asks for all 12 outputs with one "u1" header at the module's first location, Adres *
            // 192 split as in LanSendOmschrijving; Adres 2 gives 129 and 128. It then expects 12
            // replies, each with the description in bytes 0 to 14 and the group in byte 15, and
            // returns false if one is missing after 1 s.
            int rest = 0;
            int deler = 128;

            rest = Adres * 192;
            if (rest > 255)
            {
                deler = System.Convert.ToByte(deler + (rest / 256));
                rest = rest - ((deler - 128) * 256);
            }

            LanIntro[0] = 237;
            LanIntro[1] = (byte)'u';
            LanIntro[2] = (byte)'1';
            LanIntro[3] = 160;
            LanIntro[4] = (byte)deler;
            LanIntro[5] = (byte)rest;
            if (!LanSendIntro(LanIntro, 16))
                return false;

            for (int i = 0; i < 12; i++)
            {
                // Each Receive reads into LanInput from index 0, so each reply has to carry one
                // output's 16 bytes.
                if (Receive(1000, i))
                {
                    Form1.UitgangVars[Adres * 12 + i].Omschrijving = "";
                    for (int k = 0; k < 15; k++)
                    {
                        Form1.UitgangVars[Adres * 12 + i].Omschrijving = Form1.UitgangVars[Adres * 12 + i].Omschrijving + Convert.ToChar(LanInput[k]);
                    }
                    // A second character of 255 is treated as empty. The description is then
                    // replaced by the letter and the output number without padding, so Adres 2 and
                    // output index 4 give "C5".
                    if (Convert.ToChar(Form1.UitgangVars[Adres * 12 + i].Omschrijving.Substring(1, 1)) == Convert.ToChar(255)) Form1.UitgangVars[Adres * 12 + i].Omschrijving = Convert.ToString(Convert.ToChar(Adres + 65).ToString() + (i + 1));
                    Form1.UitgangVars[Adres * 12 + i].Groep = (LanInput[15]);
                    SetStatusBar(i, 12, "Ontvangen");
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private bool LanSend()
        {
            // Sends the "C1" header followed by three bytes: the module letter and the
            // ConversieVars translations of the output row and of the action code. No reply is
            // awaited, and the status always ends at 1 of 1.
            LanIntro[0] = 237;
            LanIntro[1] = (byte)'C';
            LanIntro[2] = (byte)'1';
            if (!LanSendIntro(LanIntro, 16))
                return false;

            LanOutput[0] = (byte)C1_adres;
            LanOutput[1] = (byte)Form1.ConversieVars[C1_uitgang].To;
            LanOutput[2] = (byte)Form1.ConversieVars[C1_actie].To;
            LanSendOutput(LanOutput, 3);
            SetStatusBar(1, 1, "Versturen");
            return true;
        }

        
        private bool LanSendIntro(byte[] LanIntro, int aantal)
        {

            // Sends only when the socket is connected, blocking until SendCallback1 runs.
            // Otherwise it shows a connection error in the current language and returns false,
            // which ends the transfer.
            if (client.Connected)
            {
                allDone.Reset();
                client.BeginSend(LanIntro, 0, aantal, SocketFlags.None, new AsyncCallback(SendCallback1), client);
                // WaitOne without a timeout returns only after the send callback has run.
                allDone.WaitOne();
                return true;
            }
            else
            {
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Pas de connection!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                return false;
            }
        }

        private bool LanSendOutput(byte[] LanOutput, int aantal)
        {
            // Same blocking send, without the connection check.
            allDone.Reset();
            client.BeginSend(LanOutput, 0, aantal, SocketFlags.None, new AsyncCallback(SendCallback1), client);
            allDone.WaitOne();
            return true;
        }
        private void SendCallback1(IAsyncResult ar)
        {
            // Only releases the waiting sender; the byte count of the send is not read.
            allDone.Set();
        }

        //-------------------PORT      
        private void PortSendOmschrijving(string codes)
        {
            // Serial start of a "U1" transfer: it opens the port, drops old input, waits up to
            // ReadTimeout for any byte from the device, then sets Form1.code and writes the
            // command. The device's reply raises DataReceived, and sp_DataReceived carries out the
            // transfer. Clearing the code first makes an event during this setup fall into the
            // empty case.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                // Waits for the device to send a byte; the byte itself is discarded.
                sp.ReadByte();
                // The code is set before the write, so the handler already sees it when the reply
                // arrives.
                Form1.code = codes;
                sp.Write("U1");
            }
            catch (TimeoutException)
            {
                // On timeout the port is closed and the form stays idle.
                Form1.code = "";
                sp.Close();
            }
 
        }
        private void PortReceiveOmschrijving(string codes)
        {
            // Same sequence as PortSendOmschrijving, but with command "u1", which sp_DataReceived
            // answers by reading the descriptions back.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                sp.ReadByte();
                Form1.code = codes;
                sp.Write("u1");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }

        }
        private void PortSendComment(string codes)
        {
            // Same sequence with "U2", after which sp_DataReceived sends the three 16-character
            // button texts of each output.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                sp.ReadByte();
                Form1.code = codes;
                sp.Write("U2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        private void PortReceiveComment(string codes)
        {
            // Same sequence with "u2", after which sp_DataReceived reads the button texts back.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                sp.ReadByte();
                Form1.code = codes;
                sp.Write("u2");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        public void PortOpvragen(string codes)
        {
            // Same sequence with "C1". The module, row and action bytes are written in
            // sp_DataReceived once the device replies.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                sp.ReadByte();
                Form1.code = codes;
                sp.Write("C1");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the SerialPort's event thread. If another call is still running it returns
            // at once; busy is reset in the finally block.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // Allows up to 10 s per read during a transfer. sp_Disposed puts back 2 s once the
            // port is closed.
            sp.ReadTimeout = 10000;
            MousePointer("Waitcursor");
            try
            {
                // Dispatches on the command set by the Port* method. Each case first checks that
                // the reply byte is the ASCII first letter of the command (85 'U', 117 'u', 67
                // 'C'); on any other byte it shows "No Lock" and closes the port.
                switch (Form1.code)
            
                {
                    //stopt
                    case "":
                        MousePointer("Default");
                        break;

                    //zenden omschrijvingen
                    case "U1":
                        if (sp.ReadByte() != 85) { this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; }); sp.Close(); return; }
                        SetStatusBar(0, 12, "Zoeken");
                        Thread.Sleep(100);
                        for (int nr = 0; nr < 12; nr++)
                        {
                            int rest = 0;
                            int deler = 128;

                            // Same location arithmetic as LanSendOmschrijving. All four header
                            // bytes are written, ending with the count 16.
                            rest = Adres * 192 + nr * 16;
                            if (rest > 255)
                            {
                                deler = System.Convert.ToByte(deler + (rest / 256));
                                rest = rest - ((deler - 128) * 256);
                            }
                            WriteControlByte(160, System.Convert.ToByte(deler), System.Convert.ToByte(rest), 16, 4);
                            Crc = 0;
                            //omschrijving
                            for (int i = 0; i < 15; i++)
                            {
                                try
                                {
                                    // sp.Write(string) sends the character. Past the end of the
                                    // description Substring throws and a space is sent instead,
                                    // and the checksum follows whatever was sent.
                                    sp.Write(Form1.UitgangVars[Adres * 12 + nr].Omschrijving.Substring(i, 1));
                                    byte[] cd = System.Text.Encoding.ASCII.GetBytes(Form1.UitgangVars[Adres * 12 + nr].Omschrijving.Substring(i, 1));
                                    AddCrc(cd[0]);
                                }
                                catch (Exception)
                                {
                                    sp.Write(" ");
                                    AddCrc(32);
                                }
                            }
                            //groep
                            try
                            {
                                // Writes the group as one raw byte, not as text.
                                WriteOneByte((byte)Form1.UitgangVars[Adres * 12 + nr].Groep);
                                AddCrc((byte)(System.Convert.ToByte(Form1.UitgangVars[Adres * 12 + nr].Groep)));
                            }
                            catch (Exception)
                            {
                                sp.Write(" ");
                                AddCrc(32);
                            }

                            // The device answers each output with one checksum byte. A mismatch
                            // marks the module as not sent, shows both values and closes the port.
                            message = sp.ReadByte();
                            if (message != Crc)
                            {
                                SendNOK(12);
                                MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(nr) + ":\n\nMAX CRC = " + Convert.ToString(message)
                                    + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sp.Close();
                                return;
                            }
                            SetStatusBar(nr, 12, "Versturen");
                            Thread.Sleep(1);
                        }
                        SendOK(12);
                        sp.Close();
                        break;

                    case "u1":
                        if (sp.ReadByte() != 117) { this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; }); sp.Close(); return; }
                        SetStatusBar(0, 12, "Zoeken");
                        Thread.Sleep(100);
                        {
                            int rest = 0;
                            int deler = 128;

                            rest = Adres * 192;
                            if (rest > 255)
                            {
                                deler = System.Convert.ToByte(deler + (rest / 256));
                                rest = rest - ((deler - 128) * 256);
                            }
                            // A read request writes only the first three header bytes. The device
                            // then sends 12 blocks of 16 bytes, each with 15 description
                            // characters and a group byte.
                            WriteControlByte(160, System.Convert.ToByte(deler), System.Convert.ToByte(rest), 0, 3);

                            for (int i = 0; i < 12; i++)
                            {
                                Form1.UitgangVars[Adres * 12 + i].Omschrijving = "";
                                for (int k = 0; k < 15; k++)
                                {
                                    Form1.UitgangVars[Adres * 12 + i].Omschrijving = Form1.UitgangVars[Adres * 12 + i].Omschrijving + Convert.ToChar(sp.ReadByte()); ;
                                }
                                // Same empty-slot rule as the LAN read: a second character of 255
                                // gives the letter plus the output number.
                                if (Convert.ToChar(Form1.UitgangVars[Adres * 12 + i].Omschrijving.Substring(1, 1)) == Convert.ToChar(255)) Form1.UitgangVars[Adres * 12 + i].Omschrijving = Convert.ToString(Convert.ToChar(Adres + 65).ToString() + (i + 1));
                                Form1.UitgangVars[Adres * 12 + i].Groep = (Convert.ToByte(sp.ReadByte()));
                                SetStatusBar(i, 12, "Ontvangen");
                            }
                            // ReceiveOK writes to the grid, so it runs on the UI thread through
                            // Invoke.
                            this.Invoke((MethodInvoker)delegate { ReceiveOK(12); });
                            sp.Close();
                        }
                        break;

                    case "U2":
                        if (sp.ReadByte() != 85) { this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; }); sp.Close(); return; }
                        SetStatusBar(0, 12, "Zoeken");
                        Thread.Sleep(100);
                        
                        // Button texts: each output has three 16-byte blocks taken from
                        // UitgangKnopVars Een, Twee and Drie. Each block is sent with its own
                        // header and checked against its own checksum.
                        for (int nr = 0; nr < 12; nr++)
                        {
                            string str = "";

                            for (int bytenr = 0; bytenr < 3; bytenr++)
                            {
                                int rest = 0;
                                int deler = 146;

                                // Location base 146, with 576 bytes per module, 48 per output and
                                // 16 per block. Adres 1, nr 2 and bytenr 1 give 688, so deler is
                                // 148 and rest is 176.
                                rest = Adres * 576 + nr * 48 + bytenr * 16;
                                if (rest > 255)
                                {
                                    deler = System.Convert.ToByte(deler + (rest / 256));
                                    rest = rest - ((deler - 146) * 256);
                                }
                                WriteControlByte(160, System.Convert.ToByte(deler), System.Convert.ToByte(rest), 16, 4);
                                Crc = 0;
                                //Knoppen
                                for (int i = 0; i < 16; i++)
                                {
                                    if (bytenr == 0)
                                    {
                                        try { str = Form1.UitgangKnopVars[Adres * 12 + nr].Een.Substring(i, 1); }
                                        catch { str = " ";}
                                    }
                                    if (bytenr == 1)
                                    {
                                        try { str = Form1.UitgangKnopVars[Adres * 12 + nr].Twee.Substring(i, 1); }
                                        catch { str = " ";}
                                    }
                                    if (bytenr == 2)
                                    {
                                        try { str = Form1.UitgangKnopVars[Adres * 12 + nr].Drie.Substring(i, 1); }
                                        catch { str = " ";}
                                    }
                                    try
                                    {
                                        sp.Write(str);
                                        byte[] cd = System.Text.Encoding.ASCII.GetBytes(str);
                                        AddCrc(cd[0]);
                                    }
                                    catch (Exception)
                                    {
                                        sp.Write(" ");
                                        AddCrc(32);
                                    }
                                }
                 
                                message = sp.ReadByte();
                                if (message != Crc)
                                {
                                    SendNOK(12);
                                    MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + Convert.ToString(nr) + ":\n\nMAX CRC = " + Convert.ToString(message)
                                        + "\nPC CRC = " + Convert.ToString(Crc), "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    sp.Close();
                                    return;
                                }
                                // Progress counts outputs, so it is set three times per output
                                // with the same value.
                                SetStatusBar(nr, 12, "Versturen");
                                Thread.Sleep(1);
                            }
                        }
                        SendOK(12);
                        sp.Close();
                        break;
                       
                    case "u2":
                        if (sp.ReadByte() != 117) { this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; }); sp.Close(); return; }
                        SetStatusBar(0, 12, "Zoeken");
                        Thread.Sleep(100);
                        {
                            int rest = 0;
                            int deler = 146;

                            // The read starts at the module's first button block. The device sends
                            // 48 bytes per output, split here into Een, Twee and Drie.
                            rest = Adres * 576;
                            if (rest > 255)
                            {
                                deler = System.Convert.ToByte(deler + (rest / 256));
                                rest = rest - ((deler - 146) * 256);
                            }
                            WriteControlByte(160, System.Convert.ToByte(deler), System.Convert.ToByte(rest), 0, 3);

                            for (int i = 0; i < 12; i++)
                            {
                                Form1.UitgangKnopVars[Adres * 12 + i].Een = "";
                                for (int k = 0; k < 16; k++)
                                {
                                    Form1.UitgangKnopVars[Adres * 12 + i].Een = Form1.UitgangKnopVars[Adres * 12 + i].Een + Convert.ToChar(sp.ReadByte());
                                }
                                // A 255 in the second character of a block turns that text into
                                // "-".
                                if (Convert.ToChar(Form1.UitgangKnopVars[Adres * 12 + i].Een.Substring(1, 1)) == Convert.ToChar(255)) Form1.UitgangKnopVars[Adres * 12 + i].Een = "-";

                                Form1.UitgangKnopVars[Adres * 12 + i].Twee = "";
                                for (int k = 16; k < 32; k++)
                                {
                                    Form1.UitgangKnopVars[Adres * 12 + i].Twee = Form1.UitgangKnopVars[Adres * 12 + i].Twee + Convert.ToChar(sp.ReadByte());
                                }
                                if (Convert.ToChar(Form1.UitgangKnopVars[Adres * 12 + i].Twee.Substring(1, 1)) == Convert.ToChar(255)) Form1.UitgangKnopVars[Adres * 12 + i].Twee = "-";
                                
                                Form1.UitgangKnopVars[Adres * 12 + i].Drie = "";
                                for (int k = 32; k < 48; k++)
                                {
                                    Form1.UitgangKnopVars[Adres * 12 + i].Drie = Form1.UitgangKnopVars[Adres * 12 + i].Drie + Convert.ToChar(sp.ReadByte()); 
                                }
                                if (Convert.ToChar(Form1.UitgangKnopVars[Adres * 12 + i].Drie.Substring(1, 1)) == Convert.ToChar(255)) Form1.UitgangKnopVars[Adres * 12 + i].Drie = "-";

                                SetStatusBar(i, 12, "Ontvangen");
                            }
                            this.Invoke((MethodInvoker)delegate { ReceiveOK(12); });
                            sp.Close();
                        }
                        break;

                    //zenden opdrachten
                    case "C1":
                        if (sp.ReadByte() != 67) { this.Invoke((MethodInvoker)delegate { StatusText.Text = "No Lock"; }); sp.Close(); return; }
                        SetStatusBar(0, 3, "Zoeken");
                        Thread.Sleep(100);
                        // The three command bytes go out raw with progress 1 to 3 of 3. No reply
                        // is read.
                        WriteOneByte(C1_adres);
                        SetStatusBar(1, 3, "Versturen");
                        WriteOneByte((byte)Form1.ConversieVars[C1_uitgang].To);
                        SetStatusBar(2, 3, "Versturen");
                        WriteOneByte((byte)Form1.ConversieVars[C1_actie].To);
                        SetStatusBar(3, 3, "Versturen");
                        SetStatusBar(3, 3, "OK !");
                        sp.Close();
                        break;
                }
            }
            catch (TimeoutException ex)
            {
                // Any read that times out during a transfer lands here: the status shows
                // "Time-out!", a message box appears, and the port is closed. Closing raises
                // Disposed, and sp_Disposed then frees Form1.code.
                this.Invoke((MethodInvoker)delegate { StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sp.Close();
            }
            finally
            {
                // Releases the guard on every exit path, including the early returns inside the
                // switch.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }
        private void sp_Disposed(object sender, EventArgs e)
        {
            // Runs when the port is disposed, which SerialPort.Close does. Every serial transfer
            // end therefore restores the 2 s timeout and, through StatusDefault, clears
            // Form1.code, the cursor and the status.
            sp.ReadTimeout = 2000;
            StatusDefault();
        }
        
        private void SendOK(int aantal)
        {
            // A full bar marks success, and flag 0 marks the module's outputs as matching the
            // device.
            SetStatusBar(aantal, aantal, "OK !");
            Form1.EditModVars[Adres].OmsUitgangen = 0;
        }
        private void SendNOK(int aantal)
        {
            // Sets the flag to 1, so the module still counts as changed.
            SetStatusBar(0, aantal, "Error !");
            Form1.EditModVars[Adres].OmsUitgangen = 1;
        }
        private void ReceiveOK(int aantal)
        {
            // Copies the received Form1 data into the grid rows, mapping group values to combo
            // entries as FilldgvConfigModule does. Rows beyond the module's row count throw and
            // are skipped, and the method must run on the UI thread.
            DataGridViewComboBoxColumn comboBoxColumn = (DataGridViewComboBoxColumn)dgvConfigModule.Columns[2];
            SetStatusBar(aantal, aantal, "OK !");
            Form1.EditModVars[Adres].OmsUitgangen = 0;
            Form1.SaveProject();
            for (int i = 0; i < 12; i++)
            {
                try
                {
                    dgvConfigModule.Rows[i].Cells[0].Value = System.Convert.ToString(i + 1);
                    dgvConfigModule.Rows[i].Cells[1].Value = Form1.UitgangVars[Adres * 12 + i].Omschrijving;
                    if (Form1.UitgangVars[Adres * 12 + i].Groep == 255)
                        dgvConfigModule.Rows[i].Cells[2].Value = "-";
                    else
                        dgvConfigModule.Rows[i].Cells[2].Value = comboBoxColumn.Items[Form1.UitgangVars[Adres * 12 + i].Groep - (Type * 20)];
                }
                catch { }
            }
        }
        private void ReceiveNOK(int aantal)
        {
            // Reports the failure but still clears the change flag and saves the project. Outputs
            // written into Form1.UitgangVars before the failure stay there.
            SetStatusBar(0, aantal, "Error !");
            Form1.EditModVars[Adres].OmsUitgangen = 0;
            Form1.SaveProject();
        }
 
        /// <summary>
        /// One static event shared by every instance and every LAN step. Steps run strictly one at
        /// a time: Reset, begin the call, then WaitOne.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);
       
        /// <summary>
        /// Carries the socket and the output index into ReceiveCallback. The index is used only in
        /// the console trace.
        /// </summary>
        private class StateObject
        {
            public Socket workSocket = null;
            public int teller;
            public StateObject() { }
        }
        //--------------------------------Send, receive
        public bool Receive(int timeOut, int t)
        {
            // t only labels the console trace. Each call starts a fresh asynchronous read into the
            // shared LanInput buffer.
            StateObject state = new StateObject();
            state.workSocket = client;
            state.teller = t;
            allDone.Reset();
            client.BeginReceive(LanInput, 0, 32, SocketFlags.None,
                new AsyncCallback(ReceiveCallback), state);

            // Waits up to timeOut milliseconds for the callback to see at least one byte; the
            // reply is read into the 32-byte input buffer.
            return allDone.WaitOne(timeOut);
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            // Completes the read, counting errors as zero bytes. Only when at least one byte
            // arrived does it print the buffer and set allDone, so a closed connection leaves the
            // waiter to time out.
            StateObject state = (StateObject)ar.AsyncState;
            Socket client = state.workSocket;

            int bytesRead = 0;
            try
            {
                bytesRead = client.EndReceive(ar);
            }
            catch { }

            if (bytesRead > 0)
            {
                Console.WriteLine("");
                Console.Write(state.teller + ": ");
                for (int n = 0; n < 32; n++)
                { 
                    // Prints each of the 32 buffer bytes as three digits: 7 + 1000 gives "1007",
                    // whose Substring(1, 3) is "007".
                    Console.Write(Convert.ToString(LanInput[n]+1000).Substring(1,3) + " ");
                }
                Console.Write("   END");
                allDone.Set();
            }
        }

        //--------------------poort schrijven -----------
        /// <summary>
        /// scrijven van een 4 bytes max bericht naar de poort
        /// </summary>
        /// <param name="control"></param>
        /// <param name="highByte"></param>
        /// <param name="lowByte"></param>
        /// <param name="nr"></param>
        /// <param name="aantal"></param>
        private void WriteControlByte(byte control, byte highByte, byte lowByte, byte nr, int aantal)
        {
            // Writes only the first aantal header bytes, one at a time with 1 ms pauses and 2 ms
            // more at the end. A read request passes 3, so the count byte is left out; 160, 129,
            // 176, 16 with aantal 4 sends all four.
            byte[] IntroBytes = new byte[4];
            IntroBytes[0] = control;
            IntroBytes[1] = highByte;
            IntroBytes[2] = lowByte;
            IntroBytes[3] = nr;
            for (int i = 0; i < aantal; i++)
            {
                sp.Write(IntroBytes, i, 1);
                System.Threading.Thread.Sleep(1);
            }
            System.Threading.Thread.Sleep(2);
        }
        private void WriteOneChar(char c)
        {
            char[] b = new char[1];
            b[0] = c;
            sp.Write(b, 0, 1);
        }
        private void WriteOneByte(byte c)
        {
            // Sends one raw byte, unlike sp.Write(string), which sends text.
            byte[] b = new byte[1];
            b[0] = c;
            sp.Write(b, 0, 1);
        }

        //----------------------
        private void AddCrc(byte nr)
        {
            try
            {
                // The sum is kept to 8 bits: 250 + 10 = 260 becomes 4. Both operands are at most
                // 255, so one subtraction always brings it back into range.
                Crc = Crc + nr;
                if (Crc > 255) Crc = Crc - 256;
            }
            catch (System.OverflowException ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            // In serial mode it pauses Form1.SettingsVars[0].Delay ms after every checksummed
            // byte, which paces the transmission.
            if (Port) System.Threading.Thread.Sleep(Form1.SettingsVars[0].Delay);
        }

        //-----------------------
        private void StatusDefault()
        {
            // Ends a transfer: the status clears one second later, the cursor returns to default,
            // and Form1.code is freed for the next command.
            SetTimerStatusBar(1000);
            MousePointer("Default");
            Form1.code = "";
        }
        private void Configuratie_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Undoes the hooks from Configuratie_Load and closes the port, in serial mode only.
            if (Form1.SettingsVars[0].Com == 0)
            {
                sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                sp.Disposed -= new EventHandler(sp_Disposed);
                sp.Close();
            }
        }
        private void ExitOutputsTSConfig_Click(object sender, EventArgs e)
        {
            // Focus leaves the grid before the form closes.
            button1.Focus();
            Close();
        }

        /// <summary>
        /// Delegate types through which the status, timer and cursor helpers re-invoke themselves
        /// on the UI thread.
        /// </summary>
        private delegate void SetMousePointerCallback(string icoon);
        private delegate void SetOneInt(int x);
        private delegate void SetStatusBarCallback(int waarde, int max, string tekst);
        private delegate void SetTextCallback(string text);
    }
}
