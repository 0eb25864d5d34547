/*
 * Dialog that links each of three pumps to a controller output, kept in Form1.TempKlepVars entries
 * 24, 25 and 26. On load it builds the group and output lists, fills the three group combos and
 * preselects the stored choices. Picking a group refills that pump's output combo. OK writes the
 * chosen address and output number back for each pump that has both combos set, and Cancel writes
 * nothing.
 */
using System.Windows.Forms;
using MaxTool.MaxTemp.code;

namespace MaxTool.MaxTemp
{
    public class frmPompen : Form
    {
        private GroupBox grbPomp1;
        private ComboBox cmbGroepP1;
        private Label lblUitgangP1;
        private ComboBox cmbUitgangP1;
        private Label lblGroepP1;
        private GroupBox grbPomp2;
        private ComboBox cmbGroepP2;
        private Label lblUitgangP2;
        private ComboBox cmbUitgangP2;
        private Label lblGroepP2;
        private GroupBox grbPomp3;
        private ComboBox cmbGroepP3;
        private Label lblUitgangP3;
        private ComboBox cmbUitgangP3;
        private Label lblGroepP3;
        private Button btnCancel;
        private Button btnOK;
        private System.ComponentModel.IContainer components = null;

       public frmPompen()
        {
            InitializeComponent();
            // Taal 1 selects Dutch. Any other value gives French, as in the main window.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                this.btnCancel.Text = "Annuleren";
                this.Text = "Pompen";
                this.grbPomp1.Text = "Pomp 1:";
                this.lblGroepP1.Text = "Groep:";
                this.lblUitgangP1.Text = "Uitgang:";
                this.grbPomp2.Text = "Pomp 2:";
                this.lblGroepP2.Text = "Groep:";
                this.lblUitgangP2.Text = "Uitgang:";
                this.grbPomp3.Text = "Pomp 3:";
                this.lblGroepP3.Text = "Groep:";
                this.lblUitgangP3.Text = "Uitgang:";
            }
            else
            {
                this.btnCancel.Text = "Annuler";
                this.Text = "Pompes";
                this.grbPomp1.Text = "Pompe 1:";
                this.lblGroepP1.Text = "Groupe:";
                this.lblUitgangP1.Text = "Sortie:";
                this.grbPomp2.Text = "Pompe 2:";
                this.lblGroepP2.Text = "Groupe:";
                this.lblUitgangP2.Text = "Sortie:";
                this.grbPomp3.Text = "Pompe 3:";
                this.lblGroepP3.Text = "Groupe:";
                this.lblUitgangP3.Text = "Sortie:";
            }
        }

        /// <summary>
        /// Runs after the constructor, once the form loads; the group and output lists must be
        /// built before PompVullen looks anything up.
        /// </summary>
        private void frmPompen_Load(object sender, System.EventArgs e)
        {
            // Output numbers handed to MaakGroepen; only groups built from these numbers appear in
            // the combos (4, 9 and 10 are not in the list).
            int[] uitgangen = new int[]{1, 2, 3, 5, 6, 7, 8, 11, 12, 13, 14, 15, 16};
            Classes.GroupAll.MaakGroepen(uitgangen);
            // Shows up to 24 groups before the drop-down list scrolls.
            cmbGroepP1.MaxDropDownItems = 24;
            cmbGroepP2.MaxDropDownItems = 24;
            cmbGroepP3.MaxDropDownItems = 24;

            cmbGroepP1.Items.Clear();
            cmbGroepP2.Items.Clear();
            cmbGroepP3.Items.Clear();

            // Groepen can hold several entries with the same group name. All three combos get
            // identical additions, so checking only the first combo with Contains keeps every list
            // free of duplicates.
            foreach (Classes.GroupAll gr in Classes.GroupAll.Groepen)
            {
                if (!cmbGroepP1.Items.Contains(gr.Groep))
                {
                    cmbGroepP1.Items.Add(gr.Groep);
                    cmbGroepP2.Items.Add(gr.Groep);
                    cmbGroepP3.Items.Add(gr.Groep);
                }
            }

            // Called before PompVullen, whose GetGroep and GetNaam lookups go through OutputAll.
            Classes.OutputAll.MaakUitgangen();
            PompVullen();
        }

