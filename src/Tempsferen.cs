using System;
using System.Linq;
using System.Windows.Forms;
using MaxTool.Com;
using Dbi.WinControl;
using System.Drawing;
using MaxTool.XML;


namespace MaxTool
{
    /// <summary>
    /// Holds the timed scenes: up to 40 slots in Form1.TempsferenVars, grouped under 40 named scene
    /// numbers, edited through the detail panel.
    /// </summary>
    class Tempsferen
    {
        /// <summary>
        /// Index of the slot being edited; 40 means a new scene with no slot yet, and Bewaren then
        /// looks for a free one.
        /// </summary>
        public int edittempsferen = 41;

        // Tempsferen folder in de Verkenner vullen
        public void TempsferenVullen()
        {
            // aanvullende variabelen
            int adres;
            int uitgang;
            int aantalnodes = 0;

            // formelementen
            Panel panelTempsfD = Globals.glForm1.panelTempsferenDetail;

            // grootte van de te gebruiken box instellen
            panelTempsfD.Visible = false;
            // The list gets the full height because the detail panel is hidden just above;
            // PanelTempsferenDetailChange shrinks it again when the panel shows.
            Globals.glForm1.dbiListTempsferen.Height = 488;
            Globals.glForm1.dbiListTempsferen.Top = 3;

            // box legen, ik wil op weer helemaal opnieuw opbouwen
            Globals.glForm1.dbiListTempsferen.Items.Clear();

            // alle 40 mogelijkheden doorlopen
            for (int ab = 0; ab < 40; ab++)
            {
                // nieuw item aanmaken en naam opbouwen
                dbiNodeItem item = new dbiNodeItem();
                // Scene numbers are shown one-based, while Nr in the slots stays zero-based.
                item.Text = (ab + 1) + @" - " + Form1.DescriptionTempsferenVars[ab].Name;

                // aanalle nodes doorlopen
                aantalnodes = 0;
                // Slots are kept packed from the start, so the first Nr of 255 ends the used part
                // of the table.
                for (int x = 0; x < 40; x++)
                {
                    // als einde van de lijst dan klaar
                    if (Form1.TempsferenVars[x].Nr == 255) break;

                    // als het programmanummer gelijk is...
                    if (Form1.TempsferenVars[x].Nr == ab)
                    {
                        // hoofd info
                        adres = Form1.TempsferenVars[x].Adres - 65;
                        // Adres is stored as a character code: subtracting 65 turns 'A' into
                        // device 0, and each device owns 12 outputs in UitgangVars, so 'B' output
                        // 3 is entry 15.
                        uitgang = Form1.TempsferenVars[x].Uitgang;

                        // als het een geldig apparaat adres is...
                        if (adres < 18)
                        {
                            // aan diet item ook de nodes toevoegen
                            if (Form1.UitgangVars[(adres * 12) + uitgang].Groep == 255) item.Nodes.Add(@"-");
                            else item.Nodes.Add(Form1.GroepTypeVars[Form1.UitgangVars[(adres * 12) + uitgang].Groep].Groep);
                            // Output details are only filled in when adres is below 18; any other
                            // address gets a bare "-" node.
                            item.Nodes[aantalnodes].SetCellText(1, Form1.UitgangVars[(adres * 12) + uitgang].Omschrijving);
                            item.Nodes[aantalnodes].SetCellText(2, VulActie(x, adres));
                        }
                        else item.Nodes.Add(@"-");

                        // de tijd en eventuele variabelen
                        item.Nodes[aantalnodes].SetCellText(3, Convert.ToString(Convert.ToInt16(Form1.TempsferenVars[x].Min) * 5));
                        // The tag keeps the slot index, so a double click can edit the right slot
                        // even when the list is grouped.
                        item.Nodes[aantalnodes].Tag = x;

                        aantalnodes++;
                    }
                }

                // node alleen toevoegen als er regels zijn
                if (aantalnodes != 0)
                {
                    // Only scene numbers that have at least one slot get a header row.
                    int idx1 = Globals.glForm1.dbiListTempsferen.Items.Add(item);
                    Globals.glForm1.dbiListTempsferen.Items[idx1].Header = true;
                    Globals.glForm1.dbiListTempsferen.Items[idx1].Expand();
                    Globals.glForm1.dbiListTempsferen.Items[idx1].ForeColor = System.Drawing.Color.DarkRed;
                    System.Drawing.Font fnt = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point); ;
                    Globals.glForm1.dbiListTempsferen.Items[idx1].Font = fnt;
                    Globals.glForm1.dbiListTempsferen.Items[idx1].BackColor = System.Drawing.Color.YellowGreen;
                }
            }

        }

