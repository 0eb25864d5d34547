/*
 * Shows one of the program's shared data tables in an editable grid and writes the chosen table
 * back through a single VarsSave instance. Each table radio button sends both Click and
 * CheckedChanged to LoadGrid. LoadGrid empties the grid and binds the matching static list on
 * Form1, or fills an unbound grid for module data. It then inserts a read-only label column and
 * sets colours, widths and input limits. Switching tabs calls StartUp, which empties the grid and
 * unchecks every button, so after a tab switch the independent if blocks in LoadGrid and
 * btnSave_Click see only the button picked on the current tab. btnSave_Click saves the checked
 * table, guarding some tables with the password box and most with Form1.projectload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
namespace MaxTool
{
    public partial class XMLViewer : Form
    {
        /// <summary>
        /// Builds the controls and wires the radio-button, save, close and address-code handlers
        /// declared in the designer part; the tab-change and binding handlers are attached later in
        /// XMLViewer_Load.
        /// </summary>
        public XMLViewer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One VarsSave instance is created with the viewer and reused for every save, whichever
        /// table is selected, so any state it keeps carries over between saves.
        /// </summary>
        VarsSave varssaveform = new VarsSave();
        private void XMLViewer_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in the designer part. Load fires the first time the form
            // is shown, so this handler is attached once per viewer instance, and hiding the form
            // with button2 does not run Load again.
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // Mono binds a plain List<T> read-only; the tables are edited in this grid.
            dgvVars.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvVars_DataBindingComplete);
            // Root saving starts unticked and the password box starts empty on each new viewer.
            // Hiding does not close the form, so anything typed later stays until a new viewer is
            // created.
            chbRoot.Checked = false;
            txbPaswoord.Text = "";
        }

        /// <summary>
        /// Runs after the grid finishes binding a DataSource in LoadGrid.
        /// </summary>
        private void dgvVars_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clearing ReadOnly on every column present at that moment makes the bound cells
            // editable. LoadGrid sets its own read-only label columns after assigning the source.
            foreach (DataGridViewColumn column in dgvVars.Columns) column.ReadOnly = false;
        }

        /// <summary>
        /// Any tab change discards the current grid and selection through StartUp, so a table
        /// chosen on another tab is never left displayed under the new tab's buttons.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            StartUp();
        }

        /// <summary>
        /// Resets the viewer to an empty grid with no table selected and the address-code list
        /// hidden.
        /// </summary>
        public void StartUp()
        {
            // Fixes the split between the grid panel and the control panel at 512 pixels, undoing
            // any drag of the splitter.
            splitContainer1.SplitterDistance = 512;
            // Columns are cleared before the source is dropped, so the unbound label columns
            // LoadGrid inserted by hand go along with the generated ones.
            dgvVars.Columns.Clear();
            dgvVars.DataSource = null;
            // Hiding the list and resetting the button text together keeps btnShowCodes_Click's
            // toggle in step with what is on screen.
            clbAddressCodes.Visible = false;
            btnShowCodes.Text = "Show Address codes";
            // All 29 table buttons are unchecked. Unchecking a checked one raises CheckedChanged,
            // so LoadGrid can run in between and bind a button that is still checked. Once the
            // last checked one clears, LoadGrid finds none checked and leaves the grid empty.
            rbConfigVars.Checked = false;
            rbUitgangVars.Checked = false;
            rbUitgangKnopVars.Checked = false;
            rbDrukknopVars.Checked = false;
            rbSferenVars.Checked = false;
            rbProgVars.Checked = false;
            rbTempsferenVars.Checked = false;
            rbGroepTypeVars.Checked = false;
            rbConversieVars.Checked = false;
            rbSettingsVars.Checked = false;
            rbDescriptionSferen.Checked = false;
            rbDescriptionProg.Checked = false;
            rbDescriptionTempsferen.Checked = false;
            rbDescriptionMaxTempsferen.Checked = false;
            rbTouchVars.Checked = false;
            rbZallanixVars.Checked = false;
            rbArtsoundVars.Checked = false;
            rbDescriptionBut.Checked = false;
            rbModGegevens.Checked = false;
            rbDallasButtonVars.Checked = false;
            rbTempIDVars.Checked = false;
            rbTempLedIDVars.Checked = false;
            rbTempKlepVars.Checked = false;
            rbTempPeriodesVars.Checked = false;
            rbTempTempVars.Checked = false;
            rbTempOmsVars.Checked = false;
            rbMaxTempsferenVars.Checked = false;
            rbTSVars.Checked = false;
            rbTempDivVars.Checked = false;
        }

        /// <summary>
        /// Animates pgbSave from 0 to 100 on the UI thread: 100 steps with a 2 ms sleep each, so at
        /// least about 200 ms during which the window handles no input. Every caller runs it before
        /// the VarsSave call, so the bar is full before the save itself starts.
        /// </summary>
        private void SaveBar()
        {
            pgbSave.Maximum = 100;
            for (int i = 0; i < 100; i++)
            {
                System.Threading.Thread.Sleep(2);
                pgbSave.Value = i;
            } 
            // The loop stops at 99; this final assignment shows the bar full.
            pgbSave.Value = 100;
        }

        /// <summary>
        /// Handles both Click and CheckedChanged of every table button, so one selection can run it
        /// more than once. Each run starts from an empty grid, so repeated runs build the same
        /// grid. The sender is ignored; the table is chosen from whichever buttons are Checked,
        /// tested one after another.
        /// </summary>
        private void LoadGrid(object sender, EventArgs e)
        {
            // Resets the save bar so a full bar from an earlier save does not carry over to a
            // newly shown table.
            pgbSave.Value = 0;
            // Without clearing here, a second run for the same button would stack another inserted
            // label column on top of the previous one.
            dgvVars.Columns.Clear();
            dgvVars.DataSource = null;
            
            //-----------ConfigVars
            if (rbConfigVars.Checked)
            {
                // Binding generates one column per public property of the list items. Inserting a
                // fresh unbound text column at index 0 shifts them, so Columns[1] is the first
                // bound property in every block that inserts one.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.ConfigVars;
                DataGridViewTextBoxColumn Nr = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, Nr);
                // Labels rows "1" to "18". The list must hold at least 18 items or the Rows
                // indexer throws. The labels live only in the grid and are never written into
                // Form1.ConfigVars.
                for (int i = 0; i < 18; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i+1);
                }
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                // The casts require generated columns 1 and 2 to be text box columns.
                // MaxInputLength then limits typing in them to 1 and 2 characters.
                DataGridViewTextBoxColumn txtBox = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox.MaxInputLength = 1;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[2];
                txtBox2.MaxInputLength = 2;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable= DataGridViewTriState.False;
                dgvVars.Columns[2].Resizable = DataGridViewTriState.False;
                // Column 0 holds only labels, so it is locked. Turning off row adding and deleting
                // keeps the row count, and therefore each label's position, fixed.
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------UitgangVars
            if (rbUitgangVars.Checked)
            {
                // Output names, laid out as 18 modules of 12 rows each, so the bound list needs at
                // least 216 items.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.UitgangVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                // Row i*12+j is labelled with the module letter (character code i+65) followed by
                // output number j+1. For i=2, j=4 the row is 28 and the label is C5.
                for (int i = 0; i < 18; i++ )
                {
                    for (int j = 0; j < 12; j++)
                        dgvVars.Rows[i*12+j].Cells[0].Value = Convert.ToChar(i + 65)+""+ Convert.ToString(j+1);
                }
                dgvVars.Columns[0].HeaderText = "Module";
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[1].Width = 140;
                // Input limits of 15 characters for the first property and 3 for the second.
                DataGridViewTextBoxColumn txtBox = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox.MaxInputLength = 15;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[2];
                txtBox2.MaxInputLength = 3;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[2].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;

            }
            //-----------UitgangKnopVars
            if (rbUitgangKnopVars.Checked)
            {
                // Output button names use the same 18×12 layout and letter-number labels as the
                // outputs table, so the list needs 216 items. It also needs at least three
                // properties, each limited to 16 characters.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.UitgangKnopVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 18; i++)
                {
                    for (int j = 0; j < 12; j++)
                        dgvVars.Rows[i * 12 + j].Cells[0].Value = Convert.ToChar(i + 65) + "" + Convert.ToString(j + 1);
                }
                dgvVars.Columns[0].HeaderText = "Module";
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[1].Width = 140;
                dgvVars.Columns[2].Width = 140;
                dgvVars.Columns[3].Width = 140;
                DataGridViewTextBoxColumn txtBox = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox.MaxInputLength = 16;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[2];
                txtBox2.MaxInputLength = 16;
                DataGridViewTextBoxColumn txtBox3 = (DataGridViewTextBoxColumn)dgvVars.Columns[3];
                txtBox3.MaxInputLength = 16;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[2].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[3].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DrukknopVars
            if (rbDrukknopVars.Checked)
            {
                // Push buttons: twenty first-function rows, twenty second-function rows and one
                // time row.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.DrukknopVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                // Rows 0–19 are labelled as first-function buttons 1–20, rows 20–39 as
                // second-function buttons 1–20, and row 40 (i=2, row i*20) holds the time, so the
                // list needs at least 41 items. For i=1, j=4 the row is 24 and the label is "5
                // (2°functie)".
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        for (int j = 0; j < 20; j++)
                            dgvVars.Rows[i * 20 + j].Cells[0].Value = Convert.ToString(j + 1)+"  (1°functie)";
                    }
                    if (i == 1)
                    {
                        for (int j = 0; j < 20; j++)
                            dgvVars.Rows[i * 20 + j].Cells[0].Value = Convert.ToString(j + 1) + "  (2°functie)";
                    }
                    if (i == 2) dgvVars.Rows[i * 20].Cells[0].Value = "Tijd 2°functie";
                }
                dgvVars.Columns[0].HeaderText = "Knop";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                // The width and resize loops cover nine columns, so the items need at least eight
                // properties besides the label. Column 0 is widened to 100 after the loop.
                for (int i = 0; i < 9; i++) dgvVars.Columns[i].Width = 40;
                dgvVars.Columns[0].Width = 100;
                for (int i = 0; i < 9; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------SferenVars
            if (rbSferenVars.Checked)
            {
                // Scenes table: 511 rows labelled 1 to 511. Widths and resizing cover 17 columns,
                // so the items need at least 16 properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.SferenVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 511; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = i+1;
                }
                dgvVars.Columns[0].HeaderText = "Index";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                // Colours split the bound columns into groups: first property blue, the next three
                // green, the next five khaki.
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[5].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[6].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[7].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[8].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[9].DefaultCellStyle.BackColor = Color.Khaki;
                for (int i = 0; i < 17; i++) dgvVars.Columns[i].Width = 40;
                for (int i = 0; i < 17; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;

            }
            //-----------ProgVars
            if (rbProgVars.Checked)
            {
                // Programs table: 255 rows labelled 1 to 255. Colours go up to column 21, and
                // widths and resizing cover 33 columns, so the items need at least 32 properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.ProgVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 255; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = i + 1;
                }
                dgvVars.Columns[0].HeaderText = "Index";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[5].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[6].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[7].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[8].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[9].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[10].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[11].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[12].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[13].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[14].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[15].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[16].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[17].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[18].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[19].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[20].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[21].DefaultCellStyle.BackColor = Color.Khaki;
                for (int i = 0; i < 33; i++) dgvVars.Columns[i].Width = 40;
                for (int i = 0; i < 33; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempsferenVars
            if (rbTempsferenVars.Checked)
            {
                // 40 rows labelled 1 to 40, with seven columns sized and fixed, so the items need
                // at least six properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempsferenVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 40; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = i + 1;
                }
                dgvVars.Columns[0].HeaderText = "Index";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[5].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[6].DefaultCellStyle.BackColor = Color.Khaki;
                for (int i = 0; i < 7; i++) dgvVars.Columns[i].Width = 40;
                for (int i = 0; i < 7; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------GroepTypeVars
            if (rbGroepTypeVars.Checked)
            {
                // Group/type names: 12 module types of 20 entries give 240 rows. Row i*20+j reads
                // "Type i: nr j+1", so i=3, j=4 gives row 64 labelled "Type 3: nr 5".
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.GroepTypeVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn index = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 20; j++)
                        dgvVars.Rows[i * 20 + j].Cells[0].Value = "Type "+i+": nr "+(j+1);
                }
                dgvVars.Columns[0].HeaderText = "Module type";
                // A second unbound column inserted at 1 shows the zero-based row index 0–239 and
                // pushes the first bound property to column 2. That is why the colour, width and
                // 16-character limit below target column 2.
                dgvVars.Columns.Insert(1, index);
                for (int i = 0; i < 240; i++) dgvVars.Rows[i].Cells[1].Value = i;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[2].Width = 200;
                dgvVars.Columns[1].HeaderText = "Index";
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[2];
                txtBox2.MaxInputLength = 16;
                for (int i = 0; i < 3; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                // Both inserted columns, type label and index, are locked; only the bound name
                // column is edited.
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.Columns[1].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------ConversieVars
            if (rbConversieVars.Checked)
            {
                // Conversion table: 100 rows labelled 0 to 99. These labels are zero-based, unlike
                // the one-based labels of most other tables.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.ConversieVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 100; i++) dgvVars.Rows[i].Cells[0].Value = i;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[0].HeaderText = "Index";
                for (int i = 0; i < 3; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DescriptioSferenVars
            if (rbDescriptionSferen.Checked)
            {
                // Scene names: 100 rows, one bound name column limited to 16 characters.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.DescriptionSferenVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 100; i++) dgvVars.Rows[i].Cells[0].Value = i+1;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].HeaderText = "Sfeer nr.";
                dgvVars.Columns[1].Width = 140;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox2.MaxInputLength = 16;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DescriptioTempsferenVars
            if (rbDescriptionTempsferen.Checked)
            {
                // Same single-name layout for 40 temperature scenes.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.DescriptionTempsferenVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 40; i++) dgvVars.Rows[i].Cells[0].Value = i + 1;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].HeaderText = "Tempsfeer nr.";
                dgvVars.Columns[1].Width = 140;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox2.MaxInputLength = 16;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DescriptioProgVars
            if (rbDescriptionProg.Checked)
            {
                // Same single-name layout for 100 programs.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.DescriptionProgVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 100; i++) dgvVars.Rows[i].Cells[0].Value = i + 1;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].HeaderText = "Prog nr.";
                dgvVars.Columns[1].Width = 140;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox2.MaxInputLength = 16;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DescrMaxTempsferenVars
            if (rbDescriptionMaxTempsferen.Checked)
            {
                // Same single-name layout for 96 entries. The header reuses the "Prog nr." text of
                // the programs table.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.DescriptionMaxTempsferenVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 96; i++) dgvVars.Rows[i].Cells[0].Value = i + 1;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].HeaderText = "Prog nr.";
                dgvVars.Columns[1].Width = 140;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox2.MaxInputLength = 16;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TouchVars
            if (rbTouchVars.Checked)
            {
                // Touch items: 16 flaps of 8 items give 128 rows. Row i*8+j is labelled "Flap i+1:
                // j+1", so i=0, j=7 gives row 7 labelled "Flap 1: 8". Widths and colours reach
                // column 9, so the items need at least nine properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TouchVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 8; j++)
                        dgvVars.Rows[i * 8 + j].Cells[0].Value = "Flap "+(i+1)+": "+(j+1);
                }
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].HeaderText = "Nr.";
                dgvVars.Columns[0].Width = 70;
                dgvVars.Columns[1].Width = 80;
                dgvVars.Columns[2].Width = 80;
                dgvVars.Columns[3].Width = 200;
                dgvVars.Columns[4].Width = 40;
                dgvVars.Columns[5].Width = 40;
                dgvVars.Columns[6].Width = 40;
                dgvVars.Columns[7].Width = 80;
                dgvVars.Columns[8].Width = 200;
                dgvVars.Columns[9].Width = 30;
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[5].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[6].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[7].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[8].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvVars.Columns[9].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                // Only the first two columns get a fixed width; the remaining touch columns stay
                // resizable.
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TSVars
            if (rbTSVars.Checked)
            {
                // Bound without a label column, so indices 0–27 are the bound properties
                // themselves; the items need at least 28 of them. No column is locked here.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TSVars;
                for (int i = 0; i < 28; i++)
                {
                    dgvVars.Columns[i].Width = 100;
                    dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.LightCyan;
                }
            }
            //-----------SettingsVars
            if (rbSettingsVars.Checked)
            {
                // Settings are also bound without a label column, so columns 0–7 are properties
                // and every cell stays editable. This is one of the three tables btnSave_Click can
                // save without a loaded project.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.SettingsVars;
                dgvVars.Columns[0].Width = 50;
                dgvVars.Columns[1].Width = 50;
                dgvVars.Columns[2].Width = 50;
                dgvVars.Columns[3].Width = 260;
                dgvVars.Columns[4].Width = 260;
                dgvVars.Columns[5].Width = 110;
                dgvVars.Columns[6].Width = 50;
                dgvVars.Columns[7].Width = 30;
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.DeepSkyBlue;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvVars.Columns[5].DefaultCellStyle.BackColor = Color.DeepSkyBlue;
                dgvVars.Columns[6].DefaultCellStyle.BackColor = Color.DeepSkyBlue;
                dgvVars.Columns[7].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------ZallanixVars
            if (rbZallanixVars.Checked)
            {
                // 64 rows labelled 1 to 64, with five columns sized to 50 and fixed, so the items
                // need at least four properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.ZallanixVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 64; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                }
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.PaleGreen;
                for (int i = 0; i < 5; i++) dgvVars.Columns[i].Width = 50;
                for (int i = 0; i < 5; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DescriptionBtnVars
            if (rbDescriptionBut.Checked)
            {
                // Bound to Form1.NameButtonVars with 20 rows. Colours, widths and resizing reach
                // column 19, so the items need at least 19 properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.NameButtonVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 20; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                }
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightCyan;
                for(int i=2;i<20;i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].Width = 30;
                for (int i = 1; i < 20; i++) dgvVars.Columns[i].Width = 150;
                for (int i = 0; i < 20; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------ModuleGegevens
            if (rbModGegevens.Checked)
            {
                // Module data is not bound. The grid is filled by hand from the two-dimensional
                // Form1.ModGegevens, every column is locked, and nothing typed here reaches that
                // array.
                dgvVars.Enabled = true;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Add("Nr", "Nr");
                // Character codes 65–82 give 18 module columns named "65"…"82" and headed A…R.
                // Together with the Nr column that makes 19 columns in all.
                for (int i = 65; i < 83; i++)
                {
                    dgvVars.Columns.Add(Convert.ToString(i), Convert.ToString(Convert.ToChar(i)));
                }
                // 1024 rows are added directly, numbered 1 to 1024 in column 0.
                dgvVars.Rows.Add(1024);
                for (int i = 0; i < 1024; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = i+1;
                }
                // Grid column j shows module j-1, so column 3 (header C) reads ModGegevens[2, i].
                // The array must span at least 18 by 1024.
                for (int j = 1; j < 19; j++)
                {
                    for (int i = 0; i < 1024; i++)
                    {
                        dgvVars.Rows[i].Cells[j].Value = Form1.ModGegevens[j -1 , i];
                    }
                }
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                for (int i = 1; i < 19; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                for (int i = 0; i < 19; i++)
                {
                    dgvVars.Columns[i].ReadOnly = true;
                    dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                    // Sorting is turned off so row i always shows entry i of each module beside
                    // its label i+1.
                    dgvVars.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvVars.Columns[i].Width = 30;
                }
                dgvVars.Columns[0].Width = 40;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------ArtSoundVars
            if (rbArtsoundVars.Checked)
            {
                // Art Sound: rows 0–3 name four rooms and rows 4–9 tuner presets 1–6 (i-3 gives 1
                // at i=4). Rows 10–18 carry fixed labels, so the list needs at least 19 items.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.ArtSoundVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 4; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = "Ruimte "+(i+1);
                }
                for (int i = 4; i < 10; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = "Tuner preset "+(i-3);
                }
                dgvVars.Rows[10].Cells[0].Value = "Aux input";
                dgvVars.Rows[11].Cells[0].Value = "Vol ruimte 1";
                dgvVars.Rows[12].Cells[0].Value = "Bron ruimte 1"; 
                dgvVars.Rows[13].Cells[0].Value = "Vol ruimte 2";
                dgvVars.Rows[14].Cells[0].Value = "Bron ruimte 2";
                dgvVars.Rows[15].Cells[0].Value = "Vol ruimte 3";
                dgvVars.Rows[16].Cells[0].Value = "Bron ruimte 3";
                dgvVars.Rows[17].Cells[0].Value = "Vol ruimte 4";
                dgvVars.Rows[18].Cells[0].Value = "Bron ruimte 4";
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].HeaderText = "Ruimte";
                dgvVars.Columns[1].Width = 140;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox2.MaxInputLength = 16;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------DallasButtonVars
            if (rbDallasButtonVars.Checked)
            {
                // 256 button rows. Columns 0 and 1 are both locked, so the first bound property
                // can be seen but not edited.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.DallasButtonVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for(int i=0;i<256;i++) dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                dgvVars.Columns[0].HeaderText = "Knop";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightCyan;
                for (int i = 2; i < 5; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                for (int i = 10; i < 13; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                // Column 18, the last of 19 columns, is the only one with a length limit (16
                // characters).
                dgvVars.Columns[18].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvVars.Columns[0].Width = 40;
                dgvVars.Columns[1].Width = 140;
                for (int i = 2; i < 18; i++) dgvVars.Columns[i].Width = 60;
                dgvVars.Columns[18].Width = 120;
                for (int i = 0; i < 19; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                DataGridViewTextBoxColumn txtBox = (DataGridViewTextBoxColumn)dgvVars.Columns[18];
                txtBox.MaxInputLength = 16;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.Columns[1].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempIDVars
            if (rbTempIDVars.Checked)
            {
                // 24 rows with nine bound columns, all 40 pixels wide and fixed.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempIDVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 24; i++) dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                for (int i = 1; i < 10; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].Width = 40;
                for (int i = 1; i < 10; i++) dgvVars.Columns[i].Width = 40;
                for (int i = 0; i < 10; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TemplLedIDVars
            if (rbTempLedIDVars.Checked)
            {
                // Same 24-row, ten-column layout as the temperature sensor IDs, bound to the LED
                // list.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempLedIDVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 24; i++) dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                for (int i = 1; i < 10; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].Width = 40;
                for (int i = 1; i < 10; i++) dgvVars.Columns[i].Width = 40;
                for (int i = 0; i < 10; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempKlepVars
            if (rbTempKlepVars.Checked)
            {
                // 27 rows with two bound columns, so the items need at least two properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempKlepVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 27; i++) dgvVars.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                for (int i = 1; i < 3; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].Width = 40;
                for (int i = 1; i < 3; i++) dgvVars.Columns[i].Width = 60;
                for (int i = 0; i < 3; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempPeriodesVars
            if (rbTempPeriodesVars.Checked)
            {
                // Periods: 24 groups of 7 give 168 rows labelled "group/entry". For i=1, j=2 the
                // row is 9 and the label is "2/3". Columns 1–12 need twelve bound properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempPeriodesVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 24; i++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        dgvVars.Rows[i * 7 + j].Cells[0].Value = Convert.ToString(i + 1)+"/"+(j+1);
                    }
                }
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                for (int i = 1; i < 13; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].Width = 40;
                for (int i = 1; i < 13; i++) dgvVars.Columns[i].Width = 36;
                for (int i = 0; i < 13; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempTempVars
            if (rbTempTempVars.Checked)
            {
                // Same 168-row "group/entry" labelling as the periods table, with six bound
                // columns.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempTempVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 24; i++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        dgvVars.Rows[i * 7 + j].Cells[0].Value = Convert.ToString(i + 1) + "/" + (j + 1);
                    }
                }
                dgvVars.Columns[0].HeaderText = "Nr";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                for (int i = 1; i < 7; i++) dgvVars.Columns[i].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[0].Width = 40;
                for (int i = 1; i < 7; i++) dgvVars.Columns[i].Width = 36;
                for (int i = 0; i < 7; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempOmsVars
            if (rbTempOmsVars.Checked)
            {
                // 24 rows with two bound columns limited to 15 and 3 characters.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempOmsVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 24; i++) dgvVars.Rows[i].Cells[0].Value = i + 1;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[0].HeaderText = "Ruimte";
                dgvVars.Columns[1].Width = 140;
                dgvVars.Columns[2].Width = 140;
                DataGridViewTextBoxColumn txtBox = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox.MaxInputLength = 15;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[2];
                txtBox2.MaxInputLength = 3;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[2].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempDivVars
            if (rbTempDivVars.Checked)
            {
                // 24 rows with two bound columns, both limited to 3 characters.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.TempDivVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 24; i++) dgvVars.Rows[i].Cells[0].Value = i + 1;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[0].HeaderText = "Ruimte";
                dgvVars.Columns[1].Width = 140;
                dgvVars.Columns[2].Width = 140;
                DataGridViewTextBoxColumn txtBox = (DataGridViewTextBoxColumn)dgvVars.Columns[1];
                txtBox.MaxInputLength = 3;
                DataGridViewTextBoxColumn txtBox2 = (DataGridViewTextBoxColumn)dgvVars.Columns[2];
                txtBox2.MaxInputLength = 3;
                dgvVars.Columns[0].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[1].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[2].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;
            }
            //-----------TempMaxTempsferenVars
            if (rbMaxTempsferenVars.Checked)
            {
                // 96 rows labelled 1 to 96. Widths and resizing cover nine columns, so the items
                // need at least eight properties.
                dgvVars.Enabled = true;
                dgvVars.DataSource = Form1.MaxTempsferenVars;
                DataGridViewTextBoxColumn node = new DataGridViewTextBoxColumn();
                dgvVars.Columns.Insert(0, node);
                for (int i = 0; i < 96; i++)
                {
                    dgvVars.Rows[i].Cells[0].Value = i + 1;
                }
                dgvVars.Columns[0].HeaderText = "Index";
                dgvVars.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
                dgvVars.Columns[1].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dgvVars.Columns[2].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[3].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[4].DefaultCellStyle.BackColor = Color.PaleGreen;
                dgvVars.Columns[5].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[6].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[7].DefaultCellStyle.BackColor = Color.Khaki;
                dgvVars.Columns[8].DefaultCellStyle.BackColor = Color.Khaki;
                for (int i = 0; i < 9; i++) dgvVars.Columns[i].Width = 40;
                for (int i = 0; i < 9; i++) dgvVars.Columns[i].Resizable = DataGridViewTriState.False;
                dgvVars.Columns[0].ReadOnly = true;
                dgvVars.AllowUserToAddRows = false;
                dgvVars.AllowUserToDeleteRows = false;

            }
        }

        /// <summary>
        /// Hides rather than closes, so the form is not disposed and the grid, selection and
        /// password text remain for the next time it is shown. With ControlBox off, this button is
        /// the form's own way out.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Toggles the list that pairs each module letter with its character code, the same code
        /// LoadGrid turns into letters with i+65. The button text always names the next action.
        /// </summary>
        private void btnShowCodes_Click(object sender, EventArgs e)
        {
            if (!clbAddressCodes.Visible)
            {
                btnShowCodes.Text = "Hide Address codes";
                clbAddressCodes.Visible = true;
            }
            else
            {
                clbAddressCodes.Visible = false;
                btnShowCodes.Text = "Show Address codes";
            }
        }

        /// <summary>
        /// Saves the table whose button is checked. Conversion and root group/type saves run only
        /// when the password box matches the literal compared below; otherwise they are skipped
        /// without a message. These two and settings come before the projectload check, so they
        /// save even with no project loaded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if(rbConversieVars.Checked)
            {
                if (txbPaswoord.Text == "<admin-password>")
                {
                    SaveBar();
                    varssaveform.SaveConversieVars();
                }
            }
            if (rbSettingsVars.Checked)
            {
                SaveBar();
                varssaveform.SaveSettingsVars();
            }
            // With root ticked, a matching password and a project loaded, group/type is saved
            // twice: SaveGroepTypeVarsRoot here and SaveGroepTypeVars further down.
            if (rbGroepTypeVars.Checked && chbRoot.Checked)
            {
                if (txbPaswoord.Text == "<admin-password>")
                {
                    SaveBar();
                    varssaveform.SaveGroepTypeVarsRoot();
                }
            }
            // Every table below needs a loaded project. When projectload is 0 the method ends here
            // without saving or showing anything.
            if (Form1.projectload == 0) return;
            if (rbConfigVars.Checked)
            {
                SaveBar();
                varssaveform.SaveConfigVars();
            }
            if (rbUitgangVars.Checked)
            {
                SaveBar();
                varssaveform.SaveUitgangVars();
            }
            if (rbUitgangKnopVars.Checked)
            {
                SaveBar();
                varssaveform.SaveUitgangKnopVars();
            }
            if (rbDrukknopVars.Checked)
            {
                SaveBar();
                varssaveform.SaveDrukknopVars();
            }
            if (rbSferenVars.Checked)
            {
                SaveBar();
                varssaveform.SaveSferenVars();
            }
            if (rbProgVars.Checked)
            {
                SaveBar();
                varssaveform.SaveProgVars();
            }
            if (rbTempsferenVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempsferenVars();
            }
            // This branch runs whenever the group/type button is checked, with or without the root
            // box or the password.
            if (rbGroepTypeVars.Checked)
            {
                
                SaveBar();
                varssaveform.SaveGroepTypeVars();
            }
            if (rbDescriptionSferen.Checked)
            {
                
                SaveBar();
                varssaveform.SaveDescrSferenVars();
            }
            if (rbDescriptionTempsferen.Checked)
            {
                SaveBar();
                varssaveform.SaveDescrTempsferenVars();
            }
            if (rbDescriptionProg.Checked)
            {
                SaveBar();
                varssaveform.SaveDescrProgVars();
            }
            if (rbDescriptionMaxTempsferen.Checked)
            {
                SaveBar();
                varssaveform.SaveDescrMaxTempsferenVars();
            }
            if (rbTouchVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTouchVars();
            }
            if (rbTSVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTSVars();
            }
            if (rbZallanixVars.Checked)
            {
                SaveBar();
                varssaveform.SaveZallanixVars();
            }
            if (rbDescriptionBut.Checked)
            {
                SaveBar();
                varssaveform.SaveButtonNamesVars();
            }
            if (rbArtsoundVars.Checked)
            {
                SaveBar();
                varssaveform.SaveArtSoundVars();
            }
            if (rbDallasButtonVars.Checked)
            {
                SaveBar();
                varssaveform.SaveDallasButtonVars();
            }
            if (rbTempIDVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempIDVars();
            }
            if (rbTempLedIDVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempLedIDVars();
            }
            if (rbTempKlepVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempKlepVars();
            }
            if (rbTempPeriodesVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempPeriodesVars();
            }
            if (rbTempTempVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempTempVars();
            }
            if (rbTempOmsVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempOmsVars();
            }
            if (rbTempDivVars.Checked)
            {
                SaveBar();
                varssaveform.SaveTempDivVars();
            }
            // rbModGegevens has no branch in this method, so pressing save while module data is
            // shown saves nothing.
            if (rbMaxTempsferenVars.Checked)
            {
                SaveBar();
                varssaveform.SaveMaxTempsferenVars();
            }
        }
    }
}
