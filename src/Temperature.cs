/*
 * Builds a weekly heating schedule editor on the main form and keeps it in step with the shared
 * byte table Form1.ModGegevens. MakeTempTabel must run first: it creates six period rows (start
 * time, end time, temperature) and seven day rows (radio button plus copy checkbox) and wires the
 * events. VulRuimtes then lists the rooms. Choosing a room sets the shared Module, Ruimte and Dag
 * fields, and VulGegevens loads that day's bytes into the controls with the Change flag raised so
 * the change handlers do not write back. User edits flow back through the BewaarGegevens methods,
 * which write bytes and set the edit flags.
 */
using System;
using System.Windows.Forms;


namespace MaxTool
{
    /// <summary>
    /// Holds the controls it creates and the current selection, so the same instance that ran
    /// MakeTempTabel must receive the events its handlers read from.
    /// </summary>
    class Temperature
    {
        /// <summary>
        /// Row controls are indexed by period 0 to 5, matching each control's Tag, which the
        /// handlers read back to find their row.
        /// </summary>
        private Label[] Lbl = new Label[6];
        private DateTimePicker[] Num1 = new DateTimePicker[6];
        private DateTimePicker[] Num2 = new DateTimePicker[6];
        private ComboBox[] Cmb = new ComboBox[6];
        /// <summary>
        /// Day controls are indexed 0 to 6 with 0 as Monday, the same numbering Dag uses.
        /// </summary>
        private RadioButton[] Rb = new RadioButton[7];
        private CheckBox[] Ch = new CheckBox[7];
        /// <summary>
        /// Set to 1 only while VulGegevens loads values, so the change handlers return without
        /// storing or reshaping ranges.
        /// </summary>
        private int Change = 0;

        private static int[] CmbRuimteAdres = new int[216];

        public void MakeTempTabel()
        {
            GroupBox grbTemp = Globals.glForm1.grbTemp;
            GroupBox grbTempDagen = Globals.glForm1.grbTempDagen;
            ComboBox cmbTempRuimte = Globals.glForm1.cmbTempRuimte;
            ComboBox cmbTempAfwijking = Globals.glForm1.cmbTempAfwijking;
            Button btnTempBasis = Globals.glForm1.btnTempBasis;



            cmbTempRuimte.SelectedIndexChanged += new System.EventHandler(this.CmbRuimte_SelectedIndexChanged);
            cmbTempAfwijking.SelectedIndexChanged += new System.EventHandler(this.CmbAfwijk_SelectedIndexChanged);
            btnTempBasis.Click += new System.EventHandler(this.BtTempBasis_Click);

            
            // Rows start 40 pixels down and step 32, so row 0 sits at 40 and row 5 at 200.
            int Top = 0;
            int Height = 40;
            for (int i = 0; i < 6; i++)
            {
                Label Lbltemp = new Label();
                DateTimePicker Num1Temp = new DateTimePicker();
                DateTimePicker Num2Temp = new DateTimePicker();
                ComboBox CmbTemp = new ComboBox();

                // label
                Lbltemp.Top = Top + Height;
                Lbltemp.Left = 50;
                Lbltemp.Width = 108;
                Lbltemp.Height = 20;
                Lbltemp.Tag = i;

                // DateTimePicker1
                Num1Temp.Top = Top + Height; ;
                Num1Temp.Left = 160; ;
                Num1Temp.Width = 70;
                Num1Temp.Height = 20;
                Num1Temp.Format = DateTimePickerFormat.Custom;
                Num1Temp.CustomFormat = "HH:mm";
                Num1Temp.ShowUpDown = true;
                Num1Temp.Tag = i;

                // DateTimePicker2
                Num2Temp.Top = Top + Height;
                Num2Temp.Left = 240;
                Num2Temp.Width = 70;
                Num2Temp.Height = 20;
                Num2Temp.Format = DateTimePickerFormat.Custom;
                Num2Temp.CustomFormat = "HH:mm";
                Num2Temp.ShowUpDown = true;
                Num2Temp.Tag = i;

                // comboBox
                CmbTemp.Top = Top + Height;
                CmbTemp.Left = 320;
                CmbTemp.Width = 50;
                CmbTemp.Height = 20;
                CmbTemp.Tag = i;
                CmbTemp.DropDownStyle = ComboBoxStyle.DropDownList;
                // Offers 26 entries from 05°C to 30°C; adding 100 and taking two characters pads
                // to two digits, e.g. 5 becomes "105" then "05".
                for (int x = 5; x < 31; x++)
                    CmbTemp.Items.Add(Convert.ToString(x+100).Substring(1, 2) + "°C");
                
                
                Lbl[i] = Lbltemp;
                Num1[i] = Num1Temp;
                Num2[i] = Num2Temp;
                Cmb[i] = CmbTemp;

                Num1Temp.ValueChanged += new System.EventHandler(this.num1_ValueChanged);
                Num2Temp.ValueChanged += new System.EventHandler(this.num2_ValueChanged);
                CmbTemp.SelectedValueChanged += new System.EventHandler(this.cmb_SelectedValueChanged);

                Top = Top + 32;

                grbTemp.Controls.Add(Lbltemp);
                grbTemp.Controls.Add(Num1Temp);
                grbTemp.Controls.Add(Num2Temp);
                grbTemp.Controls.Add(CmbTemp);
            }
            // Only language codes 1 and 2 set texts; any other value leaves the labels empty.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                Lbl[0].Text = "Ochtend";
                Lbl[1].Text = "Voormiddag";
                Lbl[2].Text = "Middag";
                Lbl[3].Text = "Namiddag";
                Lbl[4].Text = "Avond";
                Lbl[5].Text = "Nacht";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                Lbl[0].Text = "Matin";
                Lbl[1].Text = "Avant-midi";
                Lbl[2].Text = "Midi";
                Lbl[3].Text = "Après-midi";
                Lbl[4].Text = "Soir";
                Lbl[5].Text = "Nuit";
            }

