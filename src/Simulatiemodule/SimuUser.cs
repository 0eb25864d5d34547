/*
 * Edits one module's settings, which live in the shared Form1.ModGegevens byte table. It finds the
 * module's row from the configuration and copies that row's bytes into the condition, sensitivity
 * and output-list controls. Each change the user makes is written straight back into the row, and
 * the edit flags are raised. The laden flag is set while bytes are copied into the controls, so
 * the change handlers do not write them back. Inlezen and Versturen start a transfer with a count
 * of 185 over serial or LAN and disable the editor; a 50 ms timer re-enables it and reloads the
 * controls once Form1.code is empty again.
 */
using System;
using System.Timers;
using System.IO.Ports;
using System.Windows.Forms;
using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.List;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;

using MaxTool.Com;
using MaxTool.Classes;

namespace MaxTool.Simulatiemodule
{
    public partial class SimuUser : UserControl
    {
        /// <summary>
        /// Serial port handed in by the constructor; used only when the Com setting is 0.
        /// </summary>
        SerialPort sp;
        /// <summary>
        /// Transfer helper, created fresh for each read or write and set back to null right after
        /// the call returns.
        /// </summary>
        Modgegevens comModgegevens;
        /// <summary>
        /// Set to 1 while stored bytes are copied into controls. Every change handler returns at
        /// once when it is 1, so loading neither writes to ModGegevens nor raises the edit flags.
        /// </summary>
        private int laden = 0;
        /// <summary>
        /// Row index of this module in ModGegevens and EditModVars. It is derived from the
        /// configured address in SimuUser_Load, and 65 is added back to it for the transfer header.
        /// </summary>
        private int simu_adres;
        
        
        /// <summary>
        /// Stores the port used by the serial branch of ReadMax_Click and WriteMax_Click.
        /// </summary>
        public SimuUser(SerialPort poort)
        {
            sp = poort;
            InitializeComponent();
            MakeForm();
        }

        /// <summary>
        /// Same setup without a port; sp stays null here.
        /// </summary>
        public SimuUser()
        {
            InitializeComponent();
            MakeForm();
        }

        /// <summary>
        /// Sets captions for Taal 1 (Dutch) or 2 (French) and fills the fixed combo lists. For any
        /// other Taal value the designer captions stay and cmbGevoeligheid gets no items.
        /// </summary>
        private void MakeForm()
        {
            if (Form1.SettingsVars[0].Taal == 1)
            {
                dbiListOverzicht.TitleText = "Overzicht uitgangen";
                dbiListOverzicht.Columns[0].Text = "Nr";
                dbiListOverzicht.Columns[1].Text = "Groep";
                dbiListOverzicht.Columns[2].Text = "Uitgang";
                btnAdd.Text = "Uitgang toevoegen";
                grbConditie.Text = "Condities:";
                chbConditie.Text = "Geen conditie";
                grbLichtsterkte.Text = "Lichtsterkte:";
                lblLichtsterkte.Text = "Wanneer donkerder dan";
                rdbEn.Text = "En";
                rdbOf.Text = "Of";
                grbTijd.Text = "Tijd:";
                lblPeriode1.Text = "Periode 1";
                lblPeriode2.Text = "Periode 2";
                lblVan.Text = "Van";
                lblTot.Text = "Tot";
                lblGevoeligheid.Text = "Gevoeligheid:";
                ReadMax.Text = "Inlezen";
                WriteMax.Text = "Versturen";

            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                dbiListOverzicht.TitleText = "Présentation sorties";
                dbiListOverzicht.Columns[0].Text = "Nr";
                dbiListOverzicht.Columns[1].Text = "Groupe";
                dbiListOverzicht.Columns[2].Text = "Sortie";
                btnAdd.Text = "Ajouter sortie";
                grbConditie.Text = "Conditions:";
                chbConditie.Text = "Pas de condition";
                grbLichtsterkte.Text = "Luminosité:";
                lblLichtsterkte.Text = "Lorsque plus foncée que";
                rdbEn.Text = "Et";
                rdbOf.Text = "Ou";
                grbTijd.Text = "Temps:";
                lblPeriode1.Text = "Période 1";
                lblPeriode2.Text = "Période 2";
                lblVan.Text = "De";
                lblTot.Text = "Jusque";
                lblGevoeligheid.Text = "Sensibilité:";
                ReadMax.Text = "Lecture";
                WriteMax.Text = "Envoyer";

            }

            // Index 0 is "-" (no light condition) and index n holds the number n for n from 1 to
            // 99, so SelectedIndex equals the shown value.
            cmbLichtsterkte.Items.Add("-");
            for (int w = 1; w < 100; w++)
            {
                cmbLichtsterkte.Items.Add(w);
            }

            cmbP1Start.Items.Add("-");
            cmbP2Start.Items.Add("-");
            cmbP1Stop.Items.Add("-");
            cmbP2Stop.Items.Add("-");
            // After the "-" entry, start lists hold 0..23 and stop lists hold 1..24. So start
            // index i means hour i-1, while stop index i means hour i; the order checks in the
            // stop handlers rely on this offset.
            for (int p = 0; p < 24; p++)
            {
                cmbP1Start.Items.Add(p);
                cmbP2Start.Items.Add(p);
                cmbP1Stop.Items.Add(p + 1);
                cmbP2Stop.Items.Add(p + 1);
            }

            // The five sensitivity levels run from highest to lowest, and their index is the byte
            // stored at offset 132.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                cmbGevoeligheid.Items.Add("Zeer hoog");
                cmbGevoeligheid.Items.Add("Hoog");
                cmbGevoeligheid.Items.Add("Gemiddeld");
                cmbGevoeligheid.Items.Add("Laag");
                cmbGevoeligheid.Items.Add("Zeer laag");
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                cmbGevoeligheid.Items.Add("Très haut");
                cmbGevoeligheid.Items.Add("Haut");
                cmbGevoeligheid.Items.Add("Moyenne");
                cmbGevoeligheid.Items.Add("Bas");
                cmbGevoeligheid.Items.Add("Très bas");
            }
            // Called once per construction, before OverzichtVullen uses OutputAll.GetGroep and
            // GetNaam.
            OutputAll.MaakUitgangen();
        }

