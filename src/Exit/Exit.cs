/*
 * Runs a closing dialog that lists work not yet sent to the Max200 and an unsaved project, from
 * the shared Form1 edit flags. The constructor sets the texts for the chosen language and builds
 * the empty grid. Exit_Load then disables every section and re-enables only those whose flags are
 * set, filling the grid, the save button state and the module letter boxes. Only "Toch afsluiten"
 * leaves DialogResult as OK; every other way of closing ends as Cancel through Exit_FormClosing.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.Exit
{
    public partial class Exit : Form
    {
        /// <summary>
        /// Set to 1 only by btnAfsluiten_Click; Exit_FormClosing reads it to choose the final
        /// DialogResult.
        /// </summary>
        private int afsluiten = 0;

        public Exit()
        {
            InitializeComponent();

            //Language Selection
            if (Form1.SettingsVars[0].Taal == 1)
            {
                this.Text = "MaxTool afsluiten";
                lblOpgelet.Text = "Opgelet !";
                lblMax200.Text = "Volgende items zijn nog niet verstuurd naar de Max200;";
                lblConfigModules.Text = "naam en groep uitgangen van volgende modules;";
                btnConfigModules.Text = "...Terug";
                lblModDrukknoppen.Text = "MOD gegevens van volgende modules;";
                btnModDrukknoppen.Text = "...Terug";
                grbProject.Text = "Project:";
                lblProject.Text = "Project is nog niet bewaard.";
                btnBewaar.Text = "...Terug";
                btnAfsluiten.Text = "Toch afsluiten";
            }
            // Taal 1 gives Dutch texts and 2 gives French; any other value keeps the designer
            // texts.
            if (Form1.SettingsVars[0].Taal == 2)
            {
                this.Text = "Exit MaxTool";
                lblOpgelet.Text = "Attention !";
                lblMax200.Text = "Les menus suivent ne sont pas encore envoyer vers le Max200;";
                lblConfigModules.Text = "nom et groupe des sorties des modules suivent;";
                btnConfigModules.Text = "...Retour";
                lblModDrukknoppen.Text = "Données MOD des modules suivent;";
                btnModDrukknoppen.Text = "...Retour";
                grbProject.Text = "Projet:";
                lblProject.Text = "Projet pas encore sauver.";
                btnBewaar.Text = "...Retour";
                btnAfsluiten.Text = "Exit anyway";
            }

            //Vul de grid
            VulGrid();
        }

        /// <summary>
        /// Makes three columns: the item name, a button column and a hidden column. The hidden
        /// column stores the EditVars index of each row.
        /// </summary>
        private void VulGrid()
        {
            var GridView = dgvOverzicht;
            GridView.Columns.Clear();               //Clear eerst
            GridView.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) GridView.Columns[0].HeaderText = "Item";
            if (Form1.SettingsVars[0].Taal == 2) GridView.Columns[0].HeaderText = "Item";
            GridView.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) GridView.Columns[1].HeaderText = "Go";
            if (Form1.SettingsVars[0].Taal == 2) GridView.Columns[1].HeaderText = "Go";

            //flag voor array pos
            GridView.Columns.Add(new DataGridViewTextBoxColumn());

            GridView.Columns[0].Resizable = DataGridViewTriState.False;
            GridView.Columns[1].Resizable = DataGridViewTriState.False;

            GridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            GridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            GridView.Columns[0].ReadOnly = true;

            GridView.Columns[0].Width = 200;
            GridView.Columns[1].Width = 100;
            GridView.Columns[2].Visible = false;
        }

        private void Exit_Load(object sender, System.EventArgs e)
        {
            // Reset on each load, so the dialog ends as Cancel unless the exit button is pressed
            // again.
            afsluiten = 0;

            lblMax200.Enabled = false;
            dgvOverzicht.Enabled = false;

            dgvOverzicht.Enabled = false;
            grbProject.Enabled = false;

            btnConfigModules.Enabled = false;
            txbConfigModules.Enabled = false;
            lblConfigModules.Enabled = false;
            btnModDrukknoppen.Enabled = false;
            txbModDrukknoppen.Enabled = false;
            lblModDrukknoppen.Enabled = false;

            //Vul label 1
            for (int arrVars = 0; arrVars < 26; arrVars++)
            {
                // Any nonzero Max among the first 26 entries turns on the grid section; the loop
                // stops at the first hit because VulEditVarsMax scans all entries itself.
                if (Form1.EditVars[arrVars].Max != 0)
                {
                    VulEditVarsMax();
                    break;
                }

            }
            //Vul label 2
            for (int arrVars = 0; arrVars < 26; arrVars++)
            {
                // Same early stop for the File flag, which only enables the project box.
                if (Form1.EditVars[arrVars].File != 0)
                {
                    VulEditVarsFile();
                    break;
                }
            }

            //Vul label3
            for (int arrVars = 0; arrVars < 18; arrVars++)
            {
                // Each flagged module index becomes a letter by adding 65, so indexes 0 and 2 give
                // the text "A,C". The first hit also enables the section.
                if (Form1.EditModVars[arrVars].OmsUitgangen != 0)
                {
                    if (txbConfigModules.Text == "")
                    {
                        btnConfigModules.Enabled = true;
                        txbConfigModules.Enabled = true;
                        lblConfigModules.Enabled = true;
                        txbConfigModules.Text = Convert.ToChar(arrVars + 65).ToString();
                    }
                    else
                        txbConfigModules.Text = txbConfigModules.Text + "," + Convert.ToChar(arrVars + 65);
                }
            }
            //Vul label 4
            for (int arrVars = 0; arrVars < 18; arrVars++)
            {
                // Same letter list for modules whose ModKnoppen flag is set.
                if (Form1.EditModVars[arrVars].ModKnoppen != 0)
                {
                    if (txbModDrukknoppen.Text == "")
                    {
                        btnModDrukknoppen.Enabled = true;
                        txbModDrukknoppen.Enabled = true;
                        lblModDrukknoppen.Enabled = true;
                        txbModDrukknoppen.Text = Convert.ToChar(arrVars + 65).ToString();
                    }
                    else
                        txbModDrukknoppen.Text = txbModDrukknoppen.Text + "," + Convert.ToChar(arrVars + 65);
                }
            }
        }

        private void VulEditVarsMax()
        {
            lblMax200.Enabled = true;
            dgvOverzicht.Enabled = true;

            var GridView = dgvOverzicht;
            int i = 0;

            for (int arrVars = 0; arrVars < 26; arrVars++)
            {
                // Only a Max value of exactly 1 adds a row; i tracks the next free grid row apart
                // from arrVars.
                if (Form1.EditVars[arrVars].Max == 1)
                {
                    GridView.Rows.Add();
                    if (Form1.SettingsVars[0].Taal == 1) GridView.Rows[i].Cells[0].Value = Form1.EditVars[arrVars].NaamN; //->Kolom 0
                    if (Form1.SettingsVars[0].Taal == 2) GridView.Rows[i].Cells[0].Value = Form1.EditVars[arrVars].NaamF; //->Kolom 0
                    if (Form1.SettingsVars[0].Taal == 1) GridView.Rows[i].Cells[1].Value = "...Terug";                    //->Kolom 1
                    if (Form1.SettingsVars[0].Taal == 2) GridView.Rows[i].Cells[1].Value = "...Retour"; //->Kolom 1
                    // The hidden column keeps the EditVars index, so a row can be matched back to
                    // its entry.
                    GridView.Rows[i].Cells[2].Value = arrVars; //Kolom 2 -> Arrayvalue van naam, voor location te kennen als er op Goed word geklikt
                    i++;
                }
            }
        }

        private void VulEditVarsFile()
        {
            grbProject.Enabled = true;

            // Saving is offered only when a project path is known, meaning neither empty nor "-".
            if (Form1.SettingsVars[0].Path != "" && Form1.SettingsVars[0].Path != "-")
            {
                btnBewaar.Enabled = true;
            }
            else
            {
                btnBewaar.Enabled = false;
            }
        }

        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the button column of a data row count; a header click has RowIndex
            // -1.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void btnAfsluiten_Click(object sender, EventArgs e)
        {
            // Setting the flag before Close stops Exit_FormClosing from turning OK into Cancel.
            afsluiten = 1;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Exit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without the flag, including the three "Terug" buttons and the title bar,
            // returns Cancel.
            if (afsluiten == 0)
                DialogResult = DialogResult.Cancel;
        }

        private void btnConfigModules_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnModDrukknoppen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBewaar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