            Top = 0;
            // Day rows start at 20 and step 32, ending at 212 for row 6.
            Height = 20;
            for (int i = 0; i < 7; i++)
            {

                RadioButton Rbtemp = new RadioButton();
                CheckBox Chtemp = new CheckBox();
                // radiobutton
                Rbtemp.Top = Top + Height;
                Rbtemp.Left = 20;
                Rbtemp.Width = 80;
                Rbtemp.Height = 20;
                Rbtemp.Tag = i;

                // checkbok
                Chtemp.Top = Top + Height;
                Chtemp.Left = 110;
                Chtemp.Width = 20;
                Chtemp.Height = 20;
                Chtemp.Tag = i;

                Rb[i] = Rbtemp;
                Ch[i] = Chtemp;

                Rbtemp.Click += new System.EventHandler(this.rb_Click);
                Chtemp.Click += new System.EventHandler(this.ch_Click);

                Top = Top + 32;

                grbTempDagen.Controls.Add(Rbtemp);
                grbTempDagen.Controls.Add(Chtemp);
            }
            if (Form1.SettingsVars[0].Taal == 1)
            {
                Rb[0].Text = "Maandag";
                Rb[1].Text = "Dinsdag";
                Rb[2].Text = "Woensdag";
                Rb[3].Text = "Donderdag";
                Rb[4].Text = "Vrijdag";
                Rb[5].Text = "Zaterdag";
                Rb[6].Text = "Zondag";

            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                Rb[0].Text = "Lundi";
                Rb[1].Text = "Mardi";
                Rb[2].Text = "Mercredi";
                Rb[3].Text = "Jeudi";
                Rb[4].Text = "Vendredi";
                Rb[5].Text = "Samedi";
                Rb[6].Text = "Dimanche";
            }


        }

