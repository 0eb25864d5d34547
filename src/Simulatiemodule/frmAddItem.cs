using System;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.Simulatiemodule
{
    public partial class frmAddItem : Form
    {
        //Variable Defenitions
        int simu_adres;

        //Simu Form defenitions
        int adres;
        int nr;

        public frmAddItem()
        {
            InitializeComponent();

            // OK stays off until an output is chosen, so adres and nr are always set by the time
            // btnOK_Click runs.
            btnOK.Enabled = false;

            //Language Selection
            if (Form1.SettingsVars[0].Taal == 1)
            {
                label1.Text = "Uitgang toevoegen";
                btnCancel.Text = "Annuleren";
                this.Text = "Toevoegen";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                label1.Text = "Ajouter sortie";
                btnCancel.Text = "Annuler";
                this.Text = "Ajouter";
            }
        }

        /// <summary>
        /// Tag must hold a boxed int set by the caller before the form is shown, or the unboxing
        /// cast throws.
        /// </summary>
        private void frmAddItem_Load(object sender, EventArgs e)
        {
            //Als start van form de groepen onderdrukken die niet toegevoegd mogen worden in simulatiemodule.
            int[] OntTypes = { 2, 5, 6, 7, 8, 12, 13, 14, 15, 16, 99 };
            GroupAll.MaakGroepen(OntTypes);

            cmbGroep.Items.Clear();
            foreach (var Groepen in GroupAll.Groepen)
            {
                // Several outputs share one group, so each group name is listed only once.
                if (!cmbGroep.Items.Contains(Groepen.Groep))
                    cmbGroep.Items.Add(Groepen.Groep);
            }
            //flag de adres toe.
            simu_adres = (int)this.Tag;
        }

        private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Genereer verschillende items volgens AdresUitgang.
            Output.MaakUitgangen(cmbGroep.Text);

            //Combobox schonen
            cmbOmschrijving.Items.Clear();

            //Vul de uitgangen op.
            foreach (var Uitgang in Output.UitgangenGroep)
            {
                cmbOmschrijving.Items.Add(Uitgang.Naam);
            }
            // The description list was just refilled, so a new choice is needed before adres and
            // nr match this group.
            btnOK.Enabled = false;
        }

        private void cmbOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
        {
            adres = Output.GetAdres(cmbGroep.Text, cmbOmschrijving.Text);
            nr = Output.GetNr(cmbGroep.Text, cmbOmschrijving.Text);

            btnOK.Enabled = true;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException when adres or nr lies outside 0..255.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //startadress setten voor weg te schrijven
            int subadr = -1;

            //Vul de table in
            for (int n = 0; n < 25; n++)
            {
                // Pairs sit at bytes 135+2n and 136+2n for n 0..24; n = 3 uses 141 and 142. The
                // first pair whose address byte is 42 is taken. If none is, subadr stays -1 and
                // nothing is written.
                if (Form1.ModGegevens[simu_adres, 135 + (n * 2)] == 42)
                {
                    subadr = n;
                    break;
                }
            }

            if (subadr < 0)
                return;

            //Schrijf in de array
            Form1.ModGegevens[simu_adres, 135 + (subadr * 2)] = Convert.ToByte(adres);
            Form1.ModGegevens[simu_adres, 136 + (subadr * 2)] = Convert.ToByte(nr);

            //Zet de modvar voor simulatie voor dit toestel true, en zet de editvar file aan voor dat het nodig is om te sauveren.
            Form1.EditModVars[simu_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
        }
    }
}