        private void SimuUser_Load(object sender, EventArgs e)
        {
            // Uses the first of the 18 configuration entries whose Type is 7; if none matches,
            // simu_adres keeps its default 0.
            for (int a = 0; a < 18; a++)
            {
                if (Form1.ConfigVars[a].Type == 7)
                {
                    // A configured address of 65 gives row 0; the transfer handlers add 65 back
                    // for the header byte.
                    simu_adres = Convert.ToInt16(Form1.ConfigVars[a].Adres) - 65;
                    break;
                }
            }

            WriteMax.Enabled = true;
            ReadMax.Enabled = true;

            // A first byte of 255 marks a row not yet read from the module; editing stays disabled
            // until Inlezen completes.
            if (Form1.ModGegevens[simu_adres, 0] == 255)
            {
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Gegevens zijn nog niet ingelezen van module !\n\nKlik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Les données ne sont pas encore lu du module !\n\nCliquez Lecture pour lire de le faire.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DisableAll();
            }
            else
            {
                EnableAll();
                // Guard set only around VulGegevens; OverzichtVullen just fills the list and
                // triggers no handlers that write.
                laden = 1;
                VulGegevens();
                laden = 0;
                OverzichtVullen();
            }
        }

        private void DisableAll()
        {
            grbConditie.Enabled = false;
            dbiListOverzicht.Enabled = false;
            cmbGevoeligheid.Enabled = false;
            btnAdd.Enabled = false;
            lblGevoeligheid.Enabled = false;
        }

        public void EnableAll()
        {
            grbConditie.Enabled = true;
            dbiListOverzicht.Enabled = true;
            cmbGevoeligheid.Enabled = true;
            btnAdd.Enabled = true;
            lblGevoeligheid.Enabled = true;
        }