        // geeft teruhouden info in string vorm over de gekozen uitgang
        private string VulActie(int regel, int adres)
        {
            // Finds the device whose configured address matches and describes the action by the
            // device type.
            for (int ab = 0; ab < 18; ab++)
            {
                if (Convert.ToInt16(Form1.ConfigVars[ab].Adres) - 65 == adres)
                {
                    switch (Form1.ConfigVars[ab].Type)
                    {
                        case 0: // dimmer
                            break;
                        case 1: // schakelaar
                            break;
                        case 2: // hitte
                            // Action 99 means the base setting; values below 99 are a set point in
                            // degrees.
                            if (Form1.TempsferenVars[regel].Actie == 99) return Taal.Basis;
                            if (Form1.TempsferenVars[regel].Actie < 99) return (@"Set " + Form1.TempsferenVars[regel].Actie + @"°C");
                            break;
                    }

                    // Reached for dimmers, switches and heating actions above 99, which have no
                    // text here.
                    return @"Error: Actie not found!";
                }
            }

            // No configured device has this address.
            return @"Error: Type not found!";
        }

        // onder grootte inwisselen
        public void PanelTempsferenDetailChange()
        {
            Panel panelTempsfD = Globals.glForm1.panelTempsferenDetail;
            // Moves the list below the panel when it is shown and back up when hidden; each call
            // assumes the visibility really changed, or the height keeps growing or shrinking.
            if (panelTempsfD.Visible)
            {
                Globals.glForm1.dbiListTempsferen.Top = panelTempsfD.Bottom + 5;
                Globals.glForm1.dbiListTempsferen.Height = Globals.glForm1.dbiListTempsferen.Height - panelTempsfD.Height - 5;
            }
            else
            {
                Globals.glForm1.dbiListTempsferen.Top = panelTempsfD.Top;
                Globals.glForm1.dbiListTempsferen.Height = Globals.glForm1.dbiListTempsferen.Height + panelTempsfD.Height + 5;
            }
        }

        // dubbelklik
        // aanpassen uitgang
        public void NodeDoubleClick(dbiNodeItem Node2Edit)
        {
            // formelementen
            edittempsferen = Convert.ToInt16(Node2Edit.Tag);
            // The combo boxes are filled in order because each one's list depends on the value
            // chosen in the one before.
            Panel panelTempsfD = Globals.glForm1.panelTempsferenDetail;
            ComboBox CmbTempsferenGroep = Globals.glForm1.cmbTempsferenGroep;
            ComboBox CmbGroep = Globals.glForm1.cmbGroep;
            ComboBox CmbOmschr = Globals.glForm1.cmbOmschr;
            ComboBox CmbActie = Globals.glForm1.cmbActie;
            ComboBox CmbMinuten = Globals.glForm1.cmbMinuten;

            panelTempsfD.Visible = true;
            AllesResetten();
            ComboTempsferenGroepVullen();
            // The parent header text has the same form as the scene combo items, so setting Text
            // selects the matching entry.
            CmbTempsferenGroep.Text = Node2Edit.Parent.Text;
            ComboGroepVullen();
            CmbGroep.Text = Node2Edit.GetCellText(0);
            ComboOmschrijvingVullen(CmbGroep.Text);
            CmbOmschr.Text = Node2Edit.GetCellText(1);
            ComboActieVullen(CmbGroep.Text, CmbOmschr.Text);
            CmbActie.Text = Node2Edit.GetCellText(2);
            ComboMinutenVullen();
            CmbMinuten.Text = Node2Edit.GetCellText(3);
        }

        // uitgang panel alles opschonen
        private void AllesResetten()
        {
            // formelementen
            ComboBox CmbOmschr = Globals.glForm1.cmbOmschr;
            ComboBox CmbActie = Globals.glForm1.cmbActie;
            ComboBox CmbMinuten = Globals.glForm1.cmbMinuten;
            Label lblCd = Globals.glForm1.lblCode;

            CmbOmschr.Items.Clear();
            CmbActie.Items.Clear();
            CmbMinuten.Items.Clear();
            lblCd.Text = @"";
        }