        /// <summary>
        /// Stores the chosen temperature for the row given by the sender's Tag, unless VulGegevens
        /// is filling the controls.
        /// </summary>
        private void cmb_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            int i;
            ComboBox myControl;
            myControl = (ComboBox)sender;
            if (Change == 1)
                return;
            i = Convert.ToInt16(myControl.Tag);
            BewaarGegevensGraden(i);
        }

        /// <summary>
        /// Keeps period starts in order and adjacent. A start may not precede the previous start
        /// nor pass its own end, and the previous period's end (for row 0, the night row's end) is
        /// moved to the new start, so the six periods tile the day in a ring.
        /// </summary>
        private void num1_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int i;
            DateTimePicker myControl;
            if (Change == 1)
                return;
            // Any exception, such as bounds or a value that do not fit together, is swallowed and
            // the store below is skipped.
            try
            {
                myControl = (DateTimePicker)sender;
                i = Convert.ToInt16(myControl.Tag);
                if (i == 0)
                    Num1[i].MinDate = Convert.ToDateTime("00:00");
                if ((i == 1) || (i == 2) || (i == 3) || (i == 4) || (i == 5))
                    Num1[i].MinDate = Num1[i - 1].Value;
                if ((i == 0) || (i == 1) || (i == 2) || (i == 3) || (i == 4))
                    Num1[i].MaxDate = Num2[i].Value;
                if (i == 5)
                    Num1[i].MaxDate = Convert.ToDateTime("23:59");
                // Setting an end here raises num2_ValueChanged, which writes the same value back
                // into Num1[i] and so raises no further change.
                if (i == 0)
                    Num2[5].Value = Num1[i].Value;
                if (i != 0)
                    Num2[i-1].Value = Num1[i].Value;
                BewaarGegevensNum1(i);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Stores nothing itself, because ends are not kept in ModGegevens. Moving the end of
        /// period i moves the start of period i+1 (the night row's end moves the morning row's
        /// start), and that start's num1_ValueChanged then saves it.
        /// </summary>
        private void num2_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int i;
            DateTimePicker myControl;
            if (Change == 1)
                return;
            try
            {
                myControl = (DateTimePicker)sender;
                i = Convert.ToInt16(myControl.Tag);
                if (i == 5)
                    Num2[i].MinDate = Convert.ToDateTime("00:00");
                if ((i == 0) || (i == 1) || (i == 2) || (i == 3) || (i == 4))
                    Num2[i].MinDate = Num1[i].Value;
                if ((i == 0) || (i == 1) || (i == 2) || (i == 3))
                    Num2[i].MaxDate = Num2[i + 1].Value;
                if (i == 4)
                    Num2[i].MaxDate = Convert.ToDateTime("23:59");
                if (i == 5)
                    Num2[i].MaxDate = Num2[0].Value;
                if (i != 5)
                    Num1[i + 1].Value = Num2[i].Value;
                if (i == 5)
                    Num1[0].Value = Num2[i].Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists the rooms in the room combo and records each entry's module address; the read and
        /// write buttons stay disabled until a room is chosen.
        /// </summary>
        public void VulRuimtes()
        {
            ComboBox cmbTempRuimte = Globals.glForm1.cmbTempRuimte;

            Globals.glForm1.WriteTempTSButton.Enabled = false;
            Globals.glForm1.ReadTempTSButton.Enabled = false;
            int q = 0;

            cmbTempRuimte.Items.Clear();
            // There are 12 outputs per module, so i/12 is the module address. Only groups 40 to 59
            // count, and the outputs at positions 8 to 11 in each module are skipped.
            for (int i = 0; i < 216; i++)
            {
                if ((Form1.UitgangVars[i].Groep >= 40) && (Form1.UitgangVars[i].Groep < 60))
                {
                    if (i % 12 < 8)
                    {
                        cmbTempRuimte.Items.Add(Form1.UitgangVars[i].Omschrijving);
                        // Combo index q maps to a module address here. The array holds one slot per
                        // output.
                        CmbRuimteAdres[q] = i / 12;
                        q++;
                    }
                }
            }
        }
        /// <summary>
        /// Current selection shared by the handlers: module address, output position within the
        /// module, and day 0 to 6 from Monday. They hold values only after
        /// CmbRuimte_SelectedIndexChanged has run.
        /// </summary>
        int Module;
        int Ruimte;
        int Dag;
       
        /// <summary>
        /// Shows the editor for the chosen room, opened on today's day.
        /// </summary>
        private void CmbRuimte_SelectedIndexChanged(Object sender, EventArgs e)
        {
            Globals.glForm1.grbTemp.Visible = true;
            Globals.glForm1.grbTempDagen.Visible = true;
            Globals.glForm1.grbTempActie.Visible = true;
            Globals.glForm1.lblTempActueel.Text = "";
            Globals.glForm1.cmbTempAfwijking.SelectedIndex = -1;
            Module = CmbRuimteAdres[Globals.glForm1.cmbTempRuimte.SelectedIndex];
            Globals.glForm1.lblAdresTemp.Text = Module.ToString();
            Ruimte = RuimteNummer(Globals.glForm1.cmbTempRuimte.Text, Module);

            // DayOfWeek counts from Sunday as 0, so subtracting 1 makes Monday 0 and the -1 for
            // Sunday is moved to 6, matching the day controls.
            Dag = Convert.ToInt16(DateTime.Now.DayOfWeek) - 1;
            if (Dag == -1)
                Dag = 6;
            Rb[Dag].Checked = true;
            for (int i = 0; i < 7; i++)
            {
                Ch[i].Enabled = true;
                Ch[i].Checked = false;
            }
            // The shown day cannot be a copy target of itself.
            Ch[Dag].Enabled = false;

            Globals.glForm1.WriteTempTSButton.Enabled = true;
            Globals.glForm1.ReadTempTSButton.Enabled = true;
            // A first hour byte of 255 for this day is taken as data not yet read from the module.
            // Writing is disabled, the user is asked to read first, and nothing is loaded into the
            // controls.
            if (Form1.ModGegevens[Module, Ruimte * 84 + 4 + (Dag) * 12] == 255)
            {
                Globals.glForm1.WriteTempTSButton.Enabled = false;
                Globals.glForm1.ReadTempTSButton.Enabled = true;
                MessageBox.Show("Gegevens zijn nog niet ingelezen van module !\n\nKlik op Inlezen om dit te doen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
 
            }
            else
            {
                VulGegevens();
                Globals.glForm1.TempActueelOpvragen(Module, Ruimte); 
            }
        }

        private void CmbAfwijk_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Skips the request when the combo shows no text; otherwise that text must parse as an
            // integer.
            if (Globals.glForm1.cmbTempAfwijking.Text != "")
                Globals.glForm1.TempAfwijkOpvragen(Module, Ruimte, Convert.ToInt16(Globals.glForm1.cmbTempAfwijking.Text));
        }

        private void BtTempBasis_Click(Object sender, EventArgs e)
        {
            // Uses the fixed value 99 in place of a deviation entry.
            Globals.glForm1.TempAfwijkOpvragen(Module, Ruimte, 99);
        }

        /// <summary>
        /// Returns the position 0 to 11 of the first output in module adres whose description
        /// equals the room text. Duplicates resolve to the lowest position, and 9 is returned when
        /// none matches.
        /// </summary>
        private int RuimteNummer(String ruimte, int adres)
        {
            int i;
            for (i = 0; i < 12; i++)
            {
                if (Form1.UitgangVars[adres * 12 + i].Omschrijving == ruimte)
                    return i;
            }
            return 9;

        }

        /// <summary>
        /// Switches the edited day: re-enables and clears all copy boxes, disables the box of the
        /// new day and reloads the controls.
        /// </summary>
        private void rb_Click(object sender, EventArgs e)
        {
            int i;
            RadioButton myControl;

            myControl = (RadioButton)sender;
            i = System.Convert.ToInt16(myControl.Tag);
            for (int j = 0; j < 7; j++)
            {
                Ch[j].Enabled = true;
                Ch[j].Checked = false;
            }
            Ch[i].Enabled = false;
            Dag = i;
            VulGegevens();
        }

        /// <summary>
        /// Copies the shown day's schedule to the clicked day on every click, whether the box ends
        /// up checked or unchecked; the box state itself is not stored.
        /// </summary>
        private void ch_Click(object sender, EventArgs e)
        {
            int i;
            CheckBox myControl;

            myControl = (CheckBox)sender;
            i = System.Convert.ToInt16(myControl.Tag);
            BewaarGegevensCopy(Dag, i);
        }

        /// <summary>
        /// Bounds are widened to the full range first so values from the new day cannot fall
        /// outside limits left by the previous day.
        /// </summary>
        private void VulGegevens()
        {
            Change = 1;
            for (int i = 0; i < 6; i++)
            {
                Num1[i].MinDate = DateTimePicker.MinimumDateTime;
                Num1[i].MaxDate = DateTimePicker.MaximumDateTime;
                Num2[i].MinDate = DateTimePicker.MinimumDateTime;
                Num2[i].MaxDate = DateTimePicker.MaximumDateTime;
                // Times use 12 bytes per day (hour and minute for six periods) in an 84-byte room
                // block after a 4-byte offset. Example: Ruimte 2, Dag 3, period 1 reads the hour
                // at 2*84+4+2+36 = 210 and the minute at 211.
                Num1[i].Value = Convert.ToDateTime(Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + Dag * 12] + ":" + Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + 1 + Dag * 12]);
            }
            // Each end shows the next period's start, since ends are not stored separately.
            for (int i = 1; i < 6; i++)
            {
                Num2[i - 1].Value = Convert.ToDateTime(Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + Dag * 12] + ":" + Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + 1 + Dag * 12]);
            }
            // The night period's end wraps to period 0's start.
            Num2[5].Value = Convert.ToDateTime(Form1.ModGegevens[Module, Ruimte * 84 + 4 + (Dag) * 12] + ":" + Form1.ModGegevens[Module, Ruimte * 84 + 4 + 1 + (Dag) * 12]);
            for (int i = 0; i < 6; i++)
            {
                // Temperatures follow at 4+672, six bytes per day and 42 per room; 672 is eight
                // 84-byte time blocks. Example: Ruimte 2, Dag 3, period 1 is at 84+676+1+18 = 779.
                // The byte is shown padded, e.g. 7 as "07°C".
                Cmb[i].Text = Convert.ToString(Form1.ModGegevens[Module, Ruimte * 42 + 4 + 672 + i + Dag * 6] + 100).Substring(1, 2) + "°C";
            }
            Change = 0;
        }

        /// <summary>
        /// Parses the picker text in HH:mm form, so "07:30" stores hour 7 at the period's hour byte
        /// and 30 at the byte after it.
        /// </summary>
        private void BewaarGegevensNum1(int i)
        {
            Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + Dag * 12] = Convert.ToByte(Num1[i].Text.Substring(0, 2));
            Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + 1 + Dag * 12] = Convert.ToByte(Num1[i].Text.Substring(3, 2));
            // Both flags are set to 1 after every store in this class.
            Form1.EditModVars[Module].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
        }
        private void BewaarGegevensGraden(int i)
        {
            // Takes the two digits before "°C", so "05°C" stores 5.
            Form1.ModGegevens[Module, Ruimte * 42 + 4 + 672 + i + Dag * 6] = Convert.ToByte((Convert.ToInt16(Cmb[i].Text.Substring(0, 2))));
            Form1.EditModVars[Module].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;
        }

        /// <summary>
        /// Copies all six periods' start hour, minute and temperature from one day to another
        /// within the current room and module.
        /// </summary>
        private void BewaarGegevensCopy(int from, int to)
        {
            for (int i = 0; i < 6; i++)
            {
                Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + to * 12] = Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + from * 12];
                Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + 1 + to * 12] = Form1.ModGegevens[Module, Ruimte * 84 + 4 + i * 2 + 1 + from * 12];
                Form1.ModGegevens[Module, Ruimte * 42 + 4 + 672 + i + to * 6] = Form1.ModGegevens[Module, Ruimte * 42 + 4 + 672 + i + from * 6];
            }
            Form1.EditModVars[Module].ModKnoppen = 1;
            Form1.EditVars[3].File = 1;

        }


    }
}
