/*
 * Shows and edits push-button assignments on the main form. It builds a tab strip with a
 * central-unit tab and one tab per eligible configured module, a 20-row grid describing each
 * button of a function page, and a detail panel whose group, description and action list boxes
 * edit one button. The data lives in static Form1 arrays: DrukknopVars for central-unit buttons
 * and ModGegevens for module files, three bytes per button. CellClick stores the chosen row and
 * page in instance fields, which ButtonSaveMax or ButtonSaveMod then use before redrawing the grid
 * through the matching fill method. Visible texts follow SettingsVars[0].Taal, where 1 gives Dutch
 * and 2 French.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dbi.WinControl.Tabs;


namespace MaxTool
{
    /// <summary>
    /// The two fields below are the class's only state; everything else is read from and written to
    /// Form1 arrays and to controls reached through Globals.glForm1. Because knop and functie are
    /// instance fields, the same instance must receive CellClick and the later save call. Otherwise
    /// the save writes to whatever row and page that instance last saw, which is zero before any
    /// click.
    /// </summary>
    class Drukknoppen
    {
        /// <summary>
        /// Zero-based grid row of the button opened by CellClick. The save methods combine it with
        /// functie: the DrukknopVars index is functie * 20 + knop and the ModGegevens offset is
        /// functie * 60 + knop * 3. Example: page 1, row 4 gives DrukknopVars[24], or ModGegevens
        /// bytes 72, 73 and 74.
        /// </summary>
        private int knop;
        /// <summary>
        /// Function page passed to CellClick. Each page owns 20 DrukknopVars records or 60
        /// ModGegevens bytes, so this value scales every index the save methods compute.
        /// </summary>
        private int functie;

        private delegate void Tijd2FunctieCallback(int i);

        // Als het form geladen wordt
        private void Drukknoppen_Load(object sender, System.EventArgs e) { }

        // maak flaps op basis van aanwezige modules
        public void FlapsMaken()
        {
            // Clearing first lets FlapsMaken run again after the configuration changes without
            // duplicating tabs.
            Globals.glForm1.DbiTabsButton.Tabs.Clear();
            Globals.glForm1.DbiTabsButton.Levels = 1;
            Globals.glForm1.DbiTabsButton.HotTrack = true;
            Globals.glForm1.DbiTabsButton.ArrowButtons = true;
            Globals.glForm1.DbiTabsButton.TabStyle = default(enumTabStyle);

            // flap Max knoppen
            Dbi.WinControl.Tabs.TabPage newTabPageMax = new Dbi.WinControl.Tabs.TabPage();
            newTabPageMax.Title = "Max";
            // Tag 99 marks the central-unit tab. 99 is also the adres value that CellEndEdit and
            // TextDiagButtonNameEdit map to NameButtonVars Max, and the value for which CellClick
            // adds the extra central-unit groups.
            newTabPageMax.Tag = 99;
            Globals.glForm1.DbiTabsButton.Tabs.Add(newTabPageMax);

            // Flaps voor modules
            for (int i = 0; i < 18; i++)
            {
                // Walks all 18 configuration slots. '*' marks an empty slot and types 2 and 3 get
                // no tab, so the strip holds anywhere from 1 to 19 tabs.
                if (Form1.ConfigVars[i].Adres != '*')
                {
                    if (Form1.ConfigVars[i].Type != 2 && Form1.ConfigVars[i].Type != 3)
                    {
                        Dbi.WinControl.Tabs.TabPage newTabPageMod = new Dbi.WinControl.Tabs.TabPage();
                        newTabPageMod.Title = "Mod " + Form1.ConfigVars[i].Adres.ToString();
                        // The tag is the slot letter's offset from 'A' (65): address 'A' gives 0
                        // and 'D' gives 3. This 0–17 range is the adres that ButtonGridFillMod
                        // uses to pick a NameButtonVars field and as the first ModGegevens index.
                        newTabPageMod.Tag = (System.Convert.ToInt16(Form1.ConfigVars[i].Adres - 65));
                        Globals.glForm1.DbiTabsButton.Tabs.Add(newTabPageMod);
                    }
                }
            }

            // Colours the central-unit tab, which sits at index 0 because it is added before the
            // module loop.
            Globals.glForm1.DbiTabsButton.Tabs[0].TabBackColor = Color.CornflowerBlue;
            // Deze op 1 zetten om bij maken Flaps al meteen mod 0 te laden
            Globals.glForm1.DbiTabsButton.SelectedIndex = 1;

            // A Taal value other than 1 or 2 leaves the label text unchanged, and the same holds
            // for every bilingual text in this class.
            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.lblButtonTitel.Text = "Overzicht Max knoppen";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.lblButtonTitel.Text = "Présentation boutons Max";
        }

        // DataGridView voor Drukknoppenfunctie
        public void ButtonGrid(int fun)
        {
            // Rebuilds the grid layout from scratch: fixed geometry, five text columns, two button
            // columns, 20 rows and the ten-entry timing combo. It then fills the content from
            // central-unit data with ButtonGridFillMax(fun) and selects the stored timing with
            // Tijd2FunctieVullen. Module data is shown by calling ButtonGridFillMod afterwards,
            // which reuses this layout.
            ToolStripComboBox cmb = Globals.glForm1.tscmbTijd2Functie;
            DataGridView dgv = Globals.glForm1.dgvButton;

            // Parameters grid
            dgv.Height = 402;
            // Size and position are set in pixels on every rebuild.
            dgv.Top = 53;

            // Kolommen toevoegen (rows first: Mono's Columns.Clear drops the rows after the columns and then fails on a pressed button cell)
            dgv.Rows.Clear();
            Globals.glForm1.dgvButton.Columns.Clear();
            // The five text columns take indices 0 to 4, and the two button columns are appended
            // afterwards as 5 and 6. Header and width settings by index therefore depend on this
            // order of Add calls.
            for (int i = 0; i < 5; ++i)
                dgv.Columns.Add(new DataGridViewTextBoxColumn());

            // Header kolommen
            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[0].HeaderText = "Nr";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[0].HeaderText = "N°";

            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[1].HeaderText = "Naam drukknop";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[1].HeaderText = "Nom bouton";

            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[2].HeaderText = "Groep";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[2].HeaderText = "Groupe";

            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[3].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[3].HeaderText = "Description";

            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[4].HeaderText = "Actie";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[4].HeaderText = "Action";

            // Column 5 is the edit button. CellClick opens the detail panel only for this column
            // index, so moving the column breaks editing.
            Globals.glForm1.dgvButton.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[5].HeaderText = "Editeren";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[5].HeaderText = "Editer";

            // Column 6 carries the delete captions; CellClick does nothing for it.
            Globals.glForm1.dgvButton.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1)
                Globals.glForm1.dgvButton.Columns[6].HeaderText = "Wissen";
            if (Form1.SettingsVars[0].Taal == 2)
                Globals.glForm1.dgvButton.Columns[6].HeaderText = "Effacer";

            // Parameters kolommen
            for (int i = 0; i < 6; i++)
            {
                // The loop covers indices 0 to 5, so the fixed-size and no-sort settings are
                // applied to those six columns.
                Globals.glForm1.dgvButton.Columns[i].Resizable = DataGridViewTriState.False;
                Globals.glForm1.dgvButton.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Nr.
            Globals.glForm1.dgvButton.Columns[0].ReadOnly = true;

            // Groep, Omschrijving, Actie
            for (int i = 2; i < 5; i++)
            {
                // With columns 0 and 2–4 read-only, column 1 (the button name) is the single text
                // column editable in place; its edits are stored by CellEndEdit.
                Globals.glForm1.dgvButton.Columns[i].ReadOnly = true;
            }

            // Breedte kolommen
            Globals.glForm1.dgvButton.Columns[0].Width = 30;
            // The widths total 530 pixels across the seven columns.
            Globals.glForm1.dgvButton.Columns[1].Width = 120;
            Globals.glForm1.dgvButton.Columns[2].Width = 100;
            Globals.glForm1.dgvButton.Columns[3].Width = 100;
            Globals.glForm1.dgvButton.Columns[4].Width = 80;
            Globals.glForm1.dgvButton.Columns[5].Width = 50;
            Globals.glForm1.dgvButton.Columns[6].Width = 50;

            // Aantal rijen: 20 buttons, no new-row line (a rebuilt grid need not get one back)
            dgv.AllowUserToAddRows = false;
            // Every fill and click method indexes rows 0 to 19 directly, so exactly 20 rows must
            // exist.
            for (int i = 0; i < 20; ++i) 
                dgv.Rows.Add();

            // Tekst knoppen Editeren en Wissen
            for (int i = 0; i < 20; i++)
            {
                // Every row from 0 to 19 gets the button captions.
                if (Form1.SettingsVars[0].Taal == 1)
                    Globals.glForm1.dgvButton.Rows[i].Cells[5].Value = "Editeren";
                if (Form1.SettingsVars[0].Taal == 2)
                    Globals.glForm1.dgvButton.Rows[i].Cells[5].Value = "Editer";

                if (Form1.SettingsVars[0].Taal == 1)
                    Globals.glForm1.dgvButton.Rows[i].Cells[6].Value = "Wissen";
                if (Form1.SettingsVars[0].Taal == 2)
                    Globals.glForm1.dgvButton.Rows[i].Cells[6].Value = "Effacer";
            }

            // Achtergrond grid
            dgv.RowsDefaultCellStyle.BackColor = Color.White;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGoldenrodYellow;

            // Vul de tickcount combobox. Hiermee wordt de tijd bepaald dat het ventilatorfunctielogo afgebeeld wordt op een
            // df55/df77 module na bediening van een functietoets met toegewezen ventilatorfunctie.
            cmb.Items.Clear();
            // Ten entries in half-second steps: index i stands for (i + 1) × 0.5 s, so index 3 is
            // 2 sec. Tijd2FunctieVullen and Tijd2FunctieChanged translate indices 0–9 to and from
            // a stored value, so the item list and both tables must change together. The items
            // must exist before Tijd2FunctieVullen sets SelectedIndex, because WinForms rejects an
            // index past the item count.
            cmb.Items.Add("0.5 sec.");
            cmb.Items.Add("1 sec.");
            cmb.Items.Add("1.5 sec.");
            cmb.Items.Add("2 sec.");
            cmb.Items.Add("2.5 sec.");
            cmb.Items.Add("3 sec.");
            cmb.Items.Add("3.5 sec.");
            cmb.Items.Add("4 sec.");
            cmb.Items.Add("4.5 sec.");
            cmb.Items.Add("5 sec.");

            // Vul drukknoppen Max
            ButtonGridFillMax(fun);

            // Drukknoppenfunctie Tijd 2 met gekoppelde functietoets laden
            Tijd2FunctieVullen();
        }

        // Grid Drukknoppenfunctie van groepen/omschrijving vullen
        public void ButtonGridFillMax(int fun)
        {
            // Fills the grid from DrukknopVars for one function page. A first pass writes the
            // number and button name. A second pass decodes each of the 20 records at index fun *
            // 20 + i, turning its Adres, Uitgang and Actie bytes into group, description and
            // action text. Adres minus 65 gives m: below 18 is a module output slot, 18, 19, 20
            // and 22 are central-unit lists, and 95 to 98 are Art-Sound. ButtonSaveMax writes the
            // codes this method reads back.
            DataGridView dgv = Globals.glForm1.dgvButton;

            int m, uit, groep;
            // mtype is not reset per row. If no configuration slot matches a record's address, the
            // type found for an earlier row, or 0, decides how its action is shown.
            int mtype = 0;
            int uitvoer;

            // Numbers and names are written for all 20 rows before any record is decoded.
            for (int i = 0; i < 20; i++)
            {
                dgv.Rows[i].Cells[0].Value = System.Convert.ToString(i + 1); // Nr.
                // Central-unit names come from the Max field; ButtonGridFillMod picks fields A to
                // R instead.
                dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].Max; // Eigen tekst
            }

            for (int i = 0; i < 20; i++)
            {
                // Example: page 1, row 3 reads DrukknopVars[23]. Address bytes 42 and 255 count as
                // empty, and the row then shows "-" in columns 2 to 4.
                if (Form1.DrukknopVars[fun * 20 + i].Adres != 42 && Form1.DrukknopVars[fun * 20 + i].Adres != 255)
                {
                    // Example: Adres 67 gives m = 2, the third module's block, and Adres 83 gives
                    // m = 18, the Sferen list.
                    m = (System.Convert.ToInt16(Form1.DrukknopVars[fun * 20 + i].Adres) - 65);
                    uit = Form1.DrukknopVars[fun * 20 + i].Uitgang;
                    uitvoer = Form1.DrukknopVars[fun * 20 + i].Actie;

                    // Address codes whose m matches none of the branches below, such as m = 21,
                    // leave columns 2 to 4 as they were.
                    if (m < 18)
                    {
                        // Zoek moduletype
                        for (int j = 0; j < 18; j++)
                        {
                            // Configuration slots are not ordered by address, so the module type
                            // comes from a scan for the slot holding the same address.
                            if (Form1.ConfigVars[j].Adres == Form1.DrukknopVars[fun * 20 + i].Adres)
                            {
                                mtype = Form1.ConfigVars[j].Type;
                                break;
                            }
                        }

                        // Groep lezen uit array
                        groep = Form1.UitgangVars[m * 12 + System.Convert.ToInt32(uit)].Groep;
                        // UitgangVars keeps 12 entries per module slot, at m * 12 + output.
                        // Example: m = 2, output 5 reads entry 29. Group 255 shows "-"; any other
                        // value indexes GroepTypeVars for the group name.
                        if (groep == 255)
                            dgv.Rows[i].Cells[2].Value = "-";
                        else
                            dgv.Rows[i].Cells[2].Value = Form1.GroepTypeVars[groep].Groep; // Drukknopfunctie

                        // Omschrijving
                        dgv.Rows[i].Cells[3].Value = Form1.UitgangVars[m * 12 + System.Convert.ToInt32(uit)].Omschrijving;

                        // The action byte is decoded per module type. Types 3 and 8, and types not
                        // listed, leave column 4 untouched.
                        switch (mtype)
                        {
                
                            case 0:     // DF11/DF12
                            case 4:     // BT55
                            case 5:
                            case 6:
                            case 7:
                                if (uitvoer == System.Convert.ToByte("0"))
                                    dgv.Rows[i].Cells[4].Value = Taal.Uit;
                                if (uitvoer == System.Convert.ToByte("1"))
                                    dgv.Rows[i].Cells[4].Value = Taal.Aan;
                                if (uitvoer == System.Convert.ToByte("2"))
                                    dgv.Rows[i].Cells[4].Value = "Toggle";
                                break;
                            case 1:     // DRC55/DRC77/DRD55/DRD77
                            case 11:
                                if (uitvoer == System.Convert.ToByte("0"))
                                    dgv.Rows[i].Cells[4].Value = Taal.Uit;
                                if (uitvoer == System.Convert.ToByte("1"))
                                    dgv.Rows[i].Cells[4].Value = Taal.Aan;
                                if (uitvoer == System.Convert.ToByte("2"))
                                    dgv.Rows[i].Cells[4].Value = "Toggle";
                                // Values above 2 are a dim level, so Actie 50 shows "Dim 50%". Dim
                                // levels come from ButtonSaveMax parsing "Dim NN%".
                                if (System.Convert.ToInt32(uitvoer) > 2)
                                    dgv.Rows[i].Cells[4].Value = "Dim " + uitvoer + "%";
                                break;
                            case 2:     // DF33/DF44
                                if (uitvoer == System.Convert.ToByte("99"))
                                    dgv.Rows[i].Cells[4].Value = Taal.Basis;
                                // Adding 100 and keeping characters 1–2 pads the value to two
                                // digits: 21 becomes "121" then "21", and 5 becomes "105" then
                                // "05", giving "Set 05°C". Value 99 is shown as the base setting
                                // instead.
                                if (System.Convert.ToInt32(uitvoer) < 99)
                                    dgv.Rows[i].Cells[4].Value = "Set " + System.Convert.ToString(uitvoer + 100).Substring(1, 2) + "°C";
                                break;
                            case 3:     // BT33
                                break;
                            case 8:     // TC33
                                break;
                        }
                    }

                    // Sferen (MAX) m = 18
                    if (m == 18)
                    {
                        // uit is a zero-based list number shown one higher: uit 4 shows "5 - "
                        // plus DescriptionSferenVars[4].Name. The action is shown as Oproepen
                        // whatever the action byte holds.
                        dgv.Rows[i].Cells[2].Value = Taal.Sferen;
                        dgv.Rows[i].Cells[3].Value = System.Convert.ToString(uit + 1) + " - "
                            + Form1.DescriptionSferenVars[uit].Name;
                        dgv.Rows[i].Cells[4].Value = Taal.Oproepen;
                    }

                    // Tempsferen m = 19
                    if (m == 19)
                    {
                        // Uses the same numbering as Sferen, but the action byte is decoded as 0
                        // off, 1 on and 2 Toggle.
                        dgv.Rows[i].Cells[2].Value = Taal.Tempsferen;
                        dgv.Rows[i].Cells[3].Value = System.Convert.ToString(uit + 1) + " - "
                            + Form1.DescriptionTempsferenVars[uit].Name;
                        if (uitvoer == System.Convert.ToByte("0"))
                            dgv.Rows[i].Cells[4].Value = Taal.Uit;
                        if (uitvoer == System.Convert.ToByte("1"))
                            dgv.Rows[i].Cells[4].Value = Taal.Aan;
                        if (uitvoer == System.Convert.ToByte("2"))
                            dgv.Rows[i].Cells[4].Value = "Toggle";
                    }

                    // Programmaties m = 22
                    if (m == 22)
                    {
                        // Programmaties use m = 22, which ButtonSaveMax stores as address 87.
                        dgv.Rows[i].Cells[2].Value = Taal.Programmaties;
                        dgv.Rows[i].Cells[3].Value = System.Convert.ToString(uit + 1) + " - "
                            + Form1.DescriptionProgVars[uit].Name;
                        if (uitvoer == System.Convert.ToByte("0"))
                            dgv.Rows[i].Cells[4].Value = Taal.Uit;
                        if (uitvoer == System.Convert.ToByte("1"))
                            dgv.Rows[i].Cells[4].Value = Taal.Aan;
                        if (uitvoer == System.Convert.ToByte("2"))
                            dgv.Rows[i].Cells[4].Value = "Toggle";
                    }

                    // Max Tempsferen m = 20
                    if (m == 20)
                    {
                        // Max Tempsferen use m = 20, stored as address 85; numbering and action
                        // decoding match Tempsferen.
                        dgv.Rows[i].Cells[2].Value = Taal.MaxTempsferen;
                        dgv.Rows[i].Cells[3].Value = System.Convert.ToString(uit + 1) + " - "
                            + Form1.DescriptionMaxTempsferenVars[uit].Name;
                        if (uitvoer == System.Convert.ToByte("0"))
                            dgv.Rows[i].Cells[4].Value = Taal.Uit;
                        if (uitvoer == System.Convert.ToByte("1"))
                            dgv.Rows[i].Cells[4].Value = Taal.Aan;
                        if (uitvoer == System.Convert.ToByte("2"))
                            dgv.Rows[i].Cells[4].Value = "Toggle";
                    }
                    // Art-Sound m = 95 tm 98
                    if (m >= 95 && m <= 98)
                    {
                        // For Art-Sound the address selects the device, ArtSoundVars[m - 95], and
                        // the output byte, not the action byte, holds the function: 2 Toggle, 3
                        // Volume+, 4 Volume-, 5 Source+. ButtonSaveMax writes address 160 + i,
                        // which becomes 95 + i after subtracting 65.
                        dgv.Rows[i].Cells[2].Value = Taal.ArtSound;
                        dgv.Rows[i].Cells[3].Value = Form1.ArtSoundVars[( m - 95)].Name;
                        if (uit == System.Convert.ToByte("2"))
                            dgv.Rows[i].Cells[4].Value = "Toggle";
                        if (uit == System.Convert.ToByte("3"))
                            dgv.Rows[i].Cells[4].Value = "Volume+";
                        if (uit == System.Convert.ToByte("4"))
                            dgv.Rows[i].Cells[4].Value = "Volume-";
                        if (uit == System.Convert.ToByte("5"))
                            dgv.Rows[i].Cells[4].Value = "Source+";
                    }
                }
                else
                {
                    // An empty record shows "-" for group, description and action. CellClick tests
                    // column 2 for "-" to skip preselection.
                    dgv.Rows[i].Cells[2].Value = "-";
                    dgv.Rows[i].Cells[3].Value = "-";
                    dgv.Rows[i].Cells[4].Value = "-";
                }
            }
        }

        // Drukknoppenfunctie Tijd 2 vullen
        public void Tijd2FunctieVullen()
        {
            // Maps the value stored in DrukknopVars[40].Adres to combo index 0–9, the inverse of
            // Tijd2FunctieChanged. A value outside the ten listed leaves the current selection as
            // it is. The combo must already hold its ten items, which ButtonGrid adds just before
            // calling this.
            ToolStripComboBox cmb = Globals.glForm1.tscmbTijd2Functie;
            // Gegevens in combobox laden

            if (Form1.DrukknopVars[40].Adres == 23) cmb.SelectedIndex = 0;
            if (Form1.DrukknopVars[40].Adres == 48) cmb.SelectedIndex = 1;
            if (Form1.DrukknopVars[40].Adres == 64) cmb.SelectedIndex = 2;
            if (Form1.DrukknopVars[40].Adres == 98) cmb.SelectedIndex = 3;
            if (Form1.DrukknopVars[40].Adres == 123) cmb.SelectedIndex = 4;
            if (Form1.DrukknopVars[40].Adres == 148) cmb.SelectedIndex = 5;
            if (Form1.DrukknopVars[40].Adres == 173) cmb.SelectedIndex = 6;
            if (Form1.DrukknopVars[40].Adres == 198) cmb.SelectedIndex = 7;
            if (Form1.DrukknopVars[40].Adres == 223) cmb.SelectedIndex = 8;
            if (Form1.DrukknopVars[40].Adres == 248) cmb.SelectedIndex = 9;
        }

        // Grid Drukknoppenfunctie van groepen/omschrijving vullen
        public void ButtonGridFillMod(int fun, int adres)
        {
            // Module-file counterpart of ButtonGridFillMax. Names come from the NameButtonVars
            // field chosen by adres, and records from row adres of ModGegevens, three bytes per
            // button and 60 per page. Module outputs are decoded as in the central-unit version;
            // beyond those, only Sferen (m = 18) and Art-Sound (95–98) are recognised, matching
            // the groups CellClick offers when adres is not 99. Exceptions are caught and reported
            // instead of propagating.
            DataGridView dgv = Globals.glForm1.dgvButton;

            int m, uit, groep, j;
            int mtype = 0;
            int uitvoer;

            // The try covers both passes, so an exception in one row stops the filling of the
            // remaining rows.
            try
            {
                for (int i = 0; i < 20; i++)
                {
                    dgv.Rows[i].Cells[0].Value = System.Convert.ToString(i + 1); // Nr.
                    // adres 0–17 selects fields A to R; any other value leaves the name cell as it
                    // was.
                    switch (adres)
                    {
                        case 0:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].A;
                            break;
                        case 1:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].B;
                            break;
                        case 2:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].C;
                            break;
                        case 3:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].D;
                            break;
                        case 4:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].E;
                            break;
                        case 5:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].F;
                            break;
                        case 6:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].G;
                            break;
                        case 7:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].H;
                            break;
                        case 8:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].I;
                            break;
                        case 9:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].J;
                            break;
                        case 10:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].K;
                            break;
                        case 11:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].L;
                            break;
                        case 12:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].M;
                            break;
                        case 13:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].N;
                            break;
                        case 14:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].O;
                            break;
                        case 15:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].P;
                            break;
                        case 16:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].Q;
                            break;
                        case 17:
                            dgv.Rows[i].Cells[1].Value = Form1.NameButtonVars[i].R;
                            break;
                    }
                }

                for (int i = 0; i < 20; i++)
                {
                    // Button i of page fun starts at byte fun * 60 + i * 3, holding address, then
                    // output, then action. Example: page 1, button 2 uses bytes 66, 67 and 68.
                    // Address bytes 42 and 255 mark an unused button.
                    if (Form1.ModGegevens[adres, fun * 60 + i * 3] != 42 && Form1.ModGegevens[adres, fun * 60 + i * 3] != 255)
                    {
                        // Omzetten naar adres
                        m = (System.Convert.ToInt16(Form1.ModGegevens[adres, fun * 60 + i * 3]) - 65);
                        // Uitgang
                        uit = Form1.ModGegevens[adres, fun * 60 + i * 3 + 1];
                        // Actie
                        uitvoer = Form1.ModGegevens[adres, fun * 60 + i * 3 + 2];

                        // As in ButtonGridFillMax, m below 18 is a module output slot, and the
                        // type lookup and action decoding are the same.
                        if (m < 18)
                        {
                            // Zoek moduletype
                            for (j = 0; j < 18; j++)
                            {
                                if (Form1.ConfigVars[j].Adres == Form1.ModGegevens[adres, fun * 60 + i * 3])
                                {
                                    mtype = Form1.ConfigVars[j].Type;
                                    break;
                                }
                            }

                            // Groep lezen uit array
                            groep = Form1.UitgangVars[m * 12 + System.Convert.ToInt32(uit)].Groep;
                            if (groep == 255)
                                dgv.Rows[i].Cells[2].Value = "-";
                            else
                                dgv.Rows[i].Cells[2].Value = Form1.GroepTypeVars[groep].Groep; // Drukknopfunctie

                            // Omschrijving
                            dgv.Rows[i].Cells[3].Value = Form1.UitgangVars[m * 12 + System.Convert.ToInt32(uit)].Omschrijving;

                            switch (mtype)
                            {
                                case 0:     // DF11/DF12
                                case 4:     // BT55
                                case 5:
                                case 6:
                                case 7:
                                    if (uitvoer == System.Convert.ToByte("0"))
                                        dgv.Rows[i].Cells[4].Value = Taal.Uit;
                                    if (uitvoer == System.Convert.ToByte("1"))
                                        dgv.Rows[i].Cells[4].Value = Taal.Aan;
                                    if (uitvoer == System.Convert.ToByte("2"))
                                        dgv.Rows[i].Cells[4].Value = "Toggle";
                                    break;
                                case 1:     // DRC55/DRC77/DRD55/DRD77
                                case 11:
                                    if (uitvoer == System.Convert.ToByte("0"))
                                        dgv.Rows[i].Cells[4].Value = Taal.Uit;
                                    if (uitvoer == System.Convert.ToByte("1"))
                                        dgv.Rows[i].Cells[4].Value = Taal.Aan;
                                    if (uitvoer == System.Convert.ToByte("2"))
                                        dgv.Rows[i].Cells[4].Value = "Toggle";
                                    if (System.Convert.ToInt32(uitvoer) > 2)
                                        dgv.Rows[i].Cells[4].Value = "Dim " + uitvoer + "%";
                                    break;
                                case 2:     // DF33/DF44
                                    if (uitvoer == System.Convert.ToByte("99"))
                                        dgv.Rows[i].Cells[4].Value = Taal.Basis;
                                    if (System.Convert.ToInt32(uitvoer) < 99)
                                        dgv.Rows[i].Cells[4].Value = "Set " + System.Convert.ToString(uitvoer + 100).Substring(1, 2) + "°C";
                                    break;
                                case 3:     // BT33
                                    break;
                                case 8:     // TC33
                                    break;
                            }
                        }

                        // Sferen (MAX) m = 18
                        if (m == 18)
                        {
                            // Other central-unit codes (m = 19, 20, 22) are not decoded here, so
                            // such bytes leave columns 2 to 4 as they were.
                            dgv.Rows[i].Cells[2].Value = Taal.Sferen;
                            // Catch lege omschrijving (bij modules bestand), toon dan alleen nr sfeer
                            if (Form1.DescriptionSferenVars[uit].Name != "-" && Form1.DescriptionSferenVars[uit].Name != "")
                                dgv.Rows[i].Cells[3].Value = System.Convert.ToString(uit + 1) + " - "
                                    + Form1.DescriptionSferenVars[uit].Name;
                            else
                                dgv.Rows[i].Cells[3].Value = System.Convert.ToString(uit + 1) + " - -";
                            dgv.Rows[i].Cells[4].Value = Taal.Oproepen;
                        }

                        // Art-Sound m = 95 tm 98
                        if (m >= 95 && m <= 98)
                        {
                            dgv.Rows[i].Cells[2].Value = Taal.ArtSound;
                            dgv.Rows[i].Cells[3].Value = Form1.ArtSoundVars[(m - 95)].Name;
                            if (uit == System.Convert.ToByte("2"))
                                dgv.Rows[i].Cells[4].Value = "Toggle";
                            if (uit == System.Convert.ToByte("3"))
                                dgv.Rows[i].Cells[4].Value = "Volume+";
                            if (uit == System.Convert.ToByte("4"))
                                dgv.Rows[i].Cells[4].Value = "Volume-";
                            if (uit == System.Convert.ToByte("5"))
                                dgv.Rows[i].Cells[4].Value = "Source+";
                        }
                    }
                    else
                    {
                        dgv.Rows[i].Cells[2].Value = "-";
                        dgv.Rows[i].Cells[3].Value = "-";
                        dgv.Rows[i].Cells[4].Value = "-";
                    }
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // Catch corrupt bestand
                if (Form1.SettingsVars[0].Taal == 1) 
                    System.Windows.Forms.MessageBox.Show("De gegevens van dit MOD bestand zijn corrupt !\n\n Probeer de gegevens terug te lezen vanuit de module",
                        "Foutmelding"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand); 
                else 
                    System.Windows.Forms.MessageBox.Show("Les données de ce fichier MOD sont corrupt !\n\n Essayez de lire les données du module", 
                        "Erreur"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand);
                
                // Maak alles leeg
                for (int i = 0; i < 20; i++)
                {
                    // Only ArgumentOutOfRangeException reaches this handler, which blanks columns
                    // 2 to 4 of every row with empty text. An array index past its end raises
                    // IndexOutOfRangeException instead; that falls to the general handler below
                    // and leaves the rows already written in place.
                    dgv.Rows[i].Cells[2].Value = "";
                    dgv.Rows[i].Cells[3].Value = "";
                    dgv.Rows[i].Cells[4].Value = "";
                }
                
            }
            catch(System.Exception e)
            {
                // Any other exception shows just its message, and the grid keeps whatever was
                // filled before it.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        // Als er geklikt wordt op een cel in de DataGridView Drukknoppen
        public void CellClick(int kol, int row, int fun, int adres)
        {
            // Opens the edit panel for one button when column 5 is clicked. Row and page are
            // stored first, on every click, for the later save. The group list is rebuilt from the
            // groups of all outputs of present modules, plus Sferen and Art-Sound, plus three
            // central-unit groups when adres is 99. The row's current group, description and
            // action are then selected in that order, because each selection fills the next list.
            knop = row;
            functie = fun;
            
            ListBox lbGroep = Globals.glForm1.lbButtonGroep;
            ListBox lbOmschrijving = Globals.glForm1.lbButtonOmschrijving;
            ListBox lbActie = Globals.glForm1.lbButtonActie;
            DataGridView dgv = Globals.glForm1.dgvButton;
            Panel panel = Globals.glForm1.panButtonDetail;
            Label lbl = Globals.glForm1.lblDrukknopDetail;

            // aantal is not reset per slot, so a module type missing from the switch reuses the
            // previous slot's output count.
            int aantal = 0;

            if (kol == 5 && kol != -1)
            {
                lbGroep.Items.Clear();
                lbOmschrijving.Items.Clear();
                lbActie.Items.Clear();

                if (Form1.SettingsVars[0].Taal == 1)
                    lbl.Text = "Drukknop " + (row + 1);
                if (Form1.SettingsVars[0].Taal == 2)
                    lbl.Text = "Bouton " + (row + 1);

                // Aantal in list
                int m;
                // Slots are visited in order 0 to 17, so group names appear in the order in which
                // their first output is found.
                for (int i = 0; i < 18; i++)
                {
                    // m is computed before the '*' test. For an empty slot it is 42 − 65 = −23,
                    // but it is not used then.
                    m = System.Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65;
                    if (Form1.ConfigVars[i].Adres != System.Convert.ToChar("*"))
                    {
                        // Outputs per module type: 0 → 12, 1 → 4, 2 → 9, 3 → 0, 4 → 12, 5 → 12, 6
                        // → 4, 7 → 1, 8 → 0, 11 → 8. ButtonGroepClick, ButtonSaveMax and
                        // ButtonSaveMod repeat this table, so all four must agree, and no count
                        // may exceed the 12 entries each slot owns in UitgangVars.
                        switch (Form1.ConfigVars[i].Type)
                        {
                            case 0:
                                aantal = 12;
                                break;
                            case 1:
                                aantal = 4;
                                break;
                            case 2:
                                aantal = 9;
                                break;
                            case 3:
                                aantal = 0;
                                break;
                            case 4:
                                aantal = 12;
                                break;
                            case 5:
                                aantal = 12;
                                break;
                            case 6:
                                aantal = 4;
                                break;
                            case 7:
                                aantal = 1;
                                break;
                            case 8:
                                aantal = 0;
                                break;
                            case 11:
                                aantal = 8;
                                break;
                        }

                        for (int k = 0; k < aantal; k++)
                        {
                            // Bij ongebruikte uitgang groepnummer alsnog instellen
                            if (Form1.UitgangVars[m * 12 + k].Groep == 0)
                            {
                                // An output with group 0 gets the default group of its type,
                                // GroepTypeVars index Type * 20, written back to UitgangVars, so
                                // opening the editor changes the shared data. Example: a type 1
                                // output gets group 20. For type 0 the value stays 0, so the
                                // following test skips it. For other types the next test adds the
                                // same name again, which ButtonGroepAdd ignores.
                                ButtonGroepAdd(Form1.GroepTypeVars[Form1.UitgangVars[m * 12 + k].Groep + (Form1.ConfigVars[i].Type * 20)].Groep);
                                Form1.UitgangVars[m * 12 + k].Groep = System.Convert.ToByte(Form1.ConfigVars[i].Type * 20);
                            }

                            if (Form1.UitgangVars[m * 12 + k].Groep != 0)
                            {
                                try
                                {
                                    // A group index that GroepTypeVars cannot resolve throws; the
                                    // catch skips that output and the list continues.
                                    ButtonGroepAdd(Form1.GroepTypeVars[Form1.UitgangVars[m * 12 + k].Groep].Groep);
                                }
                                catch
                                { }
                            }
                        }
                    }
                }
                // Speciale uitgangen
                ButtonGroepAdd(Taal.Sferen);

                // Tempsferen, Programmaties and Max Tempsferen are offered only for the central
                // unit, adres 99, and ButtonSaveMod has no branch for them.
                if (adres == 99)
                {
                    ButtonGroepAdd(Taal.Tempsferen);
                    ButtonGroepAdd(Taal.Programmaties);
                    ButtonGroepAdd(Taal.MaxTempsferen);
                }

                ButtonGroepAdd(Taal.ArtSound);

                // Opmaak
                try
                {
                    // A null cell makes ToString throw, and the empty catch then skips
                    // preselection while the panel still opens. The three calls must run in the
                    // order group, description, action, since ButtonGroepClick fills the
                    // description list and ButtonOmschrijvingClick fills the action list.
                    if (dgv.Rows[row].Cells[2].Value.ToString() != "-")
                    {
                        string keuze = dgv.Rows[row].Cells[2].Value.ToString();
                        ButtonGroepClick(keuze);
                        keuze = dgv.Rows[row].Cells[3].Value.ToString();
                        ButtonOmschrijvingClick(keuze);
                        keuze = dgv.Rows[row].Cells[4].Value.ToString();
                        ButtonActieClick(keuze);
                    }
                }
                catch { }
                Globals.glForm1.panButtonDetail.Visible = true;
            }
        }

        // Grid Drukknoppenfunctie van groepen/omschrijving vullen na editeren Naam knop
        public void CellEndEdit(int row, int adres)
        {
            // Stores the text of the edited cell as a button name in the NameButtonVars field
            // chosen by adres: 99 for Max, 0–17 for A to R. The grid cell already shows the text,
            // so no redraw is done.
            DataGridView dgv = Globals.glForm1.dgvButton;

            string temp;
            try
            {
                // The value comes from CurrentCell, not from row, so the call must happen while
                // the edited cell is still current. A null value makes ToString throw, and "-" is
                // stored instead.
                temp = dgv.CurrentCell.Value.ToString();
            }
            catch
            {
                temp = "-";
            }

            switch (adres)
            {
                case 99:
                    Form1.NameButtonVars[row].Max = temp;
                    break;
                case 0:
                    Form1.NameButtonVars[row].A = temp;
                    break;
                case 1:
                    Form1.NameButtonVars[row].B = temp;
                    break;
                case 2:
                    Form1.NameButtonVars[row].C = temp;
                    break;
                case 3:
                    Form1.NameButtonVars[row].D = temp;
                    break;
                case 4:
                    Form1.NameButtonVars[row].E = temp;
                    break;
                case 5:
                    Form1.NameButtonVars[row].F = temp;
                    break;
                case 6:
                    Form1.NameButtonVars[row].G = temp;
                    break;
                case 7:
                    Form1.NameButtonVars[row].H = temp;
                    break;
                case 8:
                    Form1.NameButtonVars[row].I = temp;
                    break;
                case 9:
                    Form1.NameButtonVars[row].J = temp;
                    break;
                case 10:
                    Form1.NameButtonVars[row].K = temp;
                    break;
                case 11:
                    Form1.NameButtonVars[row].L = temp;
                    break;
                case 12:
                    Form1.NameButtonVars[row].M = temp;
                    break;
                case 13:
                    Form1.NameButtonVars[row].N = temp;
                    break;
                case 14:
                    Form1.NameButtonVars[row].O = temp;
                    break;
                case 15:
                    Form1.NameButtonVars[row].P = temp;
                    break;
                case 16:
                    Form1.NameButtonVars[row].Q = temp;
                    break;
                case 17:
                    Form1.NameButtonVars[row].R = temp;
                    break;
            }
            // Both name-edit methods set EditVars[23].File to 1 on every call, even when adres
            // matches no case.
            Form1.EditVars[23].File = 1;
        }

        // Grid Drukknoppenfunctie van groepen/omschrijving vullen na dialoog variabel
        public void TextDiagButtonNameEdit(int row, int adres, string tekst)
        {
            // Uses the same mapping as CellEndEdit, but the name comes from tekst; the grid cell
            // is not touched here.
            DataGridView dgv = Globals.glForm1.dgvButton;

            switch (adres)
            {
                case 99:
                    Form1.NameButtonVars[row].Max = tekst;
                    break;
                case 0:
                    Form1.NameButtonVars[row].A = tekst;
                    break;
                case 1:
                    Form1.NameButtonVars[row].B = tekst;
                    break;
                case 2:
                    Form1.NameButtonVars[row].C = tekst;
                    break;
                case 3:
                    Form1.NameButtonVars[row].D = tekst;
                    break;
                case 4:
                    Form1.NameButtonVars[row].E = tekst;
                    break;
                case 5:
                    Form1.NameButtonVars[row].F = tekst;
                    break;
                case 6:
                    Form1.NameButtonVars[row].G = tekst;
                    break;
                case 7:
                    Form1.NameButtonVars[row].H = tekst;
                    break;
                case 8:
                    Form1.NameButtonVars[row].I = tekst;
                    break;
                case 9:
                    Form1.NameButtonVars[row].J = tekst;
                    break;
                case 10:
                    Form1.NameButtonVars[row].K = tekst;
                    break;
                case 11:
                    Form1.NameButtonVars[row].L = tekst;
                    break;
                case 12:
                    Form1.NameButtonVars[row].M = tekst;
                    break;
                case 13:
                    Form1.NameButtonVars[row].N = tekst;
                    break;
                case 14:
                    Form1.NameButtonVars[row].O = tekst;
                    break;
                case 15:
                    Form1.NameButtonVars[row].P = tekst;
                    break;
                case 16:
                    Form1.NameButtonVars[row].Q = tekst;
                    break;
                case 17:
                    Form1.NameButtonVars[row].R = tekst;
                    break;
            }
            Form1.EditVars[23].File = 1;
        }

        // Drukknoppoverzicht, listbox gevuld met groepen
        private void ButtonGroepAdd(string gr)
        {
            // Appends a group name unless an item with the same text already exists, so the list
            // keeps first-seen order without duplicates. The comparison uses exact, case-sensitive
            // string equality.
            ListBox lbGroep = Globals.glForm1.lbButtonGroep;

            if (lbGroep.Items.Count == 0)
            {
                lbGroep.Items.Add(gr);
            }
            else
            {

                for (int j = 0; j < lbGroep.Items.Count; j++)
                {
                    lbGroep.SelectedItem = 0;
                    if (gr == lbGroep.Items[j].ToString())
                        return;
                }
                lbGroep.Items.Add(gr);
            }
        }

        // Als er in de ListBox Group van Drukknop een keus wordt gemaakt
        private void ButtonGroepClick(string keuze)
        {
            // Selects the chosen group, then refills the description list. For module groups it
            // adds the descriptions of every output of a present module whose group name equals
            // keuze, kept sorted. For Sferen, Tempsferen, Programmaties and Max Tempsferen it adds
            // the numbers that exist, as "n - name"; for Art-Sound it adds the four device names.
            // The action list is cleared and left for ButtonOmschrijvingClick.
            ListBox lbGroep = Globals.glForm1.lbButtonGroep;
            ListBox lbOmschrijving = Globals.glForm1.lbButtonOmschrijving;
            ListBox lbActie = Globals.glForm1.lbButtonActie;

            int aantal = 0;
            int m;
            
            // Toon keuze combobox
            for (int i = 0; i < lbGroep.Items.Count; i++)
            {
                if (lbGroep.Items[i].ToString() == keuze)
                {
                    lbGroep.SetSelected(i, true);
                    break;
                }
            }

            // Clearing both lists means choosing a group discards any shown actions until a
            // description is chosen.
            lbOmschrijving.Items.Clear();
            lbActie.Items.Clear();

            for (int i = 0; i < 18; i++)
            {
                m = System.Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65;
                if (Form1.ConfigVars[i].Adres != System.Convert.ToChar("*"))
                {
                    switch (Form1.ConfigVars[i].Type)
                    {
                        case 0:     // DF11/DF12
                            aantal = 12;
                            break;
                        case 1:     // DRC55/DRC77
                            aantal = 4;
                            break;
                        case 2:     // DF33/DF44
                            aantal = 9;
                            break;
                        case 3:     // BT33
                            aantal = 0;
                            break;
                        case 4:     // BT55
                            aantal = 12;
                            break;
                        case 5:     // BT555
                            aantal = 12;
                            break;
                        case 6:     // BT557
                            aantal = 4;
                            break;
                        case 7:     // BT553
                            aantal = 1;
                            break;
                        case 8:     // TC33
                            aantal = 0;
                            break;
                        case 11:    // DRD55/DRD77
                            aantal = 8;
                            break;
                    }

                    // Output j of slot m is UitgangVars entry m * 12 + j.
                    for (int j = 0; j < aantal; j++)
                    {
                        try
                        {
                            // A group index outside GroepTypeVars throws, and the catch skips that
                            // output. Descriptions shared by outputs in one group appear once per
                            // output.
                            if (Form1.GroepTypeVars[Form1.UitgangVars[(m * 12) + j].Groep].Groep == keuze)
                            {
                                lbOmschrijving.Items.Add(Form1.UitgangVars[(m * 12) + j].Omschrijving);
                                lbOmschrijving.Sorted = true;
                            }
                        }
                        catch { }
                    }
                }
            }

            // Sferen (MAX) m = 18
            if (keuze == Taal.Sferen)
            {
                // For each number 0 to 99, a scan of the 511 SferenVars entries checks whether
                // some entry has Nr equal to that number. Only those numbers are listed, shown one
                // higher. Example: entries with Nr 0 and 4 list "1 - ..." and "5 - ...".
                for (int i = 0; i < 100; i++)
                {
                    int sf = 0;
                    for (int j = 0; j < 511; j++)
                    {
                        sf = 0;
                        if (Form1.SferenVars[j].Nr == i)
                        // Sfeer bestaat
                        {
                            sf = 1;
                            break;
                        }
                    }

                    if (sf == 1)
                    {
                        lbOmschrijving.Items.Add(System.Convert.ToString(i + 1) + " - " 
                                     + Form1.DescriptionSferenVars[i].Name);
                        // Numbered lists switch sorting off because string order would put "10 -
                        // ..." before "2 - ..."; items are added in ascending number order.
                        lbOmschrijving.Sorted = false;
                    }
                }
            }

            // Tempsferen (MAX) m = 19
            if (keuze == Taal.Tempsferen)
            {
                // Applies the same existence test over 40 TempsferenVars entries for numbers 0 to
                // 39.
                for (int i = 0; i < 40; i++)
                {
                    int ts = 0;
                    for (int j = 0; j < 40; j++)
                    {
                        ts = 0;
                        if (Form1.TempsferenVars[j].Nr == i)
                        {
                            ts = 1;
                            break;
                        }
                    }

                    if (ts == 1)
                    {
                        lbOmschrijving.Items.Add(System.Convert.ToString(i + 1) + " - "
                                        + Form1.DescriptionTempsferenVars[i].Name);
                        lbOmschrijving.Sorted = false;
                    }
                }
            }

            // Programmaties (MAX) m = 22
            if (keuze == Taal.Programmaties)
            {
                // Applies the same existence test over 255 ProgVars entries for numbers 0 to 254.
                for (int i = 0; i < 255; i++)
                {
                    int pr = 0;
                    for (int j = 0; j < 255; j++)
                    {
                        pr = 0;
                        if (Form1.ProgVars[j].Nr == i)
                        {
                            pr = 1;
                            break;
                        }
                    }

                    if (pr == 1)
                    {
                        lbOmschrijving.Items.Add(System.Convert.ToString(i + 1) + " - "
                                        + Form1.DescriptionProgVars[i].Name);
                        lbOmschrijving.Sorted = false;
                    }
                }
            }

            // Max Tempsferen (MAX) m = 20
            if (keuze == Taal.MaxTempsferen)
            {
                // Applies the same existence test over 96 MaxTempsferenVars entries for numbers 0
                // to 95.
                for (int i = 0; i < 96; i++)
                {
                    int ts = 0;
                    for (int j = 0; j < 96; j++)
                    {
                        ts = 0;
                        if (Form1.MaxTempsferenVars[j].Nr == i)
                        {
                            ts = 1;
                            break;
                        }
                    }

                    if (ts == 1)
                    {
                        lbOmschrijving.Items.Add(System.Convert.ToString(i + 1) + " - "
                                        + Form1.DescriptionMaxTempsferenVars[i].Name);
                        lbOmschrijving.Sorted = false;
                    }
                }
            }

            // Art-Sound m = 95 tot 98
            if (keuze == Taal.ArtSound)
            {
                // Lists the four Art-Sound device names, sorted. ButtonSaveMax finds the device by
                // name in ArtSoundVars, not by list position.
                for (int i = 0; i < 4; i++)
                {
                    lbOmschrijving.Items.Add(Form1.ArtSoundVars[i].Name);
                    lbOmschrijving.Sorted = true;
                }
            }
        }

        // Als er in de ListBox Omschrijving van Drukknop een keus wordt gemaakt
        private void ButtonOmschrijvingClick(string keuze)
        {
            // Selects the chosen description and refills the action list. All 216 UitgangVars
            // entries (18 slots × 12) are scanned, and each one whose group name equals the
            // selected group and whose description equals keuze adds the actions its module type
            // supports. Special groups then add their fixed actions. A group must already be
            // selected, because the final tests call ToString on lbGroep.SelectedItem outside any
            // catch.
            ListBox lbGroep = Globals.glForm1.lbButtonGroep;
            ListBox lbOmschrijving = Globals.glForm1.lbButtonOmschrijving;
            ListBox lbActie = Globals.glForm1.lbButtonActie;
 
            int m;

            // Toon keuze combobox
            for (int i = 0; i < lbOmschrijving.Items.Count; i++)
            {
                if (lbOmschrijving.Items[i].ToString() == keuze)
                {
                    lbOmschrijving.SetSelected(i, true);
                    break;
                }
            }

            lbActie.Items.Clear();
            for (int j = 0; j < 216; j++)
            {
                try
                {
                    if (Form1.GroepTypeVars[Form1.UitgangVars[j].Groep].Groep == lbGroep.SelectedItem.ToString() &&
                        Form1.UitgangVars[j].Omschrijving == keuze)
                    {
                        // Omzetten naar module
                        m = j / 12 + 65;

                        // m = j / 12 + 65 turns the entry back into a slot address: j = 29 gives 2
                        // + 65 = 67. The loop finds the present module with that address to learn
                        // its type.
                        for (int k = 0; k < 18; k++)
                            // Module wel aanwezig
                            if (System.Convert.ToInt16(Form1.ConfigVars[k].Adres) == m)
                            {
                                // Types 5 and 6 offer the same actions as 0 and 4, type 7 omits
                                // Toggle, and types 3 and 8 offer none.
                                switch (Form1.ConfigVars[k].Type)
                                {
                                    case 0:     // DF11/DF12
                                    case 4:     // BT55
                                        lbActie.Items.Add(Taal.Uit);
                                        lbActie.Items.Add(Taal.Aan);
                                        lbActie.Items.Add("Toggle");
                                        break;
                                    case 1:     // DRC55/DRC77
                                        lbActie.Items.Add(Taal.Uit);
                                        lbActie.Items.Add(Taal.Aan);
                                        lbActie.Items.Add("Toggle");
                                        // Adds dim levels from 10% to 90% in steps of 10.
                                        // ButtonSaveMax reads characters 4–5 of "Dim 30%" back as
                                        // 30.
                                        for (int l = 1; l < 10; l++)
                                            lbActie.Items.Add("Dim " + (l * 10) + "%");
                                        break;
                                    case 2:     // DF33/DF44
                                        lbActie.Items.Add(Taal.Basis);
                                        // Adds setpoints from 5 to 40 °C, padded to two digits as
                                        // in the grid: "Set 05°C" to "Set 40°C". The save methods
                                        // parse characters 4–5 back to the number.
                                        for (int l = 5; l < 41; l++)
                                            lbActie.Items.Add("Set " + System.Convert.ToString(l + 100).Substring(1, 2) + "°C");
                                        break;
                                    case 3:     // BT33
                                        break;
                                    case 5:     // BT555
                                    case 6:     // BT557
                                        lbActie.Items.Add(Taal.Uit);
                                        lbActie.Items.Add(Taal.Aan);
                                        lbActie.Items.Add("Toggle");
                                        break;
                                    case 7:     // BT553
                                        lbActie.Items.Add(Taal.Uit);
                                        lbActie.Items.Add(Taal.Aan);
                                        break;
                                    case 8:     // TC33
                                        break;
                                    case 11:     // DRD55/DRD77
                                        lbActie.Items.Add(Taal.Uit);
                                        lbActie.Items.Add(Taal.Aan);
                                        lbActie.Items.Add("Toggle");
                                        // Dim levels are added only for the first four outputs of
                                        // the slot, because (m − 65) × 12 is the slot's first
                                        // entry. Example: slot 2 covers entries 24 to 35, and only
                                        // 24 to 27 get dim levels.
                                        if(j < ((m - 65) * 12) + 4)  // Relais
                                            for (int l = 1; l < 10; l++)
                                                lbActie.Items.Add("Dim " + (l * 10) + "%");
                                        break;
                                }
                            }
                    }
                }
                catch { }
            }

            // Sferen offers only Oproepen, which the save methods store as action 2.
            if (lbGroep.SelectedItem.ToString() == Taal.Sferen)
            {
                lbActie.Items.Add(Taal.Oproepen);
            }

            if (lbGroep.SelectedItem.ToString() == Taal.Tempsferen)
            {
                lbActie.Items.Add(Taal.Uit);
                lbActie.Items.Add(Taal.Aan);
                lbActie.Items.Add("Toggle");
            }

            if (lbGroep.SelectedItem.ToString() == Taal.Programmaties)
            {
                lbActie.Items.Add(Taal.Uit);
                lbActie.Items.Add(Taal.Aan);
                lbActie.Items.Add("Toggle");
            }

            if (lbGroep.SelectedItem.ToString() == Taal.MaxTempsferen)
            {
                lbActie.Items.Add(Taal.Uit);
                lbActie.Items.Add(Taal.Aan);
                lbActie.Items.Add("Toggle");
            }

            // The save methods store these Art-Sound functions as output codes 2 to 5.
            if (lbGroep.SelectedItem.ToString() == Taal.ArtSound)
            {
                lbActie.Items.Add("Toggle");
                lbActie.Items.Add("Volume+");
                lbActie.Items.Add("Volume-");
                lbActie.Items.Add("Source+");
            }
        }

        // Als er in de ListBox Actie van Drukknop een keus wordt gemaakt
        private void ButtonActieClick(string keuze)
        {
            // Selects the first item whose text equals keuze; no match leaves the current
            // selection.
            ListBox lbActie = Globals.glForm1.lbButtonActie;

            // Toon keuze combobox
            for (int i = 0; i < lbActie.Items.Count; i++)
            
            {
                if (lbActie.Items[i].ToString() == keuze)
                {
                    lbActie.SetSelected(i, true);
                    break;
                }
            }
        }

        // Opslaan Max
        public void ButtonSaveMax(string groep, string omschrijving, string actie)
        {
            // Writes the edited button into DrukknopVars[functie * 20 + knop], using the row and
            // page stored by CellClick. Module groups are matched by group and description across
            // present modules. If the selected list group is a central-unit list or Art-Sound,
            // that branch then overwrites address, output and action. The panel is hidden first
            // and the grid redrawn last with ButtonGridFillMax, which decodes what was just
            // written.
            ListBox lbGroep = Globals.glForm1.lbButtonGroep;
            ListBox lbOmschrijving = Globals.glForm1.lbButtonOmschrijving;
            ListBox lbActie = Globals.glForm1.lbButtonActie;
            Panel panel = Globals.glForm1.panButtonDetail;

            int aantal = 0;
            int mod;
            panel.Visible = false;

            for (int i = 0; i < 18; i++)
            {
                mod = System.Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65;
                // Module wel aanwezig
                if (Form1.ConfigVars[i].Adres != System.Convert.ToChar("*"))
                {
                    switch (Form1.ConfigVars[i].Type)  // Aantal bepalen
                    {
                        case 0:     // DF11/DF12
                            aantal = 12;
                            break;
                        case 1:     // DRC55/DRC77
                            aantal = 4;
                            break;
                        case 2:     // DF33/DF44
                            aantal = 9;
                            break;
                        case 3:     // BT33
                            aantal = 0;
                            break;
                        case 4:     // BT55
                            aantal = 12;
                            break;
                        case 5:     // BT555
                            aantal = 12;
                            break;
                        case 6:     // BT557
                            aantal = 4;
                            break;
                        case 7:     // BT553
                            aantal = 1;
                            break;
                        case 8:     // TC33
                            aantal = 0;
                            break;
                        case 11:    // DRD55/DRD77
                            aantal = 8;
                            break;
                    }

                    // j is the output index within the slot and becomes the stored output byte.
                    for (int j = 0; j < aantal; j++)
                    {
                        try
                        {
                            // The loop does not stop at a match, so when several outputs share
                            // group and description, the last one found is stored. The address
                            // stored is the slot letter's character code.
                            if (Form1.GroepTypeVars[Form1.UitgangVars[mod * 12 + j].Groep].Groep == groep &&
                                Form1.UitgangVars[mod * 12 + j].Omschrijving == omschrijving)
                            {
                                // Adres lezen                       
                                Form1.DrukknopVars[functie * 20 + knop].Adres = System.Convert.ToByte(Form1.ConfigVars[i].Adres);
                                // Uitgang
                                Form1.DrukknopVars[functie * 20 + knop].Uitgang =  System.Convert.ToByte(j);

                                switch (Form1.ConfigVars[i].Type)
                                {
                                    case 0:     // DF11/DF12
                                    case 4:     // BT55
                                    case 5:     // BT555
                                    case 6:     // BT557
                                    case 7:     // BT553
                                        if (actie == Taal.Uit)
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("0");
                                        if (actie == Taal.Aan)
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("1");
                                        if (actie == "Toggle")
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("2");
                                        break;
                                    case 1:     // DRC55/DRC77/DRD55/DRD77
                                    case 11:    // DIM/Relais
                                        if (actie == Taal.Uit)
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("0");
                                        if (actie == Taal.Aan)
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("1");
                                        if (actie == "Toggle")
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("2");
                                        // "Dim 50%" yields "50", stored as 50. A string shorter
                                        // than three characters makes Substring throw; the catch
                                        // then skips the rest of this output, with address and
                                        // output already written.
                                        if (actie.Substring(0, 3) == "Dim")
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte(actie.Substring(4, 2));
                                        break;
                                    case 2:     // DF33/DF44
                                        if (actie == Taal.Basis)
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("99");
                                        // "Set 21°C" yields "21", stored as 21. The base setting
                                        // is stored as 99, matching the grid decoding.
                                        if (actie.Substring(0, 3) == "Set")
                                            Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte(actie.Substring(4, 2));
                                        break;
                                }
                            }
                        }
                        catch { }
                    }
                }
            }

            // Sferen (Max) m = 83
            if (lbGroep.SelectedItem.ToString() == Taal.Sferen)
            {
                // Address 83 reads back in the grid as m = 83 − 65 = 18. The description item
                // normally looks like "5 - name", so the direct number parse throws. The catch
                // then finds the list number by comparing against the 100 "n - name" strings,
                // storing 4 in this example.
                Form1.DrukknopVars[functie * 20 + knop].Adres = 83;
                try
                {
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(System.Convert.ToByte(lbOmschrijving.SelectedItem.ToString()) - 1);
                }
                catch
                {
                    // Example: "3 - name" throws in the parse, and the loop finds j = 2 whose
                    // string matches, so it stores 2. A plain number such as "3" would parse
                    // directly and also store 2.
                    for (int j = 0; j < 100; j++)
                        if ((System.Convert.ToString(j + 1) + " - "
                                   + Form1.DescriptionSferenVars[j].Name) == lbOmschrijving.SelectedItem.ToString())
                        {
                            Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(j);
                        }
                }
                // Other action texts leave the action byte unchanged.
                if (actie == Taal.Oproepen)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("2");
            }

            // Tempsferen (Max) m = 84
            if (lbGroep.SelectedItem.ToString() == Taal.Tempsferen)
            {
                // 84 becomes m = 19, and the fallback compares against 40 description strings.
                Form1.DrukknopVars[functie * 20 + knop].Adres = 84;
                try
                {
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(System.Convert.ToByte(lbOmschrijving.SelectedItem.ToString()) - 1);
                }
                catch
                {
                    for (int j = 0; j < 40; j++)
                        if ((System.Convert.ToString(j + 1) + " - "
                                   + Form1.DescriptionTempsferenVars[j].Name) == lbOmschrijving.SelectedItem.ToString())
                        {
                            Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(j);
                        }
                }

                if (actie == Taal.Uit)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("0");
                if (actie == Taal.Aan)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("1");
                if (actie == "Toggle")
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("2");
            }

            // Programmaties (Max) m = 87
            if (lbGroep.SelectedItem.ToString() == Taal.Programmaties)
            {
                // 87 becomes m = 22, and the fallback compares against 100 description strings.
                Form1.DrukknopVars[functie * 20 + knop].Adres = 87;
                try
                {
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(System.Convert.ToInt16(lbOmschrijving.SelectedItem.ToString()) - 1);
                }
                catch
                {
                    for (int j = 0; j < 100; j++)
                        if ((System.Convert.ToString(j + 1) + " - "
                                   + Form1.DescriptionProgVars[j].Name) == lbOmschrijving.SelectedItem.ToString())
                        {
                            Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(j);
                        }
                }

                if (actie == Taal.Uit)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("0");
                if (actie == Taal.Aan)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("1");
                if (actie == "Toggle")
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("2");
            }

            // Max Tempsferen m = 85
            if (lbGroep.SelectedItem.ToString() == Taal.MaxTempsferen)
            {
                // 85 becomes m = 20, and the fallback compares against 96 description strings.
                Form1.DrukknopVars[functie * 20 + knop].Adres = 85;
                try
                {
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(System.Convert.ToByte(lbOmschrijving.SelectedItem.ToString()) - 1);
                }
                catch
                {
                    for (int j = 0; j < 96; j++)
                        if ((System.Convert.ToString(j + 1) + " - "
                                   + Form1.DescriptionMaxTempsferenVars[j].Name) == lbOmschrijving.SelectedItem.ToString())
                        {
                            Form1.DrukknopVars[functie * 20 + knop].Uitgang = System.Convert.ToByte(j);
                        }
                }

                if (actie == Taal.Uit)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("0");
                if (actie == Taal.Aan)
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("1");
                if (actie == "Toggle")
                    Form1.DrukknopVars[functie * 20 + knop].Actie = System.Convert.ToByte("2");
            }

            // Art-Sound m = 95 tot 98
            if (lbGroep.SelectedItem.ToString() == Taal.ArtSound)
            {
                // Address 160 + i reads back as m = 95 + i, which selects ArtSoundVars[i]. If no
                // device name matches, the address keeps its earlier value.
                for (int i = 0; i < 4; i++)
                {
                    if (Form1.ArtSoundVars[i].Name == omschrijving)
                    {
                        Form1.DrukknopVars[functie * 20 + knop].Adres = System.Convert.ToByte(160 + i);
                        break;
                    }
                }
                // Uitgang = Art-Sound functie, Actie is niet van toepassing
                if (actie == "Toggle")
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = 2;
                if (actie == "Volume+")
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = 3;
                if (actie == "Volume-")
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = 4;
                if (actie == "Source+")
                    Form1.DrukknopVars[functie * 20 + knop].Uitgang = 5;
                // The grid reads the Art-Sound function from the output byte, so the zero here is
                // not decoded.
                Form1.DrukknopVars[functie * 20 + knop].Actie = 0;
            }

            // Grid afbeelden
            ButtonGridFillMax(functie);
        }


        // Opslaan Mod
        public void ButtonSaveMod(int adres, string groep, string omschrijving, string actie)
        {
            // Module-file counterpart of ButtonSaveMax, writing the three bytes at
            // ModGegevens[adres, functie * 60 + knop * 3] and the two following offsets. Nothing
            // is written unless an action is selected, yet the panel is hidden in either case.
            // Only module groups, Sferen and Art-Sound are handled, and the grid is redrawn with
            // ButtonGridFillMod.
            ListBox lbGroep = Globals.glForm1.lbButtonGroep;
            ListBox lbOmschrijving = Globals.glForm1.lbButtonOmschrijving;
            ListBox lbActie = Globals.glForm1.lbButtonActie;
            Panel panel = Globals.glForm1.panButtonDetail;

            int aantal = 0;
            int mod;
            panel.Visible = false;

            string test;

            try
            {
                // A null selection makes ToString throw; the catch turns it into empty text, which
                // skips the whole save.
                test = lbActie.SelectedItem.ToString();
            }
            catch
            {
                test = "";
            }

            if (test != "")
            {
                for (int i = 0; i < 18; i++)
                {
                    mod = System.Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65;
                    // Module wel aanwezig
                    if (Form1.ConfigVars[i].Adres != System.Convert.ToChar("*"))
                    {
                        switch (Form1.ConfigVars[i].Type)  // Aantal bepalen
                        {
                            case 0:     // DF11/DF12
                                aantal = 12;
                                break;
                            case 1:     // DRC55/DRC77
                                aantal = 4;
                                break;
                            case 2:     // DF33/DF44
                                aantal = 9;
                                break;
                            case 3:     // BT33
                                aantal = 0;
                                break;
                            case 4:     // BT55
                                aantal = 12;
                                break;
                            case 5:     // BT555
                                aantal = 12;
                                break;
                            case 6:     // BT557
                                aantal = 4;
                                break;
                            case 7:     // BT553
                                aantal = 1;
                                break;
                            case 8:     // TC33
                                aantal = 0;
                                break;
                            case 11:    // DRD55/DRD77
                                aantal = 8;
                                break;
                        }

                        for (int j = 0; j < aantal; j++)
                        {
                            try
                            {
                                // Example: page 0, button 5 writes bytes 15, 16 and 17 of row
                                // adres. Later matches overwrite earlier ones, as in
                                // ButtonSaveMax.
                                if (Form1.GroepTypeVars[Form1.UitgangVars[mod * 12 + j].Groep].Groep == groep &&
                                    Form1.UitgangVars[mod * 12 + j].Omschrijving == omschrijving)
                                {
                                    // Adres lezen                       
                                    Form1.ModGegevens[adres, functie * 60 + knop * 3] = System.Convert.ToByte(Form1.ConfigVars[i].Adres);
                                    // Uitgang
                                    Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = System.Convert.ToByte(j);

                                    switch (Form1.ConfigVars[i].Type)
                                    {
                                        case 0:     // DF11/DF12
                                        case 4:     // BT55
                                        case 5:     // BT555
                                        case 6:     // BT557
                                        case 7:     // BT553
                                            if (actie == Taal.Uit)
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("0");
                                            if (actie == Taal.Aan)
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("1");
                                            if (actie == "Toggle")
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("2");
                                            break;
                                        case 1:     // DRC55/DRC77/DRD55/DRD77
                                        case 11:    // DIM/Relais
                                            if (actie == Taal.Uit)
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("0");
                                            if (actie == Taal.Aan)
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("1");
                                            if (actie == "Toggle")
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("2");
                                            if (actie.Substring(0, 3) == "Dim")
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte(actie.Substring(4, 2));
                                            break;
                                        case 2:     // DF33/DF44
                                            if (actie == Taal.Basis)
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("99");
                                            if (actie.Substring(0, 3) == "Set")
                                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte(actie.Substring(4, 2));
                                            break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }

                // Sferen (Max) m = 83
                if (lbGroep.SelectedItem.ToString() == Taal.Sferen)
                {
                    // Uses the same encoding as the central unit: 83 reads back as m = 18 in
                    // ButtonGridFillMod, and the number fallback matches "n - name" strings.
                    Form1.ModGegevens[adres, functie * 60 + knop * 3] = 83;
                    try
                    {
                        Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = System.Convert.ToByte(System.Convert.ToByte(lbOmschrijving.SelectedItem.ToString()) - 1);
                    }
                    catch
                    {
                        for (int j = 0; j < 100; j++)
                            if ((System.Convert.ToString(j + 1) + " - "
                                       + Form1.DescriptionSferenVars[j].Name) == lbOmschrijving.SelectedItem.ToString())
                            {
                                Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = System.Convert.ToByte(j);
                            }
                    }

                    if (actie == Taal.Oproepen)
                        Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = System.Convert.ToByte("2");
                }

                // Art-Sound m = 95 tot 98
                if (lbGroep.SelectedItem.ToString() == Taal.ArtSound)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (Form1.ArtSoundVars[i].Name == omschrijving)
                        {
                            // 160 + i reads back as m = 95 + i in ButtonGridFillMod. If no device
                            // name matches, the address byte keeps its earlier value.
                            Form1.ModGegevens[adres, functie * 60 + knop * 3] = System.Convert.ToByte(160 + i);
                            break;
                        }
                    }
                    // Uitgang = Art-Sound functie, Actie is niet van toepassing
                    if (actie == "Toggle")
                        Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = 2;
                    if (actie == "Volume+")
                        Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = 3;
                    if (actie == "Volume-")
                        Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = 4;
                    if (actie == "Source+")
                        Form1.ModGegevens[adres, functie * 60 + knop * 3 + 1] = 5;
                    Form1.ModGegevens[adres, functie * 60 + knop * 3 + 2] = 0;
                }

                // Grid afbeelden
                ButtonGridFillMod(functie, adres);
            }
        }

        // Tijd 2 functie opslaan
        public void Tijd2FunctieChanged()
        {
            // Inverse of Tijd2FunctieVullen: combo index 0–9 becomes the value stored in
            // DrukknopVars[40].Adres. With no selection (index −1) the stored value is unchanged.
            // Both tables must list the same ten pairs.
            ToolStripComboBox cmb = Globals.glForm1.tscmbTijd2Functie;
            // Opslaan in variabele

            if (cmb.SelectedIndex == 0) Form1.DrukknopVars[40].Adres = 23;
            if (cmb.SelectedIndex == 1) Form1.DrukknopVars[40].Adres = 48;
            if (cmb.SelectedIndex == 2) Form1.DrukknopVars[40].Adres = 64;
            if (cmb.SelectedIndex == 3) Form1.DrukknopVars[40].Adres = 98;
            if (cmb.SelectedIndex == 4) Form1.DrukknopVars[40].Adres = 123;
            if (cmb.SelectedIndex == 5) Form1.DrukknopVars[40].Adres = 148;
            if (cmb.SelectedIndex == 6) Form1.DrukknopVars[40].Adres = 173;
            if (cmb.SelectedIndex == 7) Form1.DrukknopVars[40].Adres = 198;
            if (cmb.SelectedIndex == 8) Form1.DrukknopVars[40].Adres = 223;
            if (cmb.SelectedIndex == 9) Form1.DrukknopVars[40].Adres = 248;
        }
    }
}
