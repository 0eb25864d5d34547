/*
 * Provides a dialog that edits the single action held in Config.aktie. The action is either an
 * output chosen by group and description, with an optional switching type, or "no action". The
 * constructor adds four type radio buttons and picks the allowed output types from the template
 * number. It then fills the group list and calls Vullen to show the current action. Selecting a
 * group refills the description list. Selecting a description enables OK and, for templates 0 and
 * 10, the radio buttons. btnOK_Click writes the choice back to Config.aktie before the dialog
 * closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MaxTool.Classes;

namespace MaxTool.GK7000
{
    public partial class Edit : Form
    {
        int template;
        /// <summary>
        /// The four buttons map to stored action types 0, 1, 3 and 4 in that order. Type 2 has no
        /// button.
        /// </summary>
        RadioButton[] rbType = new RadioButton[4];
        public Edit(int itemplate)
        {
            template = itemplate;
            int[] TypeArray = null;
            InitializeComponent();

            for (int i = 0; i < 4; i++)
            {
                // Buttons sit in one column at x = 193, 20 pixels apart, starting at y = 55. Their
                // captions depend on Taal, and any other Taal value leaves them empty.
                RadioButton rb = new RadioButton();
                if (i == 0) rb.Location = new Point(193, 55);
                if (i == 1) rb.Location = new Point(193, 75);
                if (i == 2) rb.Location = new Point(193, 95);
                if (i == 3) rb.Location = new Point(193, 115);
                rb.CheckedChanged += new EventHandler(rb_CheckedChanged);
                if ((Form1.SettingsVars[0].Taal == 1) && (i == 0)) rb.Text = "Licht";
                if ((Form1.SettingsVars[0].Taal == 2) && (i == 0)) rb.Text = "Lumière";
                if ((Form1.SettingsVars[0].Taal == 1) && (i == 1)) rb.Text = "Verbruiker";
                if ((Form1.SettingsVars[0].Taal == 2) && (i == 1)) rb.Text = "Prise";
                if ((Form1.SettingsVars[0].Taal == 1) && (i == 2)) rb.Text = "Op";
                if ((Form1.SettingsVars[0].Taal == 2) && (i == 2)) rb.Text = "Up";
                if ((Form1.SettingsVars[0].Taal == 1) && (i == 3)) rb.Text = "Neer";
                if ((Form1.SettingsVars[0].Taal == 2) && (i == 3)) rb.Text = "Down";
                rbType[i] = rb;
                this.Controls.Add(rb);
            }
            btnOK.Enabled = false;
            for (int i = 0; i < 4; i++) rbType[i].Visible = false;
            // Templates 10–13 use the same type lists as 0–3. Only 0 and 10 show the radio
            // buttons. An unknown template returns here with empty lists and default captions, and
            // Vullen is not called.
            switch (template)
            {
                case 0:
                    TypeArray = new int[]{2,3,5,6,7,8,13,14,15,99};
                    for (int i = 0; i < 4; i++) rbType[i].Visible = true;
                    break;
                case 1:
                    TypeArray = new int[]{0,2,3,4,5,6,7,8,12,13,14,15,99};
                    break;
                case 2:
                    TypeArray = new int[]{0,1,3,4,5,6,7,8,11,12,13,14,15,99};
                    break;
                case 3:
                    TypeArray = new int[]{0,1,2,3,4,5,6,7,8,11,12,13,14,99};
                    break;
                case 10:
                    TypeArray = new int[] { 2, 3, 5, 6, 7, 8, 13, 14, 15, 99 };
                    for (int i = 0; i < 4; i++) rbType[i].Visible = true;
                    break;
                case 11:
                    TypeArray = new int[] { 0, 2, 3, 4, 5, 6, 7, 8, 12, 13, 14, 15, 99 };
                    break;
                case 12:
                    TypeArray = new int[] { 0, 1, 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 99 };
                    break;
                case 13:
                    TypeArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 99 };
                    break;
                default:
                    return;
            }

            GroupAll.MaakGroepen(TypeArray);
            cmbGroep.Items.Clear();
            foreach (GroupAll g in GroupAll.Groepen)
            {
                // Several entries can share a group name, so duplicates are skipped.
                if (!(cmbGroep.Items.Contains(g.Groep)))cmbGroep.Items.Add(g.Groep);
            }
            SetTaal();
            Vullen();
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = true;
        }

        private void SetTaal()
        {
            if (Form1.SettingsVars[0].Taal == 1)
            {
                lblGroep.Text = "Groep:";
                lblOmschrijving.Text = "Omschrijving:";
                lblTekst.Text = "Tekst:";
                chbLeeg.Text = "Geen actie";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                lblGroep.Text = "Groupe:";
                lblOmschrijving.Text = "Description:";
                lblTekst.Text = "Texte:";
                chbLeeg.Text = "Pas d'action";
            }
        }

        private void Vullen()
        {
            OutputAll.MaakUitgangen();
            int address = Config.aktie.adres;
            int output = Config.aktie.uitgang;
            // Address 0 means "no action". Checking the box runs chbLeeg_CheckedChanged, which
            // clears the group and hides the radio buttons.
            if (address == 0)
            {
                chbLeeg.Checked = true;
            }
            else
            {
                // On a DropDownList, setting Text selects the matching item and fires
                // SelectedIndexChanged. The group handler then fills the description list, and the
                // description handler overwrites txbNaam and checks the first radio button. The
                // next lines must follow so the stored name and type win.
                cmbGroep.Text = OutputAll.GetGroep(address, output);
                cmbOmschrijving.Text = OutputAll.GetNaam(address, output);
                txbNaam.Text = Config.aktie.naam;
                if (Config.aktie.type == 0) rbType[0].Checked = true;
                if (Config.aktie.type == 1) rbType[1].Checked = true;
                if (Config.aktie.type == 3) rbType[2].Checked = true;
                if (Config.aktie.type == 4) rbType[3].Checked = true;
            }
        }

        private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            chbLeeg.Checked = false;
            // Templates 1 and 11 list only outputs of types 1 and 11, appended from two queries.
            // Other templates list every output of the group.
            if ((template == 1)|| (template == 11))
            {
                cmbOmschrijving.Items.Clear();
                Output.MaakUitgangenBepaaldType(cmbGroep.Text, 1, 1, 4);
                foreach (Output o in Output.UitgangenGroep)
                {
                    Output temp = o;
                    cmbOmschrijving.Items.Add(temp.Naam);
                }

                Output.MaakUitgangenBepaaldType(cmbGroep.Text, 11, 1, 4);
                foreach (Output o in Output.UitgangenGroep)
                {
                    Output temp = o;
                    cmbOmschrijving.Items.Add(temp.Naam);
                }
            }
            else
            {
                Output.MaakUitgangen(cmbGroep.Text);
                cmbOmschrijving.Items.Clear();
                foreach (Output o in Output.UitgangenGroep)
                {
                    Output temp = o;
                    cmbOmschrijving.Items.Add(temp.Naam);
                }
            }
            // OK stays disabled until a description is chosen or a radio button changes.
            btnOK.Enabled = false;
        }

        private void cmbOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
        {
            chbLeeg.Checked = false;
            txbNaam.Text = cmbOmschrijving.Text;
            int address = Output.GetAdres(cmbGroep.Text, cmbOmschrijving.Text);
            if ((template == 0) || (template == 10))
            {
                // Address 83 hides the type buttons. btnOK_Click then stores type 2 for it.
                if (address == 83)
                {
                    for (int i = 0; i < 4; i++) rbType[i].Visible = false;
                }
                else
                {
                    for (int i = 0; i < 4; i++) rbType[i].Visible = true;
                    rbType[0].Checked = true;
                }
            }
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // "No action" clears the address, output and name and uses actie 0. A chosen output
            // uses actie 2.
            if (chbLeeg.Checked)
            {
                Config.aktie.adres = 0;
                Config.aktie.uitgang = 0;
                Config.aktie.actie = 0;
                Config.aktie.naam = "";
                Config.aktie.type = 99;
            }
            else
            {
                Config.aktie.adres = Output.GetAdres(cmbGroep.Text, cmbOmschrijving.Text);
                Config.aktie.uitgang = Output.GetNr(cmbGroep.Text, cmbOmschrijving.Text);
                Config.aktie.actie = 2;
                Config.aktie.naam = txbNaam.Text;
                // Type resolution order is: 99 by default, then 0 for templates 1 and 11, then the
                // radio buttons when visible (0, 1, 3, 4, or 0 if none is checked), otherwise 2
                // for address 83.
                Config.aktie.type = 99;
                if ((template == 1) || (template == 11)) Config.aktie.type = 0;
                if (rbType[0].Visible)
                {
                    if (rbType[0].Checked) Config.aktie.type = 0;
                    else if (rbType[1].Checked) Config.aktie.type = 1;
                    else if (rbType[2].Checked) Config.aktie.type = 3;
                    else if (rbType[3].Checked) Config.aktie.type = 4;
                    else Config.aktie.type = 0;
                }
                else if (Config.aktie.adres == 83) Config.aktie.type = 2;
            }
        }

        private void chbLeeg_CheckedChanged(object sender, EventArgs e)
        {
            if (chbLeeg.Checked)
            {
                // Clearing the selection fires the group handler, which unchecks this box and
                // disables OK. The next line checks it again, and OK is re-enabled below.
                cmbGroep.SelectedIndex = -1;
                chbLeeg.Checked = true;
                txbNaam.Text = "";
                for (int i = 0; i < 4; i++) rbType[i].Visible = false;
                btnOK.Enabled = true;
            }
        }
    }
}
