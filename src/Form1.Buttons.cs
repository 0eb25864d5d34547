/*
 * Handles the button-assignment grid (dgvButton) and its detail editor, and sets the Dutch or
 * French captions of the scene ("Sferen") lists. Each grid handler works either on tab index 1,
 * whose data lives in DrukknopVars, or on another tab whose Tag, read at Tabs[SelectedIndex-1] and
 * converted to Int16, picks a module row in ModGegevens and EditModVars. The toolstrip buttons
 * ts1steFunctie and ts2deFunctie mark the shown function (0 or 1) by being DodgerBlue, and the
 * other handlers read that colour to choose the function. An edit runs from a detail click,
 * through group, then description, then action list box, to a save through drukknopform. The save
 * sets EditVars[3] and EditModVars markers to 1 and enables WriteButtonTSButton.
 */
using System;
using System.IO;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;



namespace MaxTool {
	public partial class Form1 : Form {
		/// <summary>
		/// Reacts to clicks on the detail column (5) and the delete column (6); any other column
		/// does nothing.
		/// </summary>
		private void dgvButton_CellClick(object sender, DataGridViewCellEventArgs e) {
			// ad holds column 3 of the current row and stays null when there is no current row or
			// no value, because the exception below is swallowed.
			string ad=null;
			// Kijk of het de uitgang is
			try {
				// Reads CurrentRow rather than e.RowIndex, so the delete test below depends on the
				// grid having already moved its current row to the clicked one.
				ad=dgvButton.CurrentRow.Cells[3].Value.ToString();
			} catch {
			}
			// A header click gives RowIndex -1 and is ignored.
			if(e.RowIndex<0) return;
			if(e.ColumnIndex==5) { // Detailknop
				// Only the function whose button is DodgerBlue gets filled in, passed as 0 or 1.
				// The last argument is the selected tab's Tag as a module number.
				if(ts1steFunctie.BackColor==Color.DodgerBlue) drukknopform.CellClick(dgvButton.CurrentCell.ColumnIndex, dgvButton.CurrentCell.RowIndex, 0, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
				if(ts2deFunctie.BackColor==Color.DodgerBlue) drukknopform.CellClick(dgvButton.CurrentCell.ColumnIndex, dgvButton.CurrentCell.RowIndex, 1, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
				panButtonDetail.Visible=true;
				// 178 shrinks the grid to make room for the detail panel; 402 elsewhere restores
				// the full height.
				dgvButton.Height=178;
			} else if(e.ColumnIndex==6 && (ad!=Taal.GroepGeenActie && ad!="" && ad!="-")) { // Del-Knop
				DialogResult result;
				// Taal 1 asks in Dutch; any other value asks in French.
				if(SettingsVars[0].Taal==1) result=MessageBox.Show("Functie wissen ?", "Wissen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				else result=MessageBox.Show("Effacer fonction ?", "Effacer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(result==DialogResult.Yes) {
					// Tab 1 sets the EditVars[3].Max marker, other tabs set the module's
					// ModKnoppen marker; both set EditVars[3].File.
					if(DbiTabsButton.SelectedIndex==1) {
						EditVars[3].File=1;
						EditVars[3].Max=1;
					}
					if(DbiTabsButton.SelectedIndex!=1) {
						EditVars[3].File=1;
						EditModVars[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag)].ModKnoppen=1;
					}
					// The cleared row shows the "no action" group with empty description and
					// action cells.
					dgvButton.Rows[e.RowIndex].Cells[2].Value=Taal.GroepGeenActie;
					dgvButton.Rows[e.RowIndex].Cells[3].Value="";
					dgvButton.Rows[e.RowIndex].Cells[4].Value="";
					// On tab 1, function 0 uses DrukknopVars[row] and function 1 uses
					// DrukknopVars[20+row], so row 3 of function 1 resets DrukknopVars[23].
					// Address is set to 42 and output to 0.
					if(ts1steFunctie.BackColor==Color.DodgerBlue && DbiTabsButton.SelectedIndex==1) { // Maxvariabelen op 42 zetten
						DrukknopVars[e.RowIndex].Adres=Convert.ToByte(42);
						DrukknopVars[e.RowIndex].Uitgang=Convert.ToByte(0);
						DrukknopVars[e.RowIndex].Uitgang=Convert.ToByte(0);
						// Rebuilds the grid from the reset data so the displayed row matches it.
						drukknopform.ButtonGridFillMax(0);
					} else if(ts1steFunctie.BackColor==Color.DodgerBlue && DbiTabsButton.SelectedIndex!=1) { // Modvariabelen op 42 zetten
						// Module data keeps three bytes per grid row: function 0 at row*3..row*3+2
						// and function 1 from offset 60, which is 20 rows of 3 bytes. Row 2 resets
						// bytes 6, 7 and 8, or 66, 67 and 68 for function 1, all to 42.
						ModGegevens[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), e.RowIndex*3]=Convert.ToByte(42);
						ModGegevens[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), e.RowIndex*3+1]=Convert.ToByte(42);
						ModGegevens[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), e.RowIndex*3+2]=Convert.ToByte(42);
						drukknopform.ButtonGridFillMod(0, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
					}
					if(ts2deFunctie.BackColor==Color.DodgerBlue && DbiTabsButton.SelectedIndex==1) { // Maxvariabelen op 42 zetten
						DrukknopVars[20+e.RowIndex].Adres=Convert.ToByte(42);
						DrukknopVars[20+e.RowIndex].Uitgang=Convert.ToByte(0);
						DrukknopVars[20+e.RowIndex].Uitgang=Convert.ToByte(0);
						drukknopform.ButtonGridFillMax(1);
					} else if(ts2deFunctie.BackColor==Color.DodgerBlue && DbiTabsButton.SelectedIndex!=1) { // Modvariabelen op 42 zetten
						ModGegevens[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), 60+e.RowIndex*3]=Convert.ToByte(42);
						ModGegevens[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), 60+e.RowIndex*3+1]=Convert.ToByte(42);
						ModGegevens[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), 60+e.RowIndex*3+2]=Convert.ToByte(42);
						drukknopform.ButtonGridFillMod(1, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
					}
				}
			}
		}

		/// <summary>
		/// Passes the edited row and the tab's Tag to drukknopform; the Tag is converted on tab 1
		/// as well.
		/// </summary>
		private void dgvButton_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			drukknopform.CellEndEdit(dgvButton.CurrentCell.RowIndex, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
		}

		/// <summary>
		/// Forwards a name edit using the 1-based number in lblDiagButton made 0-based. The label
		/// "Max" sends 99; otherwise the label's single letter gives an index, so "C" is 67-65=2.
		/// </summary>
		private void txbDiagButtonName_TextChanged(object sender, EventArgs e) {
			// Texbox voor de naam veranderd
			try {
				// Convert.ToChar throws unless the label is exactly one character; that and any
				// other failure are swallowed, so the edit is silently dropped.
				if(lblDiagKnopAdres.Text=="Max") drukknopform.TextDiagButtonNameEdit(Convert.ToInt16(lblDiagButton.Text)-1, 99, txbDiagButtonName.Text);
				else drukknopform.TextDiagButtonNameEdit(Convert.ToInt16(lblDiagButton.Text)-1, Convert.ToInt16(Convert.ToChar(lblDiagKnopAdres.Text))-65, txbDiagButtonName.Text);
			} catch { }
		}

		// Het werken met de datagrid + combobox
		private void tscmbTijd2Functie_DropDownClosed(object sender, EventArgs e) {
			// Sets both Max and File markers before letting drukknopform react to the new
			// time-function choice.
			EditVars[3].Max=1;
			EditVars[3].File=1;
			WriteButtonTSButton.Enabled=true;
			drukknopform.Tijd2FunctieChanged();
		}

		private void lbButtonGroep_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectedIndex is -1 when the selection is cleared, which happens when the list is
			// refilled.
			if(lbButtonGroep.SelectedIndex==-1) return;
			OmschrijvingVullen(lbButtonGroep.Text);
		}

		/// <summary>
		/// Rebuilds the description list for a group and clears the action list, so an action
		/// picked for the previous group cannot remain selectable.
		/// </summary>
		private void OmschrijvingVullen(string groep) {
			// MaakUitgangen fills the static UitgangenGroep list that the loop below reads.
			Classes.Output.MaakUitgangen(groep);
			lbButtonOmschrijving.Items.Clear();
			lbButtonActie.Items.Clear();
			foreach(Classes.Output output in Classes.Output.UitgangenGroep) {
				lbButtonOmschrijving.Items.Add(output.Naam);
				// Sorted is set once per output, so the last output's Sort decides the ordering.
				// An empty group leaves Sorted unchanged.
				lbButtonOmschrijving.Sorted=output.Sort;
			}
		}

		/// <summary>
		/// Builds the action choices for the chosen group and description through the static
		/// Actions.Acties list.
		/// </summary>
		private void lbButtonOmschrijving_SelectedIndexChanged(object sender, EventArgs e) {
			// De omschrijving is gekozen. Alleen bij de log. wordt de actie gelezen en getoond anders moet er gekozen worden
			if(lbButtonOmschrijving.SelectedIndex==-1) return;
			// De te gebruiken variabelen opbouwen
			int adres=Classes.Output.GetAdres(lbButtonGroep.Text, lbButtonOmschrijving.Text);
			int output=Classes.Output.GetNr(lbButtonGroep.Text, lbButtonOmschrijving.Text);
			// Actielijst bouwen
			Classes.Actions.MaakActies(lbButtonGroep.Text, lbButtonOmschrijving.Text);
			// Mogelijke acties erin vullen
			lbButtonActie.Items.Clear();
			foreach(Classes.Actions actions in Classes.Actions.Acties) {
				lbButtonActie.Items.Add(actions.Actie);
			}
		}

		/// <summary>
		/// Picking an action finishes the group, description, action sequence and saves it to the
		/// Max data or to the selected module.
		/// </summary>
		private void lbButtonActie_SelectedIndexChanged(object sender, EventArgs e) {
			if(lbButtonActie.SelectedIndex==-1) return;
			// De knopeditor sluiten en de gegevens doormailen
			if(DbiTabsButton.SelectedIndex==1) {
				// If the save throws, the catch skips the height reset, the markers and the write
				// button, so nothing is marked for writing.
				try {
					drukknopform.ButtonSaveMax(lbButtonGroep.Text, lbButtonOmschrijving.Text, lbButtonActie.Text);
					// Only the grid height is restored here; panButtonDetail keeps its visibility.
					dgvButton.Height=402;
					EditVars[3].Max=1;
					EditVars[3].File=1;
					WriteButtonTSButton.Enabled=true;
				} catch { }
			}
			// Module saves mark EditModVars[module].ModKnoppen instead of EditVars[3].Max.
			if(DbiTabsButton.SelectedIndex!=1) {
				try {
					drukknopform.ButtonSaveMod(Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag), lbButtonGroep.Text, lbButtonOmschrijving.Text, lbButtonActie.Text);
					dgvButton.Height=402;
					EditModVars[Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag)].ModKnoppen=1;
					EditVars[3].File=1;
					WriteButtonTSButton.Enabled=true;
				} catch { }
			}
		}

		private void btnShowTijd2Functie_Click(object sender, EventArgs e) {
			drukknopform.Tijd2FunctieVullen();
		}

		/// <summary>
		/// Closes the detail editor by hiding the panel and giving the grid its full height back.
		/// </summary>
		private void ExitButtonTSButton_Click(object sender, EventArgs e) {
			// Knopeditor sluiten
			panButtonDetail.Visible=false;
			dgvButton.Height=402;
		}

		/// <summary>
		/// Shows function 0: refills the grid first, then sets the colours that the other handlers
		/// read to know the active function.
		/// </summary>
		private void ts1steFunctie_Click(object sender, EventArgs e) {
			if(DbiTabsButton.SelectedIndex==1) drukknopform.ButtonGridFillMax(0);
			else drukknopform.ButtonGridFillMod(0, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
			ts1steFunctie.BackColor=Color.DodgerBlue;
			ts2deFunctie.BackColor=Color.Gainsboro;
			// With the detail panel open, reloads it for the current cell under function 0 so it
			// matches the grid.
			if(panButtonDetail.Visible) { // Detailknop is zichtbaar dan meteen de aktieknop invullen
				drukknopform.CellClick(dgvButton.CurrentCell.ColumnIndex, dgvButton.CurrentCell.RowIndex, 0, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
				dgvButton.Height=178;
			}
		}

		/// <summary>
		/// Same as ts1steFunctie_Click for function 1, with the colours swapped.
		/// </summary>
		private void ts2deFunctie_Click(object sender, EventArgs e) {
			if(DbiTabsButton.SelectedIndex==1) drukknopform.ButtonGridFillMax(1);
			else drukknopform.ButtonGridFillMod(1, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
			ts1steFunctie.BackColor=Color.Gainsboro;
			ts2deFunctie.BackColor=Color.DodgerBlue;
			if(panButtonDetail.Visible) { // Detailknop is zichtbaar dan meteen de aktieknop invullen
				drukknopform.CellClick(dgvButton.CurrentCell.ColumnIndex, dgvButton.CurrentCell.RowIndex, 1, Convert.ToInt16(((Control)DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex-1]).Tag));
				dgvButton.Height=178;
			}
		}

		/// <summary>
		/// Sets the scene tab captions for Taal 1 (Dutch) or 2 (French); any other value leaves
		/// them as they are.
		/// </summary>
		private void SferenTaal() {
			if(SettingsVars[0].Taal==1) {
				lblSfeerKeuze.Text="Sfeer";
				tsSfeerDelete.Text="Sfeer wissen";
				ReadSferenTSButton.Text="Inlezen";
				WriteSferenTSButton.Text="Versturen";
				CallSferenTSButton.Text="Sfeer oproepen";
				ResetTimersSferenTSButton.Text="Reset timers";
				SferenBenamingButton.Text="Benaming";
				EditSferenBenaming.Text="Editeren";
				ReadSferenBenaming.Text="Inlezen";
				WriteSferenBenaming.Text="Versturen";
				chbTimers.Text="Reset timers";
			}
			if(SettingsVars[0].Taal==2) {
				lblSfeerKeuze.Text="Contexte";
				tsSfeerDelete.Text="Effacer contexte";
				ReadSferenTSButton.Text="Lecture";
				WriteSferenTSButton.Text="Envoyer";
				CallSferenTSButton.Text="Activer contexte";
				ResetTimersSferenTSButton.Text="Reset timers";
				SferenBenamingButton.Text="Titre";
				EditSferenBenaming.Text="Editer";
				ReadSferenBenaming.Text="Lecture";
				WriteSferenBenaming.Text="Envoyer";
				chbTimers.Text="Reset timers";
			}
		}
		// De lijsten
		private void dbiListSferen1_FirstDraw(object sender, EventArgs e) {
			if(SettingsVars[0].Taal==1) {
				dbiListSferen1.Columns[0].Text="Omschrijving";
				dbiListSferen1.Columns[0].Width=140;
				dbiListSferen1.Columns[1].Text="Aan";
				dbiListSferen1.Columns[1].Width=46;
				dbiListSferen1.Columns[2].Text="Uit";
				dbiListSferen1.Columns[2].Width=46;
				dbiListSferen1.Columns[3].Text="Toggle";
				dbiListSferen1.Columns[3].Width=60;
				dbiListSferen1.Columns[4].Text="Dim %";
				dbiListSferen1.Columns[4].Width=60;
				dbiListSferen1.Columns[5].Text="Aan";
				dbiListSferen1.Columns[5].Width=30;
				dbiListSferen1.Columns[6].Text="Vertraagd";
				dbiListSferen1.Columns[6].Width=70;
				dbiListSferen1.Columns[7].Text="Uit";
				dbiListSferen1.Columns[7].Width=30;
				dbiListSferen1.Columns[8].Text="Vertraagd";
				dbiListSferen1.Columns[8].Width=70;
				dbiListSferen1.Columns[9].Text="Licht";
				dbiListSferen1.Columns[9].Width=40;
				dbiListSferen1.Columns[10].Text="< Waarde";
				dbiListSferen1.Columns[10].Width=60;
			}
			if(SettingsVars[0].Taal==2) { //fr
				dbiListSferen1.Columns[0].Text="Description";
				dbiListSferen1.Columns[0].Width=140;
				dbiListSferen1.Columns[1].Text="On";
				dbiListSferen1.Columns[1].Width=46;
				dbiListSferen1.Columns[2].Text="Off";
				dbiListSferen1.Columns[2].Width=46;
				dbiListSferen1.Columns[3].Text="Toggle";
				dbiListSferen1.Columns[3].Width=60;
				dbiListSferen1.Columns[4].Text="Dim %";
				dbiListSferen1.Columns[4].Width=60;
				dbiListSferen1.Columns[5].Text="On";
				dbiListSferen1.Columns[5].Width=30;
				dbiListSferen1.Columns[6].Text="Retardé";
				dbiListSferen1.Columns[6].Width=70;
				dbiListSferen1.Columns[7].Text="Off";
				dbiListSferen1.Columns[7].Width=30;
				dbiListSferen1.Columns[8].Text="Retardé";
				dbiListSferen1.Columns[8].Width=70;
				dbiListSferen1.Columns[9].Text="Lum";
				dbiListSferen1.Columns[9].Width=40;
				dbiListSferen1.Columns[10].Text="< Valeur";
				dbiListSferen1.Columns[10].Width=60;
			}
			// Columns 5 and 6 fade from YellowGreen, 7 and 8 from LightCoral, and 9 and 10 from
			// Gold, each to White.
			dbiListSferen1.Columns[5].Format.BackColor=Color.YellowGreen;
			dbiListSferen1.Columns[5].Format.BackColorTo=Color.White;
			dbiListSferen1.Columns[5].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen1.Columns[6].Format.BackColor=Color.YellowGreen;
			dbiListSferen1.Columns[6].Format.BackColorTo=Color.White;
			dbiListSferen1.Columns[6].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen1.Columns[7].Format.BackColor=Color.LightCoral;
			dbiListSferen1.Columns[7].Format.BackColorTo=Color.White;
			dbiListSferen1.Columns[7].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen1.Columns[8].Format.BackColor=Color.LightCoral;
			dbiListSferen1.Columns[8].Format.BackColorTo=Color.White;
			dbiListSferen1.Columns[8].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen1.Columns[9].Format.BackColor=Color.Gold;
			dbiListSferen1.Columns[9].Format.BackColorTo=Color.White;
			dbiListSferen1.Columns[9].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen1.Columns[10].Format.BackColor=Color.Gold;
			dbiListSferen1.Columns[10].Format.BackColorTo=Color.White;
			dbiListSferen1.Columns[10].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
		}

		/// <summary>
		/// Six columns in the second scene list; columns 2 and 3 get the YellowGreen gradient and 4
		/// and 5 the Gold one.
		/// </summary>
		private void dbiListSferen2_FirstDraw(object sender, EventArgs e) {
			if(SettingsVars[0].Taal==1) {
				dbiListSferen2.Columns[0].Text="Omschrijving";
				dbiListSferen2.Columns[0].Width=140;
				dbiListSferen2.Columns[1].Text="Oproepen";
				dbiListSferen2.Columns[1].Width=74;
				dbiListSferen2.Columns[2].Text="Aan";
				dbiListSferen2.Columns[2].Width=30;
				dbiListSferen2.Columns[3].Text="Vertraagd";
				dbiListSferen2.Columns[3].Width=70;
				dbiListSferen2.Columns[4].Text="Licht";
				dbiListSferen2.Columns[4].Width=40;
				dbiListSferen2.Columns[5].Text="< Waarde";
				dbiListSferen2.Columns[5].Width=60;
			}
			if(SettingsVars[0].Taal==2) { //fr
				dbiListSferen2.Columns[0].Text="Description";
				dbiListSferen2.Columns[0].Width=140;
				dbiListSferen2.Columns[1].Text="Activer";
				dbiListSferen2.Columns[1].Width=74;
				dbiListSferen2.Columns[2].Text="On";
				dbiListSferen2.Columns[2].Width=30;
				dbiListSferen2.Columns[3].Text="Retardé";
				dbiListSferen2.Columns[3].Width=70;
				dbiListSferen2.Columns[4].Text="Lum";
				dbiListSferen2.Columns[4].Width=40;
				dbiListSferen2.Columns[5].Text="< Valeur";
				dbiListSferen2.Columns[5].Width=60;
			}
			dbiListSferen2.Columns[2].Format.BackColor=Color.YellowGreen;
			dbiListSferen2.Columns[2].Format.BackColorTo=Color.White;
			dbiListSferen2.Columns[2].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen2.Columns[3].Format.BackColor=Color.YellowGreen;
			dbiListSferen2.Columns[3].Format.BackColorTo=Color.White;
			dbiListSferen2.Columns[3].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen2.Columns[4].Format.BackColor=Color.Gold;
			dbiListSferen2.Columns[4].Format.BackColorTo=Color.White;
			dbiListSferen2.Columns[4].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
			dbiListSferen2.Columns[5].Format.BackColor=Color.Gold;
			dbiListSferen2.Columns[5].Format.BackColorTo=Color.White;
			dbiListSferen2.Columns[5].Format.FillType=Dbi.enumFillType.ftLargeHoriz;
		}

		/// <summary>
		/// The third scene list gets only text and widths for its five columns, with no colour
		/// formatting.
		/// </summary>
		private void dbiListSferen3_FirstDraw(object sender, EventArgs e) {
			if(SettingsVars[0].Taal==1) {
				dbiListSferen3.Columns[0].Text="Omschrijving";
				dbiListSferen3.Columns[0].Width=140;
				dbiListSferen3.Columns[1].Text="Aan";
				dbiListSferen3.Columns[1].Width=46;
				dbiListSferen3.Columns[2].Text="Uit";
				dbiListSferen3.Columns[2].Width=46;
				dbiListSferen3.Columns[3].Text="Volume";
				dbiListSferen3.Columns[3].Width=60;
				dbiListSferen3.Columns[4].Text="Bron";
				dbiListSferen3.Columns[4].Width=160;
			}
			if(SettingsVars[0].Taal==2) { //fr
				dbiListSferen3.Columns[0].Text="Description";
				dbiListSferen3.Columns[0].Width=140;
				dbiListSferen3.Columns[1].Text="On";
				dbiListSferen3.Columns[1].Width=46;
				dbiListSferen3.Columns[2].Text="Off";
				dbiListSferen3.Columns[2].Width=46;
				dbiListSferen3.Columns[3].Text="Volume";
				dbiListSferen3.Columns[3].Width=60;
				dbiListSferen3.Columns[4].Text="Source";
				dbiListSferen3.Columns[4].Width=160;
			}
		}
	}
}
