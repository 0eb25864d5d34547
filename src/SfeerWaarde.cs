/*
 * A small dialog for picking one scene value. The caller fills it through WaardeVullen,
 * AanUitVullen or AudioVullen, which store a type code, show the matching combo boxes and labels
 * and preselect the current value. btnOK then formats the choice for that code into
 * Globals.sfeerkombo1, and for the minute-or-second choice into Globals.sfeerkombo2, while Cancel
 * clears both. The result travels only through these globals, so the caller reads them after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;


namespace MaxTool
{
    public partial class SfeerWaarde : Form
    {
        /// <summary>
        /// Type code of the last fill call; btnOK_Click formats the result by it, and codes it has
        /// no case for leave the globals untouched.
        /// </summary>
        private int type;

        public SfeerWaarde()
        {
            InitializeComponent();
            if (Form1.SettingsVars[0].Taal == 1)
            {
                this.Text = "Sfeer";
                btnCancel.Text = "Annuleren";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                this.Text = "Contexte";
                btnCancel.Text = "Annuler";
            }
        }

        private void SfeerWaarde_Load(object sender, EventArgs e)
        {
            // Attached at load, so picking a value in either box checks its radio button.
            // Selections made by the fill methods before the form loads don't raise these
            // handlers, and the fill methods set the radio buttons directly.
            cmb1.SelectedIndexChanged += new EventHandler(cmb1_SelectedIndexChanged);
            cmb2.SelectedIndexChanged += new EventHandler(cmb2_SelectedIndexChanged);
        }

        private void cmb2_SelectedIndexChanged(object sender, EventArgs e)
        {
            rdb2.Checked = true;
        }

        private void cmb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            rdb1.Checked = true;
        }

        /// <summary>
        /// Single-list mode: shows only cmb1 and rdb1, and waarde is the current value as a bare
        /// number, or "" for none. Codes other than 1, 2 and 91 leave cmb1 empty and the labels
        /// unchanged.
        /// </summary>
        public void WaardeVullen(int type_, string waarde, string titel, string detail, string label1, string label2)
        {
            type = type_;

            cmb1.Items.Clear();
            cmb1.Visible = true;
            cmb2.Visible = false;
            cmb1.Text = "";
            rdb1.Visible = true;
            rdb2.Visible = false;
            rdb1.Checked = true;
            cmbAudio.Visible = false;

            switch (type)
            {
                case 1:
                    for (int lus = 1; lus < 10; lus++) cmb1.Items.Add(lus * 10);
                    // Items run 10, 20 up to 90, so "30" gives index 30 / 10 - 1 = 2.
                    if (waarde != "") cmb1.SelectedIndex = Convert.ToInt16(waarde) / 10 - 1;
                    lblTitel.Text = titel;
                    lblDetail.Text = detail;
                    rdb1.Text = label1;
                    break;

                case 2:
                    // Index 0 is the Basis entry and 5 to 40 follow at indices 1 to 36, so "Ba"
                    // picks 0 and "12" gives 12 - 4 = 8.
                    cmb1.Items.Add(Taal.Basis);
                    for (int lus = 5; lus < 41; lus++) cmb1.Items.Add(lus);

                    if (waarde == "Ba") cmb1.SelectedIndex = 0;
                    else if (waarde != "" && waarde != "Ba") cmb1.SelectedIndex = Convert.ToInt16(waarde) - 4;

                    lblTitel.Text = titel;
                    lblDetail.Text = detail;
                    rdb1.Text = label1;
                    break;

                case 91: // jalouise
                    for (int lus = 1; lus < 100; lus++) cmb1.Items.Add(lus);
                    // Items 1 to 99 sit at index value - 1, so "7" selects index 6.
                    if (waarde != "") cmb1.SelectedIndex = Convert.ToInt16(waarde) - 1;
                    lblTitel.Text = titel;
                    lblDetail.Text = detail;
                    rdb1.Text = label1;
                    break;
            }
             
        }
        /// <summary>
        /// Minute-or-second mode: both lists hold 1 to 250. A non-empty waarde must be a
        /// three-digit number, a space and "min" or "sec", such as "015 sec", which selects index
        /// 14 in cmb2 and checks rdb2.
        /// </summary>
        public void AanUitVullen(int type_, string waarde, string titel, string detail, string label1, string label2)
        {
            type = type_;

            cmb1.Items.Clear();
            cmb2.Items.Clear();
            cmb1.Text = "";
            cmb2.Text = "";
            cmb1.Visible = true;
            cmb2.Visible = true;

            rdb1.Visible = true;
            rdb2.Visible = true;
            rdb1.Checked = true;
            cmbAudio.Visible = false;

            for (int lus = 1; lus < 251; lus++) cmb1.Items.Add(lus);
            for (int lus = 1; lus < 251; lus++) cmb2.Items.Add(lus);

            if (waarde != "")
            {
                if (waarde.Substring(4, 3) == "min")
                {
                    cmb1.SelectedIndex = Convert.ToInt16(waarde.Substring(0, 3)) - 1;
                    cmb2.SelectedIndex = -1;
                    rdb1.Checked = true;
                }
                if (waarde.Substring(4, 3) == "sec")
                {
                    cmb2.SelectedIndex = Convert.ToInt16(waarde.Substring(0, 3)) - 1;
                    cmb1.SelectedIndex = -1;
                    rdb2.Checked = true;
                }
            }

            lblTitel.Text = titel;
            lblDetail.Text = detail;
            rdb1.Text = label1;
            rdb2.Text = label2;
        }
        /// <summary>
        /// Shows only cmbAudio. Type 92 lists 1 to 99, and type 93 lists ArtSoundVars entries 4 to
        /// 10 numbered 1 to 7; both lists end with "-". FindString picks the first item starting
        /// with waarde, so "3" selects item 3 in either list, and with no match nothing is
        /// selected.
        /// </summary>
        public void AudioVullen(int type_, string waarde, string titel, string detail) 
        {
            type = type_;

            cmb1.Visible = false;
            cmb2.Visible = false;
            rdb1.Visible = false;
            rdb2.Visible = false;
            cmbAudio.Visible = true;

            switch (type)
            {
                case 92: // Audio nummer
                    cmbAudio.Items.Clear();
                    for (int lus = 1; lus < 100; lus++) cmbAudio.Items.Add(lus);
                    cmbAudio.Items.Add("-");
                    if (waarde != "") cmbAudio.SelectedIndex = cmbAudio.FindString(waarde);
                    lblTitel.Text = titel;
                    lblDetail.Text = detail;
                    break;

                case 93: // Art Sound file
                    cmbAudio.Items.Clear();
                    for (int lus = 4; lus < 11; lus++) cmbAudio.Items.Add((lus - 3) + " - " + Form1.ArtSoundVars[lus].Name);
                    cmbAudio.Items.Add("-");
                    if (waarde != "") cmbAudio.SelectedIndex = cmbAudio.FindString(waarde);
                    lblTitel.Text = titel;
                    lblDetail.Text = detail;
                    break;
            }

        }


        /// <summary>
        /// Each case turns the selected index back into text, using 1000 or 100 as an offset and
        /// cutting off the leading digit to zero-pad. Index 14 in case 90 gives 1015, which becomes
        /// "015 sec"; index 1 in case 2 gives 105, "05°C"; index 6 in case 91 gives 107, "07%".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            switch (type)
            {
                // Index 2 gives (2 + 1) * 10, stored as "30%".
                case 1:
                    if (cmb1.SelectedIndex != -1) Globals.sfeerkombo1 = Convert.ToString((cmb1.SelectedIndex + 1) * 10) + "%";
                    else Globals.sfeerkombo1 = "";
                    break;
                case 2:
                    if (cmb1.SelectedIndex == 0) // basis
                        Globals.sfeerkombo1 = Taal.Basis;
                    else if (cmb1.SelectedIndex != 0 && cmb1.SelectedIndex != -1) // er werd iets geselecteerd
                        Globals.sfeerkombo1 = Convert.ToString(cmb1.SelectedIndex + 104).Substring(1, 2) + "°C";
                    else Globals.sfeerkombo1 = "";
                    break;
                // Only the checked side is stored and the other global is cleared; if that side
                // has nothing chosen, both become empty.
                case 90:    // klap event
                    if (rdb1.Checked && cmb1.SelectedIndex != -1)
                    {
                        Globals.sfeerkombo1 = Convert.ToString(cmb1.SelectedIndex + 1001).Substring(1, 3) + " min";
                        Globals.sfeerkombo2 = "";
                    }
                    else if (rdb2.Checked && cmb2.SelectedIndex != -1)
                    {
                        Globals.sfeerkombo2 = Convert.ToString(cmb2.SelectedIndex + 1001).Substring(1, 3) + " sec";
                        Globals.sfeerkombo1 = "";
                    }
                    else
                    {
                        Globals.sfeerkombo1 = "";
                        Globals.sfeerkombo2 = "";
                    }
                    break;
                case 91:    // jalouise
                    if (cmb1.SelectedIndex != -1) Globals.sfeerkombo1 = Convert.ToString(cmb1.SelectedIndex + 101).Substring(1, 2) + "%";
                    else Globals.sfeerkombo1 = "";
                    break;
                case 92:    // audio
                    // The item's text is returned as shown, so "-" or a numbered sound name is
                    // passed on unchanged.
                    if (cmbAudio.SelectedIndex != -1) Globals.sfeerkombo1 = cmbAudio.Text;
                    else Globals.sfeerkombo1 = "";
                    break;
                case 93:    // art-sound
                    if (cmbAudio.SelectedIndex != -1) Globals.sfeerkombo1 = cmbAudio.Text;
                    else Globals.sfeerkombo1 = "";
                    break;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both globals are emptied, the same result OK gives when nothing is chosen.
            Globals.sfeerkombo1 = "";
            Globals.sfeerkombo2 = "";
            Close();
        }
    }
}
