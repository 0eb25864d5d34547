/*
 * Edits the scenes kept in the 511-slot Form1.SferenVars store through three tree lists: grouped
 * outputs and numbered items in list 1, scenes within a scene in list 2, and four ArtSound zones
 * in list 3. The Fill methods build rows whose Tag encodes address, index and type, and
 * SfeerVullen paints one scene's records onto them by matching the row text. Check and Set methods
 * edit cells; the Set ones use the SfeerWaarde dialog, which answers through Globals.sfeerkombo1
 * and sfeerkombo2. MakeSferenVars frees the scene's records, writes new ones into free slots (Nr
 * 255) and compacts the store. It needs the Fill methods done first, as it reads Items[0] of lists
 * 2 and 3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.List;
using Dbi.WinControl.Tabs;

namespace MaxTool
{
    /// <summary>
    /// Holds no scene data of its own apart from the static group list sferenclass. Every read and
    /// write goes to static arrays on Form1 and to controls reached through Globals.glForm1, so the
    /// instance keeps only the tab and list references and the Laden guard.
    /// </summary>
    class Sferen
    {
        public int expand = 0;
        /// <summary>
        /// FlapsMaken sets this to 1 while it rebuilds the tab pages, so tab_TabChange returns at
        /// once instead of toggling list visibility in the middle of the rebuild; FlapsMaken puts
        /// it back to 0 before it compacts the store.
        /// </summary>
        private int Laden = 0;

        /// <summary>
        /// Starts as a separately created control, but StartSferen replaces it with the form's
        /// dbiTabsSfeer, the instance that FlapsMaken then rebuilds. Calling FlapsMaken before
        /// StartSferen would build the tabs on this separate control instead of the form's.
        /// </summary>
        private dbiTabs Tab = new Dbi.WinControl.Tabs.dbiTabs();
        /// <summary>
        /// StartSferen replaces this with the form's dbiListSferen3. The handlers in this class
        /// reach that list through Globals.glForm1 rather than through this field.
        /// </summary>
        private dbiList Sferen3 = new Dbi.WinControl.List.dbiList();
        /// <summary>
        /// Group names for list 1, rebuilt by GroepBerekening as 240 entries in which the string
        /// "0" marks an unused slot. GroepAdd fills the first "0" slot, so used entries are
        /// contiguous from index 0 and ListSferen1Fill stops at the first "0". The list is static,
        /// so every Sferen instance shares it.
        /// </summary>
        public static List<SferenClass> sferenclass = new List<SferenClass>();        

        /// <summary>
        /// Wires the form's tab strip and list 3 to this instance and fixes the list layout. It
        /// subscribes with +=, so it should be called once; a second call would attach each handler
        /// again and every event would then be handled twice.
        /// </summary>
        public void StartSferen()
        {
            // >> Beginn Fenstermanagment
            dbiTabs tbs = Globals.glForm1.dbiTabsSfeer;
            // Tab changes decide which of the three lists is visible.
            tbs.TabChange += new Dbi.WinControl.Tabs.dbiTabs.EventTabChangeHandle(tab_TabChange);
            Tab = tbs;

            dbiList listresult3 = Globals.glForm1.dbiListSferen3;
            // Only list 3 gets check, double-click and click handlers in this method; its ticks
            // and double-clicks drive the Audio methods and then rewrite the scene.
            listresult3.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(sferen3_NodeDoubleClick);
            listresult3.CheckClick += new Dbi.WinControl.DbiListControl.EventCheckClickEventHandler(sferen3_CheckClick);
            listresult3.NodeClick += new Dbi.WinControl.DbiListControl.EventNodeClickEventHandler(sferen3_NodeClick);
            Sferen3 = listresult3;

            // >> Fixed Top the postion of the lists
            Globals.glForm1.dbiListSferen1.Top = 64;
            // All three lists get the same top and height, so whichever one tab_TabChange shows
            // sits in the same place under the tabs. All three also start hidden, and FlapsMaken
            // makes list 1 visible once the tabs exist.
            Globals.glForm1.dbiListSferen1.Height = 424;
            Globals.glForm1.dbiListSferen2.Top = 64;
            Globals.glForm1.dbiListSferen2.Height = 424;
            Globals.glForm1.dbiListSferen3.Top = 64;
            Globals.glForm1.dbiListSferen3.Height = 424;
            // >> End Fenstermanagment

            // >> Fixed Invisible
            Globals.glForm1.dbiListSferen1.Visible = false;
            Globals.glForm1.dbiListSferen2.Visible = false;
            Globals.glForm1.dbiListSferen3.Visible = false;

            // >> EVENTHANDLER
            Globals.glForm1.chbTimers.Click += new EventHandler(chbTimers_Click);
        }

        /// <summary>
        /// Ticking or unticking the timers box rewrites the selected scene at once. MakeSferenVars
        /// stores the box state as an extra record with Adres 0, and SfeerVullen turns that record
        /// back into the tick.
        /// </summary>
        private void chbTimers_Click(object sender, EventArgs e)
        {
            MakeSferenVars();
        }

        /// <summary>
        /// Handles ticks in list 3. The status string cOmschr joins fields 1, 2, 5 and 7 of the
        /// row's semicolon-separated FullPath. The full-store test below reads its first two
        /// characters, and the Audio methods read its characters by position.
        /// </summary>
        private void sferen3_CheckClick(object sender, CheckEventArgs e)
        {
            char[] seperator = { ';' };
            String[] Name = e.Item.FullPath.Split(seperator);
            string cOmschr = Name.GetValue(1).ToString() + Name.GetValue(2).ToString() + Name.GetValue(5).ToString() + Name.GetValue(7).ToString();
            string eGroup = e.Item.Parent.Text;
            string uOmschr = e.Item.Text;

            // Accepts the tick when SfeerVolzet is 0. It also accepts the tick when SfeerVolzet is
            // 1 and either the column is above 2 or the first two status characters are "00" or
            // "11". Example: SfeerVolzet 1, a status starting "10" and column 1, so the tick is
            // rejected, the message is shown and the cell is set back to "0". MakeSferenVars sets
            // SfeerVolzet to 1 when it finds all 511 slots in use.
            if (Form1.SfeerVolzet == 1 && (cOmschr.Substring(0, 2) == "00") || (Form1.SfeerVolzet == 1 && (e.Column > 2)) || (Form1.SfeerVolzet == 1 && (cOmschr.Substring(0, 2) == "11")) || (Form1.SfeerVolzet == 0))
            {
                // Columns 1 and 2 of an ArtSound row exclude each other: AudioCheckAan clears
                // column 2 and AudioCheckUit clears column 1. A tick in any other column only
                // triggers the rewrite below.
                if (e.Column.ToString() == "1") AudioCheckAan(eGroup, uOmschr, cOmschr);
                if (e.Column.ToString() == "2") AudioCheckUit(eGroup, uOmschr, cOmschr);
                // The scene is rewritten after every accepted tick. That rewrite can set
                // SfeerVolzet again, and the next click is then tested against the new value.
                MakeSferenVars();
            }
            else
            {
                // The message text follows SettingsVars[0].Taal: 1 selects the Dutch text and 2
                // the French one. With any other value no message appears, but the cell is still
                // reset.
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Maximaal aantal items bereikt!", "Sferen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Nombre de items maximum!", "Contextes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Puts the clicked cell back to "0", so the list does not show a tick that
                // MakeSferenVars had no room to store.
                e.Item.SetCellText(e.Column, "0");
            }
        }

        /// <summary>
        /// Double-clicking column 3 (volume) or column 4 (preset) of an ArtSound row opens the
        /// matching dialog, but only when status character 0 is "1"; header rows are ignored. Any
        /// exception, for instance from a FullPath with fewer than eight fields, is swallowed, and
        /// MakeSferenVars is then skipped as well.
        /// </summary>
        private void sferen3_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)
        {
            try
            {
                if (e.Item.Header == true) return;
                char[] seperator = { ';' };
                String[] Name = e.Item.FullPath.Split(seperator);
                string cOmschr = Name.GetValue(1).ToString() + Name.GetValue(2).ToString() + Name.GetValue(5).ToString() + Name.GetValue(7).ToString();
                string eGroup = e.Item.Parent.Text;
                string uOmschr = e.Item.Text;

                if (e.Column.ToString() == "3" && cOmschr.Substring(0, 1) == "1") SetAudioVolume(eGroup, uOmschr, cOmschr);
                if (e.Column.ToString() == "4" && cOmschr.Substring(0, 1) == "1") SetAudioPreset(eGroup, uOmschr, cOmschr);
                // Runs after any double-click on a non-header row, even when no dialog opened, so
                // the scene is rewritten from the current cells each time.
                MakeSferenVars();
            }
            catch { }
        }

        /// <summary>
        /// Reacts only to clicks reported with column -1, and then just pauses the UI thread for
        /// 100 ms. The catch shows in a message box any exception thrown by Sleep.
        /// </summary>
        private void sferen3_NodeClick(object sender, NodeClickEventArgs e)
        {
            if (e.Column == -1)
            {
                try
                {
                    System.Threading.Thread.Sleep(100);
                }
                catch (Exception ae)
                {
                    MessageBox.Show(ae.Message);
                }
            }
        }

        /// <summary>
        /// Shows at most one list: all three are hidden first, then the one matching the new tab
        /// value 1, 2 or 3 is shown, provided the old value was not 0. A change away from value 0
        /// therefore leaves every list hidden until the next change.
        /// </summary>
        private void tab_TabChange(object sender, TabChangeEventArgs e)
        {
            if (Laden == 1) return;
            Globals.glForm1.dbiListSferen1.Visible = false;
            Globals.glForm1.dbiListSferen2.Visible = false;
            Globals.glForm1.dbiListSferen3.Visible = false;
            if ((e.OldValue != 0) && (e.NewValue == 1))
                Globals.glForm1.dbiListSferen1.Visible = true;
            if ((e.OldValue != 0) && (e.NewValue == 2))
                Globals.glForm1.dbiListSferen2.Visible = true;
            if ((e.OldValue != 0) && (e.NewValue == 3))
                Globals.glForm1.dbiListSferen3.Visible = true;
        }

        /// <summary>
        /// Rebuilds the three tab pages with titles in the configured language (Taal 1 Dutch, 2
        /// French; other values leave the titles unset) and Tags 1 to 3. It then compacts the scene
        /// store.
        /// </summary>
        public void FlapsMaken()
        {
            // Set before Tabs.Clear, Add and SelectedIndex, so that any TabChange raised during
            // the rebuild is ignored by tab_TabChange.
            Laden = 1;
            this.Tab.Tabs.Clear();
            Tab.Levels = 1;
            Tab.HotTrack = true;
            Tab.ArrowButtons = false;
            Tab.TabStyle = default(Dbi.WinControl.Tabs.enumTabStyle);
            Dbi.WinControl.Tabs.TabPage tabPage1 = new Dbi.WinControl.Tabs.TabPage();
            if (Form1.SettingsVars[0].Taal == 1) tabPage1.Title = "Uitgangen";
            if (Form1.SettingsVars[0].Taal == 2) tabPage1.Title = "Sorties";
            tabPage1.Tag = 1;
            Tab.Tabs.Add(tabPage1);
            Dbi.WinControl.Tabs.TabPage tabPage2 = new Dbi.WinControl.Tabs.TabPage();
            if (Form1.SettingsVars[0].Taal == 1) tabPage2.Title = "Sferen";
            if (Form1.SettingsVars[0].Taal == 2) tabPage2.Title = "Contextes";
            tabPage2.Tag = 2;
            Tab.Tabs.Add(tabPage2);
            Dbi.WinControl.Tabs.TabPage tabPage3 = new Dbi.WinControl.Tabs.TabPage();
            if (Form1.SettingsVars[0].Taal == 1) tabPage3.Title = "ArtSound Audio";
            if (Form1.SettingsVars[0].Taal == 2) tabPage3.Title = "Audio ArtSound";
            tabPage3.Tag = 3;
            Tab.Tabs.Add(tabPage3);
            Tab.SelectedIndex = 1;

            // Visibility is set here directly, because tab_TabChange returned early while Laden
            // was 1.
            Globals.glForm1.dbiListSferen1.Visible = true;
            Globals.glForm1.dbiListSferen2.Visible = false;
            Globals.glForm1.dbiListSferen3.Visible = false;
            Laden = 0;

            // Compacts Form1.SferenVars so that the used records are contiguous from slot 0 and
            // every free slot follows them.
            ShiftSferenVars();
        }

        /// <summary>
        /// Fills the scene chooser with 100 entries of the form "n - name", with n counting from 1.
        /// SelectedIndex 0 to 99 is the scene number that MakeSferenVars writes into Nr; for
        /// example, entry "5 - ..." has index 4.
        /// </summary>
        public void SfeerKeuzeVullen()
        {
            ComboBox cmbSfeerkeuze = Globals.glForm1.cmbSfeerkeuze;
            cmbSfeerkeuze.Items.Clear();
            // The same "n - name" text is put in cell 0 of the list 2 rows, where SfeerVullen
            // looks it up.
            for (int i = 0; i < 100; i++) cmbSfeerkeuze.Items.Add(i + 1 + " - " + Form1.DescriptionSferenVars[i].Name);
        }

        /// <summary>
        /// Builds list 1: one header per group name from GroepBerekening, holding the outputs whose
        /// group type carries that name, then headers for temp scenes, programs and max temp
        /// scenes. It leaves the list disabled; SfeerVullen enables it when a scene is loaded.
        /// </summary>
        public void ListSferen1Fill()
        {
            Globals.glForm1.dbiListSferen1.Enabled = false;
            // Must run before the loop below. It rebuilds sferenclass and, as a side effect,
            // writes default group indexes back into Form1.UitgangVars.
            GroepBerekening();

            Globals.glForm1.dbiListSferen1.Items.Clear();

            int max = 0;
            int adres = 0;
            int grouppos = 0;
            int Type = 0;
            int i;

            for(int grp = 0; grp < 240; grp++)
            {
                // A "0" entry marks the end of the used part of sferenclass, so no header is built
                // past it.
                if (sferenclass[grp].groep == "0") break;

                dbiNodeItem GList2 = new Dbi.WinControl.dbiNodeItem();
                GList2.Text = sferenclass[grp].groep;
                // grouppos indexes the rows already added to this header, so the SetCellText calls
                // can address Nodes[grouppos] right after each Add.
                grouppos = 0;

                for (i = 0; i < 18; i++)
                {
                    // Walks the 18 module entries of ConfigVars. A module's address letter minus
                    // 65 gives its block of 12 slots in UitgangVars; for example, Adres 'C' (67)
                    // gives adres 2 and slots 24 to 35.
                    adres = Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65;
                    // '*' marks an entry with no module. adres is computed above even for such
                    // entries, but it is used only inside this test.
                    if (Form1.ConfigVars[i].Adres != Convert.ToChar("*"))
                    {
                        // Sets how many outputs each module type lists; types 3 and 8 list none.
                        // GroepBerekening repeats this table, and the two copies must agree, or
                        // groups get created for outputs that are never listed, or outputs are
                        // listed under groups that were never created.
                        switch (Form1.ConfigVars[i].Type)
                        {
                            case 0:
                                max = 12;
                                break;
                            case 1:
                                max = 4;
                                break;
                            case 2:
                                max = 9;
                                break;
                            case 3:
                                max = 0;
                                break;
                            case 4:
                                max = 12;
                                break;
                            case 5:
                                max = 12;
                                break;
                            case 6:
                                max = 4;
                                break;
                            case 7:
                                max = 1;
                                break;
                            case 8:
                                max = 0;
                                break;
                            case 11:
                                max = 8;
                                break;
                        }

                        for(int j = 0; j < max; j++)
                        {
                            try
                            {
                                // An output joins this header when the name of its group type
                                // entry equals the header text; any other output waits for its own
                                // header. Index errors, such as a group index beyond
                                // GroepTypeVars, drop just that output through the empty catch.
                                if (Form1.GroepTypeVars[(int)Form1.UitgangVars[adres * 12 + j].Groep].Groep == sferenclass[grp].groep)
                                {
                                    GList2.Nodes.Add(Form1.UitgangVars[adres * 12 + j].Omschrijving);
                                    // Cells 1, 2, 3, 5, 7 and 9 start at "0". The text cells 4, 6,
                                    // 8 and 10 (value, on delay, off delay, light level) stay
                                    // blank until SfeerVullen or a Set method fills them.
                                    GList2.Nodes[grouppos].SetCellText(1, "0");
                                    GList2.Nodes[grouppos].SetCellText(2, "0");
                                    GList2.Nodes[grouppos].SetCellText(3, "0");
                                    GList2.Nodes[grouppos].SetCellText(5, "0");
                                    GList2.Nodes[grouppos].SetCellText(7, "0");
                                    GList2.Nodes[grouppos].SetCellText(9, "0");
                                    // The Tag is seven characters: the two-digit character code of
                                    // the module address, the three-digit output index and the
                                    // two-digit module type, later cut with Substring(0,2), (2,3)
                                    // and (5,2). Example: address 'B' (66), j 3 and type 1 give
                                    // "66" + "003" + "01" = "6600301". The +1000 and +100 zero-pad
                                    // the numbers: 1003 gives "003" and 101 gives "01".
                                    GList2.Nodes[grouppos].Tag = Convert.ToInt32(Form1.ConfigVars[i].Adres).ToString() + Convert.ToString(j + 1000).Substring(1, 3) + Convert.ToString(Form1.ConfigVars[i].Type + 100).Substring(1, 2);
                                    grouppos++;
                                }
                            }
                            catch { }
                        }
                    }
                }

                // The temp scene header lists one row for each number 0 to 39 that at least one
                // TempsferenVars entry uses. The break stops a number from being listed twice when
                // several entries share it.
                if (sferenclass[grp].groep == Taal.Tempsferen)
                {
                    grouppos = 0;
                    for (i = 0; i < 40; i++)
                    {
                        for (int j = 0; j < 40; j++)
                        {
                            if (Form1.TempsferenVars[j].Nr == i)
                            {
                                // The row text is "n - name" with n = number + 1, the exact text
                                // SfeerVullen builds when it looks for this row.
                                GList2.Nodes.Add(i + 1 + " - " + Form1.DescriptionTempsferenVars[i].Name);
                                GList2.Nodes[grouppos].SetCellText(1, "0");
                                GList2.Nodes[grouppos].SetCellText(2, "0");
                                GList2.Nodes[grouppos].SetCellText(3, "0");
                                GList2.Nodes[grouppos].SetCellText(5, "0");
                                GList2.Nodes[grouppos].SetCellText(7, "0");
                                GList2.Nodes[grouppos].SetCellText(9, "0");
                                // The Tag is "84" + the three-digit number + "13"; for example,
                                // number 7 gives "8400713". MakeSferenVars stores 84 as Adres and
                                // the number as Uitgang, and type 13 puts the row among those
                                // whose Actie comes straight from columns 1 to 3.
                                GList2.Nodes[grouppos].Tag = 84.ToString() + Convert.ToString(i + 1000).Substring(1, 3) + 13.ToString();
                                grouppos++;
                                break;
                            }
                        }
                    }
                }

                // Programs follow the same pattern: numbers 0 to 99 are looked up among 255
                // ProgVars entries, and each number used gets a row with Tag "87" + number + "14".
                if (sferenclass[grp].groep == Taal.Programmaties)
                {
                    grouppos = 0;
                    for (i = 0; i < 100; i++)
                    {
                        for (int j = 0; j < 255; j++)
                        {
                            if (Form1.ProgVars[j].Nr == i)
                            {
                                GList2.Nodes.Add((i + 1) + " - " + Form1.DescriptionProgVars[i].Name);
                                GList2.Nodes[grouppos].SetCellText(1, "0");
                                GList2.Nodes[grouppos].SetCellText(2, "0");
                                GList2.Nodes[grouppos].SetCellText(3, "0");
                                GList2.Nodes[grouppos].SetCellText(5, "0");
                                GList2.Nodes[grouppos].SetCellText(7, "0");
                                GList2.Nodes[grouppos].SetCellText(9, "0");
                                GList2.Nodes[grouppos].Tag = 87.ToString() + Convert.ToString(i + 1000).Substring(1, 3) + 14.ToString();
                                grouppos++;
                                break;
                            }
                        }
                    }
                }

                // Max temp scenes: numbers 0 to 95 are looked up among 96 entries, with Tag "85" +
                // number + "16". The outer ToString on the tag leaves the string unchanged.
                if (sferenclass[grp].groep == Taal.MaxTempsferen)
                {
                    grouppos = 0;
                    for (i = 0; i < 96; i++)
                    {
                        for (int j = 0; j < 96; j++)
                        {
                            if (Form1.MaxTempsferenVars[j].Nr == i)
                            {
                                GList2.Nodes.Add(i + 1 + " - " + Form1.DescriptionMaxTempsferenVars[i].Name);
                                GList2.Nodes[grouppos].SetCellText(1, "0");
                                GList2.Nodes[grouppos].SetCellText(2, "0");
                                GList2.Nodes[grouppos].SetCellText(3, "0");
                                GList2.Nodes[grouppos].SetCellText(5, "0");
                                GList2.Nodes[grouppos].SetCellText(7, "0");
                                GList2.Nodes[grouppos].SetCellText(9, "0");
                                GList2.Nodes[grouppos].Tag = (85.ToString() + Convert.ToString(i + 1000).Substring(1, 3) + 16.ToString()).ToString();
                                grouppos++;
                                break;
                            }
                        }
                    }
                }
                
                // The group row is flagged as a header; the list 3 double-click handler tests this
                // flag to skip header rows. The header is expanded and shown dark red and bold,
                // and SfeerVullen switches it to green when the loaded scene uses it.
                int x = Globals.glForm1.dbiListSferen1.Items.Add(GList2);
                Globals.glForm1.dbiListSferen1.Items[x].Header = true;
                Globals.glForm1.dbiListSferen1.Items[x].Expand();
                Globals.glForm1.dbiListSferen1.Items[x].ForeColor = Color.DarkRed;
                Font newFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
                Globals.glForm1.dbiListSferen1.Items[x].Font = newFont;
            }
            Globals.glForm1.dbiListSferen1.Columns[0].Sortable = true;
        }

        /// <summary>
        /// Builds list 2 as one header with 100 rows. The row index is the scene number, the text
        /// is "n - name" and the Tag is "83" + number + "12". Cells 1, 2 and 4 are check cells;
        /// cells 3 and 5 carry the on-delay and light-level text. Other code addresses this header
        /// as Items[0], so the list must hold just this header.
        /// </summary>
        public void ListSferen2Fill()
        {
            Globals.glForm1.dbiListSferen2.Enabled = false;
            Globals.glForm1.dbiListSferen2.Items.Clear();
            dbiNodeItem GList2 = new Dbi.WinControl.dbiNodeItem();
            GList2.Text = Taal.Sferen;
            for (int i = 0; i < 100; i++)
            {
                GList2.Nodes.Add((i+1).ToString() + " - " + Form1.DescriptionSferenVars[i].Name);
                GList2.Nodes[i].SetCellText(1, "0");
                GList2.Nodes[i].SetCellText(2, "0");
                GList2.Nodes[i].SetCellText(4, "0");
                // Example: scene index 12 gives "8301212", which MakeSferenVars turns into Adres
                // 83 and Uitgang 12.
                GList2.Nodes[i].Tag = 83.ToString() + Convert.ToString(i + 1000).Substring(1, 3) + 12.ToString();
            }

            int x = Globals.glForm1.dbiListSferen2.Items.Add(GList2);
            Globals.glForm1.dbiListSferen2.Items[x].Header = true;
            Globals.glForm1.dbiListSferen2.Items[x].Expand();
            Globals.glForm1.dbiListSferen2.Items[x].ForeColor = Color.DarkRed;
            Font newFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
            Globals.glForm1.dbiListSferen2.Items[x].Font = newFont;
        }

        /// <summary>
        /// Refreshes only the displayed names, in the same "n - name" form as ListSferen2Fill, so
        /// that SfeerVullen still finds these rows by their text.
        /// </summary>
        public void ListSferen2FillNamen()
        {
            // Assumes ListSferen2Fill has already built Items[0] with 100 rows. Only cell 0 is
            // rewritten, so the ticks and values in the other cells stay.
            for (int i = 0; i < 100; i++)
            {
                Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].SetCellText(0, (i + 1).ToString() + " - " + Form1.DescriptionSferenVars[i].Name);
            }
        }

        /// <summary>
        /// Builds list 3 as one header with four rows named from ArtSoundVars[0..3]. Each Tag is
        /// "A", the row index and "15", for example "A215", and MakeSferenVars reads character 1 to
        /// form address 160 + index. Cells 1 and 2 start at "0"; cell 3 receives the volume and
        /// cell 4 the preset once they are set.
        /// </summary>
        public void ListSferen3Fill()
        {
            Globals.glForm1.dbiListSferen3.Enabled = false;
            Globals.glForm1.dbiListSferen3.Items.Clear();

            dbiNodeItem GList2 = new Dbi.WinControl.dbiNodeItem();
            GList2.Text = Taal.ArtSound;
            for (int i = 0; i < 4; i++)
            {
                GList2.Nodes.Add(Form1.ArtSoundVars[i].Name);
                GList2.Nodes[i].SetCellText(1, "0");
                GList2.Nodes[i].SetCellText(2, "0");
                GList2.Nodes[i].Tag = (Convert.ToString("A" + i) + 15.ToString());
            }

            int x = Globals.glForm1.dbiListSferen3.Items.Add(GList2);
            Globals.glForm1.dbiListSferen3.Items[x].Header = true;
            Globals.glForm1.dbiListSferen3.Items[x].Expand();
            Globals.glForm1.dbiListSferen3.Items[x].ForeColor = Color.DarkRed;
            Font newFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
            Globals.glForm1.dbiListSferen3.Items[x].Font = newFont;
        }

        /// <summary>
        /// Rebuilds sferenclass from scratch. It starts with 240 "0" slots, adds one name for each
        /// distinct group used by a listed output, and then adds the three fixed names for temp
        /// scenes, programs and max temp scenes, which therefore follow the output groups in list
        /// 1.
        /// </summary>
        private void GroepBerekening()
        {
            sferenclass.Clear();
            SferenClass sfc;
            for (int i = 0; i < 240; i++)
            {
                sfc = new SferenClass();
                sfc.groep = "0";
                sferenclass.Add(sfc);
            }

            int max = 0;
            int adres;
            for (int i = 0; i < 18; i++)
            {
                adres = Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65;

                if (Form1.ConfigVars[i].Adres != Convert.ToChar("*"))
                {
                    switch (Form1.ConfigVars[i].Type)
                    {
                        case 0:
                            max = 12;
                            break;
                        case 1:
                            max = 4;
                            break;
                        case 2:
                            max = 9;
                            break;
                        case 3:
                            max = 0;
                            break;
                        case 4:
                            max = 12;
                            break;
                        case 5:
                            max = 12;
                            break;
                        case 6:
                            max = 4;
                            break;
                        case 7:
                            max = 1;
                            break;
                        case 8:
                            max = 0;
                            break;
                        case 11:
                            max = 8;
                            break;
                    }

                    for (int j = 0; j < max; j++)
                    {
                        // An output with group 0 gets the default group of its module type, entry
                        // Type * 20 of GroepTypeVars, and that index is written back into
                        // UitgangVars, where ListSferen1Fill and SfeerVullen read it. Example: a
                        // type 2 output with Groep 0 takes its name from GroepTypeVars[40] and its
                        // Groep becomes 40. For type 0 the default index is 0 itself, so the value
                        // stays 0.
                        if (Form1.UitgangVars[adres * 12 + j].Groep == 0)
                        {
                            GroepAdd(Form1.GroepTypeVars[Form1.UitgangVars[adres * 12 + j].Groep + (Form1.ConfigVars[i].Type * 20)].Groep);
                            Form1.UitgangVars[adres * 12 + j].Groep = Convert.ToByte(Form1.ConfigVars[i].Type * 20);
                        }

                        // Runs after the block above, so an output that was just reassigned adds
                        // the same name a second time; GroepAdd ignores the duplicate. If the
                        // index is out of range, the exception is swallowed and this output adds
                        // no name.
                        if (Form1.UitgangVars[adres * 12 + j].Groep != 0)
                        {
                            try
                            {
                                GroepAdd(Form1.GroepTypeVars[Form1.UitgangVars[adres * 12 + j].Groep].Groep);
                            }
                            catch { }
                        }
                    }
                }
            }

            // Added after all outputs, so these three headers come last in list 1 unless an output
            // group already uses the same name.
            GroepAdd(Taal.Tempsferen);
            GroepAdd(Taal.Programmaties);
            GroepAdd(Taal.MaxTempsferen);
        }

        /// <summary>
        /// Adds gr at the first "0" slot of sferenclass unless gr is already present, which keeps
        /// the used slots contiguous and free of duplicates. If all 240 slots are used and gr is
        /// new, n ends at 239 and the name in that last slot is overwritten.
        /// </summary>
        private void GroepAdd(String gr)
        {
            int n = 0;
            if (sferenclass[0].groep == "0")
            {
                sferenclass[0].groep = gr;
            }
            else
            {
                for (int i = 0; i < 240; i++)
                {
                    n = i;
                    if (sferenclass[i].groep == gr) return;
                    if (sferenclass[i].groep == "0") break;
                }
                
                sferenclass[n].groep = gr;
            }
        }

        //scanning all groups and items when activating
        public void SfeerVullen(int sfeernr)
        {
            // Paints one scene's records onto the three lists. Every row is cleared and every
            // header collapsed and turned dark red; then each SferenVars entry with this Nr is
            // matched to a row by header text and row text and filled, and each header searched is
            // expanded and turned green. An exception is shown in a message box and stops the
            // painting at that point.
            int adres;
            string omschr = "";
            string groep;
            int type = 0; // type = artikel-type
            // sfeernr is the chooser index; -1 (nothing chosen) leaves the lists untouched.
            if(sfeernr == -1) return;

            try
            {
                // Enabling the lists here undoes the disabled state that the Fill methods leave,
                // so the lists stay unusable until a scene has been loaded.
                Globals.glForm1.dbiListSferen1.Enabled = true;
                Globals.glForm1.dbiListSferen2.Enabled = true;
                Globals.glForm1.dbiListSferen3.Enabled = true;

                SfeerItemsWissen();

                for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
                {
                    Globals.glForm1.dbiListSferen1.Items[i].Collapse();
                    Globals.glForm1.dbiListSferen1.Items[i].ForeColor = Color.DarkRed;
                }

                for (int i = 0; i < Globals.glForm1.dbiListSferen2.Items.Count; i++)
                {
                    Globals.glForm1.dbiListSferen2.Items[i].Collapse();
                    Globals.glForm1.dbiListSferen2.Items[i].ForeColor = Color.DarkRed;
                }

                for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
                {
                    Globals.glForm1.dbiListSferen3.Items[i].Collapse();
                    Globals.glForm1.dbiListSferen3.Items[i].ForeColor = Color.DarkRed;
                }

                // Cleared here and ticked again only when the scene has its Adres 0 marker record.
                Globals.glForm1.chbTimers.Checked = false;

                // Scans all 511 slots rather than stopping at the first free one, so records
                // placed after a gap are still found.
                for (int i = 0; i < 511; i++)
                {
                    if (Form1.SferenVars[i].Nr == sfeernr)
                    {
                        if (Form1.SferenVars[i].Adres == 0)
                        {
                            // Adres 0 is the timer marker that MakeSferenVars writes when
                            // chbTimers is ticked; it has no row in any list.
                            Globals.glForm1.chbTimers.Checked = true;
                        }
                        else if (Form1.SferenVars[i].Adres != 83 && Form1.SferenVars[i].Adres != 84 && Form1.SferenVars[i].Adres != 87 && Form1.SferenVars[i].Adres != 85 && Form1.SferenVars[i].Adres != 160 && Form1.SferenVars[i].Adres != 161 && Form1.SferenVars[i].Adres != 162 && Form1.SferenVars[i].Adres != 163) // Sfeer binnen sfeer en tempsferen als groepen beschikbaar
                        {
                            // Any other address outside the special codes is a module letter code:
                            // (code - 65) * 12 + output gives the UitgangVars slot, matching the
                            // Tag layout. Example: Adres 66 and Uitgang 3 give (66 - 65) * 12 + 3
                            // = 15. Group 255 maps to the header name "-".
                            adres = (Form1.SferenVars[i].Adres - 65) * 12 + Form1.SferenVars[i].Uitgang;
                            omschr = Form1.UitgangVars[adres].Omschrijving;
                            if (Form1.UitgangVars[adres].Groep == 255) groep = "-";
                            else groep = Form1.GroepTypeVars[Form1.UitgangVars[adres].Groep].Groep;

                            // Takes the type of the module entry with the same address code;
                            // Sfeer1RegelVullen needs it to format column 4. When several entries
                            // match, the last one wins.
                            for (int i2 = 0; i2 < 18; i2++)
                            {
                                if (Form1.ConfigVars[i2].Adres == Form1.SferenVars[i].Adres) type = Form1.ConfigVars[i2].Type;
                            }

                            // Rows are found by their displayed description, not by their Tag.
                            // Every row in the group with that text is filled, since this loop has
                            // no break.
                            for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items.Count; j++)
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[j].Text == groep)
                                {
                                    for (int k = 0; k < Globals.glForm1.dbiListSferen1.Items[j].Nodes.Count; k++)
                                    {
                                        if (Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].GetCellText(0) == omschr) Sfeer1RegelVullen(i, j, k, type);
                                    }

                                    Globals.glForm1.dbiListSferen1.Items[j].Expand();
                                    Globals.glForm1.dbiListSferen1.Items[j].ForeColor = Color.Green;
                                }
                            }
                        }
                        else if (Form1.SferenVars[i].Adres == 83)  // Sfeer binnen sferen
                        {
                            // Rebuilds the "n - name" text that ListSferen2Fill and
                            // ListSferen2FillNamen put in cell 0; if either format changed, scenes
                            // within a scene would no longer be found.
                            omschr = (Form1.SferenVars[i].Uitgang + 1) + " - " + Form1.DescriptionSferenVars[Form1.SferenVars[i].Uitgang].Name;
                            groep = Taal.Sferen;

                            // Looks only in the single list 2 header and fills the first row whose
                            // text matches.
                            for (int k = 0; k < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; k++)
                            {
                                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[k].GetCellText(0) == omschr)
                                {
                                    Sfeer2RegelVullen(i, 0, k);
                                    break;
                                }
                            }

                            // The header is expanded and turned green even when no row matched.
                            Globals.glForm1.dbiListSferen2.Items[0].Expand();
                            Globals.glForm1.dbiListSferen2.Items[0].ForeColor = Color.Green;
                        }
                        else if (Form1.SferenVars[i].Adres == 84)  // Sfeer binnen tempsferen
                        {
                            omschr = (Form1.SferenVars[i].Uitgang + 1) + " - " + Form1.DescriptionTempsferenVars[Form1.SferenVars[i].Uitgang].Name;
                            groep = Taal.Tempsferen;
                            // Type 99 matches none of the types that Sfeer1RegelVullen formats, so
                            // column 4 stays empty for these rows.
                            type = 99;

                            for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items.Count; j++)
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[j].Text == groep)
                                {
                                    for (int k = 0; k < Globals.glForm1.dbiListSferen1.Items[j].Nodes.Count; k++)
                                    {
                                        if (Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].GetCellText(0) == omschr)
                                        {
                                            Sfeer1RegelVullen(i, j, k, type);
                                            break;
                                        }
                                    }

                                    Globals.glForm1.dbiListSferen1.Items[j].Expand();
                                    Globals.glForm1.dbiListSferen1.Items[j].ForeColor = Color.Green;
                                }
                            }
                        }
                        else if (Form1.SferenVars[i].Adres == 87)  // Sfeer binnen Programmatie
                        {
                            // Programs are matched the same way, using the row text built in
                            // ListSferen1Fill.
                            omschr = (Form1.SferenVars[i].Uitgang + 1) + " - " + Form1.DescriptionProgVars[Form1.SferenVars[i].Uitgang].Name;
                            groep = Taal.Programmaties;
                            type = 99;

                            for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items.Count; j++)
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[j].Text == groep)
                                {
                                    for (int k = 0; k < Globals.glForm1.dbiListSferen1.Items[j].Nodes.Count; k++)
                                    {
                                        if (Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].GetCellText(0) == omschr)
                                        {
                                            Sfeer1RegelVullen(i, j, k, type);
                                            break;
                                        }
                                    }

                                    Globals.glForm1.dbiListSferen1.Items[j].Expand();
                                    Globals.glForm1.dbiListSferen1.Items[j].ForeColor = Color.Green;
                                }
                            }
                        }
                        else if (Form1.SferenVars[i].Adres == 160 || Form1.SferenVars[i].Adres == 161 || Form1.SferenVars[i].Adres == 162 || Form1.SferenVars[i].Adres == 163)  // Sfeer binnen ArtSound
                        {
                            // Addresses 160 to 163 are the four ArtSound zones, matched to the
                            // rows named from ArtSoundVars[0..3] as in ListSferen3Fill. One zone
                            // can own up to three records (on/off, volume, preset), and each of
                            // them is painted onto the same row.
                            if (Form1.SferenVars[i].Adres == 160)
                                omschr = Form1.ArtSoundVars[0].Name;

                            if (Form1.SferenVars[i].Adres == 161)
                                omschr = Form1.ArtSoundVars[1].Name;

                            if (Form1.SferenVars[i].Adres == 162)
                                omschr = Form1.ArtSoundVars[2].Name;

                            if (Form1.SferenVars[i].Adres == 163)
                                omschr = Form1.ArtSoundVars[3].Name;

                            groep = Taal.ArtSound;

                            for (int j = 0; j < Globals.glForm1.dbiListSferen3.Items.Count; j++)
                            {
                                if (Globals.glForm1.dbiListSferen3.Items[j].Text == groep)
                                {
                                    for (int k = 0; k < Globals.glForm1.dbiListSferen3.Items[j].Nodes.Count; k++)
                                    {
                                        if (Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].GetCellText(0) == omschr)
                                        {
                                            Sfeer3RegelVullen(i, j, k);
                                            break;
                                        }
                                    }

                                    Globals.glForm1.dbiListSferen3.Items[j].Expand();
                                    Globals.glForm1.dbiListSferen3.Items[j].ForeColor = Color.Green;
                                }
                            }
                        }
                        else if (Form1.SferenVars[i].Adres == 85)  // Sfeer binnen MaxTempsfeer
                        {
                            // Max temp scenes use the same lookup as temp scenes, with their own
                            // description table.
                            omschr = (Form1.SferenVars[i].Uitgang + 1) + " - " + Form1.DescriptionMaxTempsferenVars[Form1.SferenVars[i].Uitgang].Name;
                            groep = Taal.MaxTempsferen;
                            type = 99;

                            for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items.Count; j++)
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[j].Text == groep)
                                {
                                    for (int k = 0; k < Globals.glForm1.dbiListSferen1.Items[j].Nodes.Count; k++)
                                    {
                                        if (Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].GetCellText(0) == omschr)
                                        {
                                            Sfeer1RegelVullen(i, j, k, type);
                                            break;
                                        }
                                    }

                                    Globals.glForm1.dbiListSferen1.Items[j].Expand();
                                    Globals.glForm1.dbiListSferen1.Items[j].ForeColor = Color.Green;
                                }
                            }
                        }
                    }
                }

                // Repaints once after all the cell changes made above.
                Globals.glForm1.dbiListSferen1.Refresh();
                Globals.glForm1.dbiListSferen2.Refresh();
                Globals.glForm1.dbiListSferen3.Refresh();
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }

        /// <summary>
        /// Writes one record into row k of header j in list 1. Actie picks the column: 0 ticks
        /// column 2, 1 ticks column 1, 2 ticks column 3, and values above 4 tick column 1 and carry
        /// a value shown in column 4. Actie 3 and 4 tick nothing. Delays go to columns 5 to 8 and
        /// the light level to columns 9 and 10, in the text form that MakeSferenVars parses back.
        /// </summary>
        private void Sfeer1RegelVullen(int i, int j, int k, int type)
        {
            if (Form1.SferenVars[i].Actie == 0)
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(1, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(2, "1");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(3, "0");
            }

            if (Form1.SferenVars[i].Actie == 1)
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(1, "1");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(2, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(3, "0");
            }

            if (Form1.SferenVars[i].Actie > 4)
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(1, "1");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(2, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(3, "0");
                // A percentage is shown only for types 1 and 11 and for values from 10 up, as two
                // digits: Actie 75 becomes "175".Substring(1,2), giving "75%". Values of 100 or
                // more show only their last two digits.
                if ((type == 1 || type == 11) && Form1.SferenVars[i].Actie > 9)
                    Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(4, Convert.ToString(Form1.SferenVars[i].Actie + 100).Substring(1, 2) + "%");
                if (type == 2 && Form1.SferenVars[i].Actie != 99)
                    Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(4, Convert.ToString(Form1.SferenVars[i].Actie + 100).Substring(1, 2) + "°C");
                // 99 is the reserved temperature value shown as the Taal.Basis text;
                // MakeSferenVars maps a cell starting with "Ba" back to 99.
                if (type == 2 && Form1.SferenVars[i].Actie == 99)
                    Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(4, Taal.Basis);
            }

            if (Form1.SferenVars[i].Actie == 2)
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(1, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(2, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(3, "1");
            }

            // de Timers
            if (Form1.SferenVars[i].Mon != 0 || Form1.SferenVars[i].Son != 0)
            {
                // Minutes and seconds share column 6, and when both are set the seconds text,
                // written last, wins. The text is three digits, a space and a unit: Mon 5 becomes
                // "1005".Substring(1,3) + " min", giving "005 min", which MakeSferenVars splits at
                // characters 0 to 2 and 4 to 6.
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(5, "1");
                if (Form1.SferenVars[i].Mon != 0) Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(6, Convert.ToString(Form1.SferenVars[i].Mon + 1000).Substring(1, 3) + " min");
                if (Form1.SferenVars[i].Son != 0) Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(6, Convert.ToString(Form1.SferenVars[i].Son + 1000).Substring(1, 3) + " sec");
            }
            else
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(5, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(6, "");
            }

            if (Form1.SferenVars[i].Moff != 0 || Form1.SferenVars[i].Soff != 0)
            {
                // The off delay uses the same flag-and-text layout in columns 7 and 8.
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(7, "1");
                if (Form1.SferenVars[i].Moff != 0) Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(8, Convert.ToString(Form1.SferenVars[i].Moff + 1000).Substring(1, 3) + " min");
                if (Form1.SferenVars[i].Soff != 0) Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(8, Convert.ToString(Form1.SferenVars[i].Soff + 1000).Substring(1, 3) + " sec");
            }
            else
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(7, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(8, "");
            }

            if (Form1.SferenVars[i].Ldr != 0)
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(9, "1");
                // The light level is shown as two digits and "%": Ldr 40 gives "40%".
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(10, Convert.ToString(Form1.SferenVars[i].Ldr + 100).Substring(1, 2) + "%");
            }
            else
            {
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(9, "0");
                Globals.glForm1.dbiListSferen1.Items[j].Nodes[k].SetCellText(10, "");
            }
        }

        /// <summary>
        /// Fills a list 2 row. Column 1 is ticked only for Actie 2, the value that MakeSferenVars
        /// writes for every scene-within-scene record. List 2 has just an on delay (columns 2 and
        /// 3) and a light level (columns 4 and 5), in the same text forms as list 1.
        /// </summary>
        private void Sfeer2RegelVullen(int i, int j, int k)
        {
            if (Form1.SferenVars[i].Actie == 2)
            {
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(1, "1");
            }

            // de Timers
            if (Form1.SferenVars[i].Mon != 0 || Form1.SferenVars[i].Son != 0)
            {
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(2, "1");
                if (Form1.SferenVars[i].Mon != 0) Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(3, Convert.ToString(Form1.SferenVars[i].Mon + 1000).Substring(1, 3) + " min");
                if (Form1.SferenVars[i].Son != 0) Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(3, Convert.ToString(Form1.SferenVars[i].Son + 1000).Substring(1, 3) + " sec");
            }
            else
            {
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(2, "0");
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(3, "");
            }

            if (Form1.SferenVars[i].Ldr != 0)
            {
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(4, "1");
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(5, Convert.ToString(Form1.SferenVars[i].Ldr + 100).Substring(1, 2) + "%");
            }
            else
            {
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(4, "0");
                Globals.glForm1.dbiListSferen2.Items[j].Nodes[k].SetCellText(5, "");
            }
        }

        /// <summary>
        /// Fills an ArtSound row from one record, chosen by Uitgang: 1 ticks column 1, 0 ticks
        /// column 2, and 20 puts the volume held in Actie into column 3. Uitgang 21 puts the preset
        /// into column 4 as "n - name", with the name from ArtSoundVars[Actie + 3], so preset 1
        /// reads entry 4, just after the four zone names.
        /// </summary>
        private void Sfeer3RegelVullen(int i, int j, int k)
        {
            if (Form1.SferenVars[i].Uitgang == 0)
            {
                Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].SetCellText(1, "0");
                Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].SetCellText(2, "1");
            }

            if (Form1.SferenVars[i].Uitgang == 1)
            {
                Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].SetCellText(1, "1");
                Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].SetCellText(2, "0");
            }

            if (Form1.SferenVars[i].Uitgang == 20)
                Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].SetCellText(3, Convert.ToString(Form1.SferenVars[i].Actie));

            if (Form1.SferenVars[i].Uitgang == 21)
                Globals.glForm1.dbiListSferen3.Items[j].Nodes[k].SetCellText(4, Convert.ToString(Form1.SferenVars[i].Actie) + " - " + Form1.ArtSoundVars[Form1.SferenVars[i].Actie + 3].Name);
        }

        /// <summary>
        /// Resets every row of the three lists to its empty state: check cells to "0", text cells
        /// to "" and the timers box unchecked. SferenVars is not touched, so removing a scene also
        /// needs its records freed, as WisSfeer does.
        /// </summary>
        public void SfeerItemsWissen()
        {
            Globals.glForm1.chbTimers.CheckState = CheckState.Unchecked;

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                {
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(1, "0");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(2, "0");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(3, "0");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(4, "");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(5, "0");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, "");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(7, "0");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, "");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(9, "0");
                    Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(10, "");
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();

            for (int i = 0; i < Globals.glForm1.dbiListSferen2.Items.Count; i++)
            {
                for (int j = 0; j < Globals.glForm1.dbiListSferen2.Items[i].Nodes.Count; j++)
                {
                    Globals.glForm1.dbiListSferen2.Items[i].Nodes[j].SetCellText(1, "0");
                    Globals.glForm1.dbiListSferen2.Items[i].Nodes[j].SetCellText(2, "0");
                    Globals.glForm1.dbiListSferen2.Items[i].Nodes[j].SetCellText(3, "");
                    Globals.glForm1.dbiListSferen2.Items[i].Nodes[j].SetCellText(4, "0");
                    Globals.glForm1.dbiListSferen2.Items[i].Nodes[j].SetCellText(5, "");
                }
            }
            Globals.glForm1.dbiListSferen2.Refresh();

            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
            {
                for (int j = 0; j < Globals.glForm1.dbiListSferen3.Items[i].Nodes.Count; j++)
                {
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(1, "0");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(2, "0");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(3, "");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(4, "");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(5, "0");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(6, "");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(7, "0");
                    Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(8, "");
                }
            }
            Globals.glForm1.dbiListSferen3.Refresh();
        }

        //Checks when toggling a box
        public void CheckAan(string groep_, string omschr_, string status)
        {
            // Applies a tick in the on column of list 1. In the row with this group and
            // description, columns 2 and 3 are cleared so only one action stays ticked. Status
            // character 0 "1" opens the value dialog through SetWaarde; "0" also clears the delays
            // and the light level. This method does not rewrite the scene itself.
            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(2, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(3, "0");
                            omschr_ = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text;
                            if (status.Substring(0, 1) == "1") SetWaarde(groep_, omschr_, status);
                            if (status.Substring(0, 1) == "0")
                            {
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(5, "0");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, "");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(7, "0");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, "");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(9, "0");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(10, "");
                            }
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
        }

        /// <summary>
        /// Applies a tick in column 2 of list 1. A row of module type 2 only has column 2 cleared
        /// again, and the row search in that header ends there. Other rows lose their column 1 and
        /// 3 ticks, the value and the on delay, and when status character 1 is "0" they also lose
        /// the off delay and the light level.
        /// </summary>
        public void CheckUit(string groep_, string omschr_, string status)
        {
            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            // Tag characters 5 and 6 hold the module type, so
                            // Convert.ToInt16("02") gives 2.
                            if (Convert.ToInt16(Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag).Substring(5, 2)) == 2)
                            {
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(2, "0");
                                break;
                            }

                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(1, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(3, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(4, "");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(5, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, "");
                            if (status.Substring(1, 1) == "0")
                            {
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(7, "0");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, "");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(9, "0");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(10, "");
                            }
                        }
                    }
                }
                Globals.glForm1.dbiListSferen1.Refresh();
            }
        }

        /// <summary>
        /// Applies a tick in column 3 of list 1, mirroring CheckUit: a type 2 row has column 3
        /// cleared again. Other rows lose columns 1 and 2, the value and both delays, and they lose
        /// the light level only when status character 2 is "0".
        /// </summary>
        public void CheckToggle(string groep_, string omschr_, string status)
        {
            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            if (Convert.ToInt16(Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag).Substring(5, 2)) == 2)
                            {
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(3, "0");
                                break;
                            }

                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(1, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(2, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(4, "");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(5, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, "");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(7, "0");
                            Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, "");
                            if (status.Substring(2, 1) == "0")
                            {
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(9, "0");
                                Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(10, "");
                            }
                        }
                    }
                }
                Globals.glForm1.dbiListSferen1.Refresh();
            }
        }

        //Check timed
        public void CheckAanVertraagd(string groep_, string omschr_, string status)
        {
            // On-delay tick: the dialog opens only when status characters 0 and 3 are both "1";
            // otherwise the delay flag in column 5 is cleared. A "0" in character 3 also empties
            // the delay text. Unlike CheckAan, CheckUit and CheckToggle, this method rewrites the
            // scene afterwards.
            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            if (status.Substring(0, 1) == "1" && status.Substring(3, 1) == "1") SetVertraagdAan(groep_, omschr_, status);
                            else Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(5, "0");
                            if (status.Substring(3, 1) == "0") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, "");
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
            MakeSferenVars();
        }

        /// <summary>
        /// Off-delay tick: the dialog needs status character 0 or 1 to be "1" and character 4 to be
        /// "1"; otherwise column 7 is cleared. A "0" in character 4 empties the delay text in
        /// column 8. The status string must have at least five characters.
        /// </summary>
        public void CheckUitVertraagd(string groep_, string omschr_, string status)
        {
            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            if ((status.Substring(0, 1) == "1" || status.Substring(1, 1) == "1") && status.Substring(4, 1) == "1") SetVertraagdUit(groep_, omschr_, status);
                            else Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(7, "0");
                            if (status.Substring(4, 1) == "0")Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, "");
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
            MakeSferenVars();
        }

        //Check helderheid
        public void CheckLdr(string groep_, string omschr_, string status)
        {
            // Light-level tick: the dialog needs one of status characters 0 to 2 to be "1" and
            // character 5 to be "1"; otherwise column 9 is cleared. A "0" in character 5 empties
            // column 10. The status string must have at least six characters, or Substring throws.
            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            if ((status.Substring(0, 1) == "1" || status.Substring(1, 1) == "1" || status.Substring(2, 1) == "1") && status.Substring(5, 1) == "1") SetLdr(groep_, omschr_, status);
                            else Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(9, "0");
                            if (status.Substring(5, 1) == "0") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(10, "");
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
            MakeSferenVars();
        }

        /// <summary>
        /// Keeps a scene from containing itself. The list 2 row whose Tag number (characters 2 to
        /// 4) equals the scene chosen in cmbSfeerkeuze gets its column 1 tick removed. Example:
        /// while editing index 4, row "5 - ..." has Tag "8300412", which gives 4, so the tick is
        /// removed.
        /// </summary>
        public void SfeerCheckAan(string groep_, string omschr_, string status)
        {
            ComboBox cmbSfeerkeuze = Globals.glForm1.cmbSfeerkeuze;
            for (int j = 0; j < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; j++)
            {
                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].Text == omschr_)
                {
                    if (Convert.ToInt16(Convert.ToString(Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].Tag).Substring(2, 3)) == cmbSfeerkeuze.SelectedIndex)
                        Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].SetCellText(1, "0");
                }
            }
            Globals.glForm1.dbiListSferen2.Refresh();
        }

        /// <summary>
        /// On delay for a list 2 row: status character 1 "1" opens the dialog, while "0" empties
        /// cell 3. The flag in cell 2 is left as it is.
        /// </summary>
        public void SfeerCheckAanVertraagd(string groep_, string omschr_, string status)
        {
            for (int j = 0; j < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; j++)
            {
                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].Text == omschr_)
                {
                    if (status.Substring(1, 1) == "1") SetSfeerVertraagdAan(groep_, omschr_, status);
                    if (status.Substring(1, 1) == "0") Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].SetCellText(3, "");
                }
            }
            Globals.glForm1.dbiListSferen2.Refresh();
        }

        /// <summary>
        /// Light level for a list 2 row, read from status character 2; "0" empties cell 5.
        /// </summary>
        public void SfeerCheckLdr(string groep_, string omschr_, string status)
        {
            for (int j = 0; j < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; j++)
            {
                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].Text == omschr_)
                {
                    if (status.Substring(2, 1) == "1") SetSfeerLdr(groep_, omschr_, status);
                    if (status.Substring(2, 1) == "0") Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].SetCellText(5, "");
                }
            }
            Globals.glForm1.dbiListSferen2.Refresh();
        }

        /// <summary>
        /// Applies the on tick of an ArtSound row. Column 2 is cleared so on and off exclude each
        /// other, and when status character 0 is "0" the volume, the preset and cells 5 to 8 are
        /// emptied too.
        /// </summary>
        public void AudioCheckAan(string groep_, string omschr_, string status)
        {
            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen3.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen3.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].Text == omschr_)
                        {
                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(2, "0");

                            omschr_ = Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].Text;
                            if (status.Substring(0, 1) == "0")
                            {
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(3, "");
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(4, "");
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(5, "0");
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(6, "");
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(7, "0");
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(8, "");
                            }
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen3.Refresh();
        }

        /// <summary>
        /// Applies the off tick of an ArtSound row: it clears column 1, the volume, the preset and
        /// cells 5 and 6. Cells 7 and 8 are cleared only when status character 1 is "0".
        /// </summary>
        public void AudioCheckUit(string groep_, string omschr_, string status)
        {
            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen3.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen3.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].Text == omschr_)
                        {
                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(1, "0");
                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(3, "");
                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(4, "");
                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(5, "0");
                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(6, "");
                            if (status.Substring(1, 1) == "0")
                            {
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(7, "0");
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(8, "");
                            }
                        }
                    }
                }
                Globals.glForm1.dbiListSferen3.Refresh();
            }
        }

        ////dimmer ==> waarde custum
        public void SetWaarde(string groep_, string omschr_, string status)
        {
            // Opens the SfeerWaarde dialog for the value of a list 1 row. Mode 1 (percentage) is
            // used for type 01 rows and for type 11 rows with an output index below 4, mode 2
            // (temperature) for type 02 rows. The current cell 4 text, cut to two characters, is
            // passed in as the starting value. The answer arrives in Globals.sfeerkombo1.
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            // Dim value
                            if (Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag).Substring(5, 2) == "01"
                                || Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag).Substring(5, 2) == "11" && Convert.ToInt16(Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag).Substring(2, 3)) < 4)
                            {
                                // In the test above && binds tighter than ||, so it reads as: type
                                // 01, or type 11 with an index below 4. Example: Tag "6500211" is
                                // type 11 with index 2, so the dialog opens; "6500511" has index 5
                                // and is skipped.
                                s1 = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(0);
                                h = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4);
                                if (h == "")
                                {
                                    if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(1, "", "Dim waarde voor:", s1, "Percentage (%):", "");
                                    if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(1, "", "Valeur dim pour:", s1, "Pourcentage (%):", "");
                                }
                                // An existing value such as "75%" is passed as "75"; the cell text
                                // needs at least two characters here.
                                if (h != "")
                                {
                                    if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(1, h.Substring(0, 2), "Dim waarde voor:", s1, "Percentage (%):", "");
                                    if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(1, h.Substring(0, 2), "Valeur dim pour:", s1, "Pourcentage (%):", "");
                                }
                                // The dialog is modal, so the code below runs after it closes and
                                // reads whatever SfeerWaarde left in Globals.sfeerkombo1.
                                sw.ShowDialog();
                                // An empty answer unticks the on column, so MakeSferenVars does
                                // not meet a ticked value row with an empty column 4.
                                if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(4, Globals.sfeerkombo1);
                                else Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(1, "0");
                            }

                            // Temperatuur
                            if (Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag).Substring(5, 2) == "02")
                            {
                                s1 = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(0);
                                h = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4);
                                if (h == "")
                                {
                                    if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(2, "", "Temperatuur voor:", s1, "Temperatuur (°C) :", "");
                                    if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(2, "", "Température pour:", s1, "Température (°C) :", "");
                                }
                                if (h != "")
                                {
                                    if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(2, h.Substring(0, 2), "Temperatuur voor:", s1, "Temperatuur (°C) :", "");
                                    if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(2, h.Substring(0, 2), "Température pour:", s1, "Température (°C) :", "");
                                }
                                sw.ShowDialog();
                                if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(4, Globals.sfeerkombo1);
                                else Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(1, "0");
                            }
                        }
                    }
                }
            }

            Globals.glForm1.dbiListSferen1.Refresh();
        }

        ////timer on
        public void SetVertraagdAan(string groep_, string omschr_, string status)
        {
            // Asks for the on delay of a list 1 row with dialog mode 90, prefilled with the first
            // seven characters of column 6 (the whole "005 min" text). The answer is taken from
            // sfeerkombo1, or from sfeerkombo2 when that is empty, and MakeSferenVars later parses
            // it as three digits, a space and "min" or "sec". If both are empty, column 6 stays as
            // it was.
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            s1 = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(0);
                            h = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6);
                            if (h == "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AanUitVullen(90, "", "Vertraagd AAN voor:", s1, "Tijd (min):", "Tijd (sec)");
                                if (Form1.SettingsVars[0].Taal == 2) sw.AanUitVullen(90, "", "Retardé ON pour:", s1, "Temps (min):", "Temps (sec)");
                            }
                            if (h != "")
                            {
                                // An existing delay text must have at least seven characters here.
                                if (Form1.SettingsVars[0].Taal == 1) sw.AanUitVullen(90, h.Substring(0, 7), "Vertraagd AAN voor:", s1, "Tijd (min):", "Tijd (sec)");
                                if (Form1.SettingsVars[0].Taal == 2) sw.AanUitVullen(90, h.Substring(0, 7), "Retardé ON pour:", s1, "Temps (min):", "Temps (sec)");
                            }
                            sw.ShowDialog();
                            if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, Globals.sfeerkombo1);
                            else if (Globals.sfeerkombo2 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(6, Globals.sfeerkombo2);
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
        }

        ////timer off
        public void SetVertraagdUit(string groep_, string omschr_, string status)
        {
            // Same as SetVertraagdAan, for the off delay in column 8.
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            s1 = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(0);
                            h = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8);
                            if (h == "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AanUitVullen(90, "", "Vertraagd UIT voor:", s1, "Tijd (min):", "Tijd (sec)");
                                if (Form1.SettingsVars[0].Taal == 2) sw.AanUitVullen(90, "", "Retardé OFF pour:", s1, "Temps (min):", "Temps (sec)");
                            }
                            if (h != "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AanUitVullen(90, h.Substring(0, 7), "Vertraagd UIT voor:", s1, "Tijd (min):", "Tijd (sec)");
                                if (Form1.SettingsVars[0].Taal == 2) sw.AanUitVullen(90, h.Substring(0, 7), "Retardé OFF voor:", s1, "Temps (min):", "Temps (sec)");
                            }
                            sw.ShowDialog();
                            if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, Globals.sfeerkombo1);
                            else if (Globals.sfeerkombo2 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(8, Globals.sfeerkombo2);
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
        }

        ////helderheid
        public void SetLdr(string groep_, string omschr_, string status)
        {
            // Light-level dialog in mode 91, prefilled with the two digits of column 10 ("40" from
            // "40%"). Only sfeerkombo1 is read, and an empty answer leaves column 10 unchanged.
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen1.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text == omschr_)
                        {
                            s1 = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(0);
                            h = Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(10);
                            if (h == "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(91, "", "Lichtsterkte voor:", s1, "Lichtsterkte (%):", "");
                                if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(91, "", "Luminosité pour:", s1, "Luminosité (%):", "");
                            }
                            if (h != "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(91, h.Substring(0, 2), "Lichtsterkte voor", s1, "Lichtsterkte (%):", "");
                                if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(91, h.Substring(0, 2), "Luminosité pour", s1, "Luminosité (%):", "");
                            }
                            sw.ShowDialog();
                            if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].SetCellText(10, Globals.sfeerkombo1);
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen1.Refresh();
        }

        /// <summary>
        /// List 2 version of SetVertraagdAan; it reads and writes cell 3 of the matching row under
        /// Items[0].
        /// </summary>
        public void SetSfeerVertraagdAan(string groep_, string omschr_, string status)
        {
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int j = 0; j < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; j++)
            {
                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].Text == omschr_)
                {
                    s1 = Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].GetCellText(0);
                    h = Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].GetCellText(3);
                    if (h == "")
                    {
                        if (Form1.SettingsVars[0].Taal == 1) sw.AanUitVullen(90, "", "Vertraagd AAN voor:", s1, "Tijd (min):", "Tijd (sec)");
                        if (Form1.SettingsVars[0].Taal == 2) sw.AanUitVullen(90, "", "Retardé ON pour:", s1, "Temps (min):", "Temps (sec)");
                    }
                    if (h != "")
                    {
                        if (Form1.SettingsVars[0].Taal == 1) sw.AanUitVullen(90, h.Substring(0, 7), "Vertraagd AAN voor:", s1, "Tijd (min):", "Tijd (sec)");
                        if (Form1.SettingsVars[0].Taal == 2) sw.AanUitVullen(90, h.Substring(0, 7), "Retardé ON pour:", s1, "Temps (min):", "Temps (sec)");
                    }
                    sw.ShowDialog();
                    if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].SetCellText(3, Globals.sfeerkombo1);
                    else if (Globals.sfeerkombo2 != "") Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].SetCellText(3, Globals.sfeerkombo2);
                }
            }
            Globals.glForm1.dbiListSferen2.Refresh();
        }

        /// <summary>
        /// List 2 version of SetLdr, working on cell 5.
        /// </summary>
        public void SetSfeerLdr(string groep_, string omschr_, string status)
        {
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int j = 0; j < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; j++)
            {
                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].Text == omschr_)
                {
                    s1 = Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].GetCellText(0);
                    h = Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].GetCellText(5);
                    if (h == "")
                    {
                        if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(91, "", "Lichtsterkte voor:", s1, "Lichtsterkte (%):", "");
                        if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(91, "", "Luminosité pour:", s1, "Luminosité (%):", "");
                    }
                    if (h != "")
                    {
                        if (Form1.SettingsVars[0].Taal == 1) sw.WaardeVullen(91, h.Substring(0, 2), "Lichtsterkte voor:", s1, "Lichtsterkte (%):", "");
                        if (Form1.SettingsVars[0].Taal == 2) sw.WaardeVullen(91, h.Substring(0, 2), "Luminosité pour:", s1, "Luminosité (%):", "");
                    }
                    sw.ShowDialog();
                    if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen2.Items[0].Nodes[j].SetCellText(5, Globals.sfeerkombo1);
                }
            }
            Globals.glForm1.dbiListSferen2.Refresh();
        }

        /// <summary>
        /// Volume dialog in mode 92, prefilled with the whole column 3 text. A non-empty answer is
        /// written to column 3. MakeSferenVars converts a non-empty column 3 with Convert.ToByte,
        /// so the text must be a number from 0 to 255.
        /// </summary>
        public void SetAudioVolume(string groep_, string omschr_, string status)
        {
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen3.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen3.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].Text == omschr_)
                        {
                            s1 = Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].GetCellText(0);
                            h = Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].GetCellText(3);
                            if (h == "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AudioVullen(92, "", "Volume voor:", s1);
                                if (Form1.SettingsVars[0].Taal == 2) sw.AudioVullen(92, "", "Volume pour:", s1);
                            }
                            if (h != "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AudioVullen(92, h, "Volume voor:", s1);
                                if (Form1.SettingsVars[0].Taal == 2) sw.AudioVullen(92, h, "Volume pour:", s1);
                            }
                            sw.ShowDialog();
                            if (Globals.sfeerkombo1 != "") Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(3, Globals.sfeerkombo1);
                            // An answer of "-" was written by the line above and is replaced here
                            // by an empty cell, which means no volume record.
                            if (Globals.sfeerkombo1 == "-") Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(3, "");
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen3.Refresh();
        }

        /// <summary>
        /// Preset dialog in mode 93. The answer goes to column 4, and "-" clears it. An answer not
        /// starting with "7" is also copied into each other row, among the first four, whose preset
        /// is set, differs from the answer and does not start with "7". MakeSferenVars stores only
        /// the first character, so an answer must start with a digit.
        /// </summary>
        public void SetAudioPreset(string groep_, string omschr_, string status)
        {
            string s1;
            string h;
            SfeerWaarde sw = new SfeerWaarde();

            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
            {
                if (Globals.glForm1.dbiListSferen3.Items[i].Text == groep_)
                {
                    for (int j = 0; j < Globals.glForm1.dbiListSferen3.Items[i].Nodes.Count; j++)
                    {
                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].Text == omschr_)
                        {
                            s1 = Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].GetCellText(0);
                            h = Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].GetCellText(4);
                            if (h == "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AudioVullen(93, "", "Preset voor:", s1);
                                if (Form1.SettingsVars[0].Taal == 2) sw.AudioVullen(93, "", "Preset pour:", s1);
                            }
                            if (h != "")
                            {
                                if (Form1.SettingsVars[0].Taal == 1) sw.AudioVullen(93, h, "Preset voor:", s1);
                                if (Form1.SettingsVars[0].Taal == 2) sw.AudioVullen(93, h, "Preset pour:", s1);
                            }
                            sw.ShowDialog();
                            if (Globals.sfeerkombo1 != "")
                            {
                                Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(4, Globals.sfeerkombo1);
                                if (Globals.sfeerkombo1.Substring(0, 1) != "7" && Globals.sfeerkombo1 != "-")
                                {
                                    // Walks rows 0 to 3, the four zone rows that ListSferen3Fill
                                    // builds; fewer rows under this header would throw.
                                    for (int k = 0; k < 4; k++)
                                    {
                                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[k].GetCellText(4) != "" && Globals.glForm1.dbiListSferen3.Items[i].Nodes[k].GetCellText(4) != Globals.sfeerkombo1 && Globals.glForm1.dbiListSferen3.Items[i].Nodes[k].GetCellText(4).Substring(0, 1) != "7")
                                            Globals.glForm1.dbiListSferen3.Items[i].Nodes[k].SetCellText(4, Globals.sfeerkombo1);
                                    }
                                }
                            }
                            if (Globals.sfeerkombo1 == "-") Globals.glForm1.dbiListSferen3.Items[i].Nodes[j].SetCellText(4, "");
                        }
                    }
                }
            }
            Globals.glForm1.dbiListSferen3.Refresh();
        }

        //Storing data in SferenVars
        public void MakeSferenVars()
        {
            // Rewrites the records of the scene chosen in cmbSfeerkeuze from the three lists. Its
            // old records are freed, the timer marker and one record per ticked row go into the
            // first free slots, and the store is compacted. When no slot is free it sets
            // SfeerVolzet to 1 and returns at once, so the rows after that point are not stored
            // and the store is not compacted.
            Form1.SfeerVolzet = 0;
            ComboBox cmbSfeerkeuze = Globals.glForm1.cmbSfeerkeuze;
            int MaxScene;
            String cOmschr;

            MaxScene = 0;

            // With no scene chosen, nothing is freed or written and SfeerVolzet stays 0.
            if (cmbSfeerkeuze.SelectedIndex == -1) return;
            Form1.EditVars[4].Max = 1;
            Form1.EditVars[4].File = 1;

            // Frees every record of this scene first, so rows that are no longer ticked disappear.
            // The new records then reuse the lowest free slots.
            for (int i = 0; i < 511; i++)
            {
                if (Form1.SferenVars[i].Nr == cmbSfeerkeuze.SelectedIndex) WisRegel(i);
            }

            //zoek het eerste lege veld
            for (int i = 0; i < 511; i++)
            {
                // Nr 255 marks a free slot, the value WisRegel leaves.
                if (Form1.SferenVars[i].Nr == 255)
                {
                    MaxScene = i;
                    break;
                }
            }

            // The timer box is stored as a record with Adres 0 and every other field 0;
            // SfeerVullen ticks the box again when it meets this record.
            if (Globals.glForm1.chbTimers.CheckState == CheckState.Checked)
            {
                Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                Form1.SferenVars[MaxScene].Adres = 0;
                Form1.SferenVars[MaxScene].Uitgang = 0;
                Form1.SferenVars[MaxScene].Actie = 0;
                Form1.SferenVars[MaxScene].Mon = 0;
                Form1.SferenVars[MaxScene].Moff = 0;
                Form1.SferenVars[MaxScene].Son = 0;
                Form1.SferenVars[MaxScene].Soff = 0;
                Form1.SferenVars[MaxScene].Ldr = 0;
                Form1.SferenVars[MaxScene]._10 = 0;
                Form1.SferenVars[MaxScene]._11 = 0;
                Form1.SferenVars[MaxScene]._12 = 0; ;
                Form1.SferenVars[MaxScene]._13 = 0;
                Form1.SferenVars[MaxScene]._14 = 0;
                Form1.SferenVars[MaxScene]._15 = 0;
                Form1.SferenVars[MaxScene]._16 = 0;
            }

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                {
                    // The first free slot is looked up again for every row, ticked or not, because
                    // the previous row may have just used it. MaxScene stays 511 only when all 511
                    // slots are in use.
                    MaxScene = 511;
                    for (int i2 = 0; i2 < 511; i2++)
                    {
                        if (Form1.SferenVars[i2].Nr == 255)
                        {
                            MaxScene = i2;
                        }
                        if (MaxScene != 511) break;
                    }

                    // Full store: flags SfeerVolzet for sferen3_CheckClick and stops before
                    // ShiftSferenVars.
                    if (MaxScene == 511)
                    {
                        Console.WriteLine("Sfeer Volzet = 1");
                        Form1.SfeerVolzet = 1;
                        return;
                    }

                    cOmschr = Convert.ToString(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Tag);
                    // Plain rows, whose action comes straight from columns 1 to 3: module types 00
                    // and 04 to 07, type 11 outputs from index 4 on, and the temp scene (13),
                    // program (14) and max temp scene (16) rows. && binds tighter than ||, so the
                    // index test applies to type 11 only.
                    if (cOmschr.Substring(5, 2) == "00" || cOmschr.Substring(5, 2) == "04" || cOmschr.Substring(5, 2) == "05" || cOmschr.Substring(5, 2) == "06" || cOmschr.Substring(5, 2) == "07" || cOmschr.Substring(5, 2) == "11" && Convert.ToInt32(cOmschr.Substring(2, 3)) > 3 || cOmschr.Substring(5, 2) == "13" || cOmschr.Substring(5, 2) == "14" || cOmschr.Substring(5, 2) == "16")
                    {
                        // A row with none of the three columns ticked gets no record, and the slot
                        // stays free for the next row.
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(1) == "1" || Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(2) == "1" || Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(3) == "1")
                        {
                            Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                            // Adres and Uitgang come back out of the Tag: "6600301" gives Adres 66
                            // and Uitgang 3.
                            Form1.SferenVars[MaxScene].Adres = Convert.ToByte(cOmschr.Substring(0, 2));
                            Form1.SferenVars[MaxScene].Uitgang = Convert.ToByte(cOmschr.Substring(2, 3));
                            // Column 1 gives Actie 1, column 2 gives 0 and column 3 gives 2; if
                            // several are ticked, the last test wins.
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(1) == "1") Form1.SferenVars[MaxScene].Actie = 1;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(2) == "1") Form1.SferenVars[MaxScene].Actie = 0;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(3) == "1") Form1.SferenVars[MaxScene].Actie = 2;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6) != "")
                            {
                                // The delay text is "NNN min" or "NNN sec": characters 4 to 6 pick
                                // the field and characters 0 to 2 give the count, so "030 sec"
                                // sets Son 30 and Mon 0.
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(4, 3) == "sec")
                                {
                                    Form1.SferenVars[MaxScene].Son = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Mon = 0;
                                }
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(4, 3) == "min")
                                {
                                    Form1.SferenVars[MaxScene].Mon = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Son = 0;
                                }
                            }
                            else
                            {
                                Form1.SferenVars[MaxScene].Mon = 0;
                                Form1.SferenVars[MaxScene].Son = 0;
                            }
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8) != "")
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(4, 3) == "sec")
                                {
                                    Form1.SferenVars[MaxScene].Soff = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Moff = 0;
                                }
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(4, 3) == "min")
                                {
                                    Form1.SferenVars[MaxScene].Moff = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Soff = 0;
                                }
                            }
                            else
                            {
                                Form1.SferenVars[MaxScene].Moff = 0;
                                Form1.SferenVars[MaxScene].Soff = 0;
                            }

                            // The light level "40%" gives 40 from its first two characters; an
                            // empty text gives 0.
                            Form1.SferenVars[MaxScene].Ldr = 0;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(10) != "")
                            {
                                Form1.SferenVars[MaxScene].Ldr = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(10).Substring(0, 2));
                            }

                            // _16 is 0 on stored records and 255 on free ones, as WisRegel writes
                            // it; the other spare fields keep what the slot held.
                            Form1.SferenVars[MaxScene]._16 = 0;
                        }
                    }

                    // Value rows: type 01, type 11 outputs 0 to 3, and type 02. With column 1
                    // ticked, Actie is the two-digit value in column 4 instead of 1, so "75%"
                    // gives 75, and for type 02 a text starting with "Ba" gives 99. Column 4 then
                    // needs at least two characters, or Substring throws.
                    if (cOmschr.Substring(5, 2) == "01" || cOmschr.Substring(5, 2) == "11" && Convert.ToInt32(cOmschr.Substring(2, 3)) < 4 || cOmschr.Substring(5, 2) == "02")
                    {
                        if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(1) == "1" || Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(2) == "1" || Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(3) == "1")
                        {
                            Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                            Form1.SferenVars[MaxScene].Adres = Convert.ToByte(cOmschr.Substring(0, 2));
                            Form1.SferenVars[MaxScene].Uitgang = Convert.ToByte(cOmschr.Substring(2, 3));
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(1) == "1")
                            {
                                if (cOmschr.Substring(5, 2) == "01") Form1.SferenVars[MaxScene].Actie = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4).Substring(0, 2));
                                if (cOmschr.Substring(5, 2) == "11") Form1.SferenVars[MaxScene].Actie = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4).Substring(0, 2));
                                if (cOmschr.Substring(5, 2) == "02")
                                {
                                    if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4).Substring(0, 2) == "Ba") Form1.SferenVars[MaxScene].Actie = 99;
                                    if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4).Substring(0, 2) != "Ba") Form1.SferenVars[MaxScene].Actie = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(4).Substring(0, 2));
                                }
                            }
                            // A tick in column 2 or 3 overrides the value with 0 or 2, as for
                            // plain rows.
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(2) == "1") Form1.SferenVars[MaxScene].Actie = 0;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(3) == "1") Form1.SferenVars[MaxScene].Actie = 2;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6) != "")
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(4, 3) == "sec")
                                {
                                    Form1.SferenVars[MaxScene].Son = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Mon = 0;
                                }
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(4, 3) == "min")
                                {
                                    Form1.SferenVars[MaxScene].Mon = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(6).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Son = 0;
                                }
                            }
                            else
                            {
                                Form1.SferenVars[MaxScene].Mon = 0;
                                Form1.SferenVars[MaxScene].Son = 0;
                            }
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8) != "")
                            {
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(4, 3) == "sec")
                                {
                                    Form1.SferenVars[MaxScene].Soff = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Moff = 0;
                                }
                                if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(4, 3) == "min")
                                {
                                    Form1.SferenVars[MaxScene].Moff = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(8).Substring(0, 3));
                                    Form1.SferenVars[MaxScene].Soff = 0;
                                }
                            }
                            else
                            {
                                Form1.SferenVars[MaxScene].Moff = 0;
                                Form1.SferenVars[MaxScene].Soff = 0;
                            }

                            Form1.SferenVars[MaxScene].Ldr = 0;
                            if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(10) != "")
                            {
                                Form1.SferenVars[MaxScene].Ldr = Convert.ToByte(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(10).Substring(0, 2));
                            }

                            Form1.SferenVars[MaxScene]._16 = 0;
                        }
                    }
                }
            }

            // List 2: a ticked row becomes a record with Adres 83, Uitgang set to the scene number
            // and Actie 2, the value Sfeer2RegelVullen looks for. Only the on delay (cell 3) and
            // the light level (cell 5) are taken over.
            for (int i = 0; i < Globals.glForm1.dbiListSferen2.Items[0].Nodes.Count; i++)
            {
                MaxScene = 511;
                for (int i2 = 0; i2 < 511; i2++)
                {
                    if (Form1.SferenVars[i2].Nr == 255)
                    {
                        MaxScene = i2;
                    }
                    if (MaxScene != 511) break;
                }

                if (MaxScene == 511)
                {
                    Console.WriteLine("Sfeer Volzet = 1");
                    Form1.SfeerVolzet = 1;
                    return;
                }

                cOmschr = Convert.ToString(Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].Tag);
                if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(1) == "1")
                {
                    Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                    Form1.SferenVars[MaxScene].Adres = Convert.ToByte(cOmschr.Substring(0, 2));
                    Form1.SferenVars[MaxScene].Uitgang = Convert.ToByte(cOmschr.Substring(2, 3));
                    Form1.SferenVars[MaxScene].Actie = 2;
                    Form1.SferenVars[MaxScene].Mon = 0;
                    Form1.SferenVars[MaxScene].Son = 0;
                    Form1.SferenVars[MaxScene].Moff = 0;
                    Form1.SferenVars[MaxScene].Soff = 0;
                    if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(3) != "")
                    {
                        if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(3).Substring(4, 3) == "sec")
                        {
                            Form1.SferenVars[MaxScene].Son = Convert.ToByte(Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(3).Substring(0, 3));
                            Form1.SferenVars[MaxScene].Mon = 0;
                        }
                        if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(3).Substring(4, 3) == "min")
                        {
                            Form1.SferenVars[MaxScene].Mon = Convert.ToByte(Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(3).Substring(0, 3));
                            Form1.SferenVars[MaxScene].Son = 0;
                        }
                    }

                    Form1.SferenVars[MaxScene].Ldr = 0;
                    if (Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(5) != "")
                    {
                        Form1.SferenVars[MaxScene].Ldr = Convert.ToByte(Globals.glForm1.dbiListSferen2.Items[0].Nodes[i].GetCellText(5).Substring(0, 2));
                    }
                    Form1.SferenVars[MaxScene]._16 = 0;
                }
            }

            // List 3: each zone row can yield up to three records with Adres 160 + the zone index
            // from Tag character 1 ("A2..." gives 162): an on/off record (Uitgang 1 for column 1,
            // 0 for column 2), a volume record (Uitgang 20, Actie set to the number in column 3)
            // and a preset record (Uitgang 21).
            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items[0].Nodes.Count; i++)
            {
                MaxScene = 511;
                for (int i2 = 0; i2 < 511; i2++)
                {
                    if (Form1.SferenVars[i2].Nr == 255)
                    {
                        MaxScene = i2;
                    }
                    if (MaxScene != 511) break;
                }

                if (MaxScene == 511)
                {
                    Console.WriteLine("Sfeer Volzet = 1");
                    Form1.SfeerVolzet = 1;
                    return;
                }

                cOmschr = Convert.ToString(Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].Tag);
                if (Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(1) == "1" || Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(2) == "1")
                {
                    Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                    Form1.SferenVars[MaxScene].Adres = Convert.ToByte(160 + Convert.ToInt16(cOmschr.Substring(1, 1)));
                    if (Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(1) == "1")
                    {
                        Form1.SferenVars[MaxScene].Uitgang = 1;
                        Form1.SferenVars[MaxScene].Actie = 0;
                    }
                    if (Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(2) == "1")
                    {
                        Form1.SferenVars[MaxScene].Uitgang = 0;
                        Form1.SferenVars[MaxScene].Actie = 0;
                    }
                    Form1.SferenVars[MaxScene].Mon = 0;
                    Form1.SferenVars[MaxScene].Son = 0;
                    Form1.SferenVars[MaxScene].Moff = 0;
                    Form1.SferenVars[MaxScene].Soff = 0;
                    Form1.SferenVars[MaxScene].Ldr = 0;
                    Form1.SferenVars[MaxScene]._16 = 0;
                }

                // Looks up the slot for the volume record again, since the on/off record may have
                // taken the previous free slot.
                for (int i2 = 0; i2 < 511; i2++)
                {
                    if (Form1.SferenVars[i2].Nr == 255)
                    {
                        MaxScene = i2;
                        break;
                    }
                }
                // A volume record is written only when column 3 holds text, and that text must
                // convert to a byte.
                if (Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(3) != "")
                {
                    Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                    Form1.SferenVars[MaxScene].Adres = Convert.ToByte(160 + Convert.ToInt16(cOmschr.Substring(1, 1)));
                    Form1.SferenVars[MaxScene].Uitgang = 20;
                    Form1.SferenVars[MaxScene].Actie = Convert.ToByte(Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(3));
                    Form1.SferenVars[MaxScene].Mon = 0;
                    Form1.SferenVars[MaxScene].Son = 0;
                    Form1.SferenVars[MaxScene].Moff = 0;
                    Form1.SferenVars[MaxScene].Soff = 0;
                    Form1.SferenVars[MaxScene].Ldr = 0;
                    Form1.SferenVars[MaxScene]._16 = 0;
                }

                for (int i2 = 0; i2 < 511; i2++)
                {
                    if (Form1.SferenVars[i2].Nr == 255)
                    {
                        MaxScene = i2;
                        break;
                    }
                }
                if (Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(4) != "")
                {
                    Form1.SferenVars[MaxScene].Nr = Convert.ToByte(cmbSfeerkeuze.SelectedIndex);
                    Form1.SferenVars[MaxScene].Adres = Convert.ToByte(160 + Convert.ToInt16(cOmschr.Substring(1, 1)));
                    Form1.SferenVars[MaxScene].Uitgang = 21;
                    // Only the first character of the preset text is stored, so "3 - name" gives
                    // 3; Sfeer3RegelVullen rebuilds the text from ArtSoundVars[3 + 3].
                    Form1.SferenVars[MaxScene].Actie = Convert.ToByte(Globals.glForm1.dbiListSferen3.Items[0].Nodes[i].GetCellText(4).Substring(0, 1));
                    Form1.SferenVars[MaxScene].Mon = 0;
                    Form1.SferenVars[MaxScene].Son = 0;
                    Form1.SferenVars[MaxScene].Moff = 0;
                    Form1.SferenVars[MaxScene].Soff = 0;
                    Form1.SferenVars[MaxScene].Ldr = 0;
                    Form1.SferenVars[MaxScene]._16 = 0;
                }
            }

            // Closes the gaps left by freed records that the new ones did not reuse.
            ShiftSferenVars();
        }

        //deleting a specific sferen
        public void WisSfeer()
        {
            // Deletes the chosen scene: the lists are cleared, each record whose Nr equals the
            // chosen index is freed, and the store is compacted so the freed slots move behind the
            // used ones.
            ComboBox cmbSfeerkeuze = Globals.glForm1.cmbSfeerkeuze;
            SfeerItemsWissen();
            for (int i = 0; i < 511; i++)
            {
                if (Form1.SferenVars[i].Nr == cmbSfeerkeuze.SelectedIndex) WisRegel(i);
            }
            ShiftSferenVars();
        }

        /// <summary>
        /// Marks slot regel as free. Nr 255 is the marker that every scan tests; Uitgang and Actie
        /// become 0 and all other fields 255.
        /// </summary>
        private void WisRegel(int regel)
        {
            Form1.SferenVars[regel].Nr = 255;
            Form1.SferenVars[regel].Adres = 255;
            Form1.SferenVars[regel].Uitgang = 0;
            Form1.SferenVars[regel].Actie = 0;
            Form1.SferenVars[regel].Mon = 255;
            Form1.SferenVars[regel].Moff = 255;
            Form1.SferenVars[regel].Son = 255;
            Form1.SferenVars[regel].Soff = 255;
            Form1.SferenVars[regel].Ldr = 255;
            Form1.SferenVars[regel]._10 = 255;
            Form1.SferenVars[regel]._11 = 255;
            Form1.SferenVars[regel]._12 = 255;
            Form1.SferenVars[regel]._13 = 255;
            Form1.SferenVars[regel]._14 = 255;
            Form1.SferenVars[regel]._15 = 255;
            Form1.SferenVars[regel]._16 = 255;
        }

        //scoot the list up, so no freespace between entities
        private void ShiftSferenVars()
        {
            //eerste lege veld, dan de rest laten opschuiven, tot dat alles opgeschuift is
            for (int i = 0; i < 511; i++)
            {
                // Compacts the store in order: each free slot i gets, through ZoekVerder, the
                // nearest used record after it, which frees that record's slot for a later i. When
                // no used record follows a free slot, the loop ends. Example: [A, free, free, B,
                // C]: slot 1 takes B, slot 2 takes C, and slot 3 finds nothing after it, leaving
                // [A, B, C, free, free].
                if (Form1.SferenVars[i].Nr == 255)
                {
                    if (ZoekVerder(i)) return;
                }
            }
        }

        /// <summary>
        /// Moves the first used record after vrij into vrij and returns false, or returns true when
        /// every slot after vrij is free. Since each call rescans from vrij + 1, a full compaction
        /// can take on the order of 511 × 511 slot tests.
        /// </summary>
        private bool ZoekVerder(int vrij)
        {
            for (int i = vrij + 1; i < 511; i++)
            {
                if (Form1.SferenVars[i].Nr != 255)
                {
                    VulEersteVrijePlaats(i, vrij);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies record j field by field into slot vrij, then frees j with the values WisRegel
        /// writes. _16 of the moved record becomes 0, the value MakeSferenVars gives to stored
        /// records.
        /// </summary>
        private void VulEersteVrijePlaats(int j, int vrij)
        {
            Form1.SferenVars[vrij].Nr = Form1.SferenVars[j].Nr;
            Form1.SferenVars[vrij].Adres = Form1.SferenVars[j].Adres;
            Form1.SferenVars[vrij].Uitgang = Form1.SferenVars[j].Uitgang;
            Form1.SferenVars[vrij].Actie = Form1.SferenVars[j].Actie;
            Form1.SferenVars[vrij].Mon = Form1.SferenVars[j].Mon;
            Form1.SferenVars[vrij].Moff = Form1.SferenVars[j].Moff;
            Form1.SferenVars[vrij].Son = Form1.SferenVars[j].Son;
            Form1.SferenVars[vrij].Soff = Form1.SferenVars[j].Soff;
            Form1.SferenVars[vrij].Ldr = Form1.SferenVars[j].Ldr;
            Form1.SferenVars[vrij]._10 = Form1.SferenVars[j]._10;
            Form1.SferenVars[vrij]._11 = Form1.SferenVars[j]._11;
            Form1.SferenVars[vrij]._12 = Form1.SferenVars[j]._12;
            Form1.SferenVars[vrij]._13 = Form1.SferenVars[j]._13;
            Form1.SferenVars[vrij]._14 = Form1.SferenVars[j]._14;
            Form1.SferenVars[vrij]._15 = Form1.SferenVars[j]._15;
            Form1.SferenVars[vrij]._16 = 0;
            Form1.SferenVars[j].Nr = 255;
            Form1.SferenVars[j].Adres = 255;
            Form1.SferenVars[j].Uitgang = 0;
            Form1.SferenVars[j].Actie = 0;
            Form1.SferenVars[j].Mon = 255;
            Form1.SferenVars[j].Moff = 255;
            Form1.SferenVars[j].Son = 255;
            Form1.SferenVars[j].Soff = 255;
            Form1.SferenVars[j].Ldr = 255;
            Form1.SferenVars[j]._10 = 255;
            Form1.SferenVars[j]._11 = 255;
            Form1.SferenVars[j]._12 = 255;
            Form1.SferenVars[j]._13 = 255;
            Form1.SferenVars[j]._14 = 255;
            Form1.SferenVars[j]._15 = 255;
            Form1.SferenVars[j]._16 = 255;
        }

        /// <summary>
        /// Builds dbiListSferenPrint from the current cells of all three lists, not from
        /// SferenVars, so it shows what is on screen. Each source header appears once it has at
        /// least one selected row. List 1 rows are copied as text only, while list 2 and list 3
        /// rows are copied with their values moved into the print list's column layout.
        /// </summary>
        public void MakePrintList()
        {
            int HeaderInsert = 0;
            Globals.glForm1.dbiListSferenPrint.Items.Clear();
            dbiNodeItem tmpItem;
            int x;
            Font newFont;

            for (int i = 0; i < Globals.glForm1.dbiListSferen1.Items.Count; i++)
            {
                HeaderInsert = 0;
                tmpItem = new Dbi.WinControl.dbiNodeItem();
                tmpItem.Text = Globals.glForm1.dbiListSferen1.Items[i].Text;

                for (int j = 0; j < Globals.glForm1.dbiListSferen1.Items[i].Nodes.Count; j++)
                {
                    // A list 1 row counts when any of columns 1 to 3 is ticked; only its text is
                    // copied, not its cells.
                    if (Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(1) == "1" || Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(2) == "1" || Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].GetCellText(3) == "1")
                    {
                        tmpItem.Nodes.Add(Globals.glForm1.dbiListSferen1.Items[i].Nodes[j].Text);
                        HeaderInsert = 1;
                    }
                }

                // Headers without a selected row are left out of the print list.
                if (HeaderInsert == 1)
                {
                    x = Globals.glForm1.dbiListSferenPrint.Items.Add(tmpItem);
                    Globals.glForm1.dbiListSferenPrint.Items[x].Header = true;
                    Globals.glForm1.dbiListSferenPrint.Items[x].Expand();
                    Globals.glForm1.dbiListSferenPrint.Items[x].ForeColor = Color.DarkRed;
                    newFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
                    Globals.glForm1.dbiListSferenPrint.Items[x].Font = newFont;
                }
            }

            for (int i = 0; i < Globals.glForm1.dbiListSferen2.Items.Count; i++)
            {
                // j counts the rows added to tmpItem, so Nodes[j] is the row just added while j2
                // walks the source list.
                int j = 0;
                HeaderInsert = 0;
                tmpItem = new Dbi.WinControl.dbiNodeItem();
                tmpItem.Text = Globals.glForm1.dbiListSferen2.Items[i].Text;
                j = 0;
                for (int j2 = 0; j2 < Globals.glForm1.dbiListSferen2.Items[i].Nodes.Count; j2++)
                {
                    if (Globals.glForm1.dbiListSferen2.Items[i].Nodes[j2].GetCellText(1) == "1")
                    {
                        tmpItem.Nodes.Add(Globals.glForm1.dbiListSferen2.Items[i].Nodes[j2].Text);
                        // List 2 cells are mapped onto the list 1 layout: the tick goes to column
                        // 1, the delay flag and text to columns 5 and 6, and the light flag and
                        // text to columns 9 and 10.
                        tmpItem.Nodes[j].SetCellText(1, "1");
                        tmpItem.Nodes[j].SetCellText(2, "0");
                        tmpItem.Nodes[j].SetCellText(3, "0");
                        tmpItem.Nodes[j].SetCellText(4, "");
                        tmpItem.Nodes[j].SetCellText(5, Globals.glForm1.dbiListSferen2.Items[i].Nodes[j2].GetCellText(2));
                        tmpItem.Nodes[j].SetCellText(6, Globals.glForm1.dbiListSferen2.Items[i].Nodes[j2].GetCellText(3));
                        tmpItem.Nodes[j].SetCellText(7, "0");
                        tmpItem.Nodes[j].SetCellText(8, "");
                        tmpItem.Nodes[j].SetCellText(9, Globals.glForm1.dbiListSferen2.Items[i].Nodes[j2].GetCellText(4));
                        tmpItem.Nodes[j].SetCellText(10, Globals.glForm1.dbiListSferen2.Items[i].Nodes[j2].GetCellText(5));
                        j++;
                        HeaderInsert = 1;
                    }
                }

                if (HeaderInsert == 1)
                {
                    x = Globals.glForm1.dbiListSferenPrint.Items.Add(tmpItem);
                    Globals.glForm1.dbiListSferenPrint.Items[x].Header = true;
                    Globals.glForm1.dbiListSferenPrint.Items[x].Expand();
                    Globals.glForm1.dbiListSferenPrint.Items[x].ForeColor = Color.DarkRed;
                    newFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
                    Globals.glForm1.dbiListSferenPrint.Items[x].Font = newFont;
                }
            }

            for (int i = 0; i < Globals.glForm1.dbiListSferen3.Items.Count; i++)
            {
                int j = 0;
                HeaderInsert = 0;
                tmpItem = new Dbi.WinControl.dbiNodeItem();
                tmpItem.Text = Globals.glForm1.dbiListSferen3.Items[i].Text;
                j = 0;
                for (int j2 = 0; j2 < Globals.glForm1.dbiListSferen3.Items[i].Nodes.Count; j2++)
                {
                    if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].GetCellText(1) == "1" || Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].GetCellText(2) == "1")
                    {
                        tmpItem.Nodes.Add(Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].Text);
                        // List 3 cells are mapped as follows: the on/off ticks go to columns 1 and
                        // 2, the volume to column 4 and the preset to column 6.
                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].GetCellText(1) == "1") tmpItem.Nodes[j].SetCellText(1, "1"); else tmpItem.Nodes[j].SetCellText(1, "0");
                        if (Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].GetCellText(2) == "1") tmpItem.Nodes[j].SetCellText(2, "1"); else tmpItem.Nodes[j].SetCellText(2, "0");
                        tmpItem.Nodes[j].SetCellText(3, "0");
                        tmpItem.Nodes[j].SetCellText(4, Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].GetCellText(3));
                        tmpItem.Nodes[j].SetCellText(5, "0");
                        tmpItem.Nodes[j].SetCellText(6, Globals.glForm1.dbiListSferen3.Items[i].Nodes[j2].GetCellText(4));
                        tmpItem.Nodes[j].SetCellText(7, "0");
                        tmpItem.Nodes[j].SetCellText(8, "");
                        tmpItem.Nodes[j].SetCellText(9, "0");
                        tmpItem.Nodes[j].SetCellText(10, "");
                        j++;
                        HeaderInsert = 1;
                    }
                }

                if (HeaderInsert == 1)
                {
                    x = Globals.glForm1.dbiListSferenPrint.Items.Add(tmpItem);
                    Globals.glForm1.dbiListSferenPrint.Items[x].Header = true;
                    Globals.glForm1.dbiListSferenPrint.Items[x].Expand();
                    Globals.glForm1.dbiListSferenPrint.Items[x].ForeColor = Color.DarkRed;
                    newFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
                    Globals.glForm1.dbiListSferenPrint.Items[x].Font = newFont;
                }
            }
        }
    }
}
