/*
 * Edits each detector's alarm settings in the shared Form1.ModGegevens table and starts a transfer
 * of one module's data over the serial or LAN link. Picking a detector in cmbRuimte gives a table
 * row (det_adres) and a detector offset (det_nr). VulGegevens copies those bytes into the detail
 * controls while laden is 1, and each editing handler writes its byte back and raises the change
 * flags. Actions are chosen in order: group, then output, then action, because each step fills the
 * next list and the last writes all three bytes. OverzichtVullen renders every detector from the
 * same bytes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MaxTool.Com;
using MaxTool.Classes;

namespace MaxTool.Alarmmodule
{
	public partial class AlarmUser : UserControl
	{
		System.IO.Ports.SerialPort sp;
		Modgegevens comModgegevens;
		/// <summary>
		/// det_adres and det_nr select the detector being edited. For detector n the row holds the
		/// delay at 124+n, on/off at 136+n, the trigger output at 149+6n to 151+6n and the
		/// trigger-end output at 152+6n to 154+6n. It holds light at 221+5n, the P1 and P2 hours at
		/// 222+5n to 225+5n and the and/or choice at 281+n. For n = 2 the trigger bytes are 161 to
		/// 163. laden is 1 only while VulGegevens runs.
		/// </summary>
		int det_adres, det_nr, open_adres, open_nr, open_type, dicht_adres, dicht_nr, dicht_type, laden;

		/// <summary>
		/// The port is kept for ReadMax and WriteMax when the serial link is selected; the
		/// parameterless constructor leaves sp null.
		/// </summary>
		public AlarmUser(System.IO.Ports.SerialPort poort)
		{
			sp = poort;
			InitializeComponent();
			MakeForm();
		}

		public AlarmUser()
		{

			InitializeComponent();
			MakeForm();
		}

		/// <summary>
		/// Applies the texts for Taal 1 or 2; any other value keeps the designer texts. It then
		/// fills the fixed lists, whose positions the handlers rely on through SelectedIndex.
		/// </summary>
		private void MakeForm()
		{
			if (Form1.SettingsVars[0].Taal == 1)
			{
				dbiTabs.Tabs[0].Title = "Overzicht";
				dbiTabs.Tabs[1].Title = "Detail";

				dbiListOverzicht.TitleText = "Overzicht detectoren";
				dbiListOverzicht.Columns[0].Text = "Detector";
				dbiListOverzicht.Columns[1].Text = "Actie";
				dbiListOverzicht.Columns[2].Text = "Condities / Vertraging";

				chbAanUit.Text = "Aan";
				
				grbOpen.Text = "Actie bij trigger:";
				grbOpenActie.Text = "Actie:";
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

				grbDicht.Text = "Actie bij einde trigger:";
				chbDirect.Text = "Onmiddellijk";
				lblVertraging.Text = "Na een vertraging van (min.)";

				ReadMax.Text = "Inlezen";
				WriteMax.Text = "Versturen";
			}

			if (Form1.SettingsVars[0].Taal == 2)
			{
				dbiTabs.Tabs[0].Title = "Contenu";
				dbiTabs.Tabs[1].Title = "Detail";

				dbiListOverzicht.TitleText = "Présentation détecteurs";
				dbiListOverzicht.Columns[0].Text = "Détecteur";
				dbiListOverzicht.Columns[1].Text = "Action";
				dbiListOverzicht.Columns[2].Text = "Conditions / Retard";

				chbAanUit.Text = "On";

				grbOpen.Text = "Action de déclenchement:";
				grbOpenActie.Text = "Action:";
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

				grbDicht.Text = "Action fin de déclenchement:";
				chbDirect.Text = "Immédiatement";
				lblVertraging.Text = "Après un retard de (min.)";

				ReadMax.Text = "Lecture";
				WriteMax.Text = "Envoyer";
			}

			// Index i holds light value i, with "-" at index 0 meaning no light condition.
			cmbLichtsterkte.Items.Add("-");
			for (int x = 1; x < 100; x++ )
			{
				cmbLichtsterkte.Items.Add(x);
			}

			// In the start combos index i holds hour i-1; in the stop combos index i holds hour i.
			// Index 0 is "-" in all four.
			cmbP1Start.Items.Add("-");
			cmbP2Start.Items.Add("-");
			cmbP1Stop.Items.Add("-");
			cmbP2Stop.Items.Add("-");
			for (int x = 0; x < 24; x++)
			{
				cmbP1Start.Items.Add(x);
				cmbP2Start.Items.Add(x);
				cmbP1Stop.Items.Add(x + 1);
				cmbP2Stop.Items.Add(x + 1);
			}


			// Index i holds i+1 minutes; there is no "-" entry, and -1 stands for immediate.
			for (int x = 0; x < 120; x++)
			{
				cmbVertraging.Items.Add(x + 1);
			}

			// Builds the OutputAll and GroupOffType data before Load, so User_Load and the lookups
			// find it filled.
			OutputAll.MaakUitgangen();
			GroupOffType.MaakGroepen(100, 120);
		}

		/// <summary>
		/// Entry 0 of cmbRuimte is a prompt, so detectors start at index 1. Selecting it raises
		/// cmbRuimte_SelectedIndexChanged, which disables the editors.
		/// </summary>
		private void User_Load(object sender, EventArgs e)
		{
			cmbRuimte.Items.Clear();
			if (Form1.SettingsVars[0].Taal == 1) cmbRuimte.Items.Add("Kies een detector..."); else cmbRuimte.Items.Add("Choisir un détecteur...");
			foreach (GroupOffType t in Classes.GroupOffType.Groepen)
			{
				cmbRuimte.Items.Add(t.Naam);
			}
			cmbRuimte.SelectedIndex = 0;

			int[] groep = new int[4] {13, 14, 15, 16};

			GroupAll.MaakGroepen(groep);

			cmbOpenGroep.Items.Clear();
			cmbDichtGroep.Items.Clear();
			// The Contains check drops repeated group names, and both lists receive the same
			// entries. The lists are Sorted, so index 0 is whichever name sorts first; the group
			// handlers treat index 0 as clearing the output.
			foreach (GroupAll g in GroupAll.Groepen)
			{
				if (!cmbOpenGroep.Items.Contains(g.Groep))
				{
					cmbOpenGroep.Items.Add(g.Groep);
					cmbDichtGroep.Items.Add(g.Groep);
				}
			}
		}

		/// <summary>
		/// Index 2 does nothing. Any other index rebuilds the overview and disables both buttons
		/// until cmbRuimte_SelectedIndexChanged enables them for a chosen detector.
		/// </summary>
		private void dbiTabs_TabChange(object sender, Dbi.WinControl.Tabs.TabChangeEventArgs e)
		{
			if (dbiTabs.SelectedIndex == 2)
			{
				
			}
			else
			{
				OverzichtVullen();
				WriteMax.Enabled = false;
				ReadMax.Enabled = false;
			}
		}

		/// <summary>
		/// A non-empty Form1.code means a transfer is pending, so any pick snaps back to the
		/// prompt. Setting index 0 re-raises this handler, which then returns with no change.
		/// </summary>
		private void cmbRuimte_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Form1.code != "")
			{
				cmbRuimte.SelectedIndex = 0;
				return;
			}

			if (cmbRuimte.SelectedIndex == 0)
			{
				DisableAll();
				return;
			}

			// Detector names map to a module letter, and subtracting 'A' makes it a row index, so
			// module 'C' becomes row 2. WriteMax and ReadMax add 'A' back.
			det_adres = GroupOffType.GetAdres(cmbRuimte.Text) - (int)'A';
			det_nr = GroupOffType.GetNr(cmbRuimte.Text);

			WriteMax.Enabled = true;
			ReadMax.Enabled = true;

			// Byte 0 at 255 means the module was never read, so nothing is editable until a read
			// has filled the row.
			if (Form1.ModGegevens[det_adres, 0] == 255)
			{
				if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Gegevens zijn nog niet ingelezen van module !\n\nKlik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else MessageBox.Show("Les données ne sont pas encore lu du module !\n\nCliquez Lecture pour lire de le faire.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				DisableAll();
				chbAanUit.Enabled = false;
			}
			else
			{
				EnableAll();
				// laden brackets VulGegevens so that the guarded handlers fired by the control
				// updates neither write back nor raise the change flags.
				laden = 1;
				VulGegevens();
				laden = 0;
			}
		}

		/// <summary>
		/// Checking resets every condition to none through DisableCondities. Unchecking only
		/// re-enables the controls and leaves the stored none markers until new values are picked.
		/// </summary>
		private void chbConditie_CheckedChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			if (chbConditie.Checked) DisableCondities(); else EnableCondities();
			// Every editing handler raises this same pair: the module's ModKnoppen flag and
			// EditVars[3].File.
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// Index 0 clears the trigger output: all three bytes become 42, and grbDicht is disabled,
		/// so a trigger-end action needs a trigger action first. The bytes are written even while
		/// loading; only the flags wait for laden 0. Any other group just fills the output list,
		/// and nothing is stored until an action is picked.
		/// </summary>
		private void cmbOpenGroep_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbOpenGroep.SelectedIndex == 0)
			{
				Form1.ModGegevens[det_adres, 149+det_nr*6] = 42;
				Form1.ModGegevens[det_adres, 150 + det_nr * 6] = 42;
				Form1.ModGegevens[det_adres, 151 + det_nr * 6] = 42;
				cmbOpenOmschrijving.Items.Clear();
				cmbOpenActie.Items.Clear();
				grbDicht.Enabled = false;
				if (laden == 0)
				{
					Form1.EditModVars[det_adres].ModKnoppen = 1;
					Form1.EditVars[3].File = 1;
				}
			}
			else
			{ 
				OpenOmschrijving(cmbOpenGroep.Text);
				grbDicht.Enabled = true;
			}
		}

		/// <summary>
		/// Rebuilds Output.UitgangenGroep for the group and lists its names, and Sorted ends up as
		/// the last output's Sort value. Clearing cmbOpenActie forces a new output choice before
		/// any action.
		/// </summary>
		private void OpenOmschrijving(string groep)
		{
			Output.MaakUitgangen(groep);
			cmbOpenOmschrijving.Items.Clear();
			foreach (Output t in Output.UitgangenGroep)
			{
				cmbOpenOmschrijving.Items.Add(t.Naam);
				cmbOpenOmschrijving.Sorted = t.Sort;
			}
			cmbOpenActie.Items.Clear();
		}

		/// <summary>
		/// Has no laden guard, and VulGegevens relies on that. It records open_adres and open_nr
		/// for cmbOpenActie_SelectedIndexChanged. It also rebuilds the shared Actions.Acties list
		/// shown in cmbOpenActie, so a later action index refers to this output.
		/// </summary>
		private void cmbOpenOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
		{ 
			open_adres = Output.GetAdres(cmbOpenGroep.Text, cmbOpenOmschrijving.Text);
			open_nr = Output.GetNr(cmbOpenGroep.Text, cmbOpenOmschrijving.Text);
			Actions.MaakActies(cmbOpenGroep.Text, cmbOpenOmschrijving.Text);

			cmbOpenActie.Items.Clear();
			foreach (Actions t in Actions.Acties)
			{
				cmbOpenActie.Items.Add(t.Actie);
			}
		}

		/// <summary>
		/// Same as the trigger side for bytes 152+6n to 154+6n, except that grbDicht stays enabled.
		/// </summary>
		private void cmbDichtGroep_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbDichtGroep.SelectedIndex == 0)
			{
				Form1.ModGegevens[det_adres, 152 + det_nr * 6] = 42;
				Form1.ModGegevens[det_adres, 153 + det_nr * 6] = 42;
				Form1.ModGegevens[det_adres, 154 + det_nr * 6] = 42;
				cmbDichtOmschrijving.Items.Clear();
				cmbDichtActie.Items.Clear();
				if (laden == 0)
				{
					Form1.EditModVars[det_adres].ModKnoppen = 1;
					Form1.EditVars[3].File = 1;
				}
			}
			else DichtOmschrijving(cmbDichtGroep.Text);
		}

		/// <summary>
		/// Trigger-end counterpart of OpenOmschrijving, filling cmbDichtOmschrijving and clearing
		/// cmbDichtActie.
		/// </summary>
		private void DichtOmschrijving(string groep)
		{
			Output.MaakUitgangen(groep);
			cmbDichtOmschrijving.Items.Clear();
			foreach (Output t in Output.UitgangenGroep)
			{
				cmbDichtOmschrijving.Items.Add(t.Naam);
				cmbDichtOmschrijving.Sorted = t.Sort;
			}
			cmbDichtActie.Items.Clear();
		}

		/// <summary>
		/// Records dicht_adres and dicht_nr for cmbDichtActie_SelectedIndexChanged and lists the
		/// chosen output's actions.
		/// </summary>
		private void cmbDichtOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
		{
			dicht_adres = Output.GetAdres(cmbDichtGroep.Text, cmbDichtOmschrijving.Text);
			dicht_nr = Output.GetNr(cmbDichtGroep.Text, cmbDichtOmschrijving.Text);
			Actions.MaakActies(cmbDichtGroep.Text, cmbDichtOmschrijving.Text);

			cmbDichtActie.Items.Clear();
			foreach (Actions t in Actions.Acties)
			{
				cmbDichtActie.Items.Add(t.Actie);
			}
		}

		/// <summary>
		/// Copies the current detector's bytes into the detail controls. laden is 1 here, but
		/// DisableEnOf still writes 1 into the and/or byte. The unguarded group and output handlers
		/// still rebuild their lists and write 42 for group index 0.
		/// </summary>
		private void VulGegevens()
		{
			chbConditie.Checked = false;

			//Lichtsterkte
			if (Form1.ModGegevens[det_adres, 221 + det_nr * 5] == 60)
			{
				// 60 marks no light condition. Otherwise the byte is half the value shown, so a
				// stored 20 selects item 40.
				cmbLichtsterkte.SelectedIndex = 0;
				DisableEnOf();
			}
			else cmbLichtsterkte.Text = (Form1.ModGegevens[det_adres, 221 + det_nr * 5] * 2).ToString();

			//Tijd
			if ((Form1.ModGegevens[det_adres, 222 + det_nr * 5] == 0) && (Form1.ModGegevens[det_adres, 223 + det_nr * 5] == 25))
			{ 
				// Start 0 with stop 25 is the no-time marker. If light is also none, chbConditie
				// is checked; its handler returns early because laden is 1, so the condition
				// controls stay enabled.
				cmbP1Start.SelectedIndex = 0;
				cmbP1Stop.SelectedIndex = 0;
				cmbP2Start.SelectedIndex = 0;
				cmbP2Stop.SelectedIndex = 0;

				DisableEnOf();
				if (Form1.ModGegevens[det_adres, 221 + det_nr * 5] == 60)
				{
					chbConditie.Checked = true;
				}
			}
			else if (Form1.ModGegevens[det_adres, 222 + det_nr * 5] != 25 && Form1.ModGegevens[det_adres, 223 + det_nr * 5] != 25)
			{
				// Reached only when neither P1 byte is 25, and any other mix leaves the four
				// combos as they were. And/or is offered only when a light condition is set too.
				cmbP1Start.Text = Form1.ModGegevens[det_adres, 222 + det_nr * 5].ToString();
				cmbP1Stop.Text = Form1.ModGegevens[det_adres, 223 + det_nr * 5].ToString();
				if (Form1.ModGegevens[det_adres, 221 + det_nr * 5] == 60) DisableEnOf(); else EnableEnOf(Form1.ModGegevens[det_adres, 281 + det_nr]);
				if ((Form1.ModGegevens[det_adres, 224 + det_nr * 5] == 42) && (Form1.ModGegevens[det_adres, 225 + det_nr * 5] == 42))
				{
					// 42 in both P2 bytes marks no second period; a single 42 leaves the P2 combos
					// unchanged.
					cmbP2Start.SelectedIndex = 0;
					cmbP2Stop.SelectedIndex = 0;
				}
				else if (Form1.ModGegevens[det_adres, 224 + det_nr * 5] != 42 && Form1.ModGegevens[det_adres, 225 + det_nr * 5] != 42)
				{
					cmbP2Start.Text = Form1.ModGegevens[det_adres, 224 + det_nr * 5].ToString();
					cmbP2Stop.Text = Form1.ModGegevens[det_adres, 225 + det_nr * 5].ToString();
				}
			}

			//Vertraging
			if(Form1.ModGegevens[det_adres, 124+det_nr]==0)
			{	
				// A delay byte of 0 means act immediately; any other value is shown as minutes.
				chbDirect.Checked=true;
				cmbVertraging.SelectedIndex=-1;
			}
			else
			{
                chbDirect.Checked=false;
				cmbVertraging.Text=Form1.ModGegevens[det_adres, 124+det_nr].ToString();
			}

			//Aan/Uit
			if(Form1.ModGegevens[det_adres, 136+det_nr]==1) chbAanUit.Checked=true; else chbAanUit.Checked=false;

			//Open
			grbDicht.Enabled = false;
			// grbDicht starts disabled and is enabled only when a trigger output is found.
			int x;
			int groep = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 149 + det_nr * 6]);
			int omschrijving = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 150 + det_nr * 6]);
			// Setting Text fires cmbOpenGroep_SelectedIndexChanged. Setting
			// cmbOpenOmschrijving.Text then fires its handler, which builds the action list that
			// SelectedIndex indexes below, so these steps must stay in this order.
			cmbOpenGroep.Text = OutputAll.GetGroep(groep, omschrijving);
			if (cmbOpenGroep.SelectedIndex != 0)
			{
				grbDicht.Enabled = true;
				OpenOmschrijving(cmbOpenGroep.Text);
				cmbOpenOmschrijving.Text = OutputAll.GetNaam(groep, omschrijving);
				open_type = Output.GetType(cmbOpenGroep.Text, cmbOpenOmschrijving.Text);
				x = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 151 + det_nr * 6]);
				// ActieKeuze turns the stored action byte back into a list position for this
				// output's type.
				cmbOpenActie.SelectedIndex = ActieKeuze(open_type, x);
			}

			//Dicht
			groep = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 152 + det_nr * 6]);
			omschrijving = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 153 + det_nr * 6]);
			// Same sequence for the trigger-end output, using bytes 152+6n to 154+6n.
			cmbDichtGroep.Text = OutputAll.GetGroep(groep, omschrijving);
			if (cmbDichtGroep.SelectedIndex != 0)
			{
				DichtOmschrijving(cmbDichtGroep.Text);
				cmbDichtOmschrijving.Text = OutputAll.GetNaam(groep, omschrijving);
				dicht_type = Output.GetType(cmbDichtGroep.Text, cmbDichtOmschrijving.Text);
				x = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 154 + det_nr * 6]);
				cmbDichtActie.SelectedIndex = ActieKeuze(dicht_type, x);
			}
		}

		/// <summary>
		/// Reverses BerekenActie. Types 0 and 4 to 7 store the index itself. Type 2 stores index+5
		/// and uses 99 for index 36, so 12 maps to 7 and 99 to 36. Types 1 and 11 keep values below
		/// 3 and map tens back, so 30 gives 30/10+2 = 5, while exactly 3 falls through to 0. Type
		/// 12 and any other type give 0.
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
					{
						if(actie==99)return 36; else return actie - 5;
					}
				case 1:
				case 11:
					{
						if(actie<3)return actie;
						if(actie>3)return actie/10+2;
					}
					break;
				case 12:
					{
						return 0;
					}
				default:
					return 0;
			}

			return 0;
		}

		/// <summary>
		/// Index 0 stores 60 (none) and forces "and". Any other pick stores SelectedIndex/2 by
		/// integer division, so picking 40 or 41 both store 20 and reload as 40. And/or is offered
		/// only when a time period is also set.
		/// </summary>
		private void cmbLichtsterkte_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
			if (cmbLichtsterkte.SelectedIndex == 0)
			{
				Form1.ModGegevens[det_adres, 221 + det_nr * 5] = 60;
				Form1.ModGegevens[det_adres, 281 + det_nr] = 1;
				DisableEnOf();
			}
			else
			{
				Form1.ModGegevens[det_adres, 221 + det_nr * 5] = Convert.ToByte(cmbLichtsterkte.SelectedIndex / 2);
				if (cmbP1Start.Text == "-" && cmbP1Stop.Text == "-" && cmbP2Start.Text == "-" && cmbP2Stop.Text == "-")
				{
					DisableEnOf();
				}
				else EnableEnOf(Form1.ModGegevens[det_adres, 281 + det_nr]);
			}
		}

		/// <summary>
		/// Locks the and/or choice to "and" and writes 1 into byte 281+n, even while laden is 1.
		/// </summary>
		private void DisableEnOf()
		{
			rdbEn.Enabled = false;
			rdbOf.Enabled = false;
			rdbEn.Checked = true;
			Form1.ModGegevens[det_adres, 281 + det_nr] = 1;
		}

		/// <summary>
		/// x is the stored and/or byte: 1 checks En, anything else checks Of. Setting Checked does
		/// not raise the MouseClick handlers, so nothing is written here.
		/// </summary>
		private void EnableEnOf(int x)
		{
			rdbEn.Enabled = true;
			rdbOf.Enabled = true;
			if (x == 1) rdbEn.Checked = true; else rdbOf.Checked = true;
		}

		/// <summary>
		/// Picking a start clears the stop and stores nothing; both P1 bytes are written only once
		/// cmbP1Stop accepts a stop. Picking "-" stores 0/25 for P1 and also 42/42 for P2, because
		/// P2 needs P1.
		/// </summary>
		private void cmbP1Start_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			cmbP1Stop.SelectedIndex = -1;
			if (cmbP1Start.SelectedIndex == 0)
			{
				cmbP1Stop.SelectedIndex = 0;
				Form1.ModGegevens[det_adres, 222 + det_nr * 5] = 0;
				Form1.ModGegevens[det_adres, 223 + det_nr * 5] = 25;

				cmbP2Start.SelectedIndex = 0;
				cmbP2Stop.SelectedIndex = 0;
				Form1.ModGegevens[det_adres, 224 + det_nr * 5] = 42;
				Form1.ModGegevens[det_adres, 225 + det_nr * 5] = 42;

				DisableEnOf();
			}  
			EnableEnOf(Form1.ModGegevens[det_adres, 281 + det_nr]);
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		private void cmbP2Start_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			cmbP2Stop.SelectedIndex = -1;

			// P2 is refused while P1 is empty and snaps back to "-" with 42 in both bytes. Setting
			// cmbP2Start.SelectedIndex here re-enters this handler once.
			if(cmbP1Start.Text=="-" && cmbP1Stop.Text=="-")
			{
				cmbP2Start.SelectedIndex = 0;
				cmbP2Stop.SelectedIndex = 0;
				Form1.ModGegevens[det_adres, 224 + det_nr * 5] = 42;
				Form1.ModGegevens[det_adres, 225 + det_nr * 5] = 42;
			}
			if (cmbP2Start.SelectedIndex == 0)
			{
				 cmbP2Stop.SelectedIndex = 0;
				Form1.ModGegevens[det_adres, 224 + det_nr * 5] = 42;
				Form1.ModGegevens[det_adres, 225 + det_nr * 5] = 42;
			}
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// "-" in either combo stores nothing. A stop whose index is below the start's index is
		/// rejected. Start hour 8 sits at index 9 and stop hour 8 at index 8, so 8 to 8 is cleared
		/// while 8 to 9 stores both bytes. Clearing re-enters this handler with index -1, which
		/// takes the reject path with no change.
		/// </summary>
		private void cmbP1Stop_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			if (cmbP1Stop.SelectedIndex == 0) return;
			if (cmbP1Start.SelectedIndex == 0) return;

			if (cmbP1Start.SelectedIndex != -1 && cmbP1Stop.SelectedIndex < cmbP1Start.SelectedIndex)
			{
				cmbP1Stop.SelectedIndex = -1;
			}
			else
			{
				Form1.ModGegevens[det_adres, 222 + det_nr * 5] = Convert.ToByte(cmbP1Start.Text);
				Form1.ModGegevens[det_adres, 223 + det_nr * 5] = Convert.ToByte(cmbP1Stop.Text);
			}
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// Same rule as cmbP1Stop_SelectedIndexChanged, applied to bytes 224+5n and 225+5n.
		/// </summary>
		private void cmbP2Stop_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			if (cmbP2Stop.SelectedIndex == 0) return;
			if (cmbP2Start.SelectedIndex == 0) return;

			if (cmbP2Start.SelectedIndex != -1 && cmbP2Stop.SelectedIndex < cmbP2Start.SelectedIndex)
			{
				cmbP2Stop.SelectedIndex = -1;
			}
			else
			{
				Form1.ModGegevens[det_adres, 224 + det_nr * 5] = Convert.ToByte(cmbP2Start.Text);
				Form1.ModGegevens[det_adres, 225 + det_nr * 5] = Convert.ToByte(cmbP2Stop.Text);
			}
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// Leaves chbAanUit alone, so callers that need it off disable it themselves; EnableAll
		/// does turn it back on.
		/// </summary>
		private void DisableAll()
		{
			grbOpen.Enabled = false;
			grbDicht.Enabled = false;
		}

		public void EnableAll()
		{
			grbOpen.Enabled = true;
			grbDicht.Enabled = true;
			chbAanUit.Enabled = true;
		}

		/// <summary>
		/// Resetting the combos to "-" fires their handlers, since laden is 0 here, and each writes
		/// its own bytes. The direct writes after that set the no-condition markers: light 60, P1
		/// 0/25 and P2 42/42. DisableEnOf then sets "and".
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

			Form1.ModGegevens[det_adres, 221 + det_nr * 5] = 60;
			Form1.ModGegevens[det_adres, 222 + det_nr * 5] = 0;
			Form1.ModGegevens[det_adres, 223 + det_nr * 5] = 25;
			Form1.ModGegevens[det_adres, 224 + det_nr * 5] = 42;
			Form1.ModGegevens[det_adres, 225 + det_nr * 5] = 42;

			DisableEnOf();
		}

		/// <summary>
		/// Only enables the controls; the stored bytes keep the no-condition markers until values
		/// are picked.
		/// </summary>
		private void EnableCondities()
		{
			grbLichtsterkte.Enabled = true;
			grbTijd.Enabled = true;
			rdbEn.Enabled = true;
			rdbOf.Enabled = true;
		}

		/// <summary>
		/// Checking clears the delay list, whose handler then stores 0. Unchecking writes nothing,
		/// and the delay byte changes only when a minute value is picked.
		/// </summary>
		private void chbDirect_CheckedChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			if(chbDirect.Checked)cmbVertraging.SelectedIndex=-1;
			Form1.EditModVars[det_adres].ModKnoppen=1;
			Form1.EditVars[3].File=1;
		}

		private void chbAanUit_CheckedChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			if (chbAanUit.Checked) Form1.ModGegevens[det_adres, 136 + det_nr] = 1; else Form1.ModGegevens[det_adres, 136 + det_nr] = 0;
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// Index i holds i+1 minutes, so index 4 stores 5, and index -1 stores 0 for immediate.
		/// Setting chbDirect here fires chbDirect_CheckedChanged, which only raises the flags or
		/// clears the list again.
		/// </summary>
		private void cmbVertraging_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
			if (cmbVertraging.SelectedIndex != -1)
			{
				chbDirect.Checked = false;
				Form1.ModGegevens[det_adres, 124 + det_nr] = Convert.ToByte(cmbVertraging.Text);
			}
			else
			{
				chbDirect.Checked = true;
				Form1.ModGegevens[det_adres, 124 + det_nr] = 0;
			}
		}

		/// <summary>
		/// Writes all three trigger bytes at once: the output recorded when it was picked, and the
		/// action byte from BerekenActie. The type is looked up again from open_adres and open_nr.
		/// </summary>
		private void cmbOpenActie_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			Form1.ModGegevens[det_adres, 149 + det_nr * 6] = Convert.ToByte(open_adres);
			Form1.ModGegevens[det_adres, 150 + det_nr * 6] = Convert.ToByte(open_nr);
			open_type = Output.GetType(OutputAll.GetGroep(open_adres,open_nr), OutputAll.GetNaam(open_adres,open_nr));
			Form1.ModGegevens[det_adres, 151 + det_nr * 6] = Convert.ToByte(BerekenActie(open_type,0));

			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// Trigger-end counterpart; BerekenActie with x = 1 reads cmbDichtActie.
		/// </summary>
		private void cmbDichtActie_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (laden == 1) return;

			Form1.ModGegevens[det_adres, 152 + det_nr * 6] = Convert.ToByte(dicht_adres);
			Form1.ModGegevens[det_adres, 153 + det_nr * 6] = Convert.ToByte(dicht_nr);
			dicht_type = Output.GetType(OutputAll.GetGroep(dicht_adres, dicht_nr), OutputAll.GetNaam(dicht_adres, dicht_nr));
			Form1.ModGegevens[det_adres, 154 + det_nr * 6] = Convert.ToByte(BerekenActie(dicht_type, 1));

			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// x picks the combo: 0 for cmbOpenActie, 1 for cmbDichtActie. Types 0 and 4 to 7 store the
		/// index. Type 2 stores index+5, or 99 for index 36, so index 7 gives 12. Types 1 and 11
		/// store indexes 0 to 2 as they are and higher ones as (index-2)*10, so index 5 gives 30.
		/// Type 12 stores 2, and any other type or x stores 0.
		/// </summary>
		private int BerekenActie(int type, int x)
		{
			switch (type)
			{
				case 0:
				case 4:
				case 5:
				case 6:
				case 7:
					{
						if (x == 0) return cmbOpenActie.SelectedIndex;
						if (x == 1) return cmbDichtActie.SelectedIndex;
					}
					break;
				case 2:
					{
						if (x == 0 && cmbOpenActie.SelectedIndex != 36) return cmbOpenActie.SelectedIndex + 5;
						if (x == 1 && cmbDichtActie.SelectedIndex != 36) return cmbDichtActie.SelectedIndex + 5;
						if (x == 0 && cmbOpenActie.SelectedIndex == 36) return 99;
						if (x == 1 && cmbDichtActie.SelectedIndex == 36) return 99;
					}
					break;
				case 1:
				case 11:
					{
						if(x==0 && cmbOpenActie.SelectedIndex<3)return cmbOpenActie.SelectedIndex;
						if(x==1 && cmbDichtActie.SelectedIndex<3)return cmbDichtActie.SelectedIndex;
						if(x==0 && cmbOpenActie.SelectedIndex>2)return(cmbOpenActie.SelectedIndex-2)*10;
						if(x==1 && cmbDichtActie.SelectedIndex>2)return (cmbDichtActie.SelectedIndex-2)*10;
					}
					break;
				case 12:
					if (x == 0) return 2;
					if (x == 1) return 2;
					break;
			}
			return 0;
		}

		/// <summary>
		/// Uses MouseClick rather than CheckedChanged, so only user clicks write 1 for "and";
		/// EnableEnOf and DisableEnOf never reach here.
		/// </summary>
		private void rdbEn_MouseClick(object sender, MouseEventArgs e)
		{
			if (laden == 1) return;

			Form1.ModGegevens[det_adres, 281 + det_nr] = 1;
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// User clicks write 0 for "or".
		/// </summary>
		private void rdbOf_MouseClick(object sender, MouseEventArgs e)
		{
			if (laden == 1) return;

			Form1.ModGegevens[det_adres, 281 + det_nr] = 0;
			Form1.EditModVars[det_adres].ModKnoppen = 1;
			Form1.EditVars[3].File = 1;
		}

		/// <summary>
		/// Rebuilds the overview from ModGegevens: one header row per detector, with a trigger row
		/// and a trigger-end row. It works on local copies of det_adres, det_nr and the open/dicht
		/// values, so the detector picked on the detail tab keeps its own.
		/// </summary>
		public void OverzichtVullen()
		{
			int x;
			int det_adres, det_nr, open_adres, open_nr, open_type, dicht_adres, dicht_nr, dicht_type;
			int groep, omschrijving, actie;
			// Filled from Actions.Acties in list order, so the index from ActieKeuze picks the
			// matching action name.
			string[] acties = new string[100];

			string p1_start, p1_stop, p2_start, p2_stop, lichtsterkte, enof = null;

			string vertraging = null;

			dbiListOverzicht.Items.Clear();

			// Built from ModGegevens alone, so edits made on the detail tab show even before they
			// are sent.
			foreach (GroupOffType t in GroupOffType.Groepen)
			{
				// Same letter-to-row mapping as cmbRuimte_SelectedIndexChanged, held in locals
				// that shadow the fields.
				det_adres = GroupOffType.GetAdres(t.Naam) - (int)'A';
				det_nr = GroupOffType.GetNr(t.Naam);

				Dbi.WinControl.dbiNodeItem itemDicht = new Dbi.WinControl.dbiNodeItem();
				itemDicht.Text = t.Naam;
				if (Form1.SettingsVars[0].Taal == 1) itemDicht.Nodes.Add("bij trigger");
				if (Form1.SettingsVars[0].Taal == 2) itemDicht.Nodes.Add("pour déclencher");

				groep = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 149 + det_nr * 6]);
				omschrijving = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 150 + det_nr * 6]);
				// MaakUitgangen and MaakActies rebuild shared static lists for this output, and
				// they are rebuilt again for the trigger-end output further on.
				Output.MaakUitgangen(OutputAll.GetGroep(groep, omschrijving));
				open_adres = Output.GetAdres(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));
				open_nr = Output.GetNr(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));
				Actions.MaakActies(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));

				x = 0;
				foreach (Classes.Actions t1 in Actions.Acties)
				{
					acties[x] = t1.Actie;
					x++;
				}

				open_type = Output.GetType(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));

				actie = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 151 + det_nr * 6]);

				// Group byte 255 (unread) shows blank; the no-action group shows only its name;
				// anything else shows group / output / action.
				if (groep == 255) itemDicht.Nodes[0].SetCellText(1, "");
				else if (OutputAll.GetGroep(groep, omschrijving) == Taal.GroepGeenActie) itemDicht.Nodes[0].SetCellText(1, OutputAll.GetGroep(groep, omschrijving));
				else itemDicht.Nodes[0].SetCellText(1, OutputAll.GetGroep(groep, omschrijving) + " / " + OutputAll.GetNaam(groep, omschrijving) + " / " + acties[ActieKeuze(open_type, actie)]);
				
				// A stop byte of 25 (no window) or 255 (not read) hides the period; for P2 the
				// no-window mark is 42, as the editors write it.
				if (Form1.ModGegevens[det_adres, 223 + det_nr * 5] == 25 || Form1.ModGegevens[det_adres, 223 + det_nr * 5] == 255)
				{
					p1_start = ""; p1_stop = "";
				}
				else
				{
					p1_start = "P1: " + Form1.ModGegevens[det_adres, 222 + det_nr * 5] + "H";
					p1_stop = "-" + Form1.ModGegevens[det_adres, 223 + det_nr * 5] + "H ";
				}

				if (Form1.ModGegevens[det_adres, 225 + det_nr * 5] == 42 || Form1.ModGegevens[det_adres, 225 + det_nr * 5] == 255)
				{
					p2_start ="";
					p2_stop = "";
				}
				else {
					p2_start = " P2: " + Form1.ModGegevens[det_adres, 224 + det_nr * 5] + "H";
					p2_stop = "-" + Form1.ModGegevens[det_adres, 225 + det_nr * 5] + "H ";
				}

				// Light is shown as twice the stored byte, so 20 shows as 40%; 60 and 255 show
				// nothing.
				if (Form1.ModGegevens[det_adres, 221 + det_nr * 5] == 60 || Form1.ModGegevens[det_adres, 221 + det_nr * 5] == 255) lichtsterkte = "";
				else lichtsterkte = (Form1.ModGegevens[det_adres, 221 + det_nr * 5] * 2) + "%";

				if (Form1.ModGegevens[det_adres, 281 + det_nr] == 1)
				{
					if (Form1.SettingsVars[0].Taal == 1) enof = "EN";
					if (Form1.SettingsVars[0].Taal == 2) enof = "ET";
				}
				else
				{
					if (Form1.SettingsVars[0].Taal == 1) enof = "OF";
					if (Form1.SettingsVars[0].Taal == 2) enof = "OU";
				}

				// The and/or word appears only when both P1 and light are set. Neither gives the
				// no-condition text, and only one gives no word. With P1 from 8 to 17 and a light
				// byte of 20, the cell reads "P1: 8H-17H  EN 40%".
				if (p1_start == "" && lichtsterkte == "")
				{
					if (Form1.SettingsVars[0].Taal == 1) enof = "Geen conditie";
					if (Form1.SettingsVars[0].Taal == 2) enof = "Pas de condition";
				}

				if (p1_start == "" && lichtsterkte != "" || p1_start != "" && lichtsterkte == "") enof = "";

				itemDicht.Nodes[0].SetCellText(2, p1_start + p1_stop + p2_start + p2_stop + " " + enof + " " + lichtsterkte);

				if (Form1.SettingsVars[0].Taal == 1) itemDicht.Nodes.Add("bij einde trigger");
				if (Form1.SettingsVars[0].Taal == 2) itemDicht.Nodes.Add("pour fin déclencher");

				groep = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 152 + det_nr * 6]);
				omschrijving = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 153 + det_nr * 6]);
				Output.MaakUitgangen(OutputAll.GetGroep(groep, omschrijving));
				dicht_adres = Output.GetAdres(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));
				dicht_nr = Output.GetNr(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));
				Actions.MaakActies(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));

				x = 0;
				foreach (Classes.Actions t1 in Actions.Acties)
				{
					acties[x] = t1.Actie;
					x++;
				}

				dicht_type = Output.GetType(OutputAll.GetGroep(groep, omschrijving), OutputAll.GetNaam(groep, omschrijving));

				actie = System.Convert.ToInt16(Form1.ModGegevens[det_adres, 154 + det_nr * 6]);

				if (groep == 255) itemDicht.Nodes[1].SetCellText(1, "");
				else if (OutputAll.GetGroep(groep, omschrijving) == Taal.GroepGeenActie) itemDicht.Nodes[1].SetCellText(1, OutputAll.GetGroep(groep, omschrijving));
				else itemDicht.Nodes[1].SetCellText(1, OutputAll.GetGroep(groep, omschrijving) + " / " + OutputAll.GetNaam(groep, omschrijving) + " / " + acties[ActieKeuze(dicht_type, actie)]);

				// 255 (unread) shows blank, 0 shows immediate, and any other value shows minutes.
				if (Form1.ModGegevens[det_adres, 124 + det_nr] == 255) vertraging = "";
				else if (Form1.ModGegevens[det_adres, 124 + det_nr] == 0)
				{ 
					if (Form1.SettingsVars[0].Taal == 1) vertraging = "Onmiddelijk";
					if (Form1.SettingsVars[0].Taal == 2) vertraging = "Immédiatement";
				}
						
				else
				{
					if (Form1.SettingsVars[0].Taal == 1) vertraging = "Na een vertraging van " + Form1.ModGegevens[det_adres, 124 + det_nr] + "min.";
					if (Form1.SettingsVars[0].Taal == 2) vertraging = "Après un retard de " + Form1.ModGegevens[det_adres, 124 + det_nr] + "min.";
				}
				itemDicht.Nodes[1].SetCellText(2, vertraging);

				int i = dbiListOverzicht.Items.Add(itemDicht);
				dbiListOverzicht.Items[i].Header = true;

				// The header is green when the on/off byte is 1 and red for any other value.
				if (Form1.ModGegevens[det_adres, 136 + det_nr] == 1) dbiListOverzicht.Items[i].BackColor = System.Drawing.Color.YellowGreen;
				else dbiListOverzicht.Items[i].BackColor = System.Drawing.Color.IndianRed;
				dbiListOverzicht.Items[i].Expand();
				dbiListOverzicht.Items[i].ForeColor = System.Drawing.Color.DarkRed;
				System.Drawing.Font f = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
				dbiListOverzicht.Items[i].Font = f;
			}
		}

		/// <summary>
		/// Resetting to the prompt first makes the later Text assignment raise SelectedIndexChanged
		/// even for the detector already shown. Only child rows act: the first segment of their
		/// full path is the header text, the detector name, which selects and loads it before the
		/// tab index is set to 2.
		/// </summary>
		private void dbiListOverzicht_NodeDoubleClick(object sender, Dbi.WinControl.NodeDoubleClickEventArgs e)
		{
			cmbRuimte.SelectedIndex = 0;
			string[] strings = new string[2];
			char[] pieces = { '\\' };
			if (!e.Item.Header)
			{
				strings = e.Item.NodeFullPath().Split(pieces);
				cmbRuimte.Text = strings[0];
				dbiTabs.SelectedIndex = 2;
			}
		}

		/// <summary>
		/// Ignored while a transfer is pending. It saves the project, then sends the module of the
		/// last detector picked, unless that module was never read.
		/// </summary>
		private void WriteMax_Click(object sender, EventArgs e)
		{
			if (Form1.code != "") return;

			Form1.SaveProject();

			if (Form1.ModGegevens[det_adres, 0] == 255)
			{
				if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Gegevens zijn nog niet ingelezen van module !\n\nKlik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else MessageBox.Show("Les données ne sont pas encore lu du module !\n\nCliquez Lecture pour lire de le faire.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				// catnum starts with the module letter, the reverse of the subtraction in
				// cmbRuimte_SelectedIndexChanged; the other two bytes and mod_num are fixed values
				// passed to Modgegevens.
				byte[] catnum = new byte[3];
				catnum[0] = System.Convert.ToByte(det_adres + (int)'A');
				catnum[1] = System.Convert.ToByte(0x01);
				catnum[2] = System.Convert.ToByte(0x26);
				int mod_num = 293;
				// Setting Form1.code marks the transfer pending, and this control ignores detector
				// picks and both buttons while it stays non-empty.
				Form1.code = "M0";
				// Com 0 uses the serial port given to the constructor, and any other value uses
				// the LAN path. The field is reset to null after each call, so every transfer gets
				// a new Modgegevens.
				if (Form1.SettingsVars[0].Com == 0)
				{
					if (comModgegevens == null) comModgegevens = new Modgegevens(sp);
					comModgegevens.PortSend("M0", catnum, mod_num);
					comModgegevens = null;
				}
				else
				{
					if (comModgegevens == null) comModgegevens = new Modgegevens();
					comModgegevens.Lan("M0", catnum, mod_num);
					comModgegevens = null;
				}
				// The editors close once the transfer starts. Resetting cmbRuimte hits the early
				// return in its handler, because Form1.code is now set.
				DisableAll();
				cmbRuimte.SelectedIndex = 0;
				chbAanUit.Enabled = false;
			}
		}

		/// <summary>
		/// Same frame as WriteMax, sent with "m0" and PortReceive, without the project save or the
		/// unread check. It uses det_adres from the last detector picked.
		/// </summary>
		private void ReadMax_Click(object sender, EventArgs e)
		{
			
			if (Form1.code != "") return;

			byte[] catnum = new byte[3];
			catnum[0] = System.Convert.ToByte(det_adres + (int)'A');
			catnum[1] = System.Convert.ToByte(0x01);
			catnum[2] = System.Convert.ToByte(0x26);
			int mod_num = 293;
			Form1.code = "m0";
			if (Form1.SettingsVars[0].Com == 0)
			{
				if (comModgegevens == null) comModgegevens = new Modgegevens(sp);
				comModgegevens.PortReceive("m0", catnum, mod_num);
				comModgegevens = null;
			}
			else
			{
				if (comModgegevens == null) comModgegevens = new Modgegevens();
				comModgegevens.Lan("m0", catnum, mod_num);
				comModgegevens = null;
			}
			DisableAll();
			cmbRuimte.SelectedIndex = 0;
			chbAanUit.Enabled = false;
		}
    }
}