        /// <summary>
        /// Pumps 1, 2 and 3 read entries 24, 25 and 26. The group combo is set before the output
        /// combo because setting the group fires its SelectedIndexChanged handler, which clears and
        /// refills the output list; setting the output first would be wiped out.
        /// </summary>
        private void PompVullen()
        {
            // An entry counts as set when neither Adres nor Uitgang is 255; for example, Adres 3
            // with Uitgang 5 selects the group and output name found for that pair.
            if (Form1.TempKlepVars[24].Adres != 255 && Form1.TempKlepVars[24].Uitgang != 255)
            {
                cmbGroepP1.SelectedItem = Classes.OutputAll.GetGroep(Form1.TempKlepVars[24].Adres, Form1.TempKlepVars[24].Uitgang);
                cmbUitgangP1.SelectedItem = Classes.OutputAll.GetNaam(Form1.TempKlepVars[24].Adres, Form1.TempKlepVars[24].Uitgang);
            }
            if (Form1.TempKlepVars[25].Adres != 255 && Form1.TempKlepVars[25].Uitgang != 255)
            {
                cmbGroepP2.SelectedItem = Classes.OutputAll.GetGroep(Form1.TempKlepVars[25].Adres, Form1.TempKlepVars[25].Uitgang);
                cmbUitgangP2.SelectedItem = Classes.OutputAll.GetNaam(Form1.TempKlepVars[25].Adres, Form1.TempKlepVars[25].Uitgang);
            }
            if (Form1.TempKlepVars[26].Adres != 255 && Form1.TempKlepVars[26].Uitgang != 255)
            {
                cmbGroepP3.SelectedItem = Classes.OutputAll.GetGroep(Form1.TempKlepVars[26].Adres, Form1.TempKlepVars[26].Uitgang);
                cmbUitgangP3.SelectedItem = Classes.OutputAll.GetNaam(Form1.TempKlepVars[26].Adres, Form1.TempKlepVars[26].Uitgang);
            }

            // Adres 255 with Uitgang 0 is also looked up and shown. Adres 255 with any other
            // Uitgang leaves that pump's combos empty.
            if (Form1.TempKlepVars[24].Adres == 255 && Form1.TempKlepVars[24].Uitgang == 0)
            {
                cmbGroepP1.SelectedItem = Classes.OutputAll.GetGroep(Form1.TempKlepVars[24].Adres, Form1.TempKlepVars[24].Uitgang);
                cmbUitgangP1.SelectedItem = Classes.OutputAll.GetNaam(Form1.TempKlepVars[24].Adres, Form1.TempKlepVars[24].Uitgang);
            }
            if (Form1.TempKlepVars[25].Adres == 255 && Form1.TempKlepVars[25].Uitgang == 0)
            {
                cmbGroepP2.SelectedItem = Classes.OutputAll.GetGroep(Form1.TempKlepVars[25].Adres, Form1.TempKlepVars[25].Uitgang);
                cmbUitgangP2.SelectedItem = Classes.OutputAll.GetNaam(Form1.TempKlepVars[25].Adres, Form1.TempKlepVars[25].Uitgang);
            }
            if (Form1.TempKlepVars[26].Adres == 255 && Form1.TempKlepVars[26].Uitgang == 0)
            {
                cmbGroepP3.SelectedItem = Classes.OutputAll.GetGroep(Form1.TempKlepVars[26].Adres, Form1.TempKlepVars[26].Uitgang);
                cmbUitgangP3.SelectedItem = Classes.OutputAll.GetNaam(Form1.TempKlepVars[26].Adres, Form1.TempKlepVars[26].Uitgang);
            }
        }

        /// <summary>
        /// Clearing first removes the outputs of the previous group. For the no-action group, "-"
        /// is added and selected. Outputs from both MaakUitgangenBepaaldType calls, one with 0 and
        /// one with 4 as the second argument, are then appended.
        /// </summary>
        private void cmbGroepP1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbUitgangP1.Items.Clear();
            if (cmbGroepP1.Text == Taal.GroepGeenActie)
            {
                cmbUitgangP1.Items.Add("-");
                cmbUitgangP1.SelectedIndex = 0;
            }
            Classes.Output.MaakUitgangenBepaaldType(cmbGroepP1.Text, 0, 1, 12);
            foreach (Classes.Output oe in Classes.Output.UitgangenGroep)
            {
                Classes.Output o = oe;
                cmbUitgangP1.Items.Add(o.Naam);
                // Sorted is set again for every output added, so the flag of the last output added
                // is the one that stays.
                cmbUitgangP1.Sorted = o.Sort;
            }

