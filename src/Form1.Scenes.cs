/*
 * Event handlers of the main form for the scene lists and scene toolbar, plus captions and column
 * headers for the programming page. Check clicks and double clicks in dbiListSferen1 and
 * dbiListSferen2 pack several fields of the row's ';'-separated FullPath into a short flag string.
 * They then pass it, with the parent text and row text, to a sferenform method, and end by calling
 * sferenform.MakeSferenVars(). The shared SfeerVolzet flag gates these edits: when it is 1, only
 * certain clicks pass and a refused tick is reset to "0". Toolbar buttons send "S1" or "S2"
 * through Com.SfeerActies, over serial port sp or over LAN depending on SettingsVars[0].Com, and
 * the shared code field blocks a second command while it is non-empty. Texts follow
 * SettingsVars[0].Taal, where 1 and 2 pick one of two text sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using System.IO;
using System.IO.Ports;
using System.Reflection.Emit;     //gebruikt voor emit.
using System.Runtime.Remoting;   //gebruikt voor destuur data naar printserver.

using System.Web;
using System.Net.Sockets;

using System.Threading;
using Dbi.WinControl;
using MaxTool.Com;
using Dbi;
using static MaxTool.Globals;
using static MaxTool.Taal;
using System.Net.NetworkInformation;

namespace MaxTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets headers and widths of the eleven print-list columns. A Taal value other than 1 or 2
        /// leaves the headers as they are, but the colour block below still runs.
        /// </summary>
        private void dbiListSferenPrint_FirstDraw(object sender, EventArgs e)
        {
            if (SettingsVars[0].Taal == 1)
            {
                dbiListSferenPrint.Columns[0].Text = "Omschrijving"; dbiListSferenPrint.Columns[0].Width = 140; 
                dbiListSferenPrint.Columns[1].Text = "Aan"; dbiListSferenPrint.Columns[1].Width = 46;
                dbiListSferenPrint.Columns[2].Text = "Uit"; dbiListSferenPrint.Columns[2].Width = 46;
                dbiListSferenPrint.Columns[3].Text = "Toggle"; dbiListSferenPrint.Columns[3].Width = 60;
                dbiListSferenPrint.Columns[4].Text = "Dim %"; dbiListSferenPrint.Columns[4].Width = 60;
                dbiListSferenPrint.Columns[5].Text = "Aan"; dbiListSferenPrint.Columns[5].Width = 30;
                dbiListSferenPrint.Columns[6].Text = "Vertraagd"; dbiListSferenPrint.Columns[6].Width = 70;
                dbiListSferenPrint.Columns[7].Text = "Uit"; dbiListSferenPrint.Columns[7].Width = 30;
                dbiListSferenPrint.Columns[8].Text = "Vertraagd"; dbiListSferenPrint.Columns[8].Width = 70;
                dbiListSferenPrint.Columns[9].Text = "Licht"; dbiListSferenPrint.Columns[9].Width = 40;
                dbiListSferenPrint.Columns[10].Text = "< Waarde"; dbiListSferenPrint.Columns[10].Width = 60;
            }
            if (SettingsVars[0].Taal == 2)
            {
                dbiListSferenPrint.Columns[0].Text = "Description"; dbiListSferenPrint.Columns[0].Width = 140;
                dbiListSferenPrint.Columns[1].Text = "On"; dbiListSferenPrint.Columns[1].Width = 46;
                dbiListSferenPrint.Columns[2].Text = "Off"; dbiListSferenPrint.Columns[2].Width = 46;
                dbiListSferenPrint.Columns[3].Text = "Toggle"; dbiListSferenPrint.Columns[3].Width = 60;
                dbiListSferenPrint.Columns[4].Text = "Dim %"; dbiListSferenPrint.Columns[4].Width = 60;
                dbiListSferenPrint.Columns[5].Text = "On"; dbiListSferenPrint.Columns[5].Width = 30;
                dbiListSferenPrint.Columns[6].Text = "Retardé"; dbiListSferenPrint.Columns[6].Width = 70;
                dbiListSferenPrint.Columns[7].Text = "Off"; dbiListSferenPrint.Columns[7].Width = 30;
                dbiListSferenPrint.Columns[8].Text = "Retardé"; dbiListSferenPrint.Columns[8].Width = 70;
                dbiListSferenPrint.Columns[9].Text = "Lum"; dbiListSferenPrint.Columns[9].Width = 40;
                dbiListSferenPrint.Columns[10].Text = "< Valeur"; dbiListSferenPrint.Columns[10].Width = 60;
            }

            // Colours are applied for every language: columns 5 and 6 YellowGreen, 7 and 8
            // IndianRed, 9 and 10 Gold, each with a solid fill so the colour is actually drawn.
            dbiListSferenPrint.Columns[5].Format.BackColor = Color.YellowGreen; dbiListSferenPrint.Columns[5].Format.FillType = enumFillType.Solid;
            dbiListSferenPrint.Columns[6].Format.BackColor = Color.YellowGreen; dbiListSferenPrint.Columns[6].Format.FillType = enumFillType.Solid;
            dbiListSferenPrint.Columns[7].Format.BackColor = Color.IndianRed; dbiListSferenPrint.Columns[7].Format.FillType = enumFillType.Solid;
            dbiListSferenPrint.Columns[8].Format.BackColor = Color.IndianRed; dbiListSferenPrint.Columns[8].Format.FillType = enumFillType.Solid;
            dbiListSferenPrint.Columns[9].Format.BackColor = Color.Gold; dbiListSferenPrint.Columns[9].Format.FillType = enumFillType.Solid;
            dbiListSferenPrint.Columns[10].Format.BackColor = Color.Gold; dbiListSferenPrint.Columns[10].Format.FillType = enumFillType.Solid;
        }

        /// <summary>
        /// Handles a tick in the check columns of the first scene list and forwards it to the
        /// sferenform method that matches the column.
        /// </summary>
        private void dbiListSferen1_CheckClick(object sender, CheckEventArgs e)                       
        {
            char[] delimit = new char[] { ';' };
            // FullPath is split on ';' and fields 1, 2, 3, 5, 7 and 9 are joined into one string.
            // FullPath must therefore have at least ten fields, or GetValue throws
            // IndexOutOfRangeException.
            string[] tag_waardes = e.Item.FullPath.Split(delimit);
            string waarden = tag_waardes.GetValue(1).ToString() + tag_waardes.GetValue(2).ToString() + tag_waardes.GetValue(3).ToString()
                           + tag_waardes.GetValue(5).ToString() + tag_waardes.GetValue(7).ToString() + tag_waardes.GetValue(9).ToString();
           
            // The parent's text is the group and the row's own text is the description; both are
            // passed on with the flag string so sferenform can find the row.
            string groep = e.Item.Parent.Text;
            string omschr = e.Item.Text;

            // With SfeerVolzet at 0 every click passes. With it at 1, a click passes only in a
            // column above 3, or when the first three flag characters are "000", "110", "101" or
            // "011". Example: flag 1, flags "100…", click in column 2: no pattern matches and the
            // column is 2, so the else branch runs and the cell is set back to "0".
            if ((SfeerVolzet == 1 && waarden.Substring(0, 3) == "000") || (SfeerVolzet == 1 && e.Column > 3)
                || (SfeerVolzet == 1 && waarden.Substring(0, 3) == "110") || (SfeerVolzet == 1 && waarden.Substring(0, 3) == "101")
                || (SfeerVolzet == 1 && waarden.Substring(0, 3) == "011") || (SfeerVolzet == 0))
            {
                // The column is compared as text, so only the listed columns 1, 2, 3, 5, 7 and 9
                // dispatch. Columns 4, 6, 8 and 10 are handled by the double-click handler
                // instead.
                if (e.Column.ToString() == "1") { sferenform.CheckAan(groep, omschr, waarden); }
                if (e.Column.ToString() == "2") { sferenform.CheckUit(groep, omschr, waarden); }
                if (e.Column.ToString() == "3") { sferenform.CheckToggle(groep, omschr, waarden); }
                if (e.Column.ToString() == "5") { sferenform.CheckAanVertraagd(groep, omschr, waarden); }
                if (e.Column.ToString() == "7") { sferenform.CheckUitVertraagd(groep, omschr, waarden); }
                if (e.Column.ToString() == "9") { sferenform.CheckLdr(groep, omschr, waarden); }
                // Runs after every accepted click, even when no column matched, so the derived
                // scene data always follows the list.
                sferenform.MakeSferenVars();
            }
            else
            {
                // The two language checks are separate, so a Taal value other than 1 or 2 shows no
                // message, but the cell is still reset.
                if (SettingsVars[0].Taal == 1) { MessageBox.Show("Maximaal aantal items bereikt!", "Sferen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                if (SettingsVars[0].Taal == 2) { MessageBox.Show("Nombre de items maximum!", "Contextes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                e.Item.SetCellText(e.Column, "0");      // handelingen terug ongesteld zetten
            }
        }

        /// <summary>
        /// A double click on a column header of the first list sets every output row of each
        /// selected group at once: column 1 for all on, column 2 for all off. Nothing happens while
        /// SfeerVolzet is 1.
        /// </summary>
        private void dbiListSferen1_HeaderDoubleClick(object sender, ColumnEventArgs e)
        {
            if (SfeerVolzet == 1) return;
            DialogResult dialoogresult;

            if (e.Column == 1)           //AAN
            {
                // Only top-level items with Selected true are processed, and each one gets its own
                // confirmation.
                foreach (dbiNodeItem Node in dbiListSferen1.Items)
                {
                    if (Node.Selected == true)
                    {
                        // Any Taal value other than 1 takes the second-language prompt here,
                        // unlike the message boxes, which test for 2.
                        if (SettingsVars[0].Taal == 1) { dialoogresult = MessageBox.Show("Alle uitgangen in de groep '" + Node.Text + "' op AAN zetten. \n\nBent u zeker ?", "Sfeer", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
                        else { dialoogresult = MessageBox.Show("Activer toutes les sorties dans groupe '" + Node.Text + "'\n\nEtes-vous sûr ?", "Contexte", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation   , MessageBoxDefaultButton.Button1); }
                        // Answering No returns from the whole handler, so selected groups later in
                        // the list are skipped as well.
                        if (dialoogresult == DialogResult.No) return;
                        
                        foreach (dbiNodeItem Column in Node.Items)
                        {
                            // All on: column 1 is "1", and columns 2 (off) and 3 (toggle) are
                            // cleared so only one action stays set.
                            Column.SetCellText(1, "1"); Column.SetCellText(2, "0"); Column.SetCellText(3, "0");
                            // The row Tag is read as text and needs at least seven characters for
                            // Substring(5, 2). Characters 2–4 must parse as a number for
                            // Convert.ToInt16, which throws FormatException otherwise. Example: a
                            // tag with "01" at index 5 and "002" at index 2 gives 2 < 4, so column
                            // 4 becomes "90%".
                            if ((Convert.ToString(Column.Tag).Substring(5, 2) == "01" || Convert.ToString(Column.Tag).Substring(5, 2) == "11") && Convert.ToInt16(Convert.ToString(Column.Tag).Substring(2, 3)) < 4)
                                Column.SetCellText(4, "90%");
                            // Rows whose tag has "02" at index 5 get "21°C" in the value column
                            // instead.
                            if (Convert.ToString(Column.Tag).Substring(5, 2) == "02") Column.SetCellText(4, "21°C");
                            // MakeSferenVars runs after each row, and SfeerVolzet is tested
                            // straight after it. Once the flag reads 1, the loop stops with a
                            // message and the remaining rows keep their old cells.
                            sferenform.MakeSferenVars();
                            if (SfeerVolzet == 1) 
                            {
                                if (SettingsVars[0].Taal == 1) { MessageBox.Show("Maximaal aantal items bereikt!", "Sferen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                                if (SettingsVars[0].Taal == 2) { MessageBox.Show("Nombre de items maximum!", "Contextes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                                return;
                            }
                        }
                    }
                }
            }

            if (e.Column == 2)           //UIT
            {
                foreach (dbiNodeItem Node in dbiListSferen1.Items)
                {
                    if (Node.Selected == true)
                    {
                        if (SettingsVars[0].Taal == 1) { dialoogresult = MessageBox.Show("Alle uitgangen in de groep '" + Node.Text + "' op UIT zetten. \n\nBent u zeker ?", "Sfeer", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
                            else { dialoogresult = MessageBox.Show("Desactiver toutes les sorties dans groupe '" + Node.Text + "'\n\nEtes-vous sûr ?", "Contexte", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
                        if (dialoogresult == DialogResult.No) return;

                        foreach (dbiNodeItem Column in Node.Items)
                        {
                            // All off: column 1 is cleared, column 2 is set and the value column
                            // is emptied.
                            Column.SetCellText(1, "0"); Column.SetCellText(2, "1");  Column.SetCellText(4, "");
                            // Rows with "02" at tag index 5 are overridden: they stay on, with
                            // column 1 set to "1", column 2 to "0" and the value set to
                            // Taal.Basis.
                            if (Convert.ToString(Column.Tag).Substring(5, 2) == "02") { Column.SetCellText(1, "1"); Column.SetCellText(2, "0");  Column.SetCellText(4, Taal.Basis); }
                            // The toggle, delayed-on tick and delayed-on value (columns 3, 5 and
                            // 6) are cleared for every row, including the "02" rows.
                            Column.SetCellText(3, "0"); Column.SetCellText(5, "0"); Column.SetCellText(6, "");
                            sferenform.MakeSferenVars();
                            // Same stop rule as for all on: after the flag turns 1, the rest of
                            // the group is left untouched.
                            if (SfeerVolzet == 1) 
                            {
                                if (SettingsVars[0].Taal == 1) { MessageBox.Show("Maximaal aantal items bereikt!", "Sferen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                                if (SettingsVars[0].Taal == 2) { MessageBox.Show("Nombre de items maximum!", "Contextes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                                return;
                            }
                        }
                    }
                }
            }
        }     

        /// <summary>
        /// Check-click handler of the second scene list, which has fewer action columns than the
        /// first.
        /// </summary>
        private void dbiListSferen2_CheckClick(object sender, CheckEventArgs e)            
        {
            char[] delimit = new char[] { ';' };
            string[] tag_waardes = e.Item.FullPath.Split(delimit);
            // Here only fields 1, 2 and 4 of FullPath are joined, so FullPath needs at least five
            // fields.
            string waarden = tag_waardes.GetValue(1).ToString() + tag_waardes.GetValue(2).ToString() + tag_waardes.GetValue(4).ToString();

            string groep = e.Item.Parent.Text;
            string omschr = e.Item.Text;

            // When SfeerVolzet is 1, a click passes only if the first flag character is "0" or the
            // column is above 1. Example: full flag and flags "1…" with a click in column 1 is
            // refused and the cell reset to "0".
            if ((SfeerVolzet == 1 && waarden.Substring(0, 1) == "0") || (SfeerVolzet == 1 && e.Column > 1) || (SfeerVolzet == 0)) // is sfeervolzet en is nog waarde '0'
            {
                // Check columns 1, 2 and 4 dispatch; columns 3 and 5 are value columns opened by
                // double click.
                if (e.Column.ToString() == "1") { sferenform.SfeerCheckAan(groep, omschr, waarden); }
                if (e.Column.ToString() == "2") { sferenform.SfeerCheckAanVertraagd(groep, omschr, waarden); }
                if (e.Column.ToString() == "4") { sferenform.SfeerCheckLdr(groep, omschr, waarden); }
                sferenform.MakeSferenVars();
            }
            else
            {
                if (SettingsVars[0].Taal == 1) { MessageBox.Show("Maximaal aantal items bereikt!", "Sferen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                if (SettingsVars[0].Taal == 2) { MessageBox.Show("Nombre de items maximum!", "Contextes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                e.Item.SetCellText(e.Column, "0");      // handeling terug ongesteld zetten
            }
        }

        /// <summary>
        /// A double click on a value column of the first list opens the matching sferenform editor,
        /// but only when the paired check is set in the flag string.
        /// </summary>
        private void dbiListSferen1_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)                  
        {
            try
            {
                // Header rows carry no flag fields, so they are skipped before FullPath is parsed.
                if (e.Item.Header) return;
                char[] delimit = new char[] { ';' };
                string[] tag_waardes = e.Item.FullPath.Split(delimit);
                string waarden = tag_waardes.GetValue(1).ToString() + tag_waardes.GetValue(2).ToString() + tag_waardes.GetValue(3).ToString()
                               + tag_waardes.GetValue(5).ToString() + tag_waardes.GetValue(7).ToString() + tag_waardes.GetValue(9).ToString();
                string groep = e.Item.Parent.Text;
                string omschr = e.Item.Text;

                // Each flag index comes from the FullPath field just before the clicked column.
                // Index 0 is field 1 for column 4, index 3 is field 5 for column 6, index 4 is
                // field 7 for column 8, and index 5 is field 9 for column 10. Example: flags
                // "100100" and a double click on column 6 calls SetVertraagdAan.
                if (e.Column.ToString() == "4" && waarden.Substring(0, 1) == "1") { sferenform.SetWaarde(groep, omschr, waarden); }
                if (e.Column.ToString() == "6" && waarden.Substring(3, 1) == "1") { sferenform.SetVertraagdAan(groep, omschr, waarden); }
                if (e.Column.ToString() == "8" && waarden.Substring(4, 1) == "1") { sferenform.SetVertraagdUit(groep, omschr, waarden); }
                if (e.Column.ToString() == "10" && waarden.Substring(5, 1) == "1") { sferenform.SetLdr(groep, omschr, waarden); }
                // Called after every non-header double click, even if no editor was opened.
                sferenform.MakeSferenVars();
            }
            catch { }                                      // lest used besause of error double click on header.
        }

        /// <summary>
        /// Same pattern as the first list's double click, for the two value columns of the second
        /// list.
        /// </summary>
        private void dbiListSferen2_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)    
        {
            try
            {
                if (e.Item.Header) return;
                char[] delimit = new char[] { ';' };
                string[] tag_waardes = e.Item.FullPath.Split(delimit);
                string waarden = tag_waardes.GetValue(1).ToString() + tag_waardes.GetValue(2).ToString() + tag_waardes.GetValue(4).ToString();
                string groep = e.Item.Parent.Text;
                string omschr = e.Item.Text;

                // Column 3 needs index 1 (field 2) set and column 5 needs index 2 (field 4) set
                // before the editor is opened.
                if (e.Column.ToString() == "3" && waarden.Substring(1, 1) == "1") { sferenform.SetSfeerVertraagdAan(groep, omschr, waarden); }
                if (e.Column.ToString() == "5" && waarden.Substring(2, 1) == "1") { sferenform.SetSfeerLdr(groep, omschr, waarden); }
                sferenform.MakeSferenVars();
            }
            catch { }                                      // lest used besause of error double click on header.
        }
        
        /// <summary>
        /// A click that reports column -1 disables the first list and shows the wait cursor for
        /// about 100 ms. The timer tick below undoes both.
        /// </summary>
        private void dbiListSferen1_NodeClick(object sender, NodeClickEventArgs e)                              
        {
            if (e.Column == -1)
            {
                try
                {
                    MousePointer("Waitcursor");                             // niet beschikbaar in classe globalsMsg       
                    Globals.glForm1.dbiListSferen1.Enabled = false;
                    // The interval is set before enabling, so the tick fires after 100 ms and not
                    // after any earlier value.
                    tmrSferenList1.Interval = 100; tmrSferenList1.Enabled = true;
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }    
            }
        }
        
        /// <summary>
        /// Runs once: the timer disables itself first, so the list is not re-enabled repeatedly.
        /// </summary>
        private void tmrSferenList1_Tick(object sender, EventArgs e)
        {
            tmrSferenList1.Enabled = false;
            Globals.glForm1.dbiListSferen1.Enabled = true;
            MousePointer("Default");
        }

        /// <summary>
        /// The second list uses a 100 ms Thread.Sleep on the UI thread instead of a timer, so the
        /// form does not respond during that pause.
        /// </summary>
        private void dbiListSferen2_NodeClick(object sender, NodeClickEventArgs e)                              
        {
            if (e.Column == -1)
            {
                try
                {
                    MousePointer("Waitcursor");                             // niet beschikbaar in classe globalsMsg       
                    Thread.Sleep(100);
                    MousePointer("Default");
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }    
            }
        }

        /// <summary>
        /// Loads the chosen scene by index into the lists. An index of -1 after the list is cleared
        /// is also passed on.
        /// </summary>
        private void cmbSfeerkeuze_SelectedIndexChanged(object sender, EventArgs e)
        {
            sferenform.SfeerVullen(cmbSfeerkeuze.SelectedIndex);
            SendKeys.Send("{TAB}");   // verwijdert binnen widgets de foreColor naar zwart.
        }

        /// <summary>
        /// Before another scene can be picked, the current list state is turned into scene data and
        /// the write button is enabled.
        /// </summary>
        private void cmbSfeerkeuze_DropDown(object sender, EventArgs e)
        {
            sferenform.MakeSferenVars();
            WriteSferenTSButton.Enabled = true;
        }

        /// <summary>
        /// Opens the naming dialog modally. After it closes, EditVars[8].Max equal to 1 enables the
        /// button that sends the names.
        /// </summary>
        private void EditSferenBenaming_Click(object sender, EventArgs e)                    
        {
            Omschrijving OV = new Omschrijving();
            OV.Tonen("sferen", 99);
            OV.ShowDialog();
            if (EditVars[8].Max == 1) { WriteSferenBenaming.Enabled = true; };
        }

        /// <summary>
        /// Sends command "S1" for the selected scene. Nothing is sent when no scene is selected or
        /// when code already holds a command.
        /// </summary>
        private void CallSferenTSButton_Click(object sender, EventArgs e)
        {
            if (cmbSfeerkeuze.SelectedIndex == -1) return;
            if (code != "") return;
            // code stays "S1" after this handler, so this and the reset button return at once
            // until code is empty again. sfeerdoorstuur keeps the 0-based scene index.
            code = "S1"; sfeerdoorstuur = cmbSfeerkeuze.SelectedIndex;
            // Com 0 goes over the serial port sp; any other value uses the LAN path.
            if (SettingsVars[0].Com == 0)
            {
                if (comSfeerActies == null) comSfeerActies = new Com.SfeerActies(sp);
                comSfeerActies.PortSendActie("S1", sfeerdoorstuur);
                // The instance is dropped after each send, so every click builds a new SfeerActies
                // for the current transport.
                comSfeerActies = null;
            }
            else
            {
                if (comSfeerActies == null) comSfeerActies = new Com.SfeerActies();    // van prg_listProg
                comSfeerActies.Lan("S1", sfeerdoorstuur);
                comSfeerActies = null;
            }
        }

        /// <summary>
        /// Sends command "S2" under the same code guard and transport choice as the scene call,
        /// without needing a selected scene.
        /// </summary>
        private void ResetTimersSferenTSButton_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            code = "S2"; 
            if (SettingsVars[0].Com == 0)
            {
                if (comSfeerActies == null) comSfeerActies = new Com.SfeerActies(sp);
                comSfeerActies.PortSendReset("S2");
                comSfeerActies = null;
            }
            else
            {
                if (comSfeerActies == null) comSfeerActies = new Com.SfeerActies();    // van prg_listProg
                // The LAN call always passes 0 as the scene index for the reset.
                comSfeerActies.Lan("S2", 0);
                comSfeerActies = null;
            }
        }

        /// <summary>
        /// Wipes the selected scene after a confirmation that shows its 1-based number and its name
        /// from DescriptionSferenVars.
        /// </summary>
        private void tsSfeerDelete_Click(object sender, EventArgs e)
        {
            if (cmbSfeerkeuze.SelectedIndex == -1) return;
            // Any Taal value other than 1 takes the second branch. Its success message appears
            // only when Taal is 2, while the wipe itself runs either way.
            if (SettingsVars[0].Taal == 1)
            { if (MessageBox.Show("Sfeer " + (cmbSfeerkeuze.SelectedIndex + 1) + " (" + DescriptionSferenVars[cmbSfeerkeuze.SelectedIndex].Name + ") wissen. Bent u zeker ?", "Sfeer wissen", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                { sferenform.WisSfeer(); MessageBox.Show("Sfeer gewist."); EditVars[4].Max = 1; EditVars[4].File = 1; WriteSferenTSButton.Enabled = true; }
            }
            else
            { if (MessageBox.Show("Effacer contexte " + (cmbSfeerkeuze.SelectedIndex + 1) + " (" + DescriptionSferenVars[cmbSfeerkeuze.SelectedIndex].Name + "). Etes-vous sûr ?", "Effacer contexte", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                { sferenform.WisSfeer(); if (SettingsVars[0].Taal == 2) MessageBox.Show("Contexte effacé."); EditVars[4].Max = 1; EditVars[4].File = 1; WriteSferenTSButton.Enabled = true; }
            }
        }

        /// <summary>
        /// Collapses every top-level item of all three scene lists.
        /// </summary>
        private void CollapsSferenTSButton_Click(object sender, EventArgs e)
        {
            for (int a = 0; a < dbiListSferen1.Items.Count; a++) { dbiListSferen1.Items[a].Collapse(); };
            for (int a = 0; a < dbiListSferen2.Items.Count; a++) { dbiListSferen2.Items[a].Collapse(); };
            for (int a = 0; a < dbiListSferen3.Items.Count; a++) { dbiListSferen3.Items[a].Collapse(); };
        }

        /// <summary>
        /// Expands every top-level item of all three scene lists.
        /// </summary>
        private void ExpandSferenTSButton_Click(object sender, EventArgs e)
        {
            for (int a = 0; a < dbiListSferen1.Items.Count; a++) { dbiListSferen1.Items[a].Expand(); };
            for (int a = 0; a < dbiListSferen2.Items.Count; a++) { dbiListSferen2.Items[a].Expand(); };
            for (int a = 0; a < dbiListSferen3.Items.Count; a++) { dbiListSferen3.Items[a].Expand(); };
        }
        
        /// <summary>
        /// Sets the captions of the programming page. A Taal value other than 1 or 2 leaves them as
        /// they are.
        /// </summary>
        private void ProgrammatiesTaal()
        {
            if (SettingsVars[0].Taal == 1)         // Nederlands
            {   lblProgrammatieGroep.Text = "Programmatie groep:"; 
                chbProgOn.Text = "AAN"; 
                // The start-action and stop-action group boxes have the same set of labels and
                // light-level radio buttons, so each line below fills one box.
                grbProgStart.Text = "Start actie:"; lblGroep1.Text = "Groep:"; lblOmschr1.Text = "Omschr:"; lblActie1.Text = "Actie:"; lblUur1.Text = "Uur:"; rbLdr1min.Text = "donkerder dan"; rbLdr1plus.Text = "klaarder dan";
                grbProgStop.Text = "Einde actie:"; lblGroep2.Text = "Groep:"; lblOmschr2.Text = "Omschr:"; lblActie2.Text = "Actie:"; lblUur2.Text = "Uur:"; rbLdr2min.Text = "donkerder dan"; rbLdr2plus.Text = "klaarder dan";
                rbDate.Text = "Datum:"; rbDag.Text = "Dag(en):";
                // Texts for the three check modes: check only at start, check every minute until
                // the end hour, or send once until the end hour.
                rbControle0.Text = "Controle enkel bij startactie."; rbControle1.Text = "Controle tot einduur. Elke minuut wordt actie gecontroleerd.";  rbControle2.Text = "Controle tot einduur. Actie slechts éénmaal sturen.";
                ExitProgTSButton.Text = "Verlaten"; SaveProgTSButton.Text = "Toevoegen"; DeleteProgTSButton.Text = "Verwijder"; ReadProgTSButton.Text = "Inlezen"; WriteProgTSButton.Text = "Versturen"; NewProgTSButton.Text = "Nieuwe programmatie";
                ProgBenamingButton.Text = "Benaming"; EditProgBenaming.Text = "Editeren"; ReadProgBenaming.Text = "Inlezen"; WriteProgBenaming.Text = "Versturen";
                dbiListProg.TitleText = "Overzicht programmaties";
            }
            if (SettingsVars[0].Taal == 2)      // Frans
            {   lblProgrammatieGroep.Text = "Groupe programmation:";
                chbProgOn.Text = "ON";
                grbProgStart.Text = "Start action:"; lblGroep1.Text = "Groupe:"; lblOmschr1.Text = "Descr:"; lblActie1.Text = "Action:"; lblUur1.Text = "Heure:"; rbLdr1min.Text = "plus foncée que"; rbLdr1plus.Text = "plus claire que";
                grbProgStop.Text = "Fin action:"; lblGroep2.Text = "Groupe:"; lblOmschr2.Text = "Descr:"; lblActie2.Text = "Action:"; lblUur2.Text = "Heure"; rbLdr2min.Text = "plus foncée que"; rbLdr2plus.Text = "plus claire que";
                rbDate.Text = "Date:"; rbDag.Text = "Jour(s):";
                rbControle0.Text = "Contrôle uniquement en start action."; rbControle1.Text = "Contrôle jusque heure de fin. Chaque minute l'action est vérifiée.";  rbControle2.Text = "Contrôle jusque heure de fin. Action envoyer une seule fois.";
                ExitProgTSButton.Text = "Quitter"; SaveProgTSButton.Text = "Ajouter"; DeleteProgTSButton.Text = "Effacer"; ReadProgTSButton.Text = "Lecture"; WriteProgTSButton.Text = "Envoyer"; NewProgTSButton.Text = "Nouvelle programmation"; 
                ProgBenamingButton.Text = "Titre"; EditProgBenaming.Text = "Editer"; ReadProgBenaming.Text = "Lecture"; WriteProgBenaming.Text = "Envoyer";
                dbiListProg.TitleText = "Présentation programmations";
            }
        }

        /// <summary>
        /// Sets the twelve programming-list columns. Columns 0–5 and 6–10 repeat the group,
        /// description, action, hour and light headings, column 5 adds the date, and column 11 is
        /// the on column.
        /// </summary>
        private void dbiListProg_FirstDraw(object sender, EventArgs e)
        {
            if (SettingsVars[0].Taal == 1)
            {
                dbiListProg.Columns[0].Text = "Groep";          dbiListProg.Columns[0].Width = 140;
                dbiListProg.Columns[1].Text = "Omschrijving";   dbiListProg.Columns[1].Width = 110;
                dbiListProg.Columns[2].Text = "Actie";          dbiListProg.Columns[2].Width = 60;
                dbiListProg.Columns[3].Text = "Uur";            dbiListProg.Columns[3].Width = 50;
                dbiListProg.Columns[4].Text = "Licht";          dbiListProg.Columns[4].Width = 50;
                dbiListProg.Columns[5].Text = "Datum";          dbiListProg.Columns[5].Width = 60;
                dbiListProg.Columns[6].Text = "Groep";          dbiListProg.Columns[6].Width = 105;
                dbiListProg.Columns[7].Text = "Omschrijving";   dbiListProg.Columns[7].Width = 110;
                dbiListProg.Columns[8].Text = "Actie";          dbiListProg.Columns[8].Width = 60;
                dbiListProg.Columns[9].Text = "Uur";            dbiListProg.Columns[9].Width = 50;
                dbiListProg.Columns[10].Text = "Licht";          dbiListProg.Columns[10].Width = 50;
                dbiListProg.Columns[11].Text = "ON";              dbiListProg.Columns[11].Width = 50;
            }
            if (SettingsVars[0].Taal == 2)
            {
                dbiListProg.Columns[0].Text = "Groupe";          dbiListProg.Columns[0].Width = 140;
                dbiListProg.Columns[1].Text = "Description";   dbiListProg.Columns[1].Width = 110;
                dbiListProg.Columns[2].Text = "Action";          dbiListProg.Columns[2].Width = 60;
                dbiListProg.Columns[3].Text = "Heure";            dbiListProg.Columns[3].Width = 50;
                dbiListProg.Columns[4].Text = "Lum";          dbiListProg.Columns[4].Width = 50;
                dbiListProg.Columns[5].Text = "Date";          dbiListProg.Columns[5].Width = 60;
                dbiListProg.Columns[6].Text = "Groupe";          dbiListProg.Columns[6].Width = 105;
                dbiListProg.Columns[7].Text = "Description";   dbiListProg.Columns[7].Width = 110;
                dbiListProg.Columns[8].Text = "Action";          dbiListProg.Columns[8].Width = 60;
                dbiListProg.Columns[9].Text = "Heure";            dbiListProg.Columns[9].Width = 50;
                dbiListProg.Columns[10].Text = "Lum";          dbiListProg.Columns[10].Width = 50;
                dbiListProg.Columns[11].Text = "ON";              dbiListProg.Columns[11].Width = 50;
            }
        }
        /// <summary>
        /// Fires on both show and hide of the detail panel, including changes made in code, and
        /// lets progform update for the new state.
        /// </summary>
        private void panelProgDetail_VisibleChanged(object sender, EventArgs e) { progform.PanelProgDetailChange(); }  // 'updatefunctie', open/close panel via code (OVbutton)
    }
}