        /// <summary>
        /// Checking "Geen conditie" resets all condition bytes to their none markers. Unchecking
        /// only re-enables the groups and leaves every value at "-" until new ones are picked.
        /// </summary>
        private void chbConditie_CheckedChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
            if (chbConditie.Checked) DisableCondities();
            else EnableCondities();
        }

        /// <summary>
        /// Since laden is 0 here, setting each combo to index 0 also runs its change handler. The
        /// explicit writes afterwards then put the none markers in place: 60 for light, and 0 and
        /// 25 for each period's start and stop.
        /// </summary>
        private void DisableCondities()
        {
            grbLichtsterkte.Enabled = false;
            grbTijd.Enabled = false;
            rdbEn.Enabled = false;
            rdbOf.Enabled = false;
            cmbLichtsterkte.SelectedIndex = 0;
            cmbP1Start.SelectedIndex = 0;
            cmbP1Stop.SelectedIndex = 0;
            cmbP2Start.SelectedIndex = 0;
            cmbP2Stop.SelectedIndex = 0;
            Form1.ModGegevens[simu_adres, 125] = 60;
            Form1.ModGegevens[simu_adres, 126] = 0;
            Form1.ModGegevens[simu_adres, 127] = 25;
            Form1.ModGegevens[simu_adres, 128] = 0;
            Form1.ModGegevens[simu_adres, 129] = 25;
            DisableEnOf();
        }

        /// <summary>
        /// rdbEn.Checked is set in code, which raises no MouseClick, so offset 130 is written here
        /// directly; 1 means En and 0 means Of.
        /// </summary>
        private void DisableEnOf()
        {
            rdbEn.Enabled = false;
            rdbOf.Enabled = false;
            rdbEn.Checked = true;
            Form1.ModGegevens[simu_adres, 130] = 1;
        }

        /// <summary>
        /// Enables both radio buttons and shows the stored choice: 1 checks En, any other value
        /// checks Of. Nothing is written to ModGegevens.
        /// </summary>
        private void EnableEnOf(int x)
        {
            rdbEn.Enabled = true;
            rdbOf.Enabled = true;
            if (x == 1) rdbEn.Checked = true;
            else rdbOf.Checked = true;
        }

        /// <summary>
        /// Enables the inputs only; no values are restored.
        /// </summary>
        private void EnableCondities()
        {
            grbLichtsterkte.Enabled = true;
            grbTijd.Enabled = true;
            rdbEn.Enabled = true;
            rdbOf.Enabled = true;
        }

        /// <summary>
        /// Clearing the stop selection first forces a new stop hour for each new start. This runs
        /// cmbP1Stop_SelectedIndexChanged, which either returns early or leaves the stop at -1.
        /// </summary>
        private void cmbP1Start_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
            cmbP1Stop.SelectedIndex = -1;

            // Without a period 1 start there is no period 1 or period 2, so both are reset to "-"
            // and their bytes to 0 and 25.
            if (cmbP1Start.SelectedIndex == 0)
            {
                cmbP1Stop.SelectedIndex = 0;
                Form1.ModGegevens[simu_adres, 126] = 0;
                Form1.ModGegevens[simu_adres, 127] = 25;
                cmbP2Start.SelectedIndex = 0;
                cmbP2Stop.SelectedIndex = 0;
                Form1.ModGegevens[simu_adres, 128] = 0;
                Form1.ModGegevens[simu_adres, 129] = 25;
                DisableEnOf();
            }

            // Runs whatever the start choice, enabling both radio buttons with the choice stored
            // at offset 130.
            EnableEnOf(Form1.ModGegevens[simu_adres, 130]);
        }

        private void cmbP1Stop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;

            // Index 0 ("-") or a missing start stores nothing; the bytes are written only once
            // both hours are real.
            if (cmbP1Stop.SelectedIndex == 0) return;
            if (cmbP1Start.SelectedIndex == 0) return;

            // Start index s means hour s-1 and stop index t means hour t, so t < s rejects any
            // stop not later than the start. For example, start 8 (index 9) with stop 8 (index 8)
            // clears the stop, while stop 9 (index 9) stores 8 and 9 at offsets 126 and 127.
            if (cmbP1Start.SelectedIndex != -1 && cmbP1Stop.SelectedIndex < cmbP1Start.SelectedIndex)
                cmbP1Stop.SelectedIndex = -1;
            else
            {
                // The bytes come from the shown text, not the index, so they hold the actual
                // hours.
                Form1.ModGegevens[simu_adres, 126] = Convert.ToByte(cmbP1Start.Text);
                Form1.ModGegevens[simu_adres, 127] = Convert.ToByte(cmbP1Stop.Text);
            }
        }

        /// <summary>
        /// Choosing a real start hour here stores nothing; offsets 128 and 129 are written by
        /// cmbP2Stop_SelectedIndexChanged once a valid stop is picked.
        /// </summary>
        private void cmbP2Start_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;

            cmbP2Stop.SelectedIndex = -1;
            // Period 2 follows period 1: when both period 1 lists show "-", period 2 is forced
            // back to "-" with bytes 0 and 25.
            if (cmbP1Start.Text == "-" && cmbP1Stop.Text == "-")
            {
                // Setting cmbP2Start here re-runs this handler once if the index actually changes.
                cmbP2Start.SelectedIndex = 0; cmbP2Stop.SelectedIndex = 0;
                Form1.ModGegevens[simu_adres, 128] = 0;
                Form1.ModGegevens[simu_adres, 129] = 25;
            }

            if (cmbP2Start.SelectedIndex == 0)
            {
                cmbP2Stop.SelectedIndex = 0;
                Form1.ModGegevens[simu_adres, 128] = 0;
                Form1.ModGegevens[simu_adres, 129] = 25;
            }
        }

        private void cmbP2Stop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;

            if (cmbP2Stop.SelectedIndex == 0) return;
            if (cmbP2Start.SelectedIndex == 0) return;

            // Same order rule as period 1, writing offsets 128 and 129.
            if (cmbP2Start.SelectedIndex != -1 && cmbP2Stop.SelectedIndex < cmbP2Start.SelectedIndex)
                cmbP2Stop.SelectedIndex = -1;
            else
            {
                Form1.ModGegevens[simu_adres, 128] = Convert.ToByte(cmbP2Start.Text);
                Form1.ModGegevens[simu_adres, 129] = Convert.ToByte(cmbP2Stop.Text);
            }
        }

        private void cmbLichtsterkte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;

            // Index 0 stores the no-light marker 60, resets offset 130 to En and disables the
            // En/Of choice.
            if (cmbLichtsterkte.SelectedIndex == 0)
            {
                Form1.ModGegevens[simu_adres, 125] = 60;
                Form1.ModGegevens[simu_adres, 130] = 1;
                DisableEnOf();
            }
            else
            {
                // Stores half the shown value using integer division: 45 stores 22, which
                // VulGegevens shows again as 44.
                Form1.ModGegevens[simu_adres, 125] = Convert.ToByte(cmbLichtsterkte.SelectedIndex / 2);
                // En/Of is offered only when a time period is also set; with all four time lists
                // at "-" it is disabled and reset to En.
                if (cmbP1Start.Text == "-" && cmbP1Stop.Text == "-" && cmbP2Start.Text == "-" && cmbP2Stop.Text == "-") DisableEnOf();
                else EnableEnOf(Form1.ModGegevens[simu_adres, 130]);
            }
        }

        private void cmbGevoeligheid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (laden == 1) return;

            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
            // Index 0 to 4, from the highest level down, goes straight into offset 132.
            Form1.ModGegevens[simu_adres, 132] = Convert.ToByte(cmbGevoeligheid.SelectedIndex);
        }



        /// <summary>
        /// Copies offsets 125 to 132 of the row into the condition and sensitivity controls.
        /// SimuUser_Load sets laden to 1 around this call, so the handlers triggered by these
        /// assignments return early.
        /// </summary>
        private void VulGegevens()
        {
            chbConditie.Checked = false;

            //Lichtsterkte
            if (Form1.ModGegevens[simu_adres, 125] == 60)
            {
                // 60 is the no-light marker; any other byte is doubled back to a list value, so 22
                // selects 44.
                cmbLichtsterkte.SelectedIndex = 0;
                DisableEnOf();
            }
            else
                cmbLichtsterkte.Text = (Form1.ModGegevens[simu_adres, 125] * 2).ToString();

            //Tijd
            if (Form1.ModGegevens[simu_adres, 126] == 0 && Form1.ModGegevens[simu_adres, 127] == 25)
            {
                // Start 0 with stop 25 is the no-time marker for period 1; period 2 is then shown
                // as unset too.
                cmbP1Start.SelectedIndex = 0;
                cmbP1Stop.SelectedIndex = 0;
                cmbP2Start.SelectedIndex = 0;
                cmbP2Stop.SelectedIndex = 0;
                DisableEnOf();

                // With neither a light nor a time condition the row means "Geen conditie", so the
                // checkbox is ticked.
                if (Form1.ModGegevens[simu_adres, 125] == 60)
                {
                    chbConditie.Checked = true;
                }
            }
            else if (Form1.ModGegevens[simu_adres, 126] != 25 && Form1.ModGegevens[simu_adres, 127] != 25)
            {
                // Setting Text on these drop-down lists selects the item with the same text, so
                // byte 8 selects hour 8.
                cmbP1Start.Text = Form1.ModGegevens[simu_adres, 126].ToString();
                cmbP1Stop.Text = Form1.ModGegevens[simu_adres, 127].ToString();
                if (Form1.ModGegevens[simu_adres, 125] == 60) DisableEnOf();
                else EnableEnOf(Form1.ModGegevens[simu_adres, 130]);

                // Period 2 is read only when period 1 holds real hours; 0 and 25 again mean unset.
                if (Form1.ModGegevens[simu_adres, 128] == 0 && Form1.ModGegevens[simu_adres, 129] == 25)
                {
                    cmbP2Start.SelectedIndex = 0;
                    cmbP2Stop.SelectedIndex = 0;
                }
                else if (Form1.ModGegevens[simu_adres, 128] != 25 && Form1.ModGegevens[simu_adres, 129] != 25)
                {
                    cmbP2Start.Text = Form1.ModGegevens[simu_adres, 128].ToString();
                    cmbP2Stop.Text = Form1.ModGegevens[simu_adres, 129].ToString();
                }
            }
            // The stored byte is used directly as the index into the five sensitivity items.
            cmbGevoeligheid.SelectedIndex = Form1.ModGegevens[simu_adres, 132];
        }
        
        /// <summary>
        /// Rebuilds the list from the 25 output slots at offsets 135 to 184, two bytes each,
        /// skipping a slot when either byte is 42. Each row reads "number;group;name", with
        /// semicolons separating the three columns, and the number is the slot position plus 1.
        /// </summary>
        public void OverzichtVullen()
        {
            dbiListOverzicht.Items.Clear();
            int Item_, Adres_;
            for (int w = 0; w < 25; w++)
            {
                Item_ = Convert.ToInt16(Form1.ModGegevens[simu_adres, 135 + (w * 2)]);
                Adres_ = Convert.ToInt16(Form1.ModGegevens[simu_adres, 136 + (w * 2)]);
                if (Item_ != 42 && Adres_ !=42)
                {
                    dbiListOverzicht.Items.Add((w + 1).ToString() + ";" + OutputAll.GetGroep(Item_,Adres_)  + ";" + OutputAll.GetNaam(Item_, Adres_) );
                }
            }
        }

        /// <summary>
        /// Deletes an output after confirmation, then compacts the slots so the remaining ones stay
        /// contiguous from slot 0, keeping row numbers equal to slot positions plus 1.
        /// </summary>
        private void dbiListOverzicht_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)
        {
            string[] Strings = new string[2];
            byte[] data = new byte[50];
            char[] charSeparators = new char[] { ';' };
            // Any exception inside is caught and ignored without a message.
            try
            {
                // Header rows are ignored.
                if (!e.Item.Header)
                {
                    Strings = e.Item.NodeFullPath().Split(charSeparators);
                    DialogResult result = MessageBox.Show(Strings[1] + " - " + Strings[2] + "\n\nUitgang verwijderen ?", "Verwijderen",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Row number 3 addresses slot 2, the bytes at offsets 139 and 140.
                        int Item = Convert.ToInt16(Strings[0]) - 1;
                        Form1.ModGegevens[simu_adres, 135 + (Convert.ToInt16(Item) * 2)] = 42;
                        Form1.ModGegevens[simu_adres, 136 + (Convert.ToInt16(Item) * 2)] = 42;

                        int aTeller = 0;

                        // Three passes copy all 50 slot bytes out, mark every slot empty, then
                        // copy back in order each pair whose first byte is not 42. For example,
                        // deleting slot 1 of three filled slots moves slot 2 into slot 1 and
                        // leaves slot 2 empty.
                        for (int w = 0; w < 25; w++)
                        {
                            data[w * 2] = Form1.ModGegevens[simu_adres, 135 + (w * 2)];
                            data[w * 2 + 1] = Form1.ModGegevens[simu_adres, 136 + (w * 2)];
                        }

                        for (int w = 0; w < 25; w++)
                        {
                            Form1.ModGegevens[simu_adres, 135 + (w * 2)] = 42;
                            Form1.ModGegevens[simu_adres, 136 + (w * 2)] = 42;
                        }

                        for (int w = 0; w < 25; w++)
                        {
                            if (data[w * 2] == 42) continue;
                            else
                            {
                                Form1.ModGegevens[simu_adres, 135 + (aTeller * 2)] = data[w * 2];
                                Form1.ModGegevens[simu_adres, 136 + (aTeller * 2)] = data[w * 2 + 1];
                                aTeller++;
                            }
                        }
                        OverzichtVullen();

                        Form1.EditModVars[simu_adres].ModKnoppen = 1;
                        Form1.EditVars[3].File = 1;
                    }
                }
            }
            catch { }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The list shows one row per filled slot, so 25 rows means every slot is taken.
            if (dbiListOverzicht.Items.Count == 25)
            {
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Maximum (25) aantal uitgangen reeds bereikt !", "Melding", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else MessageBox.Show("Maximum (25) nombre des sorties déjà obtenus !", "Reporting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The dialog receives the module row through Tag; on OK the list is rebuilt from
                // ModGegevens.
                Form frm = new frmAddItem();
                frm.Tag = simu_adres;
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                    OverzichtVullen();
            }
        }

        private void WriteMax_Click(object sender, EventArgs e)
        {
            // A non-empty Form1.code means a transfer is still running; both buttons do nothing
            // until it is cleared.
            if (Form1.code != "") return;

            // The project is saved before the module check, so it is saved even when sending is
            // refused.
            Form1.SaveProject();

            if (Form1.ModGegevens[simu_adres, 0] == 255)
            {
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Gegevens zijn nog niet ingelezen van module !\n\nKlik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Les données ne sont pas encore lu du module !\n\nCliquez Lecture pour lire de le faire.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Header: the module address (row plus 65), 0, and 185, which is also the count
                // passed as aantal.
                byte[] stuurcode = new byte[3];
                stuurcode[0] = Convert.ToByte(simu_adres + 65);
                stuurcode[1] = Convert.ToByte(0);
                stuurcode[2] = Convert.ToByte(185);
                int aantal = 185;

                // Set before the transfer call; tmrCom_Tick waits until it is empty again before
                // re-enabling the editor.
                Form1.code = "M0";
                // Com 0 uses the serial port given to the constructor; any other value uses the
                // LAN path.
                if (Form1.SettingsVars[0].Com == 0)
                {
                    if (comModgegevens == null) comModgegevens = new Modgegevens(sp);
                    comModgegevens.PortSend("M0", stuurcode, aantal);
                    comModgegevens = null;
                }
                else
                {
                    if (comModgegevens == null) comModgegevens = new Modgegevens();
                    comModgegevens.Lan("M0", stuurcode, aantal);
                    comModgegevens = null;
                }
                // Editing is switched off while the transfer runs, so the user cannot change the
                // row mid-transfer.
                DisableAll();
                tmrCom.Enabled = true;
            }

        }

        private void ReadMax_Click(object sender, EventArgs e)
        {
            // Unlike writing, reading is allowed even when the row was never read.
            if (Form1.code != "") return;

            byte[] stuurcode = new byte[3];
            stuurcode[0] = Convert.ToByte(simu_adres + 65);
            stuurcode[1] = Convert.ToByte(0);
            stuurcode[2] = Convert.ToByte(185);
            int aantal = 185;

            // Lowercase "m0" goes with PortReceive here, uppercase "M0" with PortSend in
            // WriteMax_Click.
            Form1.code = "m0";
            if (Form1.SettingsVars[0].Com == 0)
            {
                if (comModgegevens == null) comModgegevens = new Modgegevens(sp);
                comModgegevens.PortReceive("m0", stuurcode, aantal);
                comModgegevens = null;
            }
            else
            {
                if (comModgegevens == null) comModgegevens = new Modgegevens();
                comModgegevens.Lan("m0", stuurcode, aantal);
                comModgegevens = null;
            }
            DisableAll();
            tmrCom.Enabled = true;
        }

        

        

        /// <summary>
        /// Polled every 50 ms while a transfer runs. Once Form1.code is empty it stops itself,
        /// re-enables editing, and reloads the controls and list from the row.
        /// </summary>
        private void tmrCom_Tick(object sender, EventArgs e)
        {
            if (Form1.code == "")
            {
                tmrCom.Enabled = false;
                EnableAll();
                VulGegevens();
                OverzichtVullen();
            }
            
        }
        /// <summary>
        /// The radio buttons react to mouse clicks only, so checks made in code by DisableEnOf and
        /// EnableEnOf do not write offset 130; a click here stores 1 for En.
        /// </summary>
        private void rdbEn_MouseClick(object sender, MouseEventArgs e)
        {
            if (laden == 1) return;
            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
            Form1.ModGegevens[simu_adres, 130] = 1;
        }

        /// <summary>
        /// A click on Of stores 0 at offset 130.
        /// </summary>
        private void rdbOf_MouseClick(object sender, MouseEventArgs e)
        {
            if (laden == 1) return;
            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
            Form1.ModGegevens[simu_adres, 130] = 0;
        }

        

       
        
    }
}
