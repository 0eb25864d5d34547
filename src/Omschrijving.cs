using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MaxTool
{
    public partial class Omschrijving : Form
    {
        /// <summary>
        /// Selects the list being edited: "sferen", "prog", "tempsferen", "maxtempsferen" or
        /// "type".
        /// </summary>
        public string oms;
        /// <summary>
        /// Used only in "type" mode; selects the block of 20 GroepTypeVars entries starting at type
        /// * 20.
        /// </summary>
        public int type;

        public Omschrijving()
        {
            InitializeComponent();

            if (Form1.SettingsVars[0].Taal == 1)
            {
                btnClose.Text = "Verlaten";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                btnClose.Text = "Quitter";
            }
        }

        private void Omschrijving_Load(object sender, EventArgs e)
        {
             // Every finished cell edit is saved immediately, not only when the form closes.
             dgvOmschrijving.CellEndEdit += new DataGridViewCellEventHandler(dgvOmschrijving_CellEndEdit);
        }

        private void dgvOmschrijving_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Bewaar();
        }

        /// <summary>
        /// In the bound modes this only rewrites empty, single-space or null names to "-"; the
        /// typed text itself is not copied from the grid here. Each branch then sets File and Max
        /// on its own EditVars entry (8, 9, 10, 26 or 11).
        /// </summary>
        private void Bewaar()
        {
            if (oms == "sferen")
            {
                // The loop counts (100, 100, 40, 96) must not exceed the lengths of the bound
                // lists, or indexing throws.
                for (int lus = 0; lus < 100; lus++)
                {
                    if (Form1.DescriptionSferenVars[lus].Name == "" || Form1.DescriptionSferenVars[lus].Name == " " || Form1.DescriptionSferenVars[lus].Name == null) Form1.DescriptionSferenVars[lus].Name = "-";
                }
                Form1.EditVars[8].File = 1;
                Form1.EditVars[8].Max = 1;
            }
            if (oms == "prog")
            {
                for (int lus = 0; lus < 100; lus++)
                {
                    if (Form1.DescriptionProgVars[lus].Name == "" || Form1.DescriptionProgVars[lus].Name == " " || Form1.DescriptionProgVars[lus].Name == null) Form1.DescriptionProgVars[lus].Name = "-";
                }
                Form1.EditVars[9].File = 1;
                Form1.EditVars[9].Max = 1;
            }
            if (oms == "tempsferen")
            {
                for (int lus = 0; lus < 40; lus++)
                {
                    if (Form1.DescriptionTempsferenVars[lus].Name == "" || Form1.DescriptionTempsferenVars[lus].Name == " " || Form1.DescriptionTempsferenVars[lus].Name == null) Form1.DescriptionTempsferenVars[lus].Name = "-";
                }
                Form1.EditVars[10].File = 1;
                Form1.EditVars[10].Max = 1;
            }
            if (oms == "maxtempsferen")
            {
                for (int lus = 0; lus < 96; lus++) 
                {
                    if (Form1.DescriptionMaxTempsferenVars[lus].Name == "" || Form1.DescriptionMaxTempsferenVars[lus].Name == " " || Form1.DescriptionMaxTempsferenVars[lus].Name == null) Form1.DescriptionMaxTempsferenVars[lus].Name = "-";
                }
                Form1.EditVars[26].File = 1;
                Form1.EditVars[26].Max = 1;
            }

            // The "type" grid is unbound, so each of its 20 rows is copied back by hand: with type
            // 2, row 0 goes to GroepTypeVars[40]. Blank cells become "-" in both the store and the
            // grid.
            if (oms == "type")
            {
                for (int lus = 0; lus < 20; lus++)
                {
                    // Cells[1] because timer1_Tick inserted the number column at index 0.
                    if (Convert.ToString(dgvOmschrijving.Rows[lus].Cells[1].Value) == "" || Convert.ToString(dgvOmschrijving.Rows[lus].Cells[1].Value) == " " || dgvOmschrijving.Rows[lus].Cells[1].Value == null)
                    {
                        Form1.GroepTypeVars[type * 20 + lus].Groep = "-";
                        dgvOmschrijving.Rows[lus].Cells[1].Value = "-";
                    }
                    else Form1.GroepTypeVars[type * 20 + lus].Groep = Convert.ToString(dgvOmschrijving.Rows[lus].Cells[1].Value);
                }
                Form1.EditVars[11].File = 1;
                Form1.EditVars[11].Max = 1;
            }
        }

        /// <summary>
        /// Trailing spaces are trimmed, but at least one character is kept: "Hal  " becomes "Hal",
        /// and "   " becomes " ", which Bewaar then turns into "-". An empty cell is left
        /// untouched.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < dgvOmschrijving.Rows.Count; i++)
            {
                string interm = Convert.ToString(dgvOmschrijving.Rows[i].Cells[1].Value);
                int length = interm.Length - 1;
                int length2 = interm.Length;
                for(int lus = 0;lus<length2;lus++)
                {
                    if (interm.Substring(length, 1) == " " && interm.Length != 1)
                    {
                        interm = interm.Substring(0, length);
                        length--;
                    }
                    else
                    {
                        dgvOmschrijving.Rows[i].Cells[1].Value = interm;
                        break;
                    }
                }
            }

            // Trimming runs first so that a description reduced to a single space is caught by
            // Bewaar.
            Bewaar();

            // The fill methods are called on new instances of the list windows; "maxtempsferen"
            // and "type" have no such step.
            if (oms == "sferen")
            {
                Sferen VenSferen = new Sferen();
                VenSferen.SfeerKeuzeVullen();
                VenSferen.ListSferen2FillNamen();
            }
            if (oms == "prog")
            {
                Prog VenProg = new Prog();
                VenProg.ProgVullen();
            }
            if (oms == "tempsferen")
            {
                Tempsferen VenTempsferen = new Tempsferen();
                VenTempsferen.TempsferenVullen();
            }

            Close();
        }

        public void Tonen(string x, int mtype)
        {
            oms = x;
            type = mtype;

            // The old columns and binding are dropped first so nothing from a previous call
            // remains.
            dgvOmschrijving.Columns.Clear();
            dgvOmschrijving.Refresh();
            dgvOmschrijving.DataSource = null;

            if (oms == "sferen")
            {
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Omschrijving sferen";
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Description contextes";
                dgvOmschrijving.DataSource = Form1.DescriptionSferenVars;
            }
            if (oms == "prog")
            { 
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Omschrijving programmaties";
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Description programmations";
                dgvOmschrijving.DataSource = Form1.DescriptionProgVars;
            }
            if (oms == "tempsferen")
            { 
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Omschrijving tempsferen";
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Description contextes température";
                dgvOmschrijving.DataSource = Form1.DescriptionTempsferenVars;
            }
            if (oms == "maxtempsferen")
            {
                if (Form1.SettingsVars[0].Taal == 1) this.Text = "Omschrijving Max tempsferen";
                if (Form1.SettingsVars[0].Taal == 2) this.Text = "Description contextes température Max";
                dgvOmschrijving.DataSource = Form1.DescriptionMaxTempsferenVars;
            }
            if (oms == "type")
            {
                dgvOmschrijving.Rows.Clear();
                dgvOmschrijving.Columns.Clear();
                // A single unnamed column; it becomes Columns[1] once the timer inserts the number
                // column.
                dgvOmschrijving.Columns.Add("", "");

                // Types 3, 9 and 10 set no title and keep the current one.
                switch (type)
                {
                    case 0:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Relais groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Relais";
                        break;
                    case 1:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Dimmer groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Dim";
                        break;
                    case 2:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Temperatuur groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Température";
                        break;
                    case 4:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Relais DC groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Module Relais DC";
                        break;
                    case 5:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Alarm groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Alarme";
                        break;
                    case 6:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Audio groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Audio";
                        break;
                    case 7:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Simulatie groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Simulation";
                        break;
                    case 8:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "I.R. groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes I.R.";
                        break;
                    case 11:
                        if (Form1.SettingsVars[0].Taal == 1) this.Text = "Ambiance groepen";
                        if (Form1.SettingsVars[0].Taal == 2) this.Text = "Groupes Ambiance";
                        break;
                }

                int lus = 0;
                dgvOmschrijving.Rows.Add(20);
                for (int b = type*20;b<(type*20+20);b++)
                {
                    // Values are written to Cells[0] here and move to index 1 once the number
                    // column is inserted.
                    dgvOmschrijving.Rows[lus].Cells[0].Value = (Form1.GroepTypeVars[b].Groep);
                    lus++;
                }
            }

            // Column layout waits for the first tick (10 ms interval) and expects the description
            // column to exist at index 0 by then.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the layout runs only once per Tonen call.
            timer1.Enabled = false;

            // kolommen toevoegen
            DataGridViewTextBoxColumn namecolumn = new DataGridViewTextBoxColumn();
            // Inserting at 0 moves the description column to index 1, the index that Bewaar,
            // BtnClose and the formatting below rely on.
            dgvOmschrijving.Columns.Insert(0, namecolumn);
            if (oms == "sferen")
            {
                // Row counts must match the list sizes (100, 100, 40, 96, 20), or Rows[lus]
                // throws; the numbers shown start at 1.
                for(int lus = 0;lus<100;lus++) dgvOmschrijving.Rows[lus].Cells[0].Value = (lus + 1);
            }
            if (oms == "prog")
            {
                for(int lus = 0;lus<100;lus++) dgvOmschrijving.Rows[lus].Cells[0].Value = (lus + 1);
            }
            if (oms == "tempsferen")
            {
                for(int lus = 0;lus<40;lus++) dgvOmschrijving.Rows[lus].Cells[0].Value = (lus + 1);
            }
            if (oms == "maxtempsferen")
            {
                for(int lus = 0;lus<96;lus++) dgvOmschrijving.Rows[lus].Cells[0].Value = (lus + 1);
            }
            if (oms == "type")
            { 
                for(int lus = 0;lus<20;lus++) dgvOmschrijving.Rows[lus].Cells[0].Value = (lus + 1);
            }

            // kolommen opmaken
            dgvOmschrijving.Columns[1].DefaultCellStyle.BackColor = Color.PaleGreen;

            if (Form1.SettingsVars[0].Taal == 1) dgvOmschrijving.Columns[0].HeaderText = "Nummer";
            if (Form1.SettingsVars[0].Taal == 2) dgvOmschrijving.Columns[0].HeaderText = "Numéro";
            if (Form1.SettingsVars[0].Taal == 1) dgvOmschrijving.Columns[1].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2) dgvOmschrijving.Columns[1].HeaderText = "Description";
            dgvOmschrijving.Columns[0].Width = 60;
            dgvOmschrijving.Columns[1].Width = 140;
            // The cast assumes column 1 is a text box column; typed descriptions are limited to 16
            // characters.
            DataGridViewTextBoxColumn t = (DataGridViewTextBoxColumn)dgvOmschrijving.Columns[1];
            t.MaxInputLength = 16;

            dgvOmschrijving.Columns[0].Resizable = DataGridViewTriState.False;
            dgvOmschrijving.Columns[1].Resizable = DataGridViewTriState.False;

            dgvOmschrijving.Columns[0].ReadOnly = true;          
            // Mono marks a column bound to a plain List as read-only; the names must stay editable.
            dgvOmschrijving.Columns[1].ReadOnly = false;
            // A fixed row count keeps row i mapped to entry i, and leaves no empty new row for
            // BtnClose's loop to visit.
            dgvOmschrijving.AllowUserToAddRows = false;
            dgvOmschrijving.AllowUserToDeleteRows = false;
        }
    }
}