        // combobox met tempsferen groepen vullen
        private void ComboTempsferenGroepVullen()
        {
            // formelementen
            ComboBox CmbTempsferenGroep = Globals.glForm1.cmbTempsferenGroep;

            // tempsferenlijst legen voor de zekerheid
            CmbTempsferenGroep.Items.Clear();

            // alle 40 mogelijkheden doorlopen
            for (int ab = 0; ab < 40; ab++ ) CmbTempsferenGroep.Items.Add((ab + 1) + @" - " + Form1.DescriptionTempsferenVars[ab].Name);
        }

        // combobox met groepen vullen
        private void ComboGroepVullen()
        {
            // aanvullende variabelen
            int typeoud = 0;
            int aantal = 0;
            // Names already added, so a group shared by several outputs appears only once.
            string[] GrpOud = new string[100];
            
            // formelementen
            ComboBox CmbGroep = Globals.glForm1.cmbGroep;

            // bestaande lijst verwijderen
            CmbGroep.Items.Clear();

            // grouplijst leeg maken
            for (int ab = 0; ab < 100; ab++) GrpOud[ab] = "";
            // Only groups 40 to 59 are offered, and only if at least one of the 216 outputs
            // belongs to them.
            aantal = 0;

            // hele lijst doorlopen
            for (int ab = 0; ab < 240; ab++)
            {
                // als het een programmeer groep is...
                if ((ab >= 40) && (ab < 60))
                {
                    // hele kanaal lijst doorlopen
                    for (int cd = 0; cd < 216; cd++)
                    {
                        // als de gekozen uitgang uit die groep komt...
                        if (Form1.UitgangVars[cd].Groep == ab)
                        {
                            // bestaat deze groep al?
                            typeoud = 0;
                            for (int de = 0; de < 100; de++)
                            {
                                try
                                {
                                    // A lookup failure here is swallowed and treated as "not
                                    // found".
                                    if (GrpOud[de] == Form1.GroepTypeVars[ab].Groep)
                                    {
                                        typeoud = 1;
                                        break;
                                    }
                                }
                                catch
                                {
                                    // doe niets
                                }
                            }

                            // zo niet, toevoegen
                            if (typeoud == 0)
                            {
                                GrpOud[aantal] = Form1.GroepTypeVars[ab].Groep;
                                aantal++;
                                CmbGroep.Items.Add(Form1.GroepTypeVars[ab].Groep);
                            }

                            // One matching output is enough to know the group is in use.
                            break;
                        }
                    }
                }
            }
            // The "-" entry stands for outputs that have no group.
            CmbGroep.Items.Add(@"-");
        }

        // Omschrijvingsbox vullen
        public void ComboOmschrijvingVullen(string groep)
        {
            // formelementen
            ComboBox CmbOmschr = Globals.glForm1.cmbOmschr;

            // aanvullende variabelen
            int gr = 0;
            CmbOmschr.Items.Clear();
            // Sorted is set before adding so descriptions show alphabetically.
            CmbOmschr.Sorted = true;

            // als de string leeg is stoppen
            if (groep == @"") return;

            // alle groepen doorlopen
            for (int ab = 0; ab < 240; ab++)
            {
                // als de naam hetzelfde is...
                if (Form1.GroepTypeVars[ab].Groep == groep)
                {
                    // het nummer van het type doorgeven
                    gr = ab;

                    // alle uitgangen doorlopen
                    for (int cd = 0; cd < 216; cd++)
                    {
                        // als de omschrijving hetzelfde is en het type ook...
                        if (Form1.UitgangVars[cd].Groep == gr)
                        {
                            // nu hebben we de juiste omschrijvingen, deze toevoegen
                            CmbOmschr.Items.Add(Form1.UitgangVars[cd].Omschrijving);
                        }
                    }
                }
            }
        }

