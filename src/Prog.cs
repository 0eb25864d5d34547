/*
 * Shows and edits the rows of the shared Form1.ProgVars table. Each row pairs a start action with
 * an optional end action, plus times, light-level thresholds and a date or weekday. ProgVullen
 * rebuilds the dbiListProg tree with one header per group that has rows, decoding each row through
 * the Vul* helpers; NodeDoubleClick reads a row's cells back into the detail panel, and NieuweProg
 * opens the same panel empty. While the panel is open, ComboActieVullen and ActieAfwerken encode
 * the chosen target and action into the eight-character texts of lblStart and lblEinde, which
 * Bewaren parses into the row before rebuilding the list. The editprog field carries the row index
 * from opening the panel to Bewaren or WisProg, with 255 standing for a new row, and used rows
 * form a contiguous prefix closed by a row whose Nr is 255.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbi;
using Dbi.WinControl;
using System.IO.Ports;

namespace MaxTool
{
    /// <summary>
    /// Keeps only the editprog field as its own state; everything else is read from and written to
    /// Form1's static tables and the controls reached through Globals.glForm1.
    /// </summary>
    class Prog
    {
        /// <summary>
        /// Clears and rebuilds dbiListProg from Form1.ProgVars, one header node per group number 0
        /// to 99, adding a header only if at least one row belongs to that group. Each child row
        /// fills twelve cells: 0-2 start target type, description and action, 3-5 start time, start
        /// light condition and date or weekday, 6-8 end target, 9-10 end time and end light
        /// condition, 11 ON/OFF.
        /// </summary>
        public void ProgVullen()
        {
            Panel panelProgDetail;

            panelProgDetail = Globals.glForm1.panelProgDetail;

            // Hiding the panel and restoring the list's fixed top and height returns the layout to
            // its closed state, undoing whatever PanelProgDetailChange had applied.
            panelProgDetail.Visible = false;
            Globals.glForm1.dbiListProg.Height = 488;
            Globals.glForm1.dbiListProg.Top = 3;
            Globals.glForm1.dbiListProg.Items.Clear();

            int nr_s;
            int uit_s;
            int nr_p;
            int uit_p;
            // j counts the child nodes added to the current header and is the index used by every
            // SetCellText call for that row; groep_aan ends up holding the ON state of the last
            // matching row and decides the header colour.
            int j = 0, groep_aan = 0;

            // Groups are numbered 0-99 internally and shown as 1-100 followed by their name from
            // DescriptionProgVars.
            for (int groepen = 0; groepen < 100; groepen++)
            {
                dbiNodeItem outerNode = new dbiNodeItem();
                outerNode.Text = Convert.ToString(groepen + 1) + " - " + Form1.DescriptionProgVars[groepen].Name;

                j = 0;
                groep_aan = 0;
                for (int i = 0; i < 100; i++)
                {
                    // A row with Nr 255 marks the end of the used rows, so scanning stops there;
                    // only the first 100 rows are scanned at all.
                    if (Form1.ProgVars[i].Nr == 255)
                        break;
                    if (Form1.ProgVars[i].Nr == groepen)
                    {
                        // Adres_S and Adres_P hold character codes, so subtracting 65 turns 65
                        // into target 0. Values 0-17 name a module, 18 Sferen, 19 Tempsferen, 20
                        // MaxTempsferen and 22 Programmaties, matching the codes 65-82, 83, 84, 85
                        // and 87 that ComboActieVullen writes into the code labels.
                        nr_s = Form1.ProgVars[i].Adres_S - 65;
                        uit_s = Form1.ProgVars[i].Uitgang_S;
                        nr_p = Form1.ProgVars[i].Adres_P - 65;
                        uit_p = Form1.ProgVars[i].Uitgang_P;

                        // Module targets index UitgangVars with 12 outputs per module: Adres_S 66
                        // and Uitgang_S 3 give nr_s 1 and index 1*12+3 = 15. The first cell shows
                        // the output's group type name, or "-" when the output's Groep is 255.
                        if (nr_s < 18)
                        {
                            if (Form1.UitgangVars[nr_s * 12 + uit_s].Groep == 255) outerNode.Nodes.Add("-");
                            else outerNode.Nodes.Add(Form1.GroepTypeVars[Form1.UitgangVars[nr_s * 12 + uit_s].Groep].Groep);
                            outerNode.Nodes[j].SetCellText(1, Form1.UitgangVars[nr_s * 12 + uit_s].Omschrijving);
                            outerNode.Nodes[j].SetCellText(2, VulActie_S(i, nr_s));
                        }
                        // Sferen targets have a single action, so the action cell shows
                        // Taal.Oproepen; uit_s is the 0-based scene number, shown as uit_s+1 with
                        // its description.
                        if (nr_s == 18)
                        {
                            outerNode.Nodes.Add(Taal.Sferen);
                            outerNode.Nodes[j].SetCellText(1, Convert.ToString(uit_s + 1) + " - " + Form1.DescriptionSferenVars[uit_s].Name);
                            outerNode.Nodes[j].SetCellText(2, Taal.Oproepen);
                        }
                        // For Tempsferen, Programmaties and MaxTempsferen targets Actie_S 0, 1 and
                        // 2 mean off, on and toggle; any other value leaves the action cell unset.
                        if (nr_s == 19)
                        {
                            outerNode.Nodes.Add(Taal.Tempsferen);
                            outerNode.Nodes[j].SetCellText(1, Convert.ToString(uit_s + 1) + " - " + Form1.DescriptionTempsferenVars[uit_s].Name);
                            if (Form1.ProgVars[i].Actie_S == 0) outerNode.Nodes[j].SetCellText(2, Taal.Uit);
                            if (Form1.ProgVars[i].Actie_S == 1) outerNode.Nodes[j].SetCellText(2, Taal.Aan);
                            if (Form1.ProgVars[i].Actie_S == 2) outerNode.Nodes[j].SetCellText(2, "Toggle");
                        }
                        if (nr_s == 22)
                        {
                            outerNode.Nodes.Add(Taal.Programmaties);
                            outerNode.Nodes[j].SetCellText(1, Convert.ToString(uit_s + 1) + " - " + Form1.DescriptionProgVars[uit_s].Name);
                            if (Form1.ProgVars[i].Actie_S == 0) outerNode.Nodes[j].SetCellText(2, Taal.Uit);
                            if (Form1.ProgVars[i].Actie_S == 1) outerNode.Nodes[j].SetCellText(2, Taal.Aan);
                            if (Form1.ProgVars[i].Actie_S == 2) outerNode.Nodes[j].SetCellText(2, "Toggle");
                        }
                        if (nr_s == 20)
                        {
                            outerNode.Nodes.Add(Taal.MaxTempsferen);
                            outerNode.Nodes[j].SetCellText(1, Convert.ToString(uit_s + 1) + " - " + Form1.DescriptionMaxTempsferenVars[uit_s].Name);
                            if (Form1.ProgVars[i].Actie_S == 0) outerNode.Nodes[j].SetCellText(2, Taal.Uit);
                            if (Form1.ProgVars[i].Actie_S == 1) outerNode.Nodes[j].SetCellText(2, Taal.Aan);
                            if (Form1.ProgVars[i].Actie_S == 2) outerNode.Nodes[j].SetCellText(2, "Toggle");
                        }

                        // Time, light condition and date belong to the row as a whole and are
                        // written whichever target type matched above.
                        outerNode.Nodes[j].SetCellText(3, VulUur_S(i));
                        outerNode.Nodes[j].SetCellText(4, VulLdr_S(i));
                        outerNode.Nodes[j].SetCellText(5, VulDatum(i));

                        // Adres_P 255 means the row has no end action (Bewaren stores it when the
                        // end group is "-" or unselected), so cells 6-8 are blanked; otherwise the
                        // end target is decoded exactly like the start target, from the _P fields
                        // and VulActie_P.
                        if (Form1.ProgVars[i].Adres_P != 255)
                        {
                            if (nr_p < 18)
                            {
                                if (Form1.UitgangVars[nr_p * 12 + uit_p].Groep == 255) outerNode.Nodes[j].SetCellText(6, "-");
                                else outerNode.Nodes[j].SetCellText(6, Form1.GroepTypeVars[Form1.UitgangVars[nr_p * 12 + uit_p].Groep].Groep);
                                outerNode.Nodes[j].SetCellText(7, Form1.UitgangVars[nr_p * 12 + uit_p].Omschrijving);
                                outerNode.Nodes[j].SetCellText(8, VulActie_P(i, nr_p));
                            }
                            if (nr_p == 18)
                            {
                                outerNode.Nodes[j].SetCellText(6, Taal.Sferen);
                                outerNode.Nodes[j].SetCellText(7, Convert.ToString(uit_p + 1) + " - " + Form1.DescriptionSferenVars[uit_p].Name);
                                outerNode.Nodes[j].SetCellText(8, Taal.Oproepen);
                            }
                            if (nr_p == 19)
                            {
                                outerNode.Nodes[j].SetCellText(6, Taal.Tempsferen);
                                outerNode.Nodes[j].SetCellText(7, Convert.ToString(uit_p + 1) + " - " + Form1.DescriptionTempsferenVars[uit_p].Name);
                                if (Form1.ProgVars[i].Actie_P == 0) outerNode.Nodes[j].SetCellText(8, Taal.Uit);
                                if (Form1.ProgVars[i].Actie_P == 1) outerNode.Nodes[j].SetCellText(8, Taal.Aan);
                                if (Form1.ProgVars[i].Actie_P == 2) outerNode.Nodes[j].SetCellText(8, "Toggle");
                            }
                            if (nr_p == 22)
                            {
                                outerNode.Nodes[j].SetCellText(6, Taal.Programmaties);
                                outerNode.Nodes[j].SetCellText(7, Convert.ToString(uit_p + 1) + " - " + Form1.DescriptionProgVars[uit_p].Name);
                                if (Form1.ProgVars[i].Actie_P == 0) outerNode.Nodes[j].SetCellText(8, Taal.Uit);
                                if (Form1.ProgVars[i].Actie_P == 1) outerNode.Nodes[j].SetCellText(8, Taal.Aan);
                                if (Form1.ProgVars[i].Actie_P == 2) outerNode.Nodes[j].SetCellText(8, "Toggle");
                            }
                            if (nr_p == 20)
                            {
                                outerNode.Nodes[j].SetCellText(6, Taal.MaxTempsferen);
                                outerNode.Nodes[j].SetCellText(7, Convert.ToString(uit_p + 1) + " - " + Form1.DescriptionMaxTempsferenVars[uit_p].Name);
                                if (Form1.ProgVars[i].Actie_P == 0) outerNode.Nodes[j].SetCellText(8, Taal.Uit);
                                if (Form1.ProgVars[i].Actie_P == 1) outerNode.Nodes[j].SetCellText(8, Taal.Aan);
                                if (Form1.ProgVars[i].Actie_P == 2) outerNode.Nodes[j].SetCellText(8, "Toggle");
                            }
                        }
                        else
                        {
                            outerNode.Nodes[j].SetCellText(6, "");
                            outerNode.Nodes[j].SetCellText(7, "");
                            outerNode.Nodes[j].SetCellText(8, "");
                        }
                        outerNode.Nodes[j].SetCellText(9, VulUur_P(i));
                        outerNode.Nodes[j].SetCellText(10, VulLdr_P(i));
                        outerNode.Nodes[j].SetCellText(11, VulOn(i));

                        // After Bewaren every row of a group carries the same On value, so the
                        // last row's state stands for the whole group.
                        if (VulOn(i) == "ON") groep_aan = 1;
                        else groep_aan = 0;

                        // Tot 1 or 2 attaches an explanatory body text under the row, which
                        // SetBodyText later makes room for; Tot 0 leaves the node without a body.
                        if (Form1.ProgVars[i].Tot != 0)
                        {
                            outerNode.Nodes[j].Body = VulTot(i);
                            outerNode.Nodes[j].BodyVisible = true;
                        }
                        
                        // The Tag is the row's index in Form1.ProgVars; NodeDoubleClick copies it
                        // into editprog, through which Bewaren and WisProg address the row.
                        outerNode.Nodes[j].Tag = i;

                        j++;
                    }
                }
                // Groups with no rows get no header, so only groups in use appear; each header is
                // expanded and drawn in bold dark red.
                if (j != 0)
                {
                    int c1 = Globals.glForm1.dbiListProg.Items.Add(outerNode);
                    Globals.glForm1.dbiListProg.Items[c1].Header = true;
                    Globals.glForm1.dbiListProg.Items[c1].Expand();
                    Globals.glForm1.dbiListProg.Items[c1].ForeColor = Color.DarkRed;

                    Font newfont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    Globals.glForm1.dbiListProg.Items[c1].Font = newfont;

                    // Green background means the group is switched on, red that it is off.
                    if (groep_aan == 1)
                        Globals.glForm1.dbiListProg.Items[c1].BackColor = Color.YellowGreen;
                    else
                        Globals.glForm1.dbiListProg.Items[c1].BackColor = Color.IndianRed;
                }
            }
            // Node heights are computed only after all nodes are in the list, which is why this
            // runs after the loop.
            SetBodyText(true);
        }

        /// <summary>
        /// Walks every child node of every header: with true the list recalculates each node's
        /// height to fit its body text, with false the extra height offset is removed. It is called
        /// here only with true.
        /// </summary>
        private void SetBodyText(bool bodyVisible)
        {
            for (int i = 0; i < Globals.glForm1.dbiListProg.Items.Count; i++)
            {
                foreach (dbiNodeItem myNode in Globals.glForm1.dbiListProg.Items[i].Nodes)
                {
                    if (bodyVisible == true)
                        Globals.glForm1.dbiListProg.AutoSetNodeHeight(myNode);
                    else
                        myNode.HeightOffset = 0;
                }
            }
        }

        /// <summary>
        /// Turns a row's start action byte into text for a module target. It finds the ConfigVars
        /// entry whose address minus 65 equals the 0-based module number and reads Actie_S by that
        /// module's Type: types 0 and 4-7 are off/on/toggle, 1 and 11 add dimming, 2 is a
        /// temperature setting. An unknown action gives "Error: Actie not found!", a module without
        /// config entry "Error: Type not found!".
        /// </summary>
        private string VulActie_S(int regel, int adres)
        {
            for (int config = 0; config < 18; config++)
            {
                if (Convert.ToInt16(Form1.ConfigVars[config].Adres) - 65 == adres)
                {
                    switch (Form1.ConfigVars[config].Type)
                    {
                        case 0:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            if (Form1.ProgVars[regel].Actie_S == 0) return Taal.Uit;
                            if (Form1.ProgVars[regel].Actie_S == 1) return Taal.Aan;
                            if (Form1.ProgVars[regel].Actie_S == 2) return "Toggle";
                            break;
                        case 1:
                        case 11: 
                            if (Form1.ProgVars[regel].Actie_S == 0) return Taal.Uit;
                            if (Form1.ProgVars[regel].Actie_S == 1) return Taal.Aan;
                            if (Form1.ProgVars[regel].Actie_S == 2) return "Toggle";
                            // For dimming types any value above 2 is a percentage, e.g. Actie_S 40
                            // shows "Dim 40%"; ActieAfwerken writes these values as multiples of
                            // ten.
                            if (Form1.ProgVars[regel].Actie_S > 2) return "Dim " + Form1.ProgVars[regel].Actie_S + "%";
                            break;
                        case 2:
                            // For type 2, value 8 shows all rooms of the module, followed by the
                            // character for Adres_S (65 gives 'A'); 99 is the base setting, and
                            // any other value below 99 is a setpoint in degrees Celsius.
                            if (Form1.ProgVars[regel].Actie_S == 8)
                            {
                                return Taal.Alleruimtesvanmodule + " " + Convert.ToChar(Form1.ProgVars[regel].Adres_S);
                            }
                            if (Form1.ProgVars[regel].Actie_S == 99) return Taal.Basis;
                            if (Form1.ProgVars[regel].Actie_S < 99) return "Set " + Form1.ProgVars[regel].Actie_S + "°C";
                            break;
                        // Types 3 and 8 have no readable action and fall through to the error
                        // text.
                        case 3:
                            break;
                        case 8:
                            break;
                    }
                    return "Error: Actie not found!";
                }
            }
            return "Error: Type not found!";
        }

        /// <summary>
        /// Formats the start time as HH:MM; H_S 25 is the "no time" value Bewaren stores when the
        /// start picker is unchecked. Adding 100 and taking two characters pads to two digits: hour
        /// 7 becomes "107", then "07", so 7 and 5 give "07:05".
        /// </summary>
        private string VulUur_S(int regel)
        {
            if (Form1.ProgVars[regel].H_S == 25)
                return "-";
            else if (Form1.ProgVars[regel].H_S != 25)
                return Convert.ToString(Form1.ProgVars[regel].H_S + 100).Substring(1, 2) + ":" + Convert.ToString(Form1.ProgVars[regel].M_S + 100).Substring(1, 2);
            else
                return "-";
        }

        /// <summary>
        /// Describes the start light condition: a non-zero Lm_S shows as "&lt;" (character 60) with
        /// its percentage, a non-zero Lp_S as "&gt;" (character 62), and "-" means none. Lm_S wins
        /// if both are set; Lm_S 30 gives "&lt; 30%".
        /// </summary>
        private string VulLdr_S(int regel)
        {
            if (Form1.ProgVars[regel].Lm_S != 0)
                return Convert.ToChar(60) + " " + Form1.ProgVars[regel].Lm_S + "%";
            else if (Form1.ProgVars[regel].Lp_S != 0)
                return Convert.ToChar(62) + " " + Form1.ProgVars[regel].Lp_S + "%";
            else
                return "-";
        }

        /// <summary>
        /// Shows either a fixed date or a weekday choice. A non-zero Day means a date, printed
        /// dd-MM-yy with each part padded by the same +100 step, e.g. Day 3 becomes "03".
        /// </summary>
        private string VulDatum(int regel)
        {
            // Without a date, DW 0 is every day, 1-7 Sunday to Saturday, 8 weekdays and 9 weekend,
            // the same order ComboDagVullen fills cmbDag, so Bewaren can store
            // cmbDag.SelectedIndex directly; values above 9 show "-".
            if (Form1.ProgVars[regel].Day != 0)
                return Convert.ToString(Form1.ProgVars[regel].Day + 100).Substring(1, 2) + "-" + Convert.ToString(Form1.ProgVars[regel].Mo + 100).Substring(1, 2) + "-" + Convert.ToString(Form1.ProgVars[regel].Year + 100).Substring(1, 2);
            else if (Form1.ProgVars[regel].DW == 0)
                return Taal.Elkedag;
            else if (Form1.ProgVars[regel].DW == 1)
                return Taal.Zondag;
            else if (Form1.ProgVars[regel].DW == 2)
                return Taal.Maandag;
            else if (Form1.ProgVars[regel].DW == 3)
                return Taal.Dinsdag;
            else if (Form1.ProgVars[regel].DW == 4)
                return Taal.Woensdag;
            else if (Form1.ProgVars[regel].DW == 5)
                return Taal.Donderdag;
            else if (Form1.ProgVars[regel].DW == 6)
                return Taal.Vrijdag;
            else if (Form1.ProgVars[regel].DW == 7)
                return Taal.Zaterdag;
            else if (Form1.ProgVars[regel].DW == 8)
                return Taal.Weekdagen;
            else if (Form1.ProgVars[regel].DW == 9)
                return Taal.Weekend;
            else
                return "-";
        }

        /// <summary>
        /// Same decoding as VulActie_S, applied to the end action Actie_P and end address Adres_P;
        /// the two must stay in step because ActieAfwerken encodes both code labels with one
        /// scheme.
        /// </summary>
        private string VulActie_P(int regel, int adres2)
        {
            for (int config = 0; config < 18; config++)
            {
                if (Convert.ToInt16(Form1.ConfigVars[config].Adres) - 65 == adres2)
                {
                    switch (Form1.ConfigVars[config].Type)
                    {
                        case 0:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            if (Form1.ProgVars[regel].Actie_P == 0) return Taal.Uit;
                            if (Form1.ProgVars[regel].Actie_P == 1) return Taal.Aan;
                            if (Form1.ProgVars[regel].Actie_P == 2) return "Toggle";
                            break;
                        case 1:
                        case 11: 
                            if (Form1.ProgVars[regel].Actie_P == 0) return Taal.Uit;
                            if (Form1.ProgVars[regel].Actie_P == 1) return Taal.Aan;
                            if (Form1.ProgVars[regel].Actie_P == 2) return "Toggle";
                            if (Form1.ProgVars[regel].Actie_P > 2) return "Dim " + Form1.ProgVars[regel].Actie_P + "%";
                            break;
                        case 2:
                            if (Form1.ProgVars[regel].Actie_P == 8) return Taal.Alleruimtesvanmodule + " " + Convert.ToChar(Form1.ProgVars[regel].Adres_P);
                            if (Form1.ProgVars[regel].Actie_P == 99) return Taal.Basis;
                            if (Form1.ProgVars[regel].Actie_P < 99) return "Set " + Form1.ProgVars[regel].Actie_P + "°C";
                            break;
                        case 3:
                            break;
                        case 8:
                            break;
                    }
                    return "Error: Actie not found!";
                }
            }
            return "Error: Type not found!";
        }

        /// <summary>
        /// End-time counterpart of VulUur_S: H_P 25 means no end time and shows "-".
        /// NodeDoubleClick uses that "-" to decide whether to check dtpUur2 and enable the Tot
        /// options, and VulTot gives no text without an end time.
        /// </summary>
        private string VulUur_P(int regel)
        {
            if (Form1.ProgVars[regel].H_P == 25)
                return "-";
            else if (Form1.ProgVars[regel].H_P != 25)
                return Convert.ToString(Form1.ProgVars[regel].H_P + 100).Substring(1, 2) + ":" + Convert.ToString(Form1.ProgVars[regel].M_P + 100).Substring(1, 2);
            else
                return "-";
        }

        /// <summary>
        /// End light condition, formatted like VulLdr_S from Lm_P and Lp_P.
        /// </summary>
        private string VulLdr_P(int regel)
        {
            if (Form1.ProgVars[regel].Lm_P != 0)
                return Convert.ToChar(60) + " " + Form1.ProgVars[regel].Lm_P + "%";
            else if (Form1.ProgVars[regel].Lp_P != 0)
                return Convert.ToChar(62) + " " + Form1.ProgVars[regel].Lp_P + "%";
            else
                return "-";
        }

        /// <summary>
        /// On 1 shows as "ON", every other value as "OFF"; ProgVullen compares this text to choose
        /// the header colour.
        /// </summary>
        private string VulOn(int regel)
        {
            if (Form1.ProgVars[regel].On == 1)
                return "ON";
            else
                return "OFF";
        }

        /// <summary>
        /// Body text explaining Tot: 1 means the action is checked every minute until the end hour,
        /// 2 that it is sent once. Both need an end time (H_P not 25); otherwise, and for Tot 0,
        /// the text is empty. SettingsVars[0].Taal 1 selects the Dutch text, any other value the
        /// French one.
        /// </summary>
        private string VulTot(int regel)
        {
            if (Form1.ProgVars[regel].Tot == 1 && Form1.ProgVars[regel].H_P != 25)
            {
                if (Form1.SettingsVars[0].Taal == 1)
                    return "Controle tot einduur. Actie wordt elke minuut uitgevoerd.";
                else
                    return "Contrôle jusque heure de fin. Chaque minute l'action est vérifiée.";
            }
            else if (Form1.ProgVars[regel].Tot == 2 && Form1.ProgVars[regel].H_P != 25)
            {
                if (Form1.SettingsVars[0].Taal == 1)
                    return "Controle tot einduur. Actie wordt éénmaal uitgevoerd.";
                else
                    return "Contrôle jusque heure de fin. Action envoyer une seule fois.";
            }
            else
                return "";
        }

        /// <summary>
        /// Moves the list below the detail panel when it is visible, or up to the panel's top when
        /// hidden, shrinking or growing the height by the panel height plus a 5-pixel gap. The
        /// height changes relative to its current value, so this must run once per visibility
        /// change or the list drifts; ProgVullen resets the absolute values.
        /// </summary>
        public void PanelProgDetailChange()
        {
            Panel panelProgDetail;
            panelProgDetail = Globals.glForm1.panelProgDetail;

            if (panelProgDetail.Visible == true)
            {
                Globals.glForm1.dbiListProg.Top = panelProgDetail.Bottom + 5;
                Globals.glForm1.dbiListProg.Height = Globals.glForm1.dbiListProg.Height - panelProgDetail.Height - 5;
            }
            else
            {
                Globals.glForm1.dbiListProg.Top = panelProgDetail.Top;
                Globals.glForm1.dbiListProg.Height = Globals.glForm1.dbiListProg.Height + panelProgDetail.Height + 5;
            }
        }

        /// <summary>
        /// Index in Form1.ProgVars of the row the detail panel edits: NieuweProg sets 255 for a new
        /// row, NodeDoubleClick sets the clicked row's index, and Bewaren and WisProg act on it. It
        /// holds 256 before either has run.
        /// </summary>
        public int editprog = 256;

        /// <summary>
        /// Opens the detail panel for an existing row. Targets, actions, times and weekday are
        /// taken back from the cell texts ProgVullen wrote, while light thresholds, the date flag,
        /// Tot and On are read straight from the row.
        /// </summary>
        public void NodeDoubleClick(dbiNodeItem Node2Edit)
        {
            Globals.glForm1.label3.Text = Convert.ToString(Node2Edit.Tag);
            // The Tag holds the row index ProgVullen stored; it becomes the target of a later
            // Bewaren or WisProg.
            editprog = Convert.ToInt16(Node2Edit.Tag);

            Panel panelProgDetail;
            ComboBox cmbProgGroep, cmbGroep1, cmbGroep2, cmbOmschr1, cmbOmschr2, cmbActie1, cmbActie2, cmbLdr1, cmbLdr2;
            RadioButton rbLdr1min, rbLdr1plus, rbLdr2min, rbLdr2plus, rbControle0, rbControle1, rbControle2, rbDate, rbDag;
            CheckBox chbLdr1, chbLdr2, chbProgOn;
            DateTimePicker dtpUur1, dtpUur2, dtpDatum;
            ComboBox cmbDag;
  
            panelProgDetail = Globals.glForm1.panelProgDetail;
            cmbProgGroep = Globals.glForm1.cmbProgGroep;
            cmbGroep1 = Globals.glForm1.cmbGroep1;
            cmbGroep2 = Globals.glForm1.cmbGroep2;
            cmbOmschr1 = Globals.glForm1.cmbOmschr1;
            cmbOmschr2 = Globals.glForm1.cmbOmschr2;
            cmbActie1 = Globals.glForm1.cmbActie1;
            cmbActie2 = Globals.glForm1.cmbActie2;
            cmbLdr1 = Globals.glForm1.cmbLdr1;
            cmbLdr2 = Globals.glForm1.cmbLdr2;
            rbLdr1min = Globals.glForm1.rbLdr1min;
            rbLdr1plus = Globals.glForm1.rbLdr1plus;
            rbLdr2min = Globals.glForm1.rbLdr2min;
            rbLdr2plus = Globals.glForm1.rbLdr2plus;
            chbLdr1 = Globals.glForm1.chbLdr1;
            chbLdr2 = Globals.glForm1.chbLdr2;
            dtpUur1 = Globals.glForm1.dtpUur1;
            dtpUur2 = Globals.glForm1.dtpUur2;
            rbDate = Globals.glForm1.rbDate;
            dtpDatum = Globals.glForm1.dtpDatum;
            rbDag = Globals.glForm1.rbDag;
            cmbDag = Globals.glForm1.cmbDag;
            rbControle0 = Globals.glForm1.rbControle0;
            rbControle1 = Globals.glForm1.rbControle1;
            rbControle2 = Globals.glForm1.rbControle2;
            chbProgOn = Globals.glForm1.chbProgOn;

            panelProgDetail.Visible = true;

            // Resetting first clears leftovers from the previous row, such as description and
            // action lists and both code labels.
            AllesResetten();

            // Each combo's items are filled before its Text is set so the text can match an item;
            // the header text has the same "n - name" form this filler uses.
            ComboProgGroepVullen();
            cmbProgGroep.Text = Node2Edit.Parent.Text;
  
            ComboGroep1_2Vullen();
            cmbGroep1.Text = Node2Edit.GetCellText(0);
            // The description list depends on the group and the action list on group and
            // description, so these calls must run in this order. ComboActieVullen also writes
            // lblStart with "xx" in the action digits, which stay until ActieAfwerken replaces
            // them.
            ComboOmschrijvingVullen(cmbGroep1.Text, 1);
            cmbOmschr1.Text = Node2Edit.GetCellText(1);
            ComboActieVullen(cmbGroep1.Text, cmbOmschr1.Text, 1);
            cmbActie1.Text = Node2Edit.GetCellText(2);

            ComboLdr1_2Vullen();

            // Time cells hold "-" when no time is set; otherwise the HH:MM text is converted back
            // into the picker's time.
            if (Node2Edit.GetCellText(3).Substring(0, 1) != "-")
            {
                dtpUur1.Value = Convert.ToDateTime(Node2Edit.GetCellText(3));
                dtpUur1.Checked = true;
            }
            // If both thresholds are set, the Lp_S block runs second, so its value and radio
            // button are the ones left in the panel.
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lm_S != 0)
            {
                cmbLdr1.Text = Convert.ToString(Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lm_S) + "%";
                rbLdr1min.Checked = true;
                chbLdr1.Checked = true;
            }
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lp_S != 0)
            {
                cmbLdr1.Text = Convert.ToString(Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lp_S) + "%";
                rbLdr1plus.Checked = true;
                chbLdr1.Checked = true;
            }

            // cmbGroep2 is first set to "-", the entry for no end action, and then to cell 6,
            // which is empty for rows without an end action.
            cmbGroep2.Text = "-";
            cmbGroep2.Text = Node2Edit.GetCellText(6);
            ComboOmschrijvingVullen(cmbGroep2.Text, 2);
            cmbOmschr2.Text = Node2Edit.GetCellText(7);
            ComboActieVullen(cmbGroep2.Text, cmbOmschr2.Text, 2);
            cmbActie2.Text = Node2Edit.GetCellText(8);
            // The Tot options only apply with an end time, so they are enabled only when the end
            // time cell is not "-"; AllesResetten disables them.
            if (Node2Edit.GetCellText(9).Substring(0, 1) != "-")
            {
                dtpUur2.Value = Convert.ToDateTime(Node2Edit.GetCellText(9));
                dtpUur2.Checked = true;
                rbControle0.Enabled = true;
                rbControle1.Enabled = true;
                rbControle2.Enabled = true;
            }
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lm_P != 0)
            {
                cmbLdr2.Text = Convert.ToString(Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lm_P) + "%";
                rbLdr2min.Checked = true;
                chbLdr2.Checked = true;
            }
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lp_P != 0)
            {
                cmbLdr2.Text = Convert.ToString(Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Lp_P) + "%";
                rbLdr2plus.Checked = true;
                chbLdr2.Checked = true;
            }

            ComboDagVullen();
            // A non-zero Day means the row uses a fixed date and the date option; otherwise cell 5
            // holds a weekday text from ComboDagVullen's list.
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Day != 0)
            {
                // The date cell text is parsed back in the "dd-MM-yy" form VulDatum writes.
                dtpDatum.Value = DateTime.ParseExact(Node2Edit.GetCellText(5), "dd-MM-yy", System.Globalization.CultureInfo.InvariantCulture);
                rbDate.Checked = true;
                cmbDag.Text = "";
            }
            else
            {
                cmbDag.Text = Node2Edit.GetCellText(5);
                rbDag.Checked = true;
                dtpDatum.Text = "";
            }
            // Tot 0, 1 and 2 select the matching control option; Bewaren maps the options back to
            // the same values.
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Tot == 0) rbControle0.Checked = true;
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Tot == 1) rbControle1.Checked = true;
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].Tot == 2) rbControle2.Checked = true;

            // On is shared by all rows of a group, so the checkbox shows the group's state.
            if (Form1.ProgVars[Convert.ToInt16(Node2Edit.Tag)].On == 1)
                chbProgOn.Checked = true;
            else
                chbProgOn.Checked = false;

        }

        /// <summary>
        /// Returns the detail panel's inputs to an empty state: clears description and action
        /// lists, unchecks light, time and date options, disables the Tot options and empties the
        /// day, light and code label texts. rbControle0 is disabled but not unchecked, and the
        /// group and program combos are left for their fillers.
        /// </summary>
        private void AllesResetten()
        {
            ComboBox cmbOmschr1, cmbOmschr2, cmbActie1, cmbActie2, cmbLdr1, cmbLdr2;
            RadioButton rbLdr1min, rbLdr1plus, rbLdr2min, rbLdr2plus, rbControle0, rbControle1, rbControle2, rbDate, rbDag;
            CheckBox chbLdr1, chbLdr2;
            DateTimePicker dtpUur1, dtpUur2;
            ComboBox cmbDag;
            Label lblStart, lblEinde;

            cmbOmschr1 = Globals.glForm1.cmbOmschr1;
            cmbOmschr2 = Globals.glForm1.cmbOmschr2;
            cmbActie1 = Globals.glForm1.cmbActie1;
            cmbActie2 = Globals.glForm1.cmbActie2;
            cmbLdr1 = Globals.glForm1.cmbLdr1;
            cmbLdr2 = Globals.glForm1.cmbLdr2;
            rbLdr1min = Globals.glForm1.rbLdr1min;
            rbLdr1plus = Globals.glForm1.rbLdr1plus;
            rbLdr2min = Globals.glForm1.rbLdr2min;
            rbLdr2plus = Globals.glForm1.rbLdr2plus;
            chbLdr1 = Globals.glForm1.chbLdr1;
            chbLdr2 = Globals.glForm1.chbLdr2;
            dtpUur1 = Globals.glForm1.dtpUur1;
            dtpUur2 = Globals.glForm1.dtpUur2;
            rbDate = Globals.glForm1.rbDate;
            rbDag = Globals.glForm1.rbDag;
            cmbDag = Globals.glForm1.cmbDag;
            rbControle0 = Globals.glForm1.rbControle0;
            rbControle1 = Globals.glForm1.rbControle1;
            rbControle2 = Globals.glForm1.rbControle2;
            lblStart = Globals.glForm1.lblStart;
            lblEinde = Globals.glForm1.lblEinde;

            cmbOmschr1.Items.Clear();
            cmbOmschr2.Items.Clear();
            cmbActie1.Items.Clear();
            cmbActie2.Items.Clear();
            chbLdr1.Checked = false;
            rbLdr1plus.Checked = false;
            rbLdr1min.Checked = false;
            dtpUur1.Checked = false;
            chbLdr2.Checked = false;
            rbControle0.Enabled = false;
            rbControle1.Enabled = false;
            rbControle2.Enabled = false;
            rbLdr2plus.Checked = false;
            rbLdr2min.Checked = false;
            dtpUur2.Checked = false;
            rbDate.Checked = false;
            rbDag.Checked = false;
            rbControle1.Checked = false;
            rbControle2.Checked = false;
            cmbDag.Text = "";
            cmbLdr1.Text = "";
            cmbLdr2.Text = "";
            lblStart.Text = "";
            lblEinde.Text = "";
        }

        /// <summary>
        /// Only hides the panel; the list layout is not adjusted here.
        /// </summary>
        public void PanelProgDetailClose()
        {
            Panel panelProgDetail;

            panelProgDetail = Globals.glForm1.panelProgDetail;

            panelProgDetail.Visible = false;
        }

        /// <summary>
        /// Lists all 100 program groups as "n - name" in index order, so SelectedIndex equals the
        /// group number Bewaren stores in Nr.
        /// </summary>
        private void ComboProgGroepVullen()
        {
            ComboBox cmbProgGroep;

            cmbProgGroep = Globals.glForm1.cmbProgGroep;
            cmbProgGroep.Items.Clear();

            for (int regel = 0; regel < 100; regel++)
                cmbProgGroep.Items.Add(Convert.ToString(regel + 1) + " - " + Form1.DescriptionProgVars[regel].Name);
        }

        /// <summary>
        /// Fills both group combos with the names of output group types used by at least one of the
        /// 216 outputs (18 modules of 12), each name once, then the four category entries and "-".
        /// </summary>
        private void ComboGroep1_2Vullen()
        {
            ComboBox cmbGroep1, cmbGroep2;
            int aanwezig = 0, bc_type_index = 0;
            string[] outputs = new string[100];
            cmbGroep1 = Globals.glForm1.cmbGroep1;
            cmbGroep2 = Globals.glForm1.cmbGroep2;
            cmbGroep1.Items.Clear();
            cmbGroep2.Items.Clear();
            for (int clean = 0; clean < 100; clean++)
                outputs[clean] = "";
            bc_type_index = 0;
            // Only type indices 0-59, 80-159 and 220-239 are considered; 60-79 and 160-219 are
            // skipped.
            for (int bc_type_cnt = 0; bc_type_cnt < 240; bc_type_cnt++)
            {
                if (bc_type_cnt < 60 || (bc_type_cnt >= 80 && bc_type_cnt < 160) || bc_type_cnt >= 220)
                {
                    for (int cnt_uit = 0; cnt_uit < 216; cnt_uit++) //Alle uitgangen aflopen
                    {
                        // The first output using this type is enough to list it, hence the break
                        // after it; the inner scan drops a name already listed, since different
                        // type indices can carry the same name.
                        if (Form1.UitgangVars[cnt_uit].Groep == bc_type_cnt)
                        {
                            aanwezig = 0;
                            for (int cnt_out = 0; cnt_out < 100; cnt_out++) //Alle groepen aflopen
                            {
                                try
                                {
                                    if (outputs[cnt_out] == Form1.GroepTypeVars[bc_type_cnt].Groep) //Als groep = groep in alle groepen
                                    {
                                        aanwezig = 1;   //Groep bestaat al
                                        break;
                                    }
                                }
                                catch
                                { 
                                }
                            }
                            // outputs records the names added so far, in the same order as the
                            // combo items, and bc_type_index is its next free slot.
                            if (aanwezig == 0)
                            {
                                outputs[bc_type_index] = Form1.GroepTypeVars[bc_type_cnt].Groep;
                                bc_type_index++;
                                cmbGroep1.Items.Add(Form1.GroepTypeVars[bc_type_cnt].Groep);
                                cmbGroep2.Items.Add(Form1.GroepTypeVars[bc_type_cnt].Groep);
                            }
                            break;
                        }
                    }
                }
            }
            // The category entries and "-" follow the group names, so their indices depend on how
            // many groups were found; NieuweProg and Bewaren use these entries by text, not by
            // index.
            cmbGroep1.Items.Add(Taal.Sferen);
            cmbGroep1.Items.Add(Taal.Tempsferen);
            cmbGroep1.Items.Add(Taal.Programmaties);
            cmbGroep1.Items.Add(Taal.MaxTempsferen);
            cmbGroep2.Items.Add(Taal.Sferen);
            cmbGroep2.Items.Add(Taal.Tempsferen);
            cmbGroep2.Items.Add(Taal.Programmaties);
            cmbGroep2.Items.Add(Taal.MaxTempsferen);
            cmbGroep1.Items.Add("-");
            cmbGroep2.Items.Add("-");
        }

        /// <summary>
        /// Fills the description combo chosen by nr (1 start, 2 end) for the chosen group. Category
        /// groups list each numbered item that has at least one entry in its table, as "n - name";
        /// an output group lists the descriptions of outputs of that type. An empty group leaves
        /// the list empty, and an nr other than 1 or 2 changes nothing.
        /// </summary>
        public void ComboOmschrijvingVullen(string groep, int nr)
        {
            ComboBox cmbOmschr1, cmbOmschr2;
     
            int[] k = new int[4];

            cmbOmschr1 = Globals.glForm1.cmbOmschr1;
            cmbOmschr2 = Globals.glForm1.cmbOmschr2;
            
            // Sorted is switched on after clearing; the category branches switch it off after the
            // first item number, so their lists stay in number order, while output descriptions
            // stay alphabetically sorted.
            if (nr == 1)
            {
                cmbOmschr1.Items.Clear();
                cmbOmschr1.Sorted = true;
            }
            if (nr == 2)
            {
                cmbOmschr2.Items.Clear();
                cmbOmschr2.Sorted = true;
            }
            if (groep == Taal.Sferen) 
            {
                for (int omschr = 0; omschr < 100; omschr++)
                {
                    if (nr == 1)
                    {
                        // A scene number is listed if any of the 511 SferenVars entries uses it;
                        // the break stops at the first hit so each number appears once.
                        for (int Sfeer = 0; Sfeer < 511; Sfeer++)
                        {
                            if (Form1.SferenVars[Sfeer].Nr == omschr)
                            {
                                cmbOmschr1.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionSferenVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        for (int Sfeer = 0; Sfeer < 511; Sfeer++)
                        {
                            if (Form1.SferenVars[Sfeer].Nr == omschr)
                            {
                                cmbOmschr2.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionSferenVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr2.Sorted = false;
                    }

                    
                }
            }
            else if (groep == Taal.Tempsferen)
            {
                // Tempsferen numbers 0-39 are checked the same way against the 40 TempsferenVars
                // entries.
                for (int omschr = 0; omschr < 40; omschr++)
                {
                    if (nr == 1)
                    {
                        for (int c_omschr = 0; c_omschr < 40; c_omschr++)
                        {
                            if (Form1.TempsferenVars[c_omschr].Nr == omschr)
                            {
                                cmbOmschr1.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionTempsferenVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        for (int c_omschr = 0; c_omschr < 40; c_omschr++)
                        {
                            if (Form1.TempsferenVars[c_omschr].Nr == omschr)
                            {
                                cmbOmschr2.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionTempsferenVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr2.Sorted = false;
                    }
                }
            }
            else if (groep == Taal.Programmaties)
            {
                // Program group numbers 0-254 are listed when one of the first 255 ProgVars rows
                // has that Nr.
                for (int omschr = 0; omschr < 255; omschr++)
                {
                    if (nr == 1)
                    {
                        for (int c_omschr = 0; c_omschr < 255; c_omschr++)
                        {
                            if (Form1.ProgVars[c_omschr].Nr == omschr)
                            {
                                cmbOmschr1.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionProgVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        for (int c_omschr = 0; c_omschr < 255; c_omschr++)
                        {
                            if (Form1.ProgVars[c_omschr].Nr == omschr)
                            {
                                cmbOmschr2.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionProgVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr2.Sorted = false;
                    }
                }
            }
            else if (groep == Taal.MaxTempsferen)
            {
                // MaxTempsferen numbers 0-95 are checked against the 96 MaxTempsferenVars entries.
                for (int omschr = 0; omschr < 96; omschr++)
                {
                    if (nr == 1)
                    {
                        for (int c_omschr = 0; c_omschr < 96; c_omschr++)
                        {
                            if (Form1.MaxTempsferenVars[c_omschr].Nr == omschr)
                            {
                                cmbOmschr1.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionMaxTempsferenVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        for (int c_omschr = 0; c_omschr < 96; c_omschr++)
                        {
                            if (Form1.MaxTempsferenVars[c_omschr].Nr == omschr)
                            {
                                cmbOmschr2.Items.Add(Convert.ToString(omschr + 1) + " - " + Form1.DescriptionMaxTempsferenVars[omschr].Name);
                                break;
                            }
                        }
                        cmbOmschr2.Sorted = false;
                    }
                }
            }
            else if (groep != "")
            {
                // Every type index whose name equals the group is scanned, so outputs of all type
                // indices sharing that name are listed.
                for (int regel = 0; regel < 240; regel++)
                {
                    if (Form1.GroepTypeVars[regel].Groep == groep)
                    {
                        if (regel < 20)
                        {
                            k[0] = regel;
                        }
                        else
                        {
                            k[0] = regel;
                        }
                        // Each of the 216 outputs whose Groep equals the type index adds its
                        // description.
                        for (int regel2 = 0; regel2 < 216; regel2++)
                        {
                            if (Form1.UitgangVars[regel2].Groep == k[0])
                            {
                                if (nr == 1)
                                    cmbOmschr1.Items.Add(Form1.UitgangVars[regel2].Omschrijving);
                                if (nr == 2)
                                    cmbOmschr2.Items.Add(Form1.UitgangVars[regel2].Omschrijving);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For the chosen group and description, fills the action combo chosen by nr and writes the
        /// target code into lblStart (nr 1) or lblEinde (nr 2). The code has eight characters: two
        /// for the address, two for the output or item number, "xx" as placeholder for the action
        /// and two for the type. ActieAfwerken later replaces "xx", and Bewaren parses the first
        /// three pairs.
        /// </summary>
        public void ComboActieVullen(string groep, string omschr, int nr)
        {
            ComboBox cmbActie1, cmbActie2;
            Label lblStart, lblEinde;
            int[] k = new int[4];
            int adres = 0, actie = 0;

            cmbActie1 = Globals.glForm1.cmbActie1;
            cmbActie2 = Globals.glForm1.cmbActie2;
            lblStart = Globals.glForm1.lblStart;
            lblEinde = Globals.glForm1.lblEinde;

            if (nr == 1)
                cmbActie1.Items.Clear();
            if (nr == 2)
                cmbActie2.Items.Clear();

            // Sferen get a single action; the code uses address 83 and type 12, and the item
            // number comes from matching the "n - name" text, so the third scene gives "8302xx12".
            if (groep == Taal.Sferen)
            {
                if (nr == 1)
                {
                    cmbActie1.Items.Add(Taal.Oproepen);
                    for (int regel = 0; regel < 100; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionSferenVars[regel].Name == omschr)
                            lblStart.Text = "83" + Convert.ToString(regel + 100).Substring(1, 2) + "xx12";
                    }
                }
                if (nr == 2)
                {
                    cmbActie2.Items.Add(Taal.Oproepen);
                    for (int regel = 0; regel < 100; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionSferenVars[regel].Name == omschr)
                            lblEinde.Text = "83" + Convert.ToString(regel + 100).Substring(1, 2) + "xx12";
                    }
                }
            }
            else if (groep == Taal.Tempsferen)
            {
                // Tempsferen offer off/on/toggle and use address 84 with type 13.
                if (nr == 1)
                {
                    cmbActie1.Items.Add(Taal.Uit);
                    cmbActie1.Items.Add(Taal.Aan);
                    cmbActie1.Items.Add("Toggle");
                    for (int regel = 0; regel < 40; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionTempsferenVars[regel].Name == omschr)
                            lblStart.Text = "84" + Convert.ToString(regel + 100).Substring(1, 2) + "xx13";
                    }
                }
                if (nr == 2)
                {
                    cmbActie2.Items.Add(Taal.Uit);
                    cmbActie2.Items.Add(Taal.Aan);
                    cmbActie2.Items.Add("Toggle");
                    for (int regel = 0; regel < 40; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionTempsferenVars[regel].Name == omschr)
                            lblEinde.Text = "84" + Convert.ToString(regel + 100).Substring(1, 2) + "xx13";
                    }
                }
            }
            else if (groep == Taal.Programmaties)
            {
                // Programmaties offer off/on/toggle and use address 87 with type 14.
                if (nr == 1)
                {
                    cmbActie1.Items.Add(Taal.Uit);
                    cmbActie1.Items.Add(Taal.Aan);
                    cmbActie1.Items.Add("Toggle");
                    for (int regel = 0; regel < 100; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionProgVars[regel].Name == omschr)
                            lblStart.Text = "87" + Convert.ToString(regel + 100).Substring(1, 2) + "xx14";
                    }
                }
                if (nr == 2)
                {
                    cmbActie2.Items.Add(Taal.Uit);
                    cmbActie2.Items.Add(Taal.Aan);
                    cmbActie2.Items.Add("Toggle");
                    for (int regel = 0; regel < 100; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionProgVars[regel].Name == omschr)
                            lblEinde.Text = "87" + Convert.ToString(regel + 100).Substring(1, 2) + "xx14";
                    }
                }
            }
            else if (groep == Taal.MaxTempsferen)
            {
                // MaxTempsferen offer off/on/toggle and use address 85 with type 16.
                if (nr == 1)
                {
                    cmbActie1.Items.Add(Taal.Uit);
                    cmbActie1.Items.Add(Taal.Aan);
                    cmbActie1.Items.Add("Toggle");
                    for (int regel = 0; regel < 96; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionMaxTempsferenVars[regel].Name == omschr)
                            lblStart.Text = "85" + Convert.ToString(regel + 100).Substring(1, 2) + "xx16";
                    }
                }
                if (nr == 2)
                {
                    cmbActie2.Items.Add(Taal.Uit);
                    cmbActie2.Items.Add(Taal.Aan);
                    cmbActie2.Items.Add("Toggle");
                    for (int regel = 0; regel < 96; regel++)
                    {
                        if (Convert.ToString(regel + 1) + " - " + Form1.DescriptionMaxTempsferenVars[regel].Name == omschr)
                            lblEinde.Text = "85" + Convert.ToString(regel + 100).Substring(1, 2) + "xx16";
                    }
                }
            }
            else
            {
                // Without a description no output can be found, so the action list stays empty and
                // the label is left as it is.
                if (omschr == "")
                    return;

                // Looks up the first type index carrying the group name. For an index below 20,
                // outputs may use it or the indices 20, 80 or 220 higher, so all four are
                // accepted; for other indices only the index itself.
                for (int regel = 0; regel < 240; regel++)
                {
                    if (Form1.GroepTypeVars[regel].Groep == groep)
                    {
                        if (regel < 20)
                        {
                            k[0] = regel;
                            k[1] = regel + 20;
                            k[2] = regel + 80;
                            k[3] = regel + 220;
                        }
                        else
                        {
                            k[0] = regel;
                            k[1] = regel;
                            k[2] = regel;
                            k[3] = regel;
                        }
                        break;
                    }
                }

                // Finds the output with the chosen description in one of those types, the last
                // match winning. Its slot splits into module and output, 12 per module: slot 27
                // gives adres 2 and actie 3. With no match both stay 0.
                for (int regel2 = 0; regel2 < 216; regel2++)
                {
                    if (Form1.UitgangVars[regel2].Omschrijving == omschr && (Form1.UitgangVars[regel2].Groep == k[0] ||
                                                                             Form1.UitgangVars[regel2].Groep == k[1] ||
                                                                             Form1.UitgangVars[regel2].Groep == k[2] ||
                                                                             Form1.UitgangVars[regel2].Groep == k[3]))
                    {
                        adres = regel2 / 12;
                        actie = regel2 - (adres * 12);
                    }
                }

                // The module's ConfigVars entry supplies its Type, which fills the last two
                // characters of the code and decides which actions are offered; module 2, output 3
                // and type 1 give "6703xx01".
                for (int config = 0; config < 18; config++)
                {
                    if (Convert.ToInt16(Form1.ConfigVars[config].Adres) - 65 == adres)
                    {
                        if (nr == 1)
                            lblStart.Text = Convert.ToString(adres + 65) + Convert.ToString(actie + 100).Substring(1, 2) + "xx" + Convert.ToString(Form1.ConfigVars[config].Type + 100).Substring(1, 2);
                        if (nr == 2)
                            lblEinde.Text = Convert.ToString(adres + 65) + Convert.ToString(actie + 100).Substring(1, 2) + "xx" + Convert.ToString(Form1.ConfigVars[config].Type + 100).Substring(1, 2);
                        // The item order here is what ActieAfwerken converts from SelectedIndex:
                        // off, on and toggle at 0-2, dim steps at 3-11, setpoints 5-40 °C at 0-35
                        // and the base setting at 36.
                        switch (Form1.ConfigVars[config].Type)
                        {
                            case 0:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                if (nr == 1)
                                {
                                    cmbActie1.Items.Add(Taal.Uit);
                                    cmbActie1.Items.Add(Taal.Aan);
                                    cmbActie1.Items.Add("Toggle");
                                }
                                if (nr == 2)
                                {
                                    cmbActie2.Items.Add(Taal.Uit);
                                    cmbActie2.Items.Add(Taal.Aan);
                                    cmbActie2.Items.Add("Toggle");
                                }
                                break;
                            case 1:
                            case 11: 
                                if (nr == 1)
                                {
                                    cmbActie1.Items.Add(Taal.Uit);
                                    cmbActie1.Items.Add(Taal.Aan);
                                    cmbActie1.Items.Add("Toggle");
                                    // Dim steps are offered only for outputs 0-3 of a dimming
                                    // module; for higher outputs this break leaves the switch
                                    // after the three basic actions.
                                    if (actie > 3)
                                        break;
                                    for (int k2 = 1; k2 < 10; k2++)
                                        cmbActie1.Items.Add("Dim " + k2 * 10 + "%");
                                }
                                if (nr == 2)
                                {
                                    cmbActie2.Items.Add(Taal.Uit);
                                    cmbActie2.Items.Add(Taal.Aan);
                                    cmbActie2.Items.Add("Toggle");
                                    if (actie > 3)
                                        break;
                                    for (int k2 = 1; k2 < 10; k2++)
                                        cmbActie2.Items.Add("Dim " + k2 * 10 + "%");
                                }
                                break;
                            case 2:
                                if (nr == 1)
                                {
                                    for (int k2 = 5; k2 < 41; k2++)
                                        cmbActie1.Items.Add("Set " + k2 + "°C");
                                    cmbActie1.Items.Add(Taal.Basis); 
                                }
                                if (nr == 2)
                                {
                                    for (int k2 = 5; k2 < 41; k2++)
                                        cmbActie2.Items.Add("Set " + k2 + "°C");
                                    cmbActie2.Items.Add(Taal.Basis); 
                                }
                                break;
                            case 3:
                                break;
                            case 8:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the action digits (characters 4-5) of lblStart (nr 1) or lblEinde (nr 2) with a
        /// value derived from the action combo's SelectedIndex, chosen by the type in characters
        /// 6-7. The label must already hold the eight-character code from ComboActieVullen, or
        /// Substring throws.
        /// </summary>
        public void ActieAfwerken(int nr)
        {
            ComboBox cmbActie1, cmbActie2;
            Label lblStart, lblEinde;

            cmbActie1 = Globals.glForm1.cmbActie1;
            cmbActie2 = Globals.glForm1.cmbActie2;
            lblStart = Globals.glForm1.lblStart;
            lblEinde = Globals.glForm1.lblEinde;

            if (nr == 1)
            {
                // Switch types store the index itself: off 0, on 1, toggle 2.
                if (lblStart.Text.Substring(6, 2) == "00" || lblStart.Text.Substring(6, 2) == "04" ||
                    lblStart.Text.Substring(6, 2) == "05" || lblStart.Text.Substring(6, 2) == "06" ||
                    lblStart.Text.Substring(6, 2) == "07")
                    lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbActie1.SelectedIndex + 100).Substring(1, 2) + lblStart.Text.Substring(6, 2);

                // Dimming types store indices 0-2 unchanged and dim steps as percentages: index 3
                // ("Dim 10%") gives 10, index 11 gives 90.
                if (lblStart.Text.Substring(6, 2) == "01" || lblStart.Text.Substring(6, 2) == "11")
                {
                    if (cmbActie1.SelectedIndex > 2)
                        lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString((cmbActie1.SelectedIndex - 2) * 10).Substring(0, 2) + lblStart.Text.Substring(6, 2);
                    else
                        lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbActie1.SelectedIndex + 100).Substring(1, 2) + lblStart.Text.Substring(6, 2);
                }
                // For the temperature type, index 0-35 maps to 5-40 °C by adding 5 (index 15 gives
                // "20"), and index 36, the base setting, gives 99, which VulActie_S shows as
                // Taal.Basis.
                if (lblStart.Text.Substring(6, 2) == "02")
                {
                    if (cmbActie1.SelectedIndex < 36)
                        lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbActie1.SelectedIndex + 105).Substring(1, 2) + lblStart.Text.Substring(6, 2);
                    else
                        lblStart.Text = lblStart.Text.Substring(0, 4) + "99" + lblStart.Text.Substring(6, 2);
                }
                // Sferen always store action 2, whatever is selected.
                if (lblStart.Text.Substring(6, 2) == "12")
                    lblStart.Text = lblStart.Text.Substring(0, 4) + "02" + lblStart.Text.Substring(6, 2);
                // Tempsferen, Programmaties and MaxTempsferen store the index: off 0, on 1, toggle
                // 2.
                if (lblStart.Text.Substring(6, 2) == "13" || lblStart.Text.Substring(6, 2) == "14" ||
                    lblStart.Text.Substring(6, 2) == "16")
                    lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbActie1.SelectedIndex + 100).Substring(1, 2) + lblStart.Text.Substring(6, 2);
            }

            // Same mapping for the end action in lblEinde.
            if (nr == 2)
            {
                if (lblEinde.Text.Substring(6, 2) == "00" || lblEinde.Text.Substring(6, 2) == "04" ||
                    lblEinde.Text.Substring(6, 2) == "05" || lblEinde.Text.Substring(6, 2) == "06"||
                    lblEinde.Text.Substring(6, 2) == "07")
                    lblEinde.Text = lblEinde.Text.Substring(0, 4) + Convert.ToString(cmbActie2.SelectedIndex + 100).Substring(1, 2) + lblEinde.Text.Substring(6, 2);
                if (lblEinde.Text.Substring(6, 2) == "01" || lblEinde.Text.Substring(6, 2) == "11")
                {
                    if (cmbActie2.SelectedIndex > 2)
                        lblEinde.Text = lblEinde.Text.Substring(0, 4) + Convert.ToString((cmbActie2.SelectedIndex - 2) * 10).Substring(0, 2) + lblEinde.Text.Substring(6, 2);
                    else
                        lblEinde.Text = lblEinde.Text.Substring(0, 4) + Convert.ToString(cmbActie2.SelectedIndex + 100).Substring(1, 2) + lblEinde.Text.Substring(6, 2);
                }
                if (lblEinde.Text.Substring(6, 2) == "02")
                {
                    if (cmbActie2.SelectedIndex < 36)
                        lblEinde.Text = lblEinde.Text.Substring(0, 4) + Convert.ToString(cmbActie2.SelectedIndex + 105).Substring(1, 2) + lblEinde.Text.Substring(6, 2);
                    else
                        lblEinde.Text = lblEinde.Text.Substring(0, 4) + "99" + lblEinde.Text.Substring(6, 2);
                }
                if (lblEinde.Text.Substring(6, 2) == "12")
                    lblEinde.Text = lblEinde.Text.Substring(0, 4) + "02" + lblEinde.Text.Substring(6, 2);
                if (lblEinde.Text.Substring(6, 2) == "13" || lblEinde.Text.Substring(6, 2) == "14" ||
                    lblEinde.Text.Substring(6, 2) == "16")
                    lblEinde.Text = lblEinde.Text.Substring(0, 4) + Convert.ToString(cmbActie2.SelectedIndex + 100).Substring(1, 2) + lblEinde.Text.Substring(6, 2);
            }
        }

        /// <summary>
        /// Fills both light-threshold combos with 1% to 99%, so index 0 is 1% and Bewaren stores
        /// SelectedIndex + 1.
        /// </summary>
        private void ComboLdr1_2Vullen()
        {
            ComboBox cmbLdr1, cmbLdr2;

            cmbLdr1 = Globals.glForm1.cmbLdr1;
            cmbLdr2 = Globals.glForm1.cmbLdr2;

            cmbLdr1.Items.Clear();
            cmbLdr2.Items.Clear();

            for (int helderheid = 1; helderheid < 100; helderheid++)
            {
                cmbLdr1.Items.Add(helderheid + "%");
                cmbLdr2.Items.Add(helderheid + "%"); 
            }
        }

        /// <summary>
        /// The order of these ten entries is the DW code: 0 every day, 1-7 Sunday to Saturday, 8
        /// weekdays, 9 weekend, as in VulDatum.
        /// </summary>
        private void ComboDagVullen()
        {
            ComboBox cmbDag;

            cmbDag = Globals.glForm1.cmbDag;
            cmbDag.Items.Clear();

            cmbDag.Items.Add(Taal.Elkedag);
            cmbDag.Items.Add(Taal.Zondag);
            cmbDag.Items.Add(Taal.Maandag);
            cmbDag.Items.Add(Taal.Dinsdag);
            cmbDag.Items.Add(Taal.Woensdag);
            cmbDag.Items.Add(Taal.Donderdag);
            cmbDag.Items.Add(Taal.Vrijdag);
            cmbDag.Items.Add(Taal.Zaterdag);
            cmbDag.Items.Add(Taal.Weekdagen);
            cmbDag.Items.Add(Taal.Weekend);
        }

        /// <summary>
        /// Writes the detail panel into the row editprog points to and rebuilds the list. A new row
        /// takes the first free slot; if none is free nothing is written and only the list is
        /// refreshed. A program group must be selected, and lblStart, plus lblEinde when an end
        /// action is chosen, needs its action digits filled, since "xx" cannot convert to a byte.
        /// </summary>
        public void Bewaren()
        {
            Panel panelProgDetail;
            ComboBox cmbProgGroep, cmbGroep2, cmbLdr1, cmbLdr2;
            RadioButton rbLdr1min, rbLdr1plus, rbLdr2min, rbLdr2plus, rbControle0, rbControle1, rbControle2, rbDate, rbDag;
            DateTimePicker dtpUur1, dtpUur2, dtpDatum;
            ComboBox cmbDag;
            Label lblStart, lblEinde;
            CheckBox chbProgOn;

            panelProgDetail = Globals.glForm1.panelProgDetail;
            cmbProgGroep = Globals.glForm1.cmbProgGroep;
            cmbGroep2 = Globals.glForm1.cmbGroep2;
            cmbLdr1 = Globals.glForm1.cmbLdr1;
            cmbLdr2 = Globals.glForm1.cmbLdr2;
            rbLdr1min = Globals.glForm1.rbLdr1min;
            rbLdr1plus = Globals.glForm1.rbLdr1plus;
            rbLdr2min = Globals.glForm1.rbLdr2min;
            rbLdr2plus = Globals.glForm1.rbLdr2plus;
            dtpUur1 = Globals.glForm1.dtpUur1;
            dtpUur2 = Globals.glForm1.dtpUur2;
            rbDate = Globals.glForm1.rbDate;
            dtpDatum = Globals.glForm1.dtpDatum;
            rbDag = Globals.glForm1.rbDag;
            cmbDag = Globals.glForm1.cmbDag;
            rbControle0 = Globals.glForm1.rbControle0;
            rbControle1 = Globals.glForm1.rbControle1;
            rbControle2 = Globals.glForm1.rbControle2;
            lblStart = Globals.glForm1.lblStart;
            lblEinde = Globals.glForm1.lblEinde;
            chbProgOn = Globals.glForm1.chbProgOn;

            // The first row with Nr 255 is the free slot, so a new row takes the end marker's
            // place.
            if (editprog == 255)    // nieuwe regel invoeren
                editprog = ZoekVrijeIndex();

            if (editprog != 255)
            {
                Form1.ProgVars[editprog].Nr = Convert.ToByte(cmbProgGroep.SelectedIndex);
                // The code is split into pairs: the address code (e.g. 67, the character code
                // ProgVullen subtracts 65 from), the output or item number, and the action.
                Form1.ProgVars[editprog].Adres_S = Convert.ToByte(lblStart.Text.Substring(0, 2));
                Form1.ProgVars[editprog].Uitgang_S = Convert.ToByte(lblStart.Text.Substring(2, 2));
                Form1.ProgVars[editprog].Actie_S = Convert.ToByte(lblStart.Text.Substring(4, 2));
                
                // An unchecked time picker stores hour 25, the "no time" value VulUur_S shows as
                // "-".
                if (dtpUur1.Checked)
                {
                    Form1.ProgVars[editprog].H_S = Convert.ToByte(dtpUur1.Value.Hour);
                    Form1.ProgVars[editprog].M_S = Convert.ToByte(dtpUur1.Value.Minute);
                }
                else
                {
                    Form1.ProgVars[editprog].H_S = 25;
                    Form1.ProgVars[editprog].M_S = 0;
                }
                // At most one threshold is stored and the other is zeroed; with neither radio
                // button checked both are 0. cmbLdr1 index 29 is stored as 30.
                if (rbLdr1min.Checked)
                {
                    Form1.ProgVars[editprog].Lm_S = Convert.ToByte(cmbLdr1.SelectedIndex + 1);
                    Form1.ProgVars[editprog].Lp_S = 0;
                }
                else if (rbLdr1plus.Checked)
                {
                    Form1.ProgVars[editprog].Lm_S = 0;
                    Form1.ProgVars[editprog].Lp_S = Convert.ToByte(cmbLdr1.SelectedIndex + 1);
                }
                else
                {
                    Form1.ProgVars[editprog].Lm_S = 0;
                    Form1.ProgVars[editprog].Lp_S = 0;
                }
                // The Tot options are applied in order, and without an end time Tot is forced to
                // 0, since VulTot needs an end time.
                if (rbControle0.Checked)
                    Form1.ProgVars[editprog].Tot = 0;
                if (rbControle1.Checked)
                    Form1.ProgVars[editprog].Tot = 1;
                if (rbControle2.Checked)
                    Form1.ProgVars[editprog].Tot = 2;
                if (!dtpUur2.Checked)
                    Form1.ProgVars[editprog].Tot = 0;

                // A date is stored as day, month and two-digit year; the weekday option zeroes all
                // three, which is how VulDatum and NodeDoubleClick tell the two apart.
                if (rbDate.Checked)
                {
                    Form1.ProgVars[editprog].Day = Convert.ToByte(dtpDatum.Value.Day);
                    Form1.ProgVars[editprog].Mo = Convert.ToByte(dtpDatum.Value.Month);
                    // The year keeps the last two digits of its four-digit text.
                    Form1.ProgVars[editprog].Year = Convert.ToByte(Convert.ToString(dtpDatum.Value.Year).Substring(2, 2));
                }
                else
                {
                    Form1.ProgVars[editprog].Day = 0;
                    Form1.ProgVars[editprog].Mo = 0;
                    Form1.ProgVars[editprog].Year = 0;
                }

                // With "-" or no selection as end group, Adres_P 255 marks the row as having no
                // end action.
                if (cmbGroep2.Text != "-" && cmbGroep2.SelectedIndex != -1)
                {
                    Form1.ProgVars[editprog].Adres_P = Convert.ToByte(lblEinde.Text.Substring(0, 2));
                    Form1.ProgVars[editprog].Uitgang_P = Convert.ToByte(lblEinde.Text.Substring(2, 2));
                    Form1.ProgVars[editprog].Actie_P = Convert.ToByte(lblEinde.Text.Substring(4, 2));
                }
                else
                {
                    Form1.ProgVars[editprog].Adres_P = 255;
                    Form1.ProgVars[editprog].Uitgang_P = 0;
                    Form1.ProgVars[editprog].Actie_P = 0;
                }

                if (dtpUur2.Checked)
                {
                    Form1.ProgVars[editprog].H_P = Convert.ToByte(dtpUur2.Value.Hour);
                    Form1.ProgVars[editprog].M_P = Convert.ToByte(dtpUur2.Value.Minute);
                }
                else
                {
                    Form1.ProgVars[editprog].H_P = 25;
                    Form1.ProgVars[editprog].M_P = 0;
                }
                
                if (rbLdr2min.Checked)
                {
                    Form1.ProgVars[editprog].Lm_P = Convert.ToByte(cmbLdr2.SelectedIndex + 1);
                    Form1.ProgVars[editprog].Lp_P = 0;
                }
                else if (rbLdr2plus.Checked)
                {
                    Form1.ProgVars[editprog].Lm_P = 0;
                    Form1.ProgVars[editprog].Lp_P = Convert.ToByte(cmbLdr2.SelectedIndex + 1);
                }
                else
                {
                    Form1.ProgVars[editprog].Lm_P = 0;
                    Form1.ProgVars[editprog].Lp_P = 0;
                }
                // DW is cmbDag's index, whose order matches VulDatum; with the date option it is
                // 0.
                if (rbDag.Checked)
                {
                    Form1.ProgVars[editprog].DW = Convert.ToByte(cmbDag.SelectedIndex);
                }
                else
                {
                    Form1.ProgVars[editprog].DW = 0;
                }
                // _32 is set to 0 on save, while RegelWissen sets it to 255 in an empty row.
                Form1.ProgVars[editprog]._32 = 0;

                // On is a group-wide switch: the checkbox state is copied to every used row of the
                // same group, including the one just saved. CheckState Checked converts to 1 and
                // Unchecked to 0.
                for (int regel = 0; regel < 255; regel++)
                {
                    if (Form1.ProgVars[regel].Nr == 255)
                        break;
                    if (Form1.ProgVars[regel].Nr == cmbProgGroep.SelectedIndex)
                        Form1.ProgVars[regel].On = Convert.ToByte(chbProgOn.CheckState);
                }
            }
            // The list is rebuilt from the table so the change appears; ProgVullen also hides the
            // panel.
            ProgVullen();
        }

        /// <summary>
        /// Opens the detail panel for a new row. Both groups start at "-", so no description or
        /// action lists are filled until a group is chosen, and the group is switched on by
        /// default.
        /// </summary>
        public void NieuweProg()
        {
            // 255 tells Bewaren to look for a free slot and makes WisProg do nothing.
            editprog = 255;

            Panel panelProgDetail;
            ComboBox cmbGroep1, cmbGroep2;
            CheckBox chbProgOn;

            panelProgDetail = Globals.glForm1.panelProgDetail;
            cmbGroep1 = Globals.glForm1.cmbGroep1;
            cmbGroep2 = Globals.glForm1.cmbGroep2;
            chbProgOn = Globals.glForm1.chbProgOn;

            panelProgDetail.Visible = true;
            AllesResetten();
            ComboProgGroepVullen();
            ComboGroep1_2Vullen();
            cmbGroep1.Text = "-";
            cmbGroep2.Text = "-";
            ComboLdr1_2Vullen();
            ComboDagVullen();
            chbProgOn.Checked = true;
        }

        /// <summary>
        /// Returns the index of the first row with Nr 255 among rows 0-254, or 255 when all are
        /// used, which Bewaren treats as no free slot.
        /// </summary>
        private int ZoekVrijeIndex()
        {
            for (int regel = 0; regel < 255; regel++)
            {
                if (Form1.ProgVars[regel].Nr == 255)
                    return regel;
            }
            return 255;
        }

        /// <summary>
        /// Deletes the edited row and closes the gap by moving every following row up one place,
        /// then rebuilds the list; nothing happens for a new, unsaved row.
        /// </summary>
        public void WisProg()
        {
            if (editprog == 255)
                return;
            // The row is cleared before the shift; if it was the last used row, the marker copied
            // up into it below gives the same result.
            RegelWissen(editprog);

            // Rows are copied one place up until the end marker; the marker itself is copied too,
            // so used rows stay contiguous and end with Nr 255. With rows 0-4 used and the marker
            // at 5, deleting 2 copies 3 to 2, 4 to 3 and the marker to 4.
            for (int regel = editprog + 1; regel < 255; regel++)       // Volgende gegevens naar boven halen
            {
                if (Form1.ProgVars[regel].Nr != 255)
                    ShiftProgVars(regel);
                // This check reads the row just copied, which the copy leaves unchanged, so the
                // marker is moved up once before the loop stops.
                if (Form1.ProgVars[regel].Nr == 255)
                {
                    ShiftProgVars(regel);
                    break;
                }
                // If no marker is found before the last row, row 254 is cleared after being copied
                // up, so it becomes the new end.
                if (regel == 254)
                    RegelWissen(regel);
            }
            ProgVullen();
        }

        /// <summary>
        /// Turns a row into an empty row: Nr 255 makes it an end marker, both addresses 255 mean no
        /// target, fields _22 to _32 become 255 and all others 0. H_S and H_P become 0, not the "no
        /// time" value 25.
        /// </summary>
        private void RegelWissen(int regel)
        {
            Form1.ProgVars[regel].Nr = 255;
            Form1.ProgVars[regel].Adres_S = 255;
            Form1.ProgVars[regel].Uitgang_S = 0;
            Form1.ProgVars[regel].Actie_S = 0;
            Form1.ProgVars[regel].H_S = 0;
            Form1.ProgVars[regel].M_S = 0;
            Form1.ProgVars[regel].Lm_S = 0;
            Form1.ProgVars[regel].Lp_S = 0;
            Form1.ProgVars[regel].Tot = 0;
            Form1.ProgVars[regel].Day = 0;
            Form1.ProgVars[regel].Mo = 0;
            Form1.ProgVars[regel].Year = 0;
            Form1.ProgVars[regel].Adres_P = 255;
            Form1.ProgVars[regel].Uitgang_P = 0;
            Form1.ProgVars[regel].Actie_P = 0;
            Form1.ProgVars[regel].H_P = 0;
            Form1.ProgVars[regel].M_P = 0;
            Form1.ProgVars[regel].Lm_P = 0;
            Form1.ProgVars[regel].Lp_P = 0;
            Form1.ProgVars[regel].DW = 0;
            Form1.ProgVars[regel].On = 0;
            Form1.ProgVars[regel]._22 = 255;
            Form1.ProgVars[regel]._23 = 255;
            Form1.ProgVars[regel]._24 = 255;
            Form1.ProgVars[regel]._25 = 255;
            Form1.ProgVars[regel]._26 = 255;
            Form1.ProgVars[regel]._27 = 255;
            Form1.ProgVars[regel]._28 = 255;
            Form1.ProgVars[regel]._29 = 255;
            Form1.ProgVars[regel]._30 = 255;
            Form1.ProgVars[regel]._31 = 255;
            Form1.ProgVars[regel]._32 = 255;
        }

        /// <summary>
        /// Copies every field of row regel into row regel - 1, leaving row regel as it was; regel
        /// must be at least 1. WisProg calls it in rising order, so each row is read before the
        /// next call overwrites it.
        /// </summary>
        private void ShiftProgVars(int regel)
        {
            Form1.ProgVars[regel - 1].Nr = Form1.ProgVars[regel].Nr;
            Form1.ProgVars[regel - 1].Adres_S = Form1.ProgVars[regel].Adres_S;
            Form1.ProgVars[regel - 1].Uitgang_S = Form1.ProgVars[regel].Uitgang_S;
            Form1.ProgVars[regel - 1].Actie_S = Form1.ProgVars[regel].Actie_S;
            Form1.ProgVars[regel - 1].H_S = Form1.ProgVars[regel].H_S;
            Form1.ProgVars[regel - 1].M_S = Form1.ProgVars[regel].M_S;
            Form1.ProgVars[regel - 1].Lm_S = Form1.ProgVars[regel].Lm_S;
            Form1.ProgVars[regel - 1].Lp_S = Form1.ProgVars[regel].Lp_S;
            Form1.ProgVars[regel - 1].Tot = Form1.ProgVars[regel].Tot;
            Form1.ProgVars[regel - 1].Day = Form1.ProgVars[regel].Day;
            Form1.ProgVars[regel - 1].Mo = Form1.ProgVars[regel].Mo;
            Form1.ProgVars[regel - 1].Year = Form1.ProgVars[regel].Year;
            Form1.ProgVars[regel - 1].Adres_P = Form1.ProgVars[regel].Adres_P;
            Form1.ProgVars[regel - 1].Uitgang_P = Form1.ProgVars[regel].Uitgang_P;
            Form1.ProgVars[regel - 1].Actie_P = Form1.ProgVars[regel].Actie_P;
            Form1.ProgVars[regel - 1].H_P = Form1.ProgVars[regel].H_P;
            Form1.ProgVars[regel - 1].M_P = Form1.ProgVars[regel].M_P;
            Form1.ProgVars[regel - 1].Lm_P = Form1.ProgVars[regel].Lm_P;
            Form1.ProgVars[regel - 1].Lp_P = Form1.ProgVars[regel].Lp_P;
            Form1.ProgVars[regel - 1].DW = Form1.ProgVars[regel].DW;
            Form1.ProgVars[regel - 1].On = Form1.ProgVars[regel].On;
            Form1.ProgVars[regel - 1]._22 = Form1.ProgVars[regel]._22;
            Form1.ProgVars[regel - 1]._23 = Form1.ProgVars[regel]._23;
            Form1.ProgVars[regel - 1]._24 = Form1.ProgVars[regel]._24;
            Form1.ProgVars[regel - 1]._25 = Form1.ProgVars[regel]._25;
            Form1.ProgVars[regel - 1]._26 = Form1.ProgVars[regel]._26;
            Form1.ProgVars[regel - 1]._27 = Form1.ProgVars[regel]._27;
            Form1.ProgVars[regel - 1]._28 = Form1.ProgVars[regel]._28;
            Form1.ProgVars[regel - 1]._29 = Form1.ProgVars[regel]._29;
            Form1.ProgVars[regel - 1]._30 = Form1.ProgVars[regel]._30;
            Form1.ProgVars[regel - 1]._31 = Form1.ProgVars[regel]._31;
            Form1.ProgVars[regel - 1]._32 = Form1.ProgVars[regel]._32;
        }
    }
}