            Classes.Output.MaakUitgangenBepaaldType(cmbGroepP1.Text, 4, 1, 12);
            foreach (Classes.Output oe in Classes.Output.UitgangenGroep)
            {
                Classes.Output o = oe;
                cmbUitgangP1.Items.Add(o.Naam);
                cmbUitgangP1.Sorted = o.Sort;
            }
        }

        /// <summary>
        /// Same steps as the pump 1 handler, applied to pump 2's combos.
        /// </summary>
        private void cmbGroepP2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbUitgangP2.Items.Clear();
            if (cmbGroepP2.Text == Taal.GroepGeenActie)
            {
                cmbUitgangP2.Items.Add("-");
                cmbUitgangP2.SelectedIndex = 0;
            }
            Classes.Output.MaakUitgangenBepaaldType(cmbGroepP2.Text, 0, 1, 12);
            foreach (Classes.Output oe in Classes.Output.UitgangenGroep)
            {
                Classes.Output o = oe;
                cmbUitgangP2.Items.Add(o.Naam);
                cmbUitgangP2.Sorted = o.Sort;
            }

            Classes.Output.MaakUitgangenBepaaldType(cmbGroepP2.Text, 4, 1, 12);
            foreach (Classes.Output oe in Classes.Output.UitgangenGroep)
            {
                Classes.Output o = oe;
                cmbUitgangP2.Items.Add(o.Naam);
                cmbUitgangP2.Sorted = o.Sort;
            }
        }

        /// <summary>
        /// Same steps as the pump 1 handler, applied to pump 3's combos.
        /// </summary>
        private void cmbGroepP3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbUitgangP3.Items.Clear();
            if (cmbGroepP3.Text == Taal.GroepGeenActie)
            {
                cmbUitgangP3.Items.Add("-");
                cmbUitgangP3.SelectedIndex = 0;
            }
            Classes.Output.MaakUitgangenBepaaldType(cmbGroepP3.Text, 0, 1, 12);
            foreach (Classes.Output oe in Classes.Output.UitgangenGroep)
            {
                Classes.Output o = oe;
                cmbUitgangP3.Items.Add(o.Naam);
                cmbUitgangP3.Sorted = o.Sort;
            }

            Classes.Output.MaakUitgangenBepaaldType(cmbGroepP3.Text, 4, 1, 12);
            foreach (Classes.Output oe in Classes.Output.UitgangenGroep)
            {
                Classes.Output o = oe;
                cmbUitgangP3.Items.Add(o.Naam);
                cmbUitgangP3.Sorted = o.Sort;
            }
        }

        /// <summary>
        /// A pump is written only when both its combos have a selection; otherwise its stored Adres
        /// and Uitgang stay as they were. A "-" chosen under the no-action group counts as a
        /// selection and is resolved through GetAdres and GetNr like any other output.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (cmbGroepP1.SelectedIndex != -1 && cmbUitgangP1.SelectedIndex != -1)
            {
                Form1.TempKlepVars[24].Adres = (byte)Classes.OutputAll.GetAdres(cmbGroepP1.Text, cmbUitgangP1.Text);
                Form1.TempKlepVars[24].Uitgang = (byte)Classes.OutputAll.GetNr(cmbGroepP1.Text, cmbUitgangP1.Text);
            }

            if (cmbGroepP2.SelectedIndex != -1 && cmbUitgangP2.SelectedIndex != -1)
            {
                Form1.TempKlepVars[25].Adres = (byte)Classes.OutputAll.GetAdres(cmbGroepP2.Text, cmbUitgangP2.Text);
                Form1.TempKlepVars[25].Uitgang = (byte)Classes.OutputAll.GetNr(cmbGroepP2.Text, cmbUitgangP2.Text);
            }

            if (cmbGroepP3.SelectedIndex != -1 && cmbUitgangP3.SelectedIndex != -1)
            {
                Form1.TempKlepVars[26].Adres = (byte)Classes.OutputAll.GetAdres(cmbGroepP3.Text, cmbUitgangP3.Text);
                Form1.TempKlepVars[26].Uitgang = (byte)Classes.OutputAll.GetNr(cmbGroepP3.Text, cmbUitgangP3.Text);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three identical group boxes, each with a group list and an output list, plus OK
        /// and Cancel buttons that close the dialog through their DialogResult. The constructor
        /// replaces the placeholder texts set here. Only the group combos and OK get handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbPomp1 = new GroupBox();
            this.cmbGroepP1 = new ComboBox();
            this.lblUitgangP1 = new Label();
            this.cmbUitgangP1 = new ComboBox();
            this.lblGroepP1 = new Label();
            this.grbPomp2 = new GroupBox();
            this.cmbGroepP2 = new ComboBox();
            this.lblUitgangP2 = new Label();
            this.cmbUitgangP2 = new ComboBox();
            this.lblGroepP2 = new Label();
            this.grbPomp3 = new GroupBox();
            this.cmbGroepP3 = new ComboBox();
            this.lblUitgangP3 = new Label();
            this.cmbUitgangP3 = new ComboBox();
            this.lblGroepP3 = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.grbPomp1.SuspendLayout();
            this.grbPomp2.SuspendLayout();
            this.grbPomp3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPomp1
            // 
            this.grbPomp1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grbPomp1.Controls.Add(this.cmbGroepP1);
            this.grbPomp1.Controls.Add(this.lblUitgangP1);
            this.grbPomp1.Controls.Add(this.cmbUitgangP1);
            this.grbPomp1.Controls.Add(this.lblGroepP1);
            this.grbPomp1.Location = new System.Drawing.Point(11, 12);
            this.grbPomp1.Name = "grbPomp1";
            this.grbPomp1.Size = new System.Drawing.Size(250, 101);
            this.grbPomp1.TabIndex = 73;
            this.grbPomp1.TabStop = false;
            this.grbPomp1.Text = "groupBox1";
            // 
            // cmbGroepP1
            // 
            this.cmbGroepP1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroepP1.FormattingEnabled = true;
            this.cmbGroepP1.Location = new System.Drawing.Point(82, 29);
            this.cmbGroepP1.Name = "cmbGroepP1";
            this.cmbGroepP1.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepP1.Sorted = true;
            this.cmbGroepP1.TabIndex = 68;
            this.cmbGroepP1.SelectedIndexChanged += new System.EventHandler(this.cmbGroepP1_SelectedIndexChanged);
            // 
            // lblUitgangP1
            // 
            this.lblUitgangP1.AutoSize = true;
            this.lblUitgangP1.Location = new System.Drawing.Point(21, 63);
            this.lblUitgangP1.Name = "lblUitgangP1";
            this.lblUitgangP1.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangP1.TabIndex = 71;
            this.lblUitgangP1.Text = "lblUitgang";
            this.lblUitgangP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUitgangP1
            // 
            this.cmbUitgangP1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUitgangP1.FormattingEnabled = true;
            this.cmbUitgangP1.Location = new System.Drawing.Point(82, 60);
            this.cmbUitgangP1.Name = "cmbUitgangP1";
            this.cmbUitgangP1.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangP1.Sorted = true;
            this.cmbUitgangP1.TabIndex = 69;
            // 
            // lblGroepP1
            // 
            this.lblGroepP1.AutoSize = true;
            this.lblGroepP1.Location = new System.Drawing.Point(21, 32);
            this.lblGroepP1.Name = "lblGroepP1";
            this.lblGroepP1.Size = new System.Drawing.Size(46, 13);
            this.lblGroepP1.TabIndex = 70;
            this.lblGroepP1.Text = "lblGroep";
            this.lblGroepP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbPomp2
            // 
            this.grbPomp2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grbPomp2.Controls.Add(this.cmbGroepP2);
            this.grbPomp2.Controls.Add(this.lblUitgangP2);
            this.grbPomp2.Controls.Add(this.cmbUitgangP2);
            this.grbPomp2.Controls.Add(this.lblGroepP2);
            this.grbPomp2.Location = new System.Drawing.Point(12, 119);
            this.grbPomp2.Name = "grbPomp2";
            this.grbPomp2.Size = new System.Drawing.Size(250, 101);
            this.grbPomp2.TabIndex = 73;
            this.grbPomp2.TabStop = false;
            this.grbPomp2.Text = "groupBox1";
            // 
            // cmbGroepP2
            // 
            this.cmbGroepP2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroepP2.FormattingEnabled = true;
            this.cmbGroepP2.Location = new System.Drawing.Point(82, 29);
            this.cmbGroepP2.Name = "cmbGroepP2";
            this.cmbGroepP2.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepP2.Sorted = true;
            this.cmbGroepP2.TabIndex = 68;
            this.cmbGroepP2.SelectedIndexChanged += new System.EventHandler(this.cmbGroepP2_SelectedIndexChanged);
            // 
            // lblUitgangP2
            // 
            this.lblUitgangP2.AutoSize = true;
            this.lblUitgangP2.Location = new System.Drawing.Point(21, 63);
            this.lblUitgangP2.Name = "lblUitgangP2";
            this.lblUitgangP2.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangP2.TabIndex = 71;
            this.lblUitgangP2.Text = "lblUitgang";
            this.lblUitgangP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUitgangP2
            // 
            this.cmbUitgangP2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUitgangP2.FormattingEnabled = true;
            this.cmbUitgangP2.Location = new System.Drawing.Point(82, 60);
            this.cmbUitgangP2.Name = "cmbUitgangP2";
            this.cmbUitgangP2.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangP2.Sorted = true;
            this.cmbUitgangP2.TabIndex = 69;
            // 
            // lblGroepP2
            // 
            this.lblGroepP2.AutoSize = true;
            this.lblGroepP2.Location = new System.Drawing.Point(21, 32);
            this.lblGroepP2.Name = "lblGroepP2";
            this.lblGroepP2.Size = new System.Drawing.Size(46, 13);
            this.lblGroepP2.TabIndex = 70;
            this.lblGroepP2.Text = "lblGroep";
            this.lblGroepP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbPomp3
            // 
            this.grbPomp3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grbPomp3.Controls.Add(this.cmbGroepP3);
            this.grbPomp3.Controls.Add(this.lblUitgangP3);
            this.grbPomp3.Controls.Add(this.cmbUitgangP3);
            this.grbPomp3.Controls.Add(this.lblGroepP3);
            this.grbPomp3.Location = new System.Drawing.Point(11, 226);
            this.grbPomp3.Name = "grbPomp3";
            this.grbPomp3.Size = new System.Drawing.Size(250, 101);
            this.grbPomp3.TabIndex = 73;
            this.grbPomp3.TabStop = false;
            this.grbPomp3.Text = "groupBox1";
            // 
            // cmbGroepP3
            // 
            this.cmbGroepP3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroepP3.FormattingEnabled = true;
            this.cmbGroepP3.Location = new System.Drawing.Point(82, 29);
            this.cmbGroepP3.Name = "cmbGroepP3";
            this.cmbGroepP3.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepP3.Sorted = true;
            this.cmbGroepP3.TabIndex = 68;
            this.cmbGroepP3.SelectedIndexChanged += new System.EventHandler(this.cmbGroepP3_SelectedIndexChanged);
            // 
            // lblUitgangP3
            // 
            this.lblUitgangP3.AutoSize = true;
            this.lblUitgangP3.Location = new System.Drawing.Point(21, 63);
            this.lblUitgangP3.Name = "lblUitgangP3";
            this.lblUitgangP3.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangP3.TabIndex = 71;
            this.lblUitgangP3.Text = "lblUitgang";
            this.lblUitgangP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUitgangP3
            // 
            this.cmbUitgangP3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUitgangP3.FormattingEnabled = true;
            this.cmbUitgangP3.Location = new System.Drawing.Point(82, 60);
            this.cmbUitgangP3.Name = "cmbUitgangP3";
            this.cmbUitgangP3.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangP3.Sorted = true;
            this.cmbUitgangP3.TabIndex = 69;
            // 
            // lblGroepP3
            // 
            this.lblGroepP3.AutoSize = true;
            this.lblGroepP3.Location = new System.Drawing.Point(21, 32);
            this.lblGroepP3.Name = "lblGroepP3";
            this.lblGroepP3.Size = new System.Drawing.Size(46, 13);
            this.lblGroepP3.TabIndex = 70;
            this.lblGroepP3.Text = "lblGroep";
            this.lblGroepP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(180, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 21);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(93, 339);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 21);
            this.btnOK.TabIndex = 74;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmPompen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(273, 369);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbPomp3);
            this.Controls.Add(this.grbPomp2);
            this.Controls.Add(this.grbPomp1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPompen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmPompen";
            this.Load += new System.EventHandler(this.frmPompen_Load);
            this.grbPomp1.ResumeLayout(false);
            this.grbPomp1.PerformLayout();
            this.grbPomp2.ResumeLayout(false);
            this.grbPomp2.PerformLayout();
            this.grbPomp3.ResumeLayout(false);
            this.grbPomp3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