        // Actiebox vullen
        public void ComboActieVullen(string groep, string omschr)
        {
            // formelementen
            ComboBox CmbActie = Globals.glForm1.cmbActie;
            Label lblCd = Globals.glForm1.lblCode;

            // aanvullende variabelen
            int gr = 0;
            int uitg = 0;
            // When nothing matches, group, device and output all stay 0.
            int adr = 0;


            // lijst legen
            CmbActie.Items.Clear();

            // als de omschrijving leeg is stoppen
            if (omschr == @"") return;

            // juiste groep opzoeken
            for (int ab = 0; ab < 240; ab++)
            {
                // als de groepnaam hetzelfde is...
                if (Form1.GroepTypeVars[ab].Groep == groep)
                {
                    // opslaan voor later gebruik
                    gr = ab;

                    // uitgang opzoeken
                    break;
                }
            }

            // juiste omschrijving opzoeken
            for (int ab = 0; ab < 216; ab++)
            {
                // When several outputs share this description and group, the last one wins.
                if (Form1.UitgangVars[ab].Omschrijving == omschr)
                {
                    if (Form1.UitgangVars[ab].Groep == gr)
                    {
                        // ook uitgang en adres opzoeken voor later gebruik
                        adr = ab / 12;
                        // Splits the flat output index into device and output: index 27 gives
                        // device 2, output 3.
                        uitg = ab - (adr * 12);
                    }
                }
            }

            // gegevens in code bewaren
            // eerst adres opzoeken
            for (int ab = 0; ab < 18; ab++)
            {
                if (Convert.ToInt16(Form1.ConfigVars[ab].Adres) - 65 == adr)
                {
                    // in de code bewaren
                    lblCd.Text = Convert.ToString(adr + 65) + (Convert.ToString(uitg + 100)).Substring(1, 2) + @"xx" + (Convert.ToString(Form1.ConfigVars[ab].Type + 100)).Substring(1, 2);

                    // deze data gebruiken om de acties te vullen en om weete waar je rekening mee moet houden (is er een teruggave?)
                    switch (Form1.ConfigVars[ab].Type)
                    {
                        case 0: // dimmer
                            break;
                        case 1: // schakelaar
                            break;
                        case 2: // hitte
                            // Heating set points run from 5 to 40 degrees, 36 entries; the base
                            // setting comes after them at index 36, which ActieAfwerken relies on.
                            for (int bc = 5; bc < 41; bc++) CmbActie.Items.Add(@"Set " + bc + @"°C");
                            CmbActie.Items.Add(Taal.Basis);
                            break;
                    }
                }
            }
        }

        // Lijst in combobox Min. vullen
        private void ComboMinutenVullen()
        {
            // formelementen
            ComboBox CmbMinuten = Globals.glForm1.cmbMinuten;

            // bestaande lijst verwijderen
            CmbMinuten.Items.Clear();

            // Lijst aanvullen
            for (int ab = 1; ab < 241; ab++)
            {
                // Delays run from 5 to 1200 minutes in steps of five, matching the stored
                // five-minute units.
                CmbMinuten.Items.Add(ab * 5);     // aan lijst toevoegen
            }
        }

        // tempsferenDetail Panel sluiten
        public void PanelTempsferenDetailClose()
        {
            // formelementen
            Panel PanelTempsfD = Globals.glForm1.panelTempsferenDetail;

            PanelTempsfD.Visible = false;
        }

        // temspfeer bewaren
        public void Bewaren()
        {
            // formelementen
            Panel panelTempsfD = Globals.glForm1.panelTempsferenDetail;
            ComboBox CmbTempsferenGroep = Globals.glForm1.cmbTempsferenGroep;
            ComboBox CmbMinuten = Globals.glForm1.cmbMinuten;
            Label lblCd = Globals.glForm1.lblCode;

            // A new scene takes the first free slot; when none is free the index stays 40 and
            // nothing is stored.
            if (edittempsferen == 40) edittempsferen = ZoekVrijeIndex();
            if (edittempsferen != 40)
            {
                // The code label is read by fixed positions, so it has to hold the full code built
                // in ComboActieVullen and completed by ActieAfwerken.
                Form1.TempsferenVars[edittempsferen].Nr = Convert.ToByte(CmbTempsferenGroep.SelectedIndex);
                Form1.TempsferenVars[edittempsferen].Adres = Convert.ToByte(lblCd.Text.Substring(0, 2));
                Form1.TempsferenVars[edittempsferen].Uitgang = Convert.ToByte(lblCd.Text.Substring(2, 2));
                Form1.TempsferenVars[edittempsferen].Actie = Convert.ToByte(lblCd.Text.Substring(4, 2));
                // The minute text is turned back into five-minute steps, so 60 stores as 12.
                Form1.TempsferenVars[edittempsferen].Min = Convert.ToByte(Convert.ToInt16(CmbMinuten.Text) / 5);
                Form1.TempsferenVars[edittempsferen]._6 = 0;
            }

            // The list is rebuilt from the table, so the saved slot shows at once.
            TempsferenVullen();
        }

