/*
 * Dialog that edits one room's valve output and pump choice, in the Form1 arrays at the index
 * passed in Tag. Load fills the group list, preselects the stored group and output, then fills and
 * selects the pump list. Picking a group rebuilds the output list, so the group must be set before
 * the output. OK writes the choices back.
 */
using System;
using System.Windows.Forms;

namespace MaxTool.MaxTemp
{
    public partial class frmKlep : Form
    {
        /// <summary>
        /// Room index into Form1.TempOmsVars, TempKlepVars and TempDivVars, read from Tag on load.
        /// The title shows it plus one, so index 0 reads as room 1.
        /// </summary>
        private int Ruimte;

        public frmKlep()
        {
            InitializeComponent();

            // Taal 1 sets Dutch texts and 2 sets French; any other value keeps the designer texts.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                btnCancel.Text = "Annuleren";
                this.Text = "Klep";
                lblGroep.Text = "Groep:";
                lblUitgang.Text = "Uitgang:";
                lblPomp.Text = "Pomp:";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                btnCancel.Text = "Annuler";
                this.Text = "Vanne";
                lblGroep.Text = "Groupe:";
                lblUitgang.Text = "Sortie:";
                lblPomp.Text = "Pompe:";
            }
        }

        // Form
        private void frmKlep_Load(object sender, EventArgs e)
        {
            // The caller must set Tag to a boxed int before showing the form, or this cast throws.
            Ruimte = (int)this.Tag;

            if (Form1.SettingsVars[0].Taal == 1)
                lblTitel.Text = "Klep voor ruimte: " + (Ruimte + 1) + ". " + Form1.TempOmsVars[Ruimte].Name;
            else
                lblTitel.Text = "Vanne pour pièce: " + (Ruimte + 1) + ". " + Form1.TempOmsVars[Ruimte].Name;

            // vullen dropdownlist met groepen
            int[] ktype = { 1, 2, 3, 5, 6, 7, 8, 11, 12, 13, 14, 15, 16 };
            MaxTool.Classes.GroupAll.MaakGroepen(ktype);

            cmbGroep.MaxDropDownItems = 24;
            cmbGroep.Items.Clear();
            foreach (MaxTool.Classes.GroupAll o in MaxTool.Classes.GroupAll.Groepen)
            {
                // Several entries may share a group name, so each name is added only once.
                if (cmbGroep.Items.Contains(o.Groep) == false)
                    cmbGroep.Items.Add(o.Groep);
            }

            // toevoegen uitgangen
            Classes.OutputAll.MaakUitgangen();

            // selecteer huidige ruimte
            KlepVullen();

            // pomp
            cmbPomp.Items.Clear();

            if (Form1.SettingsVars[0].Taal == 1)
            {
                cmbPomp.Items.Add("Pomp 1");
                cmbPomp.Items.Add("Pomp 2");
                cmbPomp.Items.Add("Pomp 3");
                // Indices 0 to 2 are the pumps and index 3 ("-") means no pump. btnOK_Click and
                // PompVullen rely on this order.
                cmbPomp.Items.Add("-");
            }
            else
            {
                cmbPomp.Items.Add("Pompe 1");
                cmbPomp.Items.Add("Pompe 2");
                cmbPomp.Items.Add("Pompe 3");
                cmbPomp.Items.Add("-");
            }

            PompVullen();
        }

        private void KlepVullen()
        {
            if (Form1.TempKlepVars[Ruimte].Adres != 255 && Form1.TempKlepVars[Ruimte].Uitgang != 255)
            {
                // Setting the group raises cmbGroep_SelectedIndexChanged, which fills cmbUitgang,
                // so the output set on the next line can be found in the list.
                cmbGroep.SelectedItem =
                    MaxTool.Classes.OutputAll.GetGroep(Form1.TempKlepVars[Ruimte].Adres,
                        Form1.TempKlepVars[Ruimte].Uitgang);
                cmbUitgang.SelectedItem =
                    MaxTool.Classes.OutputAll.GetNaam(Form1.TempKlepVars[Ruimte].Adres,
                        Form1.TempKlepVars[Ruimte].Uitgang);
            }
            // The pair 255/0 is looked up as well. Any other pair that contains 255 leaves both
            // lists unselected.
            if (Form1.TempKlepVars[Ruimte].Adres == 255 && Form1.TempKlepVars[Ruimte].Uitgang == 0)
            {
                cmbGroep.SelectedItem =
                    MaxTool.Classes.OutputAll.GetGroep(Form1.TempKlepVars[Ruimte].Adres,
                        Form1.TempKlepVars[Ruimte].Uitgang);
                cmbUitgang.SelectedItem =
                    MaxTool.Classes.OutputAll.GetNaam(Form1.TempKlepVars[Ruimte].Adres,
                        Form1.TempKlepVars[Ruimte].Uitgang);
            }
        }

        private void PompVullen()
        {
            try
            {
                // A stored 255 (no pump) is out of range and throws, so the catch selects "-" at
                // index 3.
                cmbPomp.SelectedIndex = Form1.TempDivVars[Ruimte].Pomp;
            }
            catch
            {
                cmbPomp.SelectedIndex = 3;
            }
        }

        private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUitgang.Items.Clear();

            // The "-" entry is added in front of, not in place of, the outputs added below.
            if (cmbGroep.Text == Taal.GroepGeenActie)
            {
                cmbUitgang.Items.Add("-");
                cmbUitgang.SelectedIndex = 0;
            }

            MaxTool.Classes.Output.MaakUitgangenBepaaldType(cmbGroep.Text, 0, 1, 12);
            foreach (MaxTool.Classes.Output o in MaxTool.Classes.Output.UitgangenGroep)
            {
                cmbUitgang.Items.Add(o.Naam);
                // Sorting follows the Sort flag of each output added, so the last one decides.
                cmbUitgang.Sorted = o.Sort;
            }

            MaxTool.Classes.Output.MaakUitgangenBepaaldType(cmbGroep.Text, 4, 1, 12);
            foreach (MaxTool.Classes.Output o in MaxTool.Classes.Output.UitgangenGroep)
            {
                cmbUitgang.Items.Add(o.Naam);
                cmbUitgang.Sorted = o.Sort;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no group or no output chosen, the stored address and output number stay
            // unchanged.
            if (cmbGroep.SelectedIndex != -1 && cmbUitgang.SelectedIndex != -1)
            {
                Form1.TempKlepVars[Ruimte].Adres =
                    (byte)MaxTool.Classes.OutputAll.GetAdres(cmbGroep.Text, cmbUitgang.Text);
                Form1.TempKlepVars[Ruimte].Uitgang =
                    (byte)MaxTool.Classes.OutputAll.GetNr(cmbGroep.Text, cmbUitgang.Text);
            }

            // "-" and no selection (-1) are both stored as 255, which PompVullen turns back into
            // "-". The designer's DialogResult.OK closes the form after this handler.
            if (cmbPomp.SelectedIndex < 3)
                Form1.TempDivVars[Ruimte].Pomp = Convert.ToByte(cmbPomp.SelectedIndex);
            else
                Form1.TempDivVars[Ruimte].Pomp = 255;
        }
    }
}
