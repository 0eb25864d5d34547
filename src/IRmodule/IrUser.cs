/*
 * Lets the user link each of the 13 remote buttons (digits 0 to 9, Power, Ch+ and Ch-) to an
 * output and an action for a chosen room, working directly on the shared byte table
 * Form1.ModGegevens. Choosing a room sets ir_adres and ir_nr, which locate each button's 3-byte
 * slot. VulGegevens decodes those slots into the grid, VulDetail and the detail panel edit one
 * slot, and Save or Wissen write it back and raise the change flags. ActieKeuze and BerekenActie
 * convert between a stored action byte and an action list index. Inlezen and Versturen start a
 * transfer of length 509 over serial or LAN, and Form1.code blocks room choices and new transfers
 * while it is non-empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using MaxTool.Com;
using MaxTool.Classes;
using MaxTool;

namespace MaxTool.IRmodule
{
    public partial class IrUser : UserControl
    {
        /// <summary>
        /// Serial port passed in by the first constructor and used only when the Com setting is 0;
        /// the parameterless constructor leaves it null.
        /// </summary>
        SerialPort sp;
        /// <summary>
        /// Transfer helper created fresh in each Inlezen or Versturen click and set back to null
        /// right after the call, so no instance outlives a click.
        /// </summary>
        Modgegevens comModgegevens;

        /// <summary>
        /// Row of Form1.ModGegevens for the chosen room: the room's address minus 65. Versturen and
        /// Inlezen add the 65 back, and it is not reset when the room list returns to its prompt,
        /// so a transfer then uses the last room chosen.
        /// </summary>
        int ir_adres;
        /// <summary>
        /// Selects one 48-byte block inside the module row; each button's slot starts at 125 + knop
        /// * 3 + ir_nr * 48, so ir_nr 1, button 2 uses bytes 179, 180 and 181.
        /// </summary>
        int ir_nr;
        /// <summary>
        /// Grid row, and so button slot, that the detail panel is editing; set by VulDetail and
        /// used by Save.
        /// </summary>
        int ir_knop;
        /// <summary>
        /// Output chosen in the detail panel, set by cmbOmschrijving_SelectedIndexChanged; Save
        /// writes adres to the slot's first byte and uitgang to its second.
        /// </summary>
        int adres;
        int uitgang;
        /// <summary>
        /// Output type that decides how the action byte is encoded and in which byte of the slot it
        /// is stored.
        /// </summary>
        int type;

        public IrUser(SerialPort poort)
        {
            sp = poort;
            InitializeComponent();
            MakeForm();
        }

        public IrUser()
        {
            InitializeComponent();
            MakeForm();
        }

        /// <summary>
        /// Sets the captions for language 1 or 2 (any other value keeps the designer texts), wires
        /// the event handlers once per instance, and builds the fixed 13-row grid whose row index
        /// equals the button index used in the byte offsets.
        /// </summary>
        private void MakeForm()
        {
            if (Form1.SettingsVars[0].Taal == 1)
            {
                lblGroep.Text = "Groep:";
                lblOmschrijving.Text = "Omschrijving:";
                lblActie.Text = "Actie:";
                SaveTSButton.Text = "Bewaar";
                ExitTSButton.Text = "Annuleren";
                ReadMax.Text = "Inlezen";
                WriteMax.Text = "Versturen";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                lblGroep.Text = "Groupe:";
                lblOmschrijving.Text = "Description:";
                lblActie.Text = "Action:";
                SaveTSButton.Text = "Confirmer";
                ExitTSButton.Text = "Annuler";
                ReadMax.Text = "Lecture";
                WriteMax.Text = "Envoyer";
            }

            // Handlers are attached here and not in the designer, so they only fire once MakeForm
            // has run; both constructors call it.
            cmbRuimte.SelectedIndexChanged += new EventHandler(cmbRuimte_SelectedIndexChanged);
            cmbGroep.SelectedIndexChanged += new EventHandler(cmbGroep_SelectedIndexChanged);
            cmbOmschrijving.SelectedIndexChanged += new EventHandler(cmbOmschrijving_SelectedIndexChanged);
            cmbActie.SelectedIndexChanged += new EventHandler(cmbActie_SelectedIndexChanged);
            dgvOverzicht.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
            DataGridView dgv = dgvOverzicht;
            dgv.Columns.Clear();
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[0].HeaderText = "Knop";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[0].HeaderText = "Bouton";
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[1].HeaderText = "Groep";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[1].HeaderText = "Groupe";
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[2].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[2].HeaderText = "Description";
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[3].HeaderText = "Actie";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[3].HeaderText = "Action";
            dgv.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[4].HeaderText = "Editeren";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[4].HeaderText = "Editer";
            dgv.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[5].HeaderText = "Wissen";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[5].HeaderText = "Effacer";
            // Six columns are added above, so this loop covers each of them; locking size and sort
            // order keeps each row at its button index.
            for (int i = 0; i < 6; i++)
            {
                dgv.Columns[i].Resizable = DataGridViewTriState.False;
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only the two button columns stay editable, so text cells change only through the
            // detail panel or Wissen.
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[1].ReadOnly = true;
            dgv.Columns[2].ReadOnly = true;
            dgv.Columns[3].ReadOnly = true;

            dgv.Columns[0].Width = 50;
            dgv.Columns[1].Width = 130;
            dgv.Columns[2].Width = 130;
            dgv.Columns[3].Width = 100;
            dgv.Columns[4].Width = 50;
            dgv.Columns[5].Width = 50;
            dgv.Rows.Clear();
            // Rows 0 to 9 are the digit buttons and show their index as text in the first column.
            for (int row = 0; row < 10; row++)
            {
                dgv.Rows.Add();
                dgv.Rows[row].Cells[0].Value = row.ToString();
                if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[row].Cells[4].Value = "Editeren";
                if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[row].Cells[4].Value = "Editer";
                if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[row].Cells[5].Value = "Wissen";
                if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[row].Cells[5].Value = "Effacer";
            }
            dgv.Rows.Add();
            dgv.Rows[10].Cells[0].Value = "Power";
            if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[10].Cells[4].Value = "Editeren";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[10].Cells[4].Value = "Editer";
            if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[10].Cells[5].Value = "Wissen";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[10].Cells[5].Value = "Effacer";
            dgv.Rows.Add();
            dgv.Rows[11].Cells[0].Value = "Ch+";
            if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[11].Cells[4].Value = "Editeren";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[11].Cells[4].Value = "Editer";
            if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[11].Cells[5].Value = "Wissen";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[11].Cells[5].Value = "Effacer";
            // Row 12 is a row of its own: Mono keeps no values in the grid's new-row placeholder.
            dgv.AllowUserToAddRows = false;
            dgv.Rows.Add();
            dgv.Rows[12].Cells[0].Value = "Ch-";
            if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[12].Cells[4].Value = "Editeren";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[12].Cells[4].Value = "Editer";
            if (Form1.SettingsVars[0].Taal == 1) dgv.Rows[12].Cells[5].Value = "Wissen";
            if (Form1.SettingsVars[0].Taal == 2) dgv.Rows[12].Cells[5].Value = "Effacer";
            // All 13 rows exist at this point because user-added rows were switched off before the
            // last one.
            for (int row = 0; row < 13; row++)
            {
                dgv.Rows[row].Resizable = DataGridViewTriState.False;
            }
        }

        /// <summary>
        /// Builds the lookup lists before filling the combos, because RuimtesVullen and
        /// GroepenVullen read the lists these calls build.
        /// </summary>
        private void IrUser_Load(object sender, EventArgs e)
        {
            // Save starts disabled and is only enabled by a change of the action combo.
            SaveTSButton.Enabled = false;
            OutputAll.MaakUitgangen();
            GroupOffType.MaakGroepen(160, 180);
            RuimtesVullen();
            GroepenVullen();
        }

        /// <summary>
        /// Entry 0 is a prompt, so combo item i is GroupOffType.Groepen[i - 1]; selecting index 0
        /// at the end raises the room handler, which disables the grid until a real room is chosen.
        /// </summary>
        private void RuimtesVullen()
        {
            cmbRuimte.Items.Clear();
            if (Form1.SettingsVars[0].Taal == 1) cmbRuimte.Items.Add("Kies een ruimte...");
            if (Form1.SettingsVars[0].Taal == 2) cmbRuimte.Items.Add("Choisissez une pièce...");

            foreach (GroupOffType ruimte in GroupOffType.Groepen)
            {
                cmbRuimte.Items.Add(ruimte.Naam);
            }
            cmbRuimte.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds each group name once; the Contains check drops repeats when several outputs share a
        /// group.
        /// </summary>
        private void GroepenVullen()
        {
            int[] allow = { 8, 13, 14, 16, 99 }; //Groepen waarvan alle uitgangen overgenomen moetenworden
            GroupAll.MaakGroepen(allow);
            cmbGroep.MaxDropDownItems = 24;
            cmbGroep.Items.Clear();
            foreach (GroupAll groep in GroupAll.Groepen)
            {
                if (!cmbGroep.Items.Contains(groep.Groep)) cmbGroep.Items.Add(groep.Groep);
            }
        }

        private void DisableAll()
        {
            dgvOverzicht.Enabled = false;
            panDetail.Enabled = false;
        }

        private void EnableAll()
        {
            dgvOverzicht.Enabled = true;
            panDetail.Enabled = true;
        }

        /// <summary>
        /// While Form1.code is non-empty the room choice is forced back to the prompt. Otherwise
        /// the room name gives ir_adres and ir_nr, and a first byte of 255 in that module row means
        /// no data has been read yet, so only Inlezen stays usable.
        /// </summary>
        private void cmbRuimte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Form1.code != "")
            {
                cmbRuimte.SelectedIndex = 0;
                return;
            }
            if (cmbRuimte.SelectedIndex == 0) { DisableAll(); return; }
            // Address and number are looked up by the displayed room name, so two rooms with the
            // same name would resolve to the first match the lookup returns.
            ir_adres = GroupOffType.GetAdres(cmbRuimte.Text) - 65;
            ir_nr = GroupOffType.GetNr(cmbRuimte.Text);
            WriteMax.Enabled = true;
            ReadMax.Enabled = true;
            if (Form1.ModGegevens[ir_adres, 0] == 255)           //Geen gegevens van module
            {
                WriteMax.Enabled = false;
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Gegevens zijn nog niet ingelezen van module !" + "\n\n" +
                                                                    "Klik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("Les données ne sont pas encore lu du module !" + "\n\n" +
                                                                    "Cliquez Lecture pour lire de le faire.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DisableAll();
                return;
            }
            EnableAll();
            VulGegevens();
        }

        /// <summary>
        /// Decodes all 13 button slots for the current room into grid columns 1 to 3. A first byte
        /// of 42 (written by Wissen) or 255 leaves the row blank.
        /// </summary>
        private void VulGegevens()
        {
            int groep;
            int nr = 0;
            // Blanks the text columns first so values from the previously chosen room never remain
            // in rows that are empty for this one.
            for (int i = 0; i < 13; i++)
            {
                dgvOverzicht.Rows[i].Cells[1].Value = "";
                dgvOverzicht.Rows[i].Cells[2].Value = "";
                dgvOverzicht.Rows[i].Cells[3].Value = "";
            }
            for (int i = 0; i < 13; i++)
            {
                groep = Convert.ToInt16(Form1.ModGegevens[ir_adres, 125 + i * 3 + ir_nr * 48]);
                // A first byte from 160 to 163 is read as a group output: its number is that byte
                // minus 160, and the action sits in the second byte instead of the third. For
                // example 162 gives number 2.
                bool groepUitgang = groep > 159 && groep < 164;
                if (!groepUitgang) { nr = Convert.ToInt16(Form1.ModGegevens[ir_adres, 126 + i * 3 + ir_nr * 48]); }
                else { nr = Convert.ToInt16(Form1.ModGegevens[ir_adres, 125 + i * 3 + ir_nr * 48] - 160); }
                if (groep != 42 && groep != 255)
                {
                    dgvOverzicht.Rows[i].Cells[1].Value = OutputAll.GetGroep(groep, nr);
                    dgvOverzicht.Rows[i].Cells[2].Value = OutputAll.GetNaam(groep, nr);
                    // The action list is rebuilt for this row's group and name before GetActie
                    // turns the raw action byte into text, so the text depends on the output in
                    // the same row.
                    Actions.MaakActies(dgvOverzicht.Rows[i].Cells[1].Value.ToString(),
                                       dgvOverzicht.Rows[i].Cells[2].Value.ToString());
                    int actie;
                    if (!groepUitgang)
                        actie = Convert.ToInt16(Form1.ModGegevens[ir_adres, 127 + i * 3 + ir_nr * 48]);
                    else
                        actie = Convert.ToInt16(Form1.ModGegevens[ir_adres, 126 + i * 3 + ir_nr * 48]);
                    dgvOverzicht.Rows[i].Cells[3].Value = Actions.GetActie(actie);
                }
            }
        }

        /// <summary>
        /// Column 4 opens the editor for the row, column 5 clears the row after a Yes, and any
        /// other click hides the editor. The group text is read from the current row inside a try,
        /// so a null cell leaves groep null without stopping the handler.
        /// </summary>
        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string groep = null;
            try { groep = dgvOverzicht.CurrentRow.Cells[1].Value.ToString(); }
            catch {}
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 4) { VulDetail(e.RowIndex); return; }
            // Clearing is only offered when the row holds an action: neither the no-action text
            // nor an empty cell.
            if (e.ColumnIndex == 5 && (groep != Taal.GroepGeenActie && groep != "")) //Disable
            {
                DialogResult voldoende;
                if (Form1.SettingsVars[0].Taal == 1)
                    voldoende = MessageBox.Show("Functie wissen ?", "Wissen", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                else
                    voldoende = MessageBox.Show("Effacer fonction ?", "Effacer", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (voldoende == DialogResult.Yes)
                {
                    dgvOverzicht.Rows[e.RowIndex].Cells[1].Value = Taal.GroepGeenActie;
                    dgvOverzicht.Rows[e.RowIndex].Cells[2].Value = "";
                    dgvOverzicht.Rows[e.RowIndex].Cells[3].Value = "";
                    // All three slot bytes become 42, the value VulGegevens treats as unset, so
                    // the row stays blank after the room is chosen again.
                    Form1.ModGegevens[ir_adres, 125 + e.RowIndex * 3 + ir_nr * 48] = 42;
                    Form1.ModGegevens[ir_adres, 126 + e.RowIndex * 3 + ir_nr * 48] = 42;
                    Form1.ModGegevens[ir_adres, 127 + e.RowIndex * 3 + ir_nr * 48] = 42;
                    WisDetail();
                    // Raises the module and project change flags; Save sets the same two flags.
                    Form1.EditModVars[ir_adres].ModKnoppen = 1;
                    Form1.EditVars[3].File = 1;
                }
                return;
            }
            WisDetail();
        }

        /// <summary>
        /// Loads one button slot into the detail panel. Setting cmbGroep.Text on a drop-down list
        /// only selects a matching item, so an unknown group leaves the index at -1 and the other
        /// combos empty.
        /// </summary>
        private void VulDetail(int knop)
        {
            int actie = 0;
            ir_knop = knop;
            // Clearing the group first keeps the previous button's group from staying selected
            // when this slot's group is not in the list.
            cmbGroep.SelectedIndex = -1;
            int groep = Convert.ToInt16(Form1.ModGegevens[ir_adres, 125 + ir_knop * 3 + ir_nr * 48]);
            int nr = 0;
            if (groep > 159 && groep < 164) { nr = groep - 160; }
            else { nr = Convert.ToInt16(Form1.ModGegevens[ir_adres, 126 + ir_knop * 3 + ir_nr * 48]); }

            cmbGroep.Text = OutputAll.GetGroep(groep, nr);
            if (cmbGroep.SelectedIndex != -1)
            {
                OmschrijvingVullen(cmbGroep.Text);
                // Selecting the name raises cmbOmschrijving_SelectedIndexChanged, which sets adres
                // and uitgang and fills the action list before the action index is chosen below.
                cmbOmschrijving.Text = OutputAll.GetNaam(groep, nr);
                type = Output.GetType(cmbGroep.Text, cmbOmschrijving.Text);
                // Type 15 keeps its action in the slot's second byte, every other type in the
                // third, matching how Save writes them.
                if (type != 15)
                    actie = Convert.ToInt16(Form1.ModGegevens[ir_adres, 127 + ir_knop * 3 + ir_nr * 48]);
                else if (type == 15)
                    actie = Convert.ToInt16(Form1.ModGegevens[ir_adres, 126 + ir_knop * 3 + ir_nr * 48]);
                cmbActie.SelectedIndex = ActieKeuze(type, actie);
            }

            // Setting the action index above raises the action handler and enables Save; turning
            // it off again here means Save is only enabled by the user's own change.
            SaveTSButton.Enabled = false;
            panDetail.Visible = true;
        }

        /// <summary>
        /// Turns a stored action byte into an action list index; it must stay the inverse of
        /// BerekenActie. For type 2, byte 8 gives index 3 and 99 gives 36. For types 1 and 11,
        /// bytes below 3 map to themselves and 10 or 20 give 3 or 4, while a stored 3 matches
        /// neither branch and ends at 0.
        /// </summary>
        private int ActieKeuze(int type, int actie)
        {
            switch (type)
            {
                case 0:
                case 4:
                case 5:
                case 6:
                case 7:
                    return actie;
                case 2:
                    if (actie != 99)
                        return (actie) - 5;
                    if (actie == 99)
                        return 36;
                    break;
                case 1:
                case 11:
                    if (actie < 3)
                        return actie;
                    if (actie > 3)
                        return (actie / 10) + 2;
                    break;
                case 12:
                    return 0;
                case 15:
                    return (actie) - 2;
            }
            return 0;
        }

        /// <summary>
        /// Resetting the group to -1 raises the group handler, which clears the name and action
        /// lists before the panel is hidden.
        /// </summary>
        private void WisDetail()
        {
            cmbGroep.SelectedIndex = -1;
            panDetail.Visible = false;
        }

        private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            OmschrijvingVullen(cmbGroep.Text);
        }

        /// <summary>
        /// Remembers the output chosen by group and name in adres and uitgang and rebuilds the
        /// action list for it; Save writes these two fields.
        /// </summary>
        private void cmbOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
        {
            adres = Output.GetAdres(cmbGroep.Text, cmbOmschrijving.Text);
            uitgang = Output.GetNr(cmbGroep.Text, cmbOmschrijving.Text);
            Actions.MaakActies(cmbGroep.Text, cmbOmschrijving.Text);
            cmbActie.Items.Clear();
            foreach (Actions actie in Actions.Acties)
            {
                cmbActie.Items.Add(actie.Actie);
            }
        }

        private void cmbActie_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveTSButton.Enabled = true;
        }

        /// <summary>
        /// Clears the action list as well as the names, since actions belong to a name that is no
        /// longer selected. The Sorted flag of the last output in the list decides the sort order.
        /// </summary>
        private void OmschrijvingVullen(string groep)
        {
            Output.MaakUitgangen(groep);
            cmbOmschrijving.Items.Clear();
            cmbActie.Items.Clear();
            foreach (Output output in Output.UitgangenGroep)
            {
                cmbOmschrijving.Items.Add(output.Naam);
                cmbOmschrijving.Sorted = output.Sort;
            }
        }

        /// <summary>
        /// Turns the chosen action index into the byte to store. For type 2, index 3 gives 8 and
        /// index 36 gives 99. For types 1 and 11, index 0 to 2 stay as they are and higher ones
        /// give (index - 2) * 10, so index 4 gives 20. Type 12 always gives 2, and type 15 gives
        /// index + 2.
        /// </summary>
        private int BerekenActie(int type)
        {
            switch (type)
            {
                case 0:
                case 4:
                case 5:
                case 6:
                case 7:
                    return cmbActie.SelectedIndex;
                case 2:
                    if (cmbActie.SelectedIndex != 36)
                        return (cmbActie.SelectedIndex) + 5;
                    if (cmbActie.SelectedIndex == 36)
                        return 99;
                    break;
                case 1:
                case 11:
                    if (cmbActie.SelectedIndex < 3)
                        return cmbActie.SelectedIndex;
                    if (cmbActie.SelectedIndex > 2)
                        return (cmbActie.SelectedIndex - 2) * 10;
                    break;
                case 12:
                    return 2;
                case 15:
                    return cmbActie.SelectedIndex + 2;
            }
            return 0;
        }

        /// <summary>
        /// Writes the panel's choice into the button's slot and copies the combo texts into the
        /// grid row. Convert.ToByte throws OverflowException for values outside 0 to 255, so an
        /// address, number or computed action outside that range stops the save before any flag is
        /// raised.
        /// </summary>
        private void SaveTSButton_Click(object sender, EventArgs e)
        {
            Form1.ModGegevens[ir_adres, 125 + ir_knop * 3 + ir_nr * 48] = Convert.ToByte(adres);
            Form1.ModGegevens[ir_adres, 126 + ir_knop * 3 + ir_nr * 48] = Convert.ToByte(uitgang);
            // The type is looked up again from the stored address and number rather than the one
            // VulDetail found, so it follows the output now selected.
            type = Output.GetType(OutputAll.GetGroep(adres, uitgang), OutputAll.GetNaam(adres, uitgang));
            if (type != 15)
                Form1.ModGegevens[ir_adres, 127 + ir_knop * 3 + ir_nr * 48] = Convert.ToByte(BerekenActie(type));
            else if (type == 15)
            {
                // For type 15 the action replaces the number just written to the second byte and
                // the third byte is zeroed, the layout VulDetail reads back.
                Form1.ModGegevens[ir_adres, 126 + ir_knop * 3 + ir_nr * 48] = Convert.ToByte(BerekenActie(type));
                Form1.ModGegevens[ir_adres, 127 + ir_knop * 3 + ir_nr * 48] = 0;
            }
            dgvOverzicht.Rows[ir_knop].Cells[1].Value = cmbGroep.Text;
            dgvOverzicht.Rows[ir_knop].Cells[2].Value = cmbOmschrijving.Text;
            dgvOverzicht.Rows[ir_knop].Cells[3].Value = cmbActie.Text;
            panDetail.Visible = false;
            Form1.EditModVars[ir_adres].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
        }

        private void ExitTSButton_Click(object sender, EventArgs e)
        {
            panDetail.Visible = false;
        }


        /// <summary>
        /// Saves the project before sending, and refuses to send when the module row was never
        /// read, because its first byte would still be 255. The header carries the module address
        /// (ir_adres + 65), then the fixed values 1 and 254, and the length 509 is passed with it.
        /// </summary>
        private void WriteMax_Click(object sender, EventArgs e)
        {
            if (Form1.code != "") return;
            Form1.SaveProject();
            if (Form1.ModGegevens[ir_adres, 0] == 255)           //Geen gegevens van module
            {
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Gegevens zijn nog niet ingelezen van module !" + "\n\n" +
                                                                    "Klik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("Les données ne sont pas encore lu du module !" + "\n\n" +
                                                                    "Cliquez Lecture pour lire de le faire.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            byte[] adres = new byte[3];
            adres[0] = Convert.ToByte(ir_adres + 65);
            adres[1] = Convert.ToByte(1);
            adres[2] = Convert.ToByte(254);
            int lenght = 509;
            // Setting Form1.code blocks room choices and further transfers until it is cleared
            // again; "M0" marks a send and "m0" a receive.
            Form1.code = "M0";
            // A Com setting of 0 sends through the serial port from the constructor; any other
            // value goes over LAN with a helper built without a port.
            if (Form1.SettingsVars[0].Com == 0)
            {
                if (comModgegevens == null)
                    comModgegevens = new Modgegevens(sp);
                comModgegevens.PortSend("M0", adres, lenght);
                comModgegevens = null;
            }
            else
            {
                if (comModgegevens == null)
                    comModgegevens = new Modgegevens();
                comModgegevens.Lan("M0", adres, lenght);
                comModgegevens = null;
            }
            // The grid is disabled and the room list is put back to its prompt, so the user has to
            // choose the room again before editing.
            DisableAll();
            cmbRuimte.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the module data without first checking the module row, because this transfer is
        /// what fills it; the header and length are the same as for Versturen.
        /// </summary>
        private void ReadMax_Click(object sender, EventArgs e)
        {
            if (Form1.code != "") return;
            byte[] adres = new byte[3];
            adres[0] = Convert.ToByte(ir_adres + 65);
            adres[1] = Convert.ToByte(1);
            adres[2] = Convert.ToByte(254);
            int lenght = 509;
            Form1.code = "m0";
            if (Form1.SettingsVars[0].Com == 0)
            {
                if (comModgegevens == null)
                    comModgegevens = new Modgegevens(sp);
                comModgegevens.PortReceive("m0", adres, lenght);
                comModgegevens = null;
            }
            else
            {
                if (comModgegevens == null)
                    comModgegevens = new Modgegevens();
                comModgegevens.Lan("m0", adres, lenght);
                comModgegevens = null;
            }
            DisableAll();
            cmbRuimte.SelectedIndex = 0;
        }
    }
}