        // nieuw prog voorbereiden
        public void NieuweProg()
        {
            ComboBox CmbGroep = Globals.glForm1.cmbGroep;
            // Marks the edit as a new scene so Bewaren will pick a free slot.
            edittempsferen = 40;

            // formelementen
            Panel panelTempsfD = Globals.glForm1.panelTempsferenDetail;

            panelTempsfD.Visible = true;
            AllesResetten();
            ComboTempsferenGroepVullen();
            ComboGroepVullen();
            CmbGroep.Text = "-";
            ComboMinutenVullen();
        }

        // nieuwe time zoeken
        private int ZoekVrijeIndex()
        {
            for (int ab = 0; ab < 40; ab++)
            {
                if (Form1.TempsferenVars[ab].Nr == 255) return ab;
            }
            // 40 means the table is full.
            return 40;      // error, geen free spot gevonden
        }

        // Tempsfeer wissen
        public void WisTempsfeer()
        {
            // als het nodes niet in de lijst staan stoppen
            if (edittempsferen == 40) return;

            // die regel wissen
            RegelWissen(edittempsferen);

            // alle volgende regels opschuiven
            for (int z = edittempsferen + 1; z < 40; z++)
            {
                // eerste maal niet uitvoeren
                if (Form1.TempsferenVars[z].Nr != 255) ShiftTempsfeerVars(z);

                // 1ste lege cel gevonden, opschuiven = eindig
                if (Form1.TempsferenVars[z].Nr == 255)
                {
                    // Moving the first empty slot up as well clears the last place that was
                    // shifted.
                    ShiftTempsfeerVars(z);
                    break;
                }

                // als laatste item dan regel leveren
                if (z == 39) RegelWissen(z);
            }

            // en opnieuw de lijst opbouwen
            TempsferenVullen();
        }

        // data op die regel wissen
        private void RegelWissen(int regel)
        {
            // A slot is free when Nr and Adres are 255; the other fields get their default values.
            Form1.TempsferenVars[regel].Nr = 255;
            Form1.TempsferenVars[regel].Adres = 255;
            Form1.TempsferenVars[regel].Uitgang = 0;
            Form1.TempsferenVars[regel].Actie = 0;
            Form1.TempsferenVars[regel].Min = 0;
            Form1.TempsferenVars[regel]._6 = 255;
        }

        // regel opschuiven
        private void ShiftTempsfeerVars(int regel)
        {
            // Copies the slot one place up; the caller decides which slot is cleared afterwards.
            Form1.TempsferenVars[regel - 1].Nr = Form1.TempsferenVars[regel].Nr;
            Form1.TempsferenVars[regel - 1].Adres = Form1.TempsferenVars[regel].Adres;
            Form1.TempsferenVars[regel - 1].Uitgang = Form1.TempsferenVars[regel].Uitgang;
            Form1.TempsferenVars[regel - 1].Actie = Form1.TempsferenVars[regel].Actie;
            Form1.TempsferenVars[regel - 1].Min = Form1.TempsferenVars[regel].Min;
            Form1.TempsferenVars[regel - 1]._6 = Form1.TempsferenVars[regel]._6;
        }

        // einde actie
        public void ActieAfwerken()
        {
            ComboBox cmbActie = Globals.glForm1.cmbActie;
            Label lblCd = Globals.glForm1.lblCode;

            // Only heating devices (type "02" at the end of the code) get an action filled in.
            if (lblCd.Text.Substring(6, 2) == "02")
            {
                // Indices 0 to 35 are 5 to 40 degrees; adding 105 and taking two digits writes the
                // temperature, so index 3 gives "08". Any later index writes 99, the base setting.
                if (cmbActie.SelectedIndex < 36) lblCd.Text = lblCd.Text.Substring(0, 4) + (Convert.ToString(cmbActie.SelectedIndex + 105)).Substring(1, 2) + lblCd.Text.Substring(6, 2);
                else lblCd.Text = lblCd.Text.Substring(0, 4) + "99" + lblCd.Text.Substring(6, 2);
            }
        }
    }
}
