/*
 * Event handlers and caption setup for the main form's schedule, temperature-context, temperature,
 * diagnostics and configuration tabs. Most handlers check the user's input on the form and then
 * pass the work to the helper objects progform, tempsferenform, configform and Editform, which
 * hold the actual logic. SettingsVars[0].Taal picks the language: 1 gives Dutch text, 2 gives
 * French, and the delete and save prompts show French for any value other than 1. A successful
 * save or delete sets the matching EditVars entry's Max and File to 1 and enables the matching
 * Write button. The detail combos fill in a fixed order: group, then description, then action.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Permissions;
using Dbi.WinControl;
using Dbi;
using System.Deployment.Application;
namespace MaxTool
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Procedures algemeen

        /// <summary>
        /// Opens the detail for a double-clicked schedule row. Header rows are only category titles
        /// and have no detail, so only non-header items go to progform. Any exception thrown while
        /// opening the detail is caught here and ignored.
        /// </summary>
        private void dbiListProg_NodeDoubleClick(object sender, Dbi.WinControl.NodeDoubleClickEventArgs e)
        {
            try
            {
                if (!e.Item.Header) //Nagaan of er gekozen is voor een rubrieknaam, zoja is er geen detail
                {
                    progform.NodeDoubleClick(e.Item); //Indien er gekozen is voor een programmatie dan komt de detail
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves the schedule detail. progform.PanelProgDetailClose does the actual closing.
        /// </summary>
        private void ExitProgTSButton_Click(System.Object sender, System.EventArgs e)
        {
            progform.PanelProgDetailClose();
        }

        /// <summary>
        /// Asks for confirmation before deleting the current schedule. The wording is Dutch when
        /// Taal is 1 and French for every other value.
        /// </summary>
        private void DeleteProgTSButton_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult Keuze;
            if (SettingsVars[0].Taal == 1)
            {
                Keuze = System.Windows.Forms.MessageBox.Show("Programmatie wissen. Bent u zeker ?", "Wissen", System.Windows.Forms.MessageBoxButtons.YesNo,
                      System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                Keuze = System.Windows.Forms.MessageBox.Show("Effacer programmation. Etes-vous sûr ?", "Effacer", System.Windows.Forms.MessageBoxButtons.YesNo,
                      System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // The delete only happens on Yes. After the delete, EditVars[5] is marked with Max and
            // File set to 1, and WriteProgTSButton is enabled so the change can be sent.
            if ((Keuze == DialogResult.Yes))
            {
                progform.WisProg();
                EditVars[5].Max = 1;
                EditVars[5].File = 1;
                WriteProgTSButton.Enabled = true;
            }
        }

        /// <summary>
        /// Checks the schedule form step by step and saves only when every check passes. The first
        /// failed check shows one message and stops, so the user sees one error at a time. The
        /// order is: schedule group, start action, end action, end trigger, time order, day or date
        /// mode, day selection, and finally the check point.
        /// </summary>
        private void SaveProgTSButton_Click(System.Object sender, System.EventArgs e)
        {
            //Controle of er een programmatie groep gekozen is ***********************************
            if ((cmbProgGroep.SelectedIndex == -1))
            {
                // No schedule group is selected. A message is shown and nothing is saved.
                if (SettingsVars[0].Taal == 1)
                {
                    System.Windows.Forms.MessageBox.Show("Programmatie groep niet ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Groupe programmation pas rempli !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                //Einde gegevens niet ingevuld. Opslag wordt afgebroken ********************************
            }
            else
            {
                //Controle correct invullen "Start actie" *****************************************************
                if (!((cmbGroep1.SelectedIndex != -1) & (cmbOmschr1.SelectedIndex != -1) & (cmbActie1.SelectedIndex != -1) 
                    & ((!chbLdr1.Checked || (cmbLdr1.SelectedIndex != -1))) &
                    (dtpUur1.Checked || chbLdr1.Checked)))
                {
                    // The start action needs a group, a description and an action. If the
                    // light-cell box chbLdr1 is ticked, cmbLdr1 also needs a selection. The start
                    // also needs a trigger: either the time dtpUur1 is checked or the light cell
                    // is on. The non-short-circuit & means every part is evaluated.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Gegevens voor ' Start actie ' niet correct ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Données pour ' Start action ' pas correct !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    //Einde gegevens niet ingevuld. Opslag wordt afgebroken ********************************
                }
                //Controle correct invullen "Einde actie" *****************************************************
                else if (!((cmbGroep2.SelectedIndex != -1) & ((cmbGroep2.Text == "-") | (cmbOmschr2.SelectedIndex != -1)) & ((cmbGroep2.Text == "-") | (cmbActie2.SelectedIndex != -1)) 
                    & ((!chbLdr2.Checked || (cmbLdr2.SelectedIndex != -1)))))
                {
                    // The end group must always have a selection. If the chosen end group is "-",
                    // no description or action is needed, so "-" is the way to say there is no end
                    // action. The light-cell combo is required only when chbLdr2 is ticked.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Gegevens voor ' Einde actie ' niet correct ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Données pour ' Fin action ' pas correct !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else if (((cmbGroep2.SelectedIndex != -1) & (cmbGroep2.Text != "-")) & (!dtpUur2.Checked) & (!chbLdr2.Checked))
                {
                    // A real end group, meaning one other than "-", also needs a trigger. That
                    // trigger is either a checked end time dtpUur2 or the light cell chbLdr2.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Gegevens voor ' Einde actie ' niet correct ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Données pour ' Fin action ' pas correct !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    //Einde gegevens niet ingevuld. Opslag wordt afgebroken ********************************
                }
                else if ((dtpUur1.Checked & (dtpUur2.Checked & (dtpUur2.Value <= dtpUur1.Value))))
                {
                    // Runs only when both time pickers are checked. It compares the full DateTime
                    // values, so an end that equals the start is rejected too. For example, start
                    // 08:00 and end 08:00 fail, while 08:00 and 08:01 pass.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("' Einduur ' moet steeds groter zijn dan ' Beginuur ' !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("' Heure fin ' doit toujours être supérieure à ' Heure départ ' !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                //Controle dat "dagen of datum" ingevuld is *******************************************************
                else if (!rbDag.Checked & !rbDate.Checked)
                {
                    // Neither the day mode nor the date mode is chosen. The dtpDatum_Enter and
                    // cmbDag_SelectionChangeCommitted handlers normally set one of these modes
                    // automatically.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("' Dag/Datum ' niet ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("' Jour/Date ' pas rempli !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else if (rbDag.Checked && cmbDag.SelectedIndex == -1)
                {
                    // Day mode is chosen, but no day has been selected in cmbDag.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("' Dag(en) ' niet ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("' Jour(s) ' pas rempli !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else if (dtpUur2.Checked && !rbControle0.Checked && !rbControle1.Checked && !rbControle2.Checked)
                {
                    // When an end time is checked, one of the three check-point radios must be
                    // checked. chbLdr1_Click and dtpUur2_ValueChanged force rbControle0 on
                    // whenever the radios are disabled, so this check normally fails only when
                    // those radios are enabled and none is chosen.
                    if (SettingsVars[0].Taal == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("' Controlepunt ' niet ingevuld !", "Programmatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("' Vérification ' pas rempli !", "Programmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Every check passed. The schedule flags are marked and the Write button is
                    // enabled before progform.Bewaren stores the entry.
                    EditVars[5].Max = 1;
                    EditVars[5].File = 1;
                    WriteProgTSButton.Enabled = true;
                    progform.Bewaren();
                }
            }
        }
        /// <summary>
        /// A new start group changes which descriptions are valid. progform refills the description
        /// combo for side 1, meaning the start side. The action combo is cleared because its items
        /// depend on the description, so an old action cannot stay on screen next to a new group.
        /// </summary>
        private void cmbGroep1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            progform.ComboOmschrijvingVullen(cmbGroep1.Text, 1);
            cmbActie1.Items.Clear();
            cmbActie1.Text = "";
        }

        private void cmbOmschr1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Fills the start-side action combo using both the selected group and the selected
            // description.
            progform.ComboActieVullen(cmbGroep1.Text, cmbOmschr1.Text, 1);
        }

        private void cmbActie1_SelectedIndexChanged(object sender, System.EventArgs e)
        {            
            // Passes the chosen start action to progform for side 1, which finishes the action
            // setup.
            progform.ActieAfwerken(1);
        }

        /// <summary>
        /// Does the same as the start-side group handler, but for side 2, the end action. The end
        /// action combo is emptied for the same reason as on the start side.
        /// </summary>
        private void cmbGroep2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            progform.ComboOmschrijvingVullen(cmbGroep2.Text, 2);
            cmbActie2.Items.Clear();
            cmbActie2.Text = "";
        }

        private void cmbOmschr2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Fills the end-side action combo using the end group and end description.
            progform.ComboActieVullen(cmbGroep2.Text, cmbOmschr2.Text, 2);
        }

        /// <summary>
        /// Finishes the chosen end action through progform for side 2.
        /// </summary>
        private void cmbActie2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            progform.ActieAfwerken(2);

        }

        /// <summary>
        /// The check-point radios are enabled only when the light cell chbLdr1 is ticked and the
        /// end time dtpUur2 is checked. dtpUur2_ValueChanged applies the same rule. Otherwise the
        /// radios are disabled and rbControle0 is checked, so a valid choice always stays selected.
        /// </summary>
        private void chbLdr1_Click(object sender, System.EventArgs e)
        {
            if (chbLdr1.Checked & dtpUur2.Checked)
            {
                rbControle0.Enabled = true;
                rbControle1.Enabled = true;
                rbControle2.Enabled = true;
            }
            else
            {
                rbControle0.Enabled = false;
                rbControle1.Enabled = false;
                rbControle2.Enabled = false;
                rbControle0.Checked = true;
            }
            // Ticking the light cell picks rbLdr1min as the default direction. Unticking it clears
            // both direction radios, so no direction remains without the light cell.
            if (chbLdr1.Checked)
            {
                rbLdr1min.Checked = true;
            }
            else if (!chbLdr1.Checked)
            {
                rbLdr1min.Checked = false;
                rbLdr1plus.Checked = false;
            }
        }
        /// <summary>
        /// Picking a direction turns the light cell on. Setting Checked in code raises
        /// CheckedChanged but not Click, so chbLdr1_Click's update of the check-point radios does
        /// not run here.
        /// </summary>
        private void rbLdr1plus_Click(object sender, System.EventArgs e)
        {
            chbLdr1.Checked = true;
        }
        /// <summary>
        /// Works the same way as the plus radio: picking this direction turns chbLdr1 on.
        /// </summary>
        private void rbLdr1min_Click(object sender, System.EventArgs e)
        {
            chbLdr1.Checked = true;
        }
        /// <summary>
        /// Works like the start-side light-cell handler: ticking it defaults to rbLdr2min, and
        /// unticking it clears both rbLdr2 radios. The end side does not touch the check-point
        /// radios.
        /// </summary>
        private void chbLdr2_Click(object sender, System.EventArgs e)
        {
            if (chbLdr2.Checked)
            {
                rbLdr2min.Checked = true;
            }
            if (!chbLdr2.Checked)
            {
                rbLdr2min.Checked = false;
                rbLdr2plus.Checked = false;
            }
        }

        /// <summary>
        /// Choosing an end-side direction turns the end light cell on.
        /// </summary>
        private void rbLdr2plus_Click(object sender, System.EventArgs e)
        {
            chbLdr2.Checked = true;
        }

        /// <summary>
        /// Works the same way for the minus direction on the end side.
        /// </summary>
        private void rbLdr2min_Click(object sender, System.EventArgs e)
        {
            chbLdr2.Checked = true;
        }

        /// <summary>
        /// Uses the same enable rule as chbLdr1_Click, so the check-point radios stay consistent
        /// whichever of the two controls changes last.
        /// </summary>
        private void dtpUur2_ValueChanged(object sender, System.EventArgs e)
        {
            if (dtpUur2.Checked & chbLdr1.Checked)
            {
                rbControle0.Enabled = true;
                rbControle1.Enabled = true;
                rbControle2.Enabled = true;
            }
            else
            {
                rbControle0.Enabled = false;
                rbControle1.Enabled = false;
                rbControle2.Enabled = false;
                rbControle0.Checked = true;
            }
        }


        /// <summary>
        /// Opens the description dialog for "prog" with the argument 99. ShowDialog is modal, so
        /// the EditVars[9] check below runs only after the dialog has closed.
        /// </summary>
        private void EditProgBenaming_Click(object sender, System.EventArgs e)
        {
            Omschrijving omschrijvingform = new Omschrijving();
            omschrijvingform.Tonen("prog", 99);
            omschrijvingform.ShowDialog();
            // EditVars[9].Max equal to 1 is the condition for enabling WriteProgBenaming.
            if ((EditVars[9].Max == 1))
            {
                WriteProgBenaming.Enabled = true;
            }
        }

        /// <summary>
        /// Collapses every top-level node of the schedule list. The loop count is read from the
        /// list reached through Globals.glForm1, and the nodes are taken from this form's
        /// dbiListProg.
        /// </summary>
        private void CollapsProgTSButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; (i <= Globals.glForm1.dbiListProg.Items.Count - 1); i++)
            {
                dbiListProg.Items[i].Collapse();
            }
        }

        /// <summary>
        /// Expands every top-level node of the schedule list, using the same loop bounds as the
        /// collapse handler.
        /// </summary>
        private void ExpandProgTSButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; (i <= Globals.glForm1.dbiListProg.Items.Count - 1); i++)
            {
                dbiListProg.Items[i].Expand();
            }
        }
        /// <summary>
        /// progform.NieuweProg prepares a new, empty schedule entry.
        /// </summary>
        private void NewProgTSButton_Click(object sender, System.EventArgs e)
        {
            progform.NieuweProg();
        }
        #endregion
        #region Procedures programmatie

        /// <summary>
        /// Putting focus on the date picker switches the schedule to date mode. The save check for
        /// day or date mode then passes without an extra click.
        /// </summary>
        private void dtpDatum_Enter(object sender, System.EventArgs e)
        {
            rbDate.Checked = true;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks a day, not when the code changes
        /// the selection. So only the user's own choice switches the schedule to day mode.
        /// </summary>
        private void cmbDag_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            rbDag.Checked = true;
        }


        #endregion
        #region Procedures tempsferen -globaal
        /// <summary>
        /// Sets the temperature-context tab's captions in Dutch (Taal 1) or French (Taal 2). Any
        /// other Taal value leaves the current captions unchanged.
        /// </summary>
        private void TempsferenTaal()
        {
            // Formulier tempsferen *******************************************************
            if (SettingsVars[0].Taal == 1)
            {
                lblTempsferenGroep.Text = "Tempsfeer groep:";
                lblGroep.Text = "Groep:";
                lblOmschr.Text = "Omschr:";
                lblActie.Text = "Actie:";
                lblMinuten.Text = "Minuten:";
                ExitTempsfeerTSButton.Text = "Verlaten";
                SaveTempsfeerTSButton.Text = "Toevoegen";
                DeleteTempsfeerTSButton.Text = "Verwijder";
                ReadTempsfeerTSButton.Text = "Inlezen";
                WriteTempsfeerTSButton.Text = "Versturen";
                NewTempsfeerTSButton.Text = "Nieuwe tempsfeer";
                TempsfeerBenamingButton.Text = "Benaming";
                EditTempsfeerBenaming.Text = "Editeren";
                ReadTempsfeerBenaming.Text = "Inlezen";
                WriteTempsfeerBenaming.Text = "Versturen";
                dbiListTempsferen.TitleText = "Overzicht temperatuur sferen";
            }
            if (SettingsVars[0].Taal == 2)
            {
                lblTempsferenGroep.Text = "Température groupe:";
                lblGroep.Text = "Groupe:";
                lblOmschr.Text = "Descr:";
                lblActie.Text = "Action:";
                lblMinuten.Text = "Minutes:";
                ExitTempsfeerTSButton.Text = "Quitter";
                SaveTempsfeerTSButton.Text = "Ajouter";
                DeleteTempsfeerTSButton.Text = "Effacer";
                ReadTempsfeerTSButton.Text = "Lecture";
                WriteTempsfeerTSButton.Text = "Envoyer";
                NewTempsfeerTSButton.Text = "Nouveau contexte";
                TempsfeerBenamingButton.Text = "Titre";
                EditTempsfeerBenaming.Text = "Editer";
                ReadTempsfeerBenaming.Text = "Lecture";
                WriteTempsfeerBenaming.Text = "Envoyer";
                dbiListTempsferen.TitleText = "Présentation contextes température";
            }
        }

        /// <summary>
        /// Sets the header text of the four context-list columns the first time the list is drawn.
        /// The widths of 180, 120, 150 and 80 are the same in both languages. The list must have at
        /// least four columns.
        /// </summary>
        private void dbiListTempsferen_FirstDraw(object sender, System.EventArgs e)
        {
            if (SettingsVars[0].Taal == 1)
            {
                dbiListTempsferen.Columns[0].Text = "Groep";
                dbiListTempsferen.Columns[0].Width = 180;
                dbiListTempsferen.Columns[1].Text = "Omschrijving";
                dbiListTempsferen.Columns[1].Width = 120;
                dbiListTempsferen.Columns[2].Text = "Actie";
                dbiListTempsferen.Columns[2].Width = 150;
                dbiListTempsferen.Columns[3].Text = "Minuten";
                dbiListTempsferen.Columns[3].Width = 80;
            }

            if (SettingsVars[0].Taal == 2)
            {
                dbiListTempsferen.Columns[0].Text = "Groupe";
                dbiListTempsferen.Columns[0].Width = 180;
                dbiListTempsferen.Columns[1].Text = "Description";
                dbiListTempsferen.Columns[1].Width = 120;
                dbiListTempsferen.Columns[2].Text = "Action";
                dbiListTempsferen.Columns[2].Width = 150;
                dbiListTempsferen.Columns[3].Text = "Minutes";
                dbiListTempsferen.Columns[3].Width = 80;
            }
        }
        /// <summary>
        /// Just like the schedule list, header rows are skipped and only real context rows open a
        /// detail through tempsferenform.
        /// </summary>
        private void dbiListTempsferen_NodeDoubleClick(object sender, Dbi.WinControl.NodeDoubleClickEventArgs e)
        {
            if (!e.Item.Header)
            {
                tempsferenform.NodeDoubleClick(e.Item);
            }
        }
        /// <summary>
        /// Runs every time the context detail panel is shown or hidden, and lets tempsferenform
        /// react to that change.
        /// </summary>
        private void panelTempsferenDetail_VisibleChanged(object sender, System.EventArgs e)
        {
            tempsferenform.PanelTempsferenDetailChange();
        }
        /// <summary>
        /// Leaves the context detail. tempsferenform.PanelTempsferenDetailClose does the actual
        /// closing.
        /// </summary>
        private void ExitTempsfeerTSButton_Click(object sender, System.EventArgs e)
        {
            tempsferenform.PanelTempsferenDetailClose();
        }

        /// <summary>
        /// Asks for confirmation before deleting a temperature context. The text is Dutch when Taal
        /// is 1 and French otherwise.
        /// </summary>
        private void DeleteTempsfeerTSButton_Click(object sender, System.EventArgs e)
        {
            DialogResult Keuze;
            if (SettingsVars[0].Taal == 1)
            {
                Keuze = MessageBox.Show("Temperatuur sfeer wissen. Bent u zeker ?", "Wissen", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Warning);
            }
            else
            {
                Keuze = MessageBox.Show("Effacer contexte température. Etes-vous sûr ?", "Effacer", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Warning);
            }
            // Only on Yes is the context deleted. EditVars[6] is then marked and
            // WriteTempsfeerTSButton is enabled.
            if ((Keuze == DialogResult.Yes))
            {
                tempsferenform.WisTempsfeer();
                EditVars[6].Max = 1;
                EditVars[6].File = 1;
                WriteTempsfeerTSButton.Enabled = true;
            }
        }

        /// <summary>
        /// Saves a temperature context only when the context group and all four detail combos have
        /// a selection. The first check that fails shows a message and nothing is stored.
        /// </summary>
        private void SaveTempsfeerTSButton_Click(object sender, System.EventArgs e)
        {
            // Controle op niet ingevulde gegevens ***********************************
            if ((cmbTempsferenGroep.SelectedIndex == -1))
            {
                // No context group is selected.
                if (SettingsVars[0].Taal == 1)
                {
                    MessageBox.Show("Tempsfeer groep niet ingevuld !", "Temperatuur sfeer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Groupe température pas rempli !", "Contexte température", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if ((cmbGroep.SelectedIndex == -1) | (cmbOmschr.SelectedIndex == -1) | (cmbActie.SelectedIndex == -1) | (cmbMinuten.SelectedIndex == -1))
            {
                // The non-short-circuit | tests every combo, and any single missing selection in
                // group, description, action or minutes gives the same message.
                if (SettingsVars[0].Taal == 1)
                {
                    MessageBox.Show("Gegevens niet correct ingevuld !", "Temperatuur sfeer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Données pas correct !", "Contexte température", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                //Einde gegevens niet ingevuld. Opslag wordt afgebroken ********************************
            }
            else
            {
                // The input is valid. The context flags are marked and the Write button is enabled
                // before tempsferenform.Bewaren stores the context.
                EditVars[6].Max = 1;
                EditVars[6].File = 1;
                WriteTempsfeerTSButton.Enabled = true;
                tempsferenform.Bewaren();
            }
        }
        /// <summary>
        /// A new context is started through tempsferenform's NieuweProg.
        /// </summary>
        private void NewTempsfeerTSButton_Click(object sender, System.EventArgs e)
        {
            tempsferenform.NieuweProg();
        }
        /// <summary>
        /// Opens the description dialog for "tempsferen" with 99. After the modal dialog closes,
        /// EditVars[10].Max equal to 1 enables WriteTempsfeerBenaming.
        /// </summary>
        private void EditTempsfeerBenaming_Click(object sender, System.EventArgs e)
        {
            Omschrijving omschrijvingform = new Omschrijving();
            omschrijvingform.Tonen("tempsferen", 99);
            omschrijvingform.ShowDialog();
            if ((EditVars[10].Max == 1))
            {
                WriteTempsfeerBenaming.Enabled = true;
            }
        }

        /// <summary>
        /// A new group refills the context's description combo. The action combo is cleared because
        /// its items depend on the description. Unlike the schedule combos, this one takes no side
        /// index.
        /// </summary>
        private void cmbGroep_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tempsferenform.ComboOmschrijvingVullen(cmbGroep.Text);
            cmbActie.Items.Clear();
            cmbActie.Text = "";
        }

        private void cmbOmschr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Fills the action combo from the selected group and description.
            tempsferenform.ComboActieVullen(cmbGroep.Text, cmbOmschr.Text);
        }

        private void cmbActie_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Passes the chosen action to tempsferenform so it can finish the action setup.
            tempsferenform.ActieAfwerken();
        }
        #endregion
        #region Procedures tempsferen -lijst
        /// <summary>
        /// Collapses every top-level node in the context list. The loop count is read from the list
        /// reached through Globals.glForm1.
        /// </summary>
        private void CollapsTempsfeerTSButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; (i <= Globals.glForm1.dbiListTempsferen.Items.Count - 1); i++)
            {
                dbiListTempsferen.Items[i].Collapse();
            }
        }

        /// <summary>
        /// Expands every top-level node in the context list.
        /// </summary>
        private void ExpandTempsfeerTSButton_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; (i <= Globals.glForm1.dbiListTempsferen.Items.Count - 1); i++)
            {
                dbiListTempsferen.Items[i].Expand();
            }
        }
        #endregion
        #region Procedures temperatuur
        /// <summary>
        /// Sets the temperature tab's captions for Taal 1 or 2. Any other value changes nothing.
        /// </summary>
        private void TemperatuurTaal()
        {
            // Formulier temperatuur *******************************************************
            if (SettingsVars[0].Taal == 1)
            {
                lblTempRuimte.Text = "Ruimte:";
                grbTempDagen.Text = "Dagen:";
                grbTemp.Text = "Temperatuur instelling:";
                lblTemp1.Text = "Actuele temperatuur:";
                lblTemp2.Text = "Afwijking opvragen:";
                lblTemp3.Text = "Basisintelling:";
                btnTempBasis.Text = "Opvragen";
                ReadTempTSButton.Text = "Inlezen";
                WriteTempTSButton.Text = "Versturen";
            }
            if (SettingsVars[0].Taal == 2)
            {
                lblTempRuimte.Text = "Pièce:";
                grbTempDagen.Text = "Jours:";
                grbTemp.Text = "Paramètre température:";
                lblTemp1.Text = "Température actuelle:";
                lblTemp2.Text = "Demander dérogation:";
                lblTemp3.Text = "Valeurs de base:";
                btnTempBasis.Text = "Demande";
                ReadTempTSButton.Text = "Lecture";
                WriteTempTSButton.Text = "Envoyer";
            }
        }

        #endregion
        #region Procedures Diagnostiek
        /// <summary>
        /// Sets the push-button diagnostics captions and the two grid column headers. The grid
        /// dgvDiagDrukknoppen must already have at least two columns.
        /// </summary>
        private void DiagDrukknoppenTaal()
        {
            if (SettingsVars[0].Taal == 1)
            {
                btnStartButtonTest.Text = "Start scanning van Max200";
                btnStartButtonModTest.Text = "Start scanning van SX Modules";
                btnStopButtonTest.Text = "Stop";
                lblDiagButtonPre.Text = "Knop:";
                lblDiagButtonName.Text = "Omschrijving:";
                dgvDiagDrukknoppen.Columns[0].HeaderText = "Drukknop";
                dgvDiagDrukknoppen.Columns[1].HeaderText = "Tijdstip";
                btnEraseButtonList.Text = "Wis lijst";
            }
            if (SettingsVars[0].Taal == 2)
            {
                btnStartButtonTest.Text = "Start scanning du Max200";
                btnStartButtonModTest.Text = "Start scanning des Modules SX";
                btnStopButtonTest.Text = "Stop";
                lblDiagButtonPre.Text = "Bouton:";
                lblDiagButtonName.Text = "Description:";
                dgvDiagDrukknoppen.Columns[0].HeaderText = "Bouton";
                dgvDiagDrukknoppen.Columns[1].HeaderText = "Heure";
                btnEraseButtonList.Text = "Effacer liste";
            }
        }

        /// <summary>
        /// Sets the light-cell diagnostics captions for Taal 1 or 2.
        /// </summary>
        private void DiagLdrTaal()
        {
            if (SettingsVars[0].Taal == 1)
            {
                grbLdrScanning.Text = "Scanning actuele lichtsterkte:";
                grbLdrLog.Text = "Logging lichtcel:";
                lblLdrActueel.Text = "Actuele waarde:";
                lblLdrMin.Text = "Laagste meting:";
                lblLdrMax.Text = "Hoogste meting:";
                btnStartLdr.Text = "Start";
                btnStopLdr.Text = "Stop";
                btnStopLdrReset.Text = "Stop en reset";
                btnReadLdrLog.Text = "Inlezen logging";
            }
            if (SettingsVars[0].Taal == 2)
            {
                grbLdrScanning.Text = "Scanning luminosité actuelle:";
                grbLdrLog.Text = "Logging cellule crépusculaire:";
                lblLdrActueel.Text = "Valeur actuelle:";
                lblLdrMin.Text = "Mesure le plus bas:";
                lblLdrMax.Text = "Mesure le plus haut:";
                btnStartLdr.Text = "Start";
                btnStopLdr.Text = "Stop";
                btnStopLdrReset.Text = "Stop et reset";
                btnReadLdrLog.Text = "Lecture logging";
            }
        }
        /// <summary>
        /// Sets the clock diagnostics captions. The "\n" in lblClockCor splits that explanation
        /// over two lines on the label.
        /// </summary>
        private void DiagKlokTaal()
        {
            if (SettingsVars[0].Taal == 1)
            {
                grbClock.Text = "Tijd en datum instelling:";
                grbClockAfwijking.Text = "Klok correctie:";
                lblDiagCurrentTime.Text = "Actuele tijd en datum";
                lblDiagMaxTime.Text = "Tijd en datum van Max200";
                btnDiagWriteClock.Text = "Verstuur naar Max200";
                btnDiagReadClock.Text = "Lees van Max200";
                lblClockCor.Text = "Indien de klok zou afwijken kan een klok correctie ingelast worden. \nDeze correctie zal dan gebeuren elke zondag om 1h30 's nachts.";
                lblClockMin.Text = "sec. aftrekken";
                lblClockPlus.Text = "sec. bijtellen";
                btnReadClockCor.Text = "Inlezen correctie";
                btnWriteClockCor.Text = "Versturen correctie";

            }
            if (SettingsVars[0].Taal == 2)
            {
                grbClock.Text = "Heure et date configuration:";
                grbClockAfwijking.Text = "Correction horloge:";
                lblDiagCurrentTime.Text = "Heure et date actuelle";
                lblDiagMaxTime.Text = "Heure et date du Max200";
                btnDiagWriteClock.Text = "Envoyer vers Max200";
                btnDiagReadClock.Text = "Lecture du Max200";
                lblClockCor.Text = "Si l'horloge peut varier une horloge correction peut être inséré. \nCet ajustement aura lieu tous les dimanches à 1h30 la nuit.";
                lblClockMin.Text = "réduire sec.";
                lblClockPlus.Text = "élever sec.";
                btnReadClockCor.Text = "Lecture correction";
                btnWriteClockCor.Text = "Envoyer correction";
            }
        }
        /// <summary>
        /// Sets the firmware-version captions for Taal 1 or 2.
        /// </summary>
        private void DiagVersieTaal()
        {
            if (SettingsVars[0].Taal == 1)
            {
                lblFirmwareVersieTitel.Text = "Firmware versie";
                lblFirmwareVersie.Text = "Versie:";
                lblFirmwareDatum.Text = "Datum:";
                btnFirmwareOpvragen.Text = "Opvragen";
            }
            if (SettingsVars[0].Taal == 2)
            {
                lblFirmwareVersieTitel.Text = "Version Firmware";
                lblFirmwareVersie.Text = "Version:";
                lblFirmwareDatum.Text = "Date:";
                btnFirmwareOpvragen.Text = "Lecture";
            }
        }

        /// <summary>
        /// Removes every row from the push-button log grid. Only the grid's display is affected.
        /// </summary>
        private void btnEraseButtonList_Click(object sender, EventArgs e)
        {
            DataGridView dgv;
            dgv = dgvDiagDrukknoppen;
            dgv.Rows.Clear();
        }

        /// <summary>
        /// Reads the chosen number of seconds into ClockPlus. Convert.ToByte throws on text that is
        /// not a number or is above 255, and that exception leaves this handler.
        /// </summary>
        private void cmbClockPlus_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClockPlus = System.Convert.ToByte(cmbClockPlus.Text);
            // The plus and minus corrections are kept mutually exclusive. For example, choosing 5
            // here sets the minus combo to "0" and ClockMin to 0, so at most one direction holds a
            // nonzero value. If setting the minus combo's text re-raises its handler, that handler
            // reads 0 and leaves ClockPlus alone, so the two handlers do not loop.
            if (ClockPlus != 0)
            {
                cmbClockMin.Text = "0";
                ClockMin = 0;
            }
        }
        /// <summary>
        /// This is the mirror of the plus handler. A nonzero minus value resets the plus combo's
        /// text and ClockPlus to 0.
        /// </summary>
        private void cmbClockMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClockMin = System.Convert.ToByte(cmbClockMin.Text);
            if (ClockMin != 0)
            {
                cmbClockPlus.Text = "0";
                ClockPlus = 0;
            }
        }
        /// <summary>
        /// Labels 48 half-hour columns covering one day. The list must have at least 48 columns.
        /// </summary>
        private void dbiListLdrLog_FirstDraw(object sender, EventArgs e)
        {
            // Even columns carry the hour, i/2 followed by "H". For example, column 14 becomes
            // "7H" and column 46 becomes "23H".
            for (int i = 0; i < 48; i += 2)
            {
                dbiListLdrLog.Columns[i].Text = (i / 2).ToString() + "H";
                dbiListLdrLog.Columns[i].Width = 40;
                dbiListLdrLog.Columns[i].TextAlign = enumAlignment.Center;
            }
            // Each odd column is the half hour after the even column before it. For example,
            // column 15 shows "30'", which is the slot after "7H".
            for (int i = 1; i < 48; i += 2)
            {
                dbiListLdrLog.Columns[i].Text = "30'";
                dbiListLdrLog.Columns[i].Width = 40;
                dbiListLdrLog.Columns[i].TextAlign = enumAlignment.Center;
            }
        }
        #endregion
        #region Procedures configuratie
        /// <summary>
        /// Sets the configuration tab's captions, including the module type labels, for Taal 1 or
        /// 2.
        /// </summary>
        private void ConfigTaal()
        {
            if (SettingsVars[0].Taal == 1)
            {
                grbNaamGroepen.Text = "Benaming van de groepen:";
                lblArtSoundConfig.Text = "ArtSound Audio";
                TypeRelais.Text = "Relaismodule";
                TypeDimmer.Text = "Dimmodule";
                TypeTemp.Text = "Temperatuur";
                TypeRelaisDC.Text = "Relais DC";
                TypeAlarm.Text = "Alarmmodule";
                TypeAudio.Text = "Audio interface";
                TypeSimulatie.Text = "Simulatiemodule";
                TypeIR.Text = "I.R. module";
                TypeAmbiance.Text = "Ambiance module";
                btnGroepenVersturen.Text = "Versturen";
                btnGroepenInlezen.Text = "Inlezen";
                ReadConfigTSButton.Text = "Inlezen";
                WriteConfigTSButton.Text = "Versturen";
                ScanConfigTSButton.Text = "Automatische scanning";
            }
            if (SettingsVars[0].Taal == 2)
            {
                grbNaamGroepen.Text = "Description des groupes:";
                lblArtSoundConfig.Text = "Audio ArtSound";
                TypeRelais.Text = "Module Relais";
                TypeDimmer.Text = "Module Dim";
                TypeTemp.Text = "Température";
                TypeRelaisDC.Text = "Module Relais DC";
                TypeAlarm.Text = "Module Alarme";
                TypeAudio.Text = "Interface Audio";
                TypeSimulatie.Text = "Module Simulation";
                TypeIR.Text = "Module I.R.";
                TypeAmbiance.Text = "Module Ambiance";
                btnGroepenVersturen.Text = "Envoyer";
                btnGroepenInlezen.Text = "Lecture";
                ReadConfigTSButton.Text = "Lecture";
                WriteConfigTSButton.Text = "Envoyer";
                ScanConfigTSButton.Text = "Scanning";
            }
        }
        /// <summary>
        /// Opens the detail dialog for a module row. configform is created only on the first click:
        /// it gets the port sp when Com is 0 and no port otherwise. That first instance is reused
        /// later, even if Com changes.
        /// </summary>
        private void dgvConfigModules_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SettingsVars[0].Com == 0)
            {
                if (configform == null)
                    configform = new Configuratie(sp);
            }
            else
            {
                if (configform == null)
                    configform = new Configuratie();
            }
            // Only a click that leaves the current cell in column 3, on a real row, opens the
            // detail. The check uses CurrentCell, not the event arguments.
            if (dgvConfigModules.CurrentCell.ColumnIndex == 3 && dgvConfigModules.CurrentCell.RowIndex != -1)
            {
                try
                {
                    // Cell 2 of the row gives the address, minus 65. For example, a cell holding
                    // 66 gives adres 1. The module type is read from ConfigVars using the same row
                    // index, so ConfigVars must follow the grid's row order.
                    int ri = dgvConfigModules.CurrentCell.RowIndex;
                    adres = System.Convert.ToInt16(dgvConfigModules.Rows[ri].Cells[2].Value) - 65;
                    int Type = ConfigVars[ri].Type;

                    // The dialog is filled before it is shown modally. Editform.FilldgvEdit runs
                    // only after the dialog closes, so it sees any changes made in it. An
                    // exception at any of these steps ends the handler without a message.
                    configform.FilldgvConfigModule(adres, Type);
                    configform.ShowDialog();
                    Editform.FilldgvEdit();
                }
                catch { }
            }
        }
        /// <summary>
        /// Clearing the configuration grid is done by rebuilding it through MakedgvConfigModules.
        /// </summary>
        private void dgvConfigsWissen()
        {
            MakedgvConfigModules();
        }

        /// <summary>
        /// Can be called from any thread. When the call is off the UI thread, Invoke calls this
        /// same method again on the UI thread and waits for it to finish. There InvokeRequired is
        /// false, so MakedgvConfigModulesGo builds the grid on the thread that owns the form.
        /// </summary>
        private void MakedgvConfigModules()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ViaThread(MakedgvConfigModules));
            }
            else
            {
                MakedgvConfigModulesGo();
            }
        }
        #endregion
    }
}
