/*
 * Edits the weekly heating schedule of one room, held in Form1's shared tables: six periods a day,
 * each with a start time, an end time and a temperature, for seven days. The constructor builds
 * the control rows. Load reads the room index from Tag and shows today's day. VulGegevens fills
 * the controls from the stored values while the Change flag keeps the handlers from writing them
 * back. After that, every picker or combo change writes straight into Form1.TempPeriodesVars or
 * Form1.TempTempVars at index Ruimte*7+Dag. The end of each period and the start of the next are
 * one shared stored time. Day check boxes copy the shown day to other days, the copy list copies
 * all seven days to other rooms, and the wijzig flag decides the dialog result.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MaxTool.MaxTemp
{
    public partial class frmInstelling : Form
    {
        /// <summary>
        /// Ruimte is the room index taken from Tag and Dag the shown day, 0 for Monday to 6 for
        /// Sunday. Laden is 1 only while Load runs, so that rb_Click ignores clicks during setup.
        /// Change is 1 only while VulGegevens fills the controls, so that the value handlers ignore
        /// those changes. wijzig becomes 1 once anything is written to the shared tables, and
        /// btnCancel_Click turns it into the dialog result.
        /// </summary>
        private int Ruimte, Dag, Laden,Change, wijzig;

        public frmInstelling()
        {
            InitializeComponent();
            // Taal 1 gives Dutch texts and Taal 2 gives French; any other value leaves the
            // designer texts in place.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                btnCancel.Text = "Verlaten";
                this.Text = "Instellingen";
                lblCopy.Text = "Instellingen kopiëren naar volgende ruimtes:";
                lblDagen.Text = "Dagen";
                btnCopy.Text="Kopiëer";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                btnCancel.Text = "Quitter";
                this.Text = "Paramètres";
                lblCopy.Text = "Copier les paramètres vers pièces:";
                lblDagen.Text = "Jours";
                btnCopy.Text = "Copier";
            }
            // This handler is attached here rather than in the designer file; it keeps btnCopy
            // enabled only while some room is checked.
            chlbCopy.SelectedIndexChanged += new EventHandler(chlbCopy_SelectedIndexChanged);
            // MakeAll fills the Lbl, Num1, Num2, Cmb, Rb and Ch arrays, which every later method
            // indexes, so it must run before Load.
            MakeAll(); 
            wijzig = 0;
        }
        private void MakeAll()
        {
            // Each of the six period rows is one label, a start picker (Num1), an end picker
            // (Num2) and a temperature combo, 32 px apart starting at y=10. Row 5 therefore sits
            // at 10+5*32=170 inside the 203 px high panel.
            int top = 0;
            int stap = 10;
            for (int i = 0; i < 6; i++)
            {
                Label ls = new Label();
                DateTimePicker num1 = new DateTimePicker();
                DateTimePicker num2 = new DateTimePicker();
                ComboBox cl = new ComboBox();
                ls.Top = top + stap;
                ls.Left = 10;
                ls.Width = 80;
                ls.Height = 20;
                // Every control in a row gets its row number as Tag, which is the only way the
                // shared handlers find the row that raised an event.
                ls.Tag = i;
                ls.BorderStyle = BorderStyle.FixedSingle;
                ls.BackColor = Color.LawnGreen;
                ls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                num1.Top = top + stap;
                num1.Left = 90;
                num1.Width = 70;
                num1.Height = 20;
                num1.Format = DateTimePickerFormat.Custom;
                num1.CustomFormat = "HH:mm";
                num1.ShowUpDown = true;
                num1.Tag = i;
                num1.Font = new System.Drawing.Font(num1.Font.FontFamily, 9);

                num2.Top = top + stap;
                num2.Left = 160;
                num2.Width = 70;
                num2.Height = 20;
                num2.Format = DateTimePickerFormat.Custom;
                num2.CustomFormat = "HH:mm";
                num2.ShowUpDown = true;
                num2.Tag = i;
                num2.Font = new System.Drawing.Font(num2.Font.FontFamily, 9);

                cl.Top = top + stap;
                cl.Left = 230;
                cl.Width = 60;
                cl.Height = 20;
                cl.Tag = i;
                cl.DropDownStyle = ComboBoxStyle.DropDownList;
                cl.AutoCompleteSource = AutoCompleteSource.ListItems;
                cl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                // Builds 251 entries in 0.1 degree steps, from 5°C to 30°C. The stored temperature
                // byte is the index into this list. For example, index 23 is "7,3°C", index 10 is
                // "6°C" and index 250 is "30°C", so every index fits in a byte and stays below
                // 255.
                for (int j = 5; j <= 30; j++)
                {
                    cl.Items.Add(j + "°C");
                    if (j != 30) for (int k = 1; k <= 9; k++) cl.Items.Add(j + "," + k + "°C");
                }
                Lbl[i] = ls;
                Num1[i] = num1;
                Num2[i] = num2;
                Cmb[i] = cl;
                num1.ValueChanged += new EventHandler(num1_ValueChanged);
                num2.ValueChanged += new EventHandler(num2_ValueChanged);
                cl.SelectedValueChanged+=new EventHandler(cmb_SelectedValueChanged);
                top+=32;
                panInst.Controls.Add(ls);
                panInst.Controls.Add(num1);
                panInst.Controls.Add(num2);
                panInst.Controls.Add(cl);
            }
            top = 0;
            stap = 10;
            // Seven day rows (Monday to Sunday) are placed 27 px apart, each with a radio button
            // for showing that day and a check box for copying the shown day onto it. Both are
            // tagged with the day number.
            for (int i = 0; i <= 6;i++ )
            {
                RadioButton rb = new RadioButton();
                CheckBox ch=new CheckBox();
                rb.Top = top + stap;
                rb.Left = 20;
                rb.Width = 80;
                rb.Height = 20;
                rb.Tag = i;
                rb.AutoSize = false;
                rb.BackColor = Color.WhiteSmoke;

                ch.Top = top + stap;
                ch.Left = 110;
                ch.Width = 20;
                ch.Height = 20;
                ch.Tag = i;

                Rb[i] = rb;
                Ch[i] = ch;
                rb.Click += new EventHandler(rb_Click);
                ch.Click += new EventHandler(ch_Click);
                top += 27;
                panDagen.Controls.Add(rb);
                panDagen.Controls.Add(ch);
            }
            if (Form1.SettingsVars[0].Taal == 1)
            {
                Lbl[0].Text = "Ochtend";
                Lbl[1].Text = "Voormiddag";
                Lbl[2].Text = "Middag";
                Lbl[3].Text = "Namiddag";
                Lbl[4].Text = "Avond";
                Lbl[5].Text = "Nacht";
                Rb[0].Text = "Maandag"; Rb[1].Text = "Dinsdag"; Rb[2].Text = "Woensdag"; Rb[3].Text = "Donderdag";
                Rb[4].Text = "Vrijdag";Rb[5].Text = "Zaterdag"; Rb[6].Text = "Zondag";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                Lbl[0].Text = "Matin";
                Lbl[1].Text = "Avant-midi";
                Lbl[2].Text = "Midi";
                Lbl[3].Text = "Après-midi";
                Lbl[4].Text = "Soir";
                Lbl[5].Text = "Nuit";
                Rb[0].Text = "Lundi"; Rb[1].Text = "Mardi"; Rb[2].Text = "Mercredi"; Rb[3].Text = "Jeudi";
                Rb[4].Text = "Vendredi"; Rb[5].Text = "Samedi"; Rb[6].Text = "Dimanche";
            }
        }
        //======================================================================
        private void frmInstelling_Load(object sender, EventArgs e)
        {
            Laden = 1;
            // The caller must put the room's int index in Tag before showing the form, or this
            // cast fails.
            Ruimte = (int)Tag;
            if (Form1.SettingsVars[0].Taal == 1) lblTitel.Text = "Periode en temperatuur instellingen voor ruimte: " + (Ruimte + 1) + ". " + Form1.TempOmsVars[Ruimte].Name;
            else lblTitel.Text = "Paramètres périodes et température pour pièce: " + (Ruimte + 1) + ". " + Form1.TempOmsVars[Ruimte].Name;
            Rb[0].Select();
            // The check box of the shown day is disabled, because copying a day onto itself has no
            // effect; rb_Click keeps this true for each day it shows.
            Ch[0].Enabled = false;
            
            Dag = 0;
            // Rooms are listed in table order, up to 24 of them, and the listing stops at the
            // first name that starts with "-". The edited room is left out so that it cannot be a
            // copy target.
            for (int i = 0; i < 24; i++)
            {
                if (Form1.TempOmsVars[i].Name.Substring(0,1)!="-")
                {
                    if (Ruimte != i) chlbCopy.Items.Add(Form1.TempOmsVars[i].Name);
                }
                else break;
            }
            btnCopy.Enabled = false;
            // This first fill uses Dag=0 while Laden is still 1. The rb_Click call below then
            // refills the controls for today.
            VulGegevens();
            Laden = 0;
            // DayOfWeek counts Sunday as 0, so subtracting 1 and mapping -1 to 6 gives the
            // Monday=0 to Sunday=6 order of Rb. For example, Sunday becomes 0-1=-1, then 6.
            int dg=(int)DateTime.Now.DayOfWeek-1;
            if (dg == -1)dg=6;
            Rb[dg].Checked = true;
            // Setting Checked does not raise Click, so rb_Click is called directly to highlight
            // today and load its data.
            rb_Click(Rb[dg], null);
        }
        private void VulGegevens()
        {
            // Change stays 1 until the end of this method, so the picker and combo handlers do not
            // write the values being loaded back into the tables or narrow the ranges.
            Change = 1;
            // A stored 255 means no temperature is set, and the combo is left empty (-1); any
            // other value is used directly as the list index.
            if (Form1.TempTempVars[Ruimte*7+Dag].T1 != 255) Cmb[0].SelectedIndex = Form1.TempTempVars[Ruimte*7+Dag].T1; else Cmb[0].SelectedIndex = -1;
            if (Form1.TempTempVars[Ruimte*7+Dag].T2 != 255) Cmb[1].SelectedIndex = Form1.TempTempVars[Ruimte*7+Dag].T2; else Cmb[1].SelectedIndex = -1;
            if (Form1.TempTempVars[Ruimte*7+Dag].T3 != 255) Cmb[2].SelectedIndex = Form1.TempTempVars[Ruimte*7+Dag].T3; else Cmb[2].SelectedIndex = -1;
            if (Form1.TempTempVars[Ruimte*7+Dag].T4 != 255) Cmb[3].SelectedIndex = Form1.TempTempVars[Ruimte*7+Dag].T4; else Cmb[3].SelectedIndex = -1;
            if (Form1.TempTempVars[Ruimte*7+Dag].T5 != 255) Cmb[4].SelectedIndex = Form1.TempTempVars[Ruimte*7+Dag].T5; else Cmb[4].SelectedIndex = -1;
            if (Form1.TempTempVars[Ruimte*7+Dag].T6 != 255) Cmb[5].SelectedIndex = Form1.TempTempVars[Ruimte*7+Dag].T6; else Cmb[5].SelectedIndex = -1;

            // The ranges are widened to the whole current day before any value is set. Ranges
            // narrowed by ZetBereik for an earlier day could otherwise reject the new times,
            // because DateTimePicker throws on a value outside MinDate and MaxDate. Time-only
            // strings parse to today's date, so every picker compares times on the same date.
            for (int i = 0; i < 6; i++)
            {
                Num1[i].MinDate = Convert.ToDateTime("00:00");
                Num1[i].MaxDate = Convert.ToDateTime("23:59");
                Num2[i].MinDate = Convert.ToDateTime("00:00");
                Num2[i].MaxDate = Convert.ToDateTime("23:59");
            }

            // Stored boundary Pk is both the start of period k-1 and the end of the period before
            // it, counted 0-based and wrapping around the day. P1 therefore fills Num1[0] (morning
            // start) and Num2[5] (night end). The string is built as hour + ":" + minute, so P1h=7
            // and P1m=30 gives "7:30", which is 07:30 today. If the hour or the minute is 255, the
            // boundary is shown as 00:00.
            if (Form1.TempPeriodesVars[Ruimte*7+Dag].P1h != 255 && Form1.TempPeriodesVars[Ruimte*7+Dag].P1m != 255)
            {
                Num1[0].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte * 7 + Dag].P1h + ":" + Form1.TempPeriodesVars[Ruimte*7+Dag].P1m);
                Num2[5].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte*7+Dag].P1h + ":" + Form1.TempPeriodesVars[Ruimte*7+Dag].P1m);
            }
            else
            {
                Num1[0].Value = Convert.ToDateTime(0 + ":" + 0);
                Num2[5].Value = Convert.ToDateTime(0 + ":" + 0);
            }

            if (Form1.TempPeriodesVars[Ruimte*7+Dag].P2h!=255 && Form1.TempPeriodesVars[Ruimte*7+Dag].P2m!=255)
            {
                Num1[1].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte*7+Dag].P2h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P2m);
                Num2[0].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte * 7 + Dag].P2h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P2m);
            }
            else
            {
                Num1[1].Value = Convert.ToDateTime(0 + ":" + 0);
                Num2[0].Value = Convert.ToDateTime(0 + ":" + 0);
            }

            if (Form1.TempPeriodesVars[Ruimte*7+Dag].P3h != 255 && Form1.TempPeriodesVars[Ruimte*7+Dag].P3m != 255)
            {
                Num1[2].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte*7+Dag].P3h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P3m);
                Num2[1].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte * 7 + Dag].P3h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P3m);
            }
            else
            {
                Num1[2].Value = Convert.ToDateTime(0 + ":" + 0);
                Num2[1].Value = Convert.ToDateTime(0 + ":" + 0);
            }

            if (Form1.TempPeriodesVars[Ruimte*7+Dag].P4h != 255 && Form1.TempPeriodesVars[Ruimte*7+Dag].P4m != 255)
            {
                Num1[3].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte*7+Dag].P4h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P4m);
                Num2[2].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte * 7 + Dag].P4h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P4m);
            }
            else
            {
                Num1[3].Value = Convert.ToDateTime(0 + ":" + 0);
                Num2[2].Value = Convert.ToDateTime(0 + ":" + 0);
            }

            if (Form1.TempPeriodesVars[Ruimte*7+Dag].P5h != 255 && Form1.TempPeriodesVars[Ruimte*7+Dag].P5m != 255)
            {
                Num1[4].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte*7+Dag].P5h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P5m);
                Num2[3].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte * 7 + Dag].P5h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P5m);
            }
            else
            {
                Num1[4].Value = Convert.ToDateTime(0 + ":" + 0);
                Num2[3].Value = Convert.ToDateTime(0 + ":" + 0);
            }
            
            if (Form1.TempPeriodesVars[Ruimte*7+Dag].P6h != 255 && Form1.TempPeriodesVars[Ruimte*7+Dag].P6m != 255)
            {
                Num1[5].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte*7+Dag].P6h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P6m);
                Num2[4].Value = Convert.ToDateTime(Form1.TempPeriodesVars[Ruimte * 7 + Dag].P6h + ":" + Form1.TempPeriodesVars[Ruimte * 7 + Dag].P6m);
            }
            else
            {
                Num1[5].Value = Convert.ToDateTime(0 + ":" + 0);
                Num2[4].Value = Convert.ToDateTime(0 + ":" + 0);
            }
            Change = 0;
        }
        private void rb_Click(object sender, EventArgs e)
        {
            // Load sets Rb[0] and then today's button while Laden is 1; this return keeps those
            // steps from reloading data early.
            if (Laden == 1) return;
            RadioButton rb = (RadioButton)sender;
            if (Form1.SettingsVars[0].Taal == 1) lblInst.Text = "Instellingen voor " + rb.Text;
            if (Form1.SettingsVars[0].Taal == 2) lblInst.Text = "Paramètres pour " + rb.Text;
            // All check boxes are unchecked and enabled again, so the copy ticks refer only to the
            // day now shown.
            for (int i = 0;i<7;i++)
            {
                Rb[i].BackColor = Color.WhiteSmoke;
                Ch[i].Enabled = true;
                Ch[i].Checked = false;
            }
            rb.BackColor = Color.LawnGreen;
            Ch[(int)rb.Tag].Enabled = false;
            // Dag is set before VulGegevens, because every table index in that method uses
            // Ruimte*7+Dag.
            Dag = Convert.ToInt16(rb.Tag);
            VulGegevens();
        }
        /// <summary>
        /// Copies the shown day's six boundaries and six temperatures onto the day given by the
        /// check box's Tag. It does this on every click, whether the box becomes checked or
        /// unchecked. It copies the values as they are at that moment, and later edits to the shown
        /// day are not carried along.
        /// </summary>
        private void ch_Click(object sender, EventArgs e)
        {
            int dg=Convert.ToInt16(((CheckBox)sender).Tag);
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P1h = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P1h;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P1m = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P1m;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P2h = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P2h;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P2m = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P2m;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P3h = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P3h;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P3m = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P3m;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P4h = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P4h;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P4m = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P4m;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P5h = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P5h;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P5m = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P5m;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P6h = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P6h;
            Form1.TempPeriodesVars[Ruimte * 7 + dg].P6m = Form1.TempPeriodesVars[Ruimte * 7 + Dag].P6m;
            

            Form1.TempTempVars[Ruimte * 7 + dg].T1 = Form1.TempTempVars[Ruimte * 7 + Dag].T1;
            Form1.TempTempVars[Ruimte * 7 + dg].T2 = Form1.TempTempVars[Ruimte * 7 + Dag].T2;
            Form1.TempTempVars[Ruimte * 7 + dg].T3 = Form1.TempTempVars[Ruimte * 7 + Dag].T3;
            Form1.TempTempVars[Ruimte * 7 + dg].T4 = Form1.TempTempVars[Ruimte * 7 + Dag].T4;
            Form1.TempTempVars[Ruimte * 7 + dg].T5 = Form1.TempTempVars[Ruimte * 7 + Dag].T5;
            Form1.TempTempVars[Ruimte * 7 + dg].T6 = Form1.TempTempVars[Ruimte * 7 + Dag].T6;
            wijzig = 1;
        }
        /// <summary>
        /// The range is first reset to the full day, so that setting MinDate can never exceed the
        /// old MaxDate, which DateTimePicker does not allow. If max is not above min, MaxDate stays
        /// at 23:59 and only the lower bound applies.
        /// </summary>
        private void ZetBereik(DateTimePicker dp, DateTime min, DateTime max)
        {
            dp.MinDate = Convert.ToDateTime("00:00");
            dp.MaxDate = Convert.ToDateTime("23:59");
            dp.MinDate = min;
            if (max > min) dp.MaxDate = max;
        }
        /// <summary>
        /// Sets a mirrored picker to the shared boundary time. If that time falls outside the
        /// picker's current range, the range is first widened to the full day, because assigning an
        /// out-of-range Value throws.
        /// </summary>
        private void ZetWaarde(DateTimePicker dp, DateTime waarde)
        {
            if (waarde < dp.MinDate || waarde > dp.MaxDate)
            {
                dp.MinDate = Convert.ToDateTime("00:00");
                dp.MaxDate = Convert.ToDateTime("23:59");
            }
            dp.Value = waarde;
        }
        /// <summary>
        /// Handles a change of a start time. The start of row k is kept between the start of row
        /// k-1 (00:00 for row 0) and the end of row k (23:59 for row 5). The same time is then
        /// mirrored into the end picker of the previous period, Num2[5] for row 0 and Num2[k-1]
        /// otherwise. Setting that picker raises its own ValueChanged, so num2_ValueChanged also
        /// runs for the mirrored boundary.
        /// </summary>
        private void num1_ValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            wijzig = 1;
            try
            {
                int temp = Convert.ToInt16(((DateTimePicker)sender).Tag);
                DateTime min = Num1[temp].MinDate, max = Num1[temp].MaxDate;
                if (temp == 0) min = Convert.ToDateTime("00:00");
                if (temp == 1 || temp == 2 || temp == 3 || temp == 4 || temp == 5) min = Num1[temp - 1].Value;
                if (temp == 0 || temp == 1 || temp == 2 || temp == 3 || temp == 4) max = Num2[temp].Value;
                if (temp == 5) max = Convert.ToDateTime("23:59");
                ZetBereik(Num1[temp], min, max);
                if (temp == 0) ZetWaarde(Num2[5], Num1[temp].Value);
                if (temp != 0) ZetWaarde(Num2[temp - 1], Num1[temp].Value);
                // The picker text has the fixed form "HH:mm", so characters 0-1 are the hour and
                // 3-4 the minute. For example, "12:30" in Num1[2] stores P3h=12 and P3m=30. Row k
                // stores boundary P(k+1).
                if (temp == 0)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P1h = Convert.ToByte((Num1[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P1m = Convert.ToByte((Num1[temp].Text).Substring(3, 2));
                }
                if (temp == 1)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P2h = Convert.ToByte((Num1[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P2m = Convert.ToByte((Num1[temp].Text).Substring(3, 2));
                }
                if (temp == 2)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P3h = Convert.ToByte((Num1[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P3m = Convert.ToByte((Num1[temp].Text).Substring(3, 2));
                }
                if (temp == 3)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P4h = Convert.ToByte((Num1[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P4m = Convert.ToByte((Num1[temp].Text).Substring(3, 2));
                }
                if (temp == 4)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P5h = Convert.ToByte((Num1[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P5m = Convert.ToByte((Num1[temp].Text).Substring(3, 2));
                }
                if (temp == 5)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P6h = Convert.ToByte((Num1[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P6m = Convert.ToByte((Num1[temp].Text).Substring(3, 2));
                }
            }
            catch { }
            
        }
        /// <summary>
        /// Handles a change of an end time. The end of row k (k 0 to 4) is kept between its own
        /// start and the end of row k+1; row 4 is capped at 23:59. The night end (row 5) runs from
        /// 00:00 to the morning end Num2[0]. The value is mirrored into the next row's start, which
        /// is Num1[0] for row 5.
        /// </summary>
        private void num2_ValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            wijzig = 1;
           
            try
            {
                int temp = Convert.ToInt16(((DateTimePicker)sender).Tag);
                DateTime min = Num2[temp].MinDate, max = Num2[temp].MaxDate;
                if (temp == 5) min = Convert.ToDateTime("00:00");
                if (temp == 0 || temp == 1 || temp == 2 || temp == 3 || temp == 4) min = Num1[temp].Value;
                if (temp == 0 || temp == 1 || temp == 2 || temp == 3) max = Num2[temp + 1].Value;
                if (temp == 4) max = Convert.ToDateTime("23:59");
                if (temp == 5) max = Num2[0].Value;
                ZetBereik(Num2[temp], min, max);
                if (temp != 5) ZetWaarde(Num1[temp + 1], Num2[temp].Value);
                if (temp == 5) ZetWaarde(Num1[0], Num2[temp].Value);
                // End of row k stores boundary P(k+2), and the night end (row 5) wraps to P1. For
                // example, Num2[0] showing "09:00" stores P2h=9 and P2m=0.
                if (temp == 0)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P2h = Convert.ToByte((Num2[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P2m = Convert.ToByte((Num2[temp].Text).Substring(3, 2));
                }
                if (temp == 1)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P3h = Convert.ToByte((Num2[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P3m = Convert.ToByte((Num2[temp].Text).Substring(3, 2));
                }
                if (temp == 2)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P4h = Convert.ToByte((Num2[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P4m = Convert.ToByte((Num2[temp].Text).Substring(3, 2));
                }
                if (temp == 3)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P5h = Convert.ToByte((Num2[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P5m = Convert.ToByte((Num2[temp].Text).Substring(3, 2));
                }
                if (temp == 4)
                {
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P6h = Convert.ToByte((Num2[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte*7+Dag].P6m = Convert.ToByte((Num2[temp].Text).Substring(3, 2));
                }
                if (temp == 5)
                {
                    Form1.TempPeriodesVars[Ruimte * 7 + Dag].P1h = Convert.ToByte((Num2[temp].Text).Substring(0, 2));
                    Form1.TempPeriodesVars[Ruimte * 7 + Dag].P1m = Convert.ToByte((Num2[temp].Text).Substring(3, 2));
                }
            }
            catch { }
        }
        /// <summary>
        /// Stores the selected list index as the temperature byte of row temp+1 for the shown day.
        /// An empty selection (-1) writes nothing, but wijzig is still set.
        /// </summary>
        private void cmb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            int temp = Convert.ToInt16(((ComboBox)sender).Tag);
            if (temp == 0 && Cmb[0].SelectedIndex != -1) Form1.TempTempVars[Ruimte *7 + Dag].T1 = Convert.ToByte(Cmb[0].SelectedIndex);
            if (temp == 1 && Cmb[1].SelectedIndex != -1) Form1.TempTempVars[Ruimte *7 + Dag].T2 = Convert.ToByte(Cmb[1].SelectedIndex);
            if (temp == 2 && Cmb[2].SelectedIndex != -1) Form1.TempTempVars[Ruimte *7 + Dag].T3 = Convert.ToByte(Cmb[2].SelectedIndex);
            if (temp == 3 && Cmb[3].SelectedIndex != -1) Form1.TempTempVars[Ruimte *7 + Dag].T4 = Convert.ToByte(Cmb[3].SelectedIndex);
            if (temp == 4 && Cmb[4].SelectedIndex != -1) Form1.TempTempVars[Ruimte *7 + Dag].T5 = Convert.ToByte(Cmb[4].SelectedIndex);
            if (temp == 5 && Cmb[5].SelectedIndex != -1) Form1.TempTempVars[Ruimte *7 + Dag].T6 = Convert.ToByte(Cmb[5].SelectedIndex);
            wijzig = 1;
        }
        //===================Rooster kopiëren naar=============================
        private void chlbCopy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Scans every item and enables btnCopy as soon as one checked room is found; with no
            // checked room the button is disabled.
            for (int i = 0; i < chlbCopy.Items.Count; i++)
            {
                if (chlbCopy.GetItemChecked(i)) { btnCopy.Enabled = true; return; }
            }
            btnCopy.Enabled = false;
        }
        /// <summary>
        /// For each checked room, the room's number is looked up by its displayed name and all
        /// seven days of the edited room are copied onto it. The progress bar counts every listed
        /// item, checked or not. For example, with 5 items, Maximum is 5 and the bar steps through
        /// 1 to 5.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            barCopy.Maximum = chlbCopy.Items.Count;
            for (int i = 0; i < chlbCopy.Items.Count; i++)
            {
                barCopy.Value=i+1;
                if (chlbCopy.GetItemChecked(i))
                {
                    // The item is selected so that SelectedItem gives its text, which is then
                    // matched by name in CheckNummer.
                    chlbCopy.SetSelected(i, true);
                    string str = chlbCopy.GetItemText(chlbCopy.SelectedItem);
                    int j = CheckNummer(str);
                    KopyGegevens(j);
                }
            }
            // timer1 fires after 1500 ms and resets the bar, so the full bar stays visible briefly
            // after the copy.
            timer1.Enabled = true;
            wijzig = 1;
        }
        /// <summary>
        /// Returns the index of the first room whose name equals the given text exactly, so with
        /// duplicate names the lowest index wins; it returns 99 when no name matches.
        /// </summary>
        private int CheckNummer(string ruimte)
        {
            for (int i = 0; i < 24; i++) if (Form1.TempOmsVars[i].Name == ruimte) return i;
            return 99;
        }
        /// <summary>
        /// Copies both tables for all seven days from the edited room onto room nr. For example,
        /// nr=3 overwrites entries 21 to 27 with entries Ruimte*7 to Ruimte*7+6.
        /// </summary>
        private void KopyGegevens(int nr)
        {
            for (int i = 0; i < 7; i++)
            {
                Form1.TempPeriodesVars[nr*7+i].P1h = Form1.TempPeriodesVars[Ruimte*7+i].P1h;
                Form1.TempPeriodesVars[nr*7+i].P1m = Form1.TempPeriodesVars[Ruimte * 7 + i].P1m;
                Form1.TempPeriodesVars[nr*7+i].P2h = Form1.TempPeriodesVars[Ruimte * 7 + i].P2h;
                Form1.TempPeriodesVars[nr*7+i].P2m = Form1.TempPeriodesVars[Ruimte * 7 + i].P2m;
                Form1.TempPeriodesVars[nr*7+i].P3h = Form1.TempPeriodesVars[Ruimte * 7 + i].P3h;
                Form1.TempPeriodesVars[nr*7+i].P3m = Form1.TempPeriodesVars[Ruimte * 7 + i].P3m;
                Form1.TempPeriodesVars[nr*7+i].P4h = Form1.TempPeriodesVars[Ruimte * 7 + i].P4h;
                Form1.TempPeriodesVars[nr*7+i].P4m = Form1.TempPeriodesVars[Ruimte * 7 + i].P4m;
                Form1.TempPeriodesVars[nr*7+i].P5h = Form1.TempPeriodesVars[Ruimte * 7 + i].P5h;
                Form1.TempPeriodesVars[nr*7+i].P5m = Form1.TempPeriodesVars[Ruimte * 7 + i].P5m;
                Form1.TempPeriodesVars[nr*7+i].P6h = Form1.TempPeriodesVars[Ruimte * 7 + i].P6h;
                Form1.TempPeriodesVars[nr*7+i].P6m = Form1.TempPeriodesVars[Ruimte * 7 + i].P6m;

                Form1.TempTempVars[nr * 7 + i].T1 = Form1.TempTempVars[Ruimte * 7 + i].T1;
                Form1.TempTempVars[nr * 7 + i].T2 = Form1.TempTempVars[Ruimte * 7 + i].T2;
                Form1.TempTempVars[nr * 7 + i].T3 = Form1.TempTempVars[Ruimte * 7 + i].T3;
                Form1.TempTempVars[nr * 7 + i].T4 = Form1.TempTempVars[Ruimte * 7 + i].T4;
                Form1.TempTempVars[nr * 7 + i].T5 = Form1.TempTempVars[Ruimte * 7 + i].T5;
                Form1.TempTempVars[nr * 7 + i].T6 = Form1.TempTempVars[Ruimte * 7 + i].T6;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is used as a one-shot: it disables itself on its first tick.
            timer1.Enabled = false;
            barCopy.Value = 0;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller gets OK whenever any handler has written to the shared tables while this
            // dialog was open, and Cancel otherwise.
            if (wijzig == 1) DialogResult = DialogResult.OK;
            else DialogResult = DialogResult.Cancel;
        }
    }
}
