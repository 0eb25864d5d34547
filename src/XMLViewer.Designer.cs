namespace MaxTool
{
    partial class XMLViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvVars = new System.Windows.Forms.DataGridView();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbGroepTypeVars = new System.Windows.Forms.RadioButton();
            this.rbConversieVars = new System.Windows.Forms.RadioButton();
            this.rbDescriptionProg = new System.Windows.Forms.RadioButton();
            this.rbDescriptionTempsferen = new System.Windows.Forms.RadioButton();
            this.rbDescriptionSferen = new System.Windows.Forms.RadioButton();
            this.rbConfigVars = new System.Windows.Forms.RadioButton();
            this.rbTempsferenVars = new System.Windows.Forms.RadioButton();
            this.rbUitgangVars = new System.Windows.Forms.RadioButton();
            this.rbProgVars = new System.Windows.Forms.RadioButton();
            this.rbUitgangKnopVars = new System.Windows.Forms.RadioButton();
            this.rbSferenVars = new System.Windows.Forms.RadioButton();
            this.rbDrukknopVars = new System.Windows.Forms.RadioButton();
            this.clbAddressCodes = new System.Windows.Forms.CheckedListBox();
            this.btnShowCodes = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txbPaswoord = new System.Windows.Forms.TextBox();
            this.pgbSave = new System.Windows.Forms.ProgressBar();
            this.btnSave = new System.Windows.Forms.Button();
            this.rbTouchVars = new System.Windows.Forms.RadioButton();
            this.lblPas = new System.Windows.Forms.Label();
            this.rbSettingsVars = new System.Windows.Forms.RadioButton();
            this.rbTSVars = new System.Windows.Forms.RadioButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGegevens = new System.Windows.Forms.TabPage();
            this.rbArtsoundVars = new System.Windows.Forms.RadioButton();
            this.rbModGegevens = new System.Windows.Forms.RadioButton();
            this.rbZallanixVars = new System.Windows.Forms.RadioButton();
            this.tabPageBenaming = new System.Windows.Forms.TabPage();
            this.rbDescriptionBut = new System.Windows.Forms.RadioButton();
            this.chbRoot = new System.Windows.Forms.CheckBox();
            this.rbDescriptionMaxTempsferen = new System.Windows.Forms.RadioButton();
            this.tabPageAlgemeen = new System.Windows.Forms.TabPage();
            this.tabPageExtra = new System.Windows.Forms.TabPage();
            this.rbDallasButtonVars = new System.Windows.Forms.RadioButton();
            this.tabTemp = new System.Windows.Forms.TabPage();
            this.rbMaxTempsferenVars = new System.Windows.Forms.RadioButton();
            this.rbTempOmsVars = new System.Windows.Forms.RadioButton();
            this.rbTempTempVars = new System.Windows.Forms.RadioButton();
            this.rbTempPeriodesVars = new System.Windows.Forms.RadioButton();
            this.rbTempKlepVars = new System.Windows.Forms.RadioButton();
            this.rbTempLedIDVars = new System.Windows.Forms.RadioButton();
            this.rbTempIDVars = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbTempDivVars = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVars)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGegevens.SuspendLayout();
            this.tabPageBenaming.SuspendLayout();
            this.tabPageAlgemeen.SuspendLayout();
            this.tabPageExtra.SuspendLayout();
            this.tabTemp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvVars
            // 
            this.dgvVars.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVars.Location = new System.Drawing.Point(0, 0);
            this.dgvVars.Name = "dgvVars";
            this.dgvVars.RowHeadersWidth = 30;
            this.dgvVars.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvVars.Size = new System.Drawing.Size(513, 572);
            this.dgvVars.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 191);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(259, 25);
            this.button2.TabIndex = 5;
            this.button2.Text = "Sluiten";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 32);
            this.label1.TabIndex = 9;
            this.label1.Text = "Deze tabel geeft de inhoud van de variabelen weer.\r\nVoor ook het XML bestand te updaten, klik op :\r\n\r\n";
            // 
            // rbGroepTypeVars
            // 
            this.rbGroepTypeVars.AutoSize = true;
            this.rbGroepTypeVars.Checked = true;
            this.rbGroepTypeVars.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbGroepTypeVars.Location = new System.Drawing.Point(23, 147);
            this.rbGroepTypeVars.Name = "rbGroepTypeVars";
            this.rbGroepTypeVars.Size = new System.Drawing.Size(163, 17);
            this.rbGroepTypeVars.TabIndex = 20;
            this.rbGroepTypeVars.TabStop = true;
            this.rbGroepTypeVars.Text = "Groep/Type (groupetype.xml)";
            this.rbGroepTypeVars.UseVisualStyleBackColor = true;
            this.rbGroepTypeVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbGroepTypeVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbConversieVars
            // 
            this.rbConversieVars.AutoSize = true;
            this.rbConversieVars.Checked = true;
            this.rbConversieVars.ForeColor = System.Drawing.Color.Red;
            this.rbConversieVars.Location = new System.Drawing.Point(23, 49);
            this.rbConversieVars.Name = "rbConversieVars";
            this.rbConversieVars.Size = new System.Drawing.Size(151, 17);
            this.rbConversieVars.TabIndex = 21;
            this.rbConversieVars.TabStop = true;
            this.rbConversieVars.Text = "Conversie (conversion.xml)";
            this.rbConversieVars.UseVisualStyleBackColor = true;
            this.rbConversieVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbConversieVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbDescriptionProg
            // 
            this.rbDescriptionProg.AutoSize = true;
            this.rbDescriptionProg.Location = new System.Drawing.Point(23, 76);
            this.rbDescriptionProg.Name = "rbDescriptionProg";
            this.rbDescriptionProg.Size = new System.Drawing.Size(193, 17);
            this.rbDescriptionProg.TabIndex = 24;
            this.rbDescriptionProg.Text = "Programmaties (descriptionprog.xml)";
            this.rbDescriptionProg.UseVisualStyleBackColor = true;
            this.rbDescriptionProg.Click += new System.EventHandler(this.LoadGrid);
            this.rbDescriptionProg.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbDescriptionTempsferen
            // 
            this.rbDescriptionTempsferen.AutoSize = true;
            this.rbDescriptionTempsferen.Location = new System.Drawing.Point(23, 53);
            this.rbDescriptionTempsferen.Name = "rbDescriptionTempsferen";
            this.rbDescriptionTempsferen.Size = new System.Drawing.Size(211, 17);
            this.rbDescriptionTempsferen.TabIndex = 23;
            this.rbDescriptionTempsferen.Text = "Tempsferen (descriptiontempsferen.xml)";
            this.rbDescriptionTempsferen.UseVisualStyleBackColor = true;
            this.rbDescriptionTempsferen.Click += new System.EventHandler(this.LoadGrid);
            this.rbDescriptionTempsferen.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbDescriptionSferen
            // 
            this.rbDescriptionSferen.AutoSize = true;
            this.rbDescriptionSferen.Location = new System.Drawing.Point(23, 30);
            this.rbDescriptionSferen.Name = "rbDescriptionSferen";
            this.rbDescriptionSferen.Size = new System.Drawing.Size(163, 17);
            this.rbDescriptionSferen.TabIndex = 22;
            this.rbDescriptionSferen.Text = "Sferen (descriptionsferen.xml)";
            this.rbDescriptionSferen.UseVisualStyleBackColor = true;
            this.rbDescriptionSferen.Click += new System.EventHandler(this.LoadGrid);
            this.rbDescriptionSferen.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbConfigVars
            // 
            this.rbConfigVars.AutoSize = true;
            this.rbConfigVars.Checked = true;
            this.rbConfigVars.Location = new System.Drawing.Point(16, 7);
            this.rbConfigVars.Name = "rbConfigVars";
            this.rbConfigVars.Size = new System.Drawing.Size(137, 17);
            this.rbConfigVars.TabIndex = 25;
            this.rbConfigVars.TabStop = true;
            this.rbConfigVars.Text = "Configuratie (config.xml)";
            this.rbConfigVars.UseVisualStyleBackColor = true;
            this.rbConfigVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbConfigVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempsferenVars
            // 
            this.rbTempsferenVars.AutoSize = true;
            this.rbTempsferenVars.Location = new System.Drawing.Point(16, 158);
            this.rbTempsferenVars.Name = "rbTempsferenVars";
            this.rbTempsferenVars.Size = new System.Drawing.Size(160, 17);
            this.rbTempsferenVars.TabIndex = 31;
            this.rbTempsferenVars.Text = "Tempsferen (tempsferen.xml)";
            this.rbTempsferenVars.UseVisualStyleBackColor = true;
            this.rbTempsferenVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempsferenVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbUitgangVars
            // 
            this.rbUitgangVars.AutoSize = true;
            this.rbUitgangVars.Location = new System.Drawing.Point(16, 30);
            this.rbUitgangVars.Name = "rbUitgangVars";
            this.rbUitgangVars.Size = new System.Drawing.Size(162, 17);
            this.rbUitgangVars.TabIndex = 26;
            this.rbUitgangVars.Text = "Uitgangen (outputnames.xml)";
            this.rbUitgangVars.UseVisualStyleBackColor = true;
            this.rbUitgangVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbUitgangVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbProgVars
            // 
            this.rbProgVars.AutoSize = true;
            this.rbProgVars.Location = new System.Drawing.Point(16, 135);
            this.rbProgVars.Name = "rbProgVars";
            this.rbProgVars.Size = new System.Drawing.Size(142, 17);
            this.rbProgVars.TabIndex = 30;
            this.rbProgVars.Text = "Programmaties (prog.xml)";
            this.rbProgVars.UseVisualStyleBackColor = true;
            this.rbProgVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbProgVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbUitgangKnopVars
            // 
            this.rbUitgangKnopVars.AutoSize = true;
            this.rbUitgangKnopVars.Location = new System.Drawing.Point(16, 53);
            this.rbUitgangKnopVars.Name = "rbUitgangKnopVars";
            this.rbUitgangKnopVars.Size = new System.Drawing.Size(140, 30);
            this.rbUitgangKnopVars.TabIndex = 27;
            this.rbUitgangKnopVars.Text = "Uitgangen knoppen\r\n(outputbuttonnames.xml)";
            this.rbUitgangKnopVars.UseVisualStyleBackColor = true;
            this.rbUitgangKnopVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbUitgangKnopVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbSferenVars
            // 
            this.rbSferenVars.AutoSize = true;
            this.rbSferenVars.Location = new System.Drawing.Point(16, 112);
            this.rbSferenVars.Name = "rbSferenVars";
            this.rbSferenVars.Size = new System.Drawing.Size(112, 17);
            this.rbSferenVars.TabIndex = 29;
            this.rbSferenVars.Text = "Sferen (sferen.xml)";
            this.rbSferenVars.UseVisualStyleBackColor = true;
            this.rbSferenVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbSferenVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbDrukknopVars
            // 
            this.rbDrukknopVars.AutoSize = true;
            this.rbDrukknopVars.Location = new System.Drawing.Point(16, 89);
            this.rbDrukknopVars.Name = "rbDrukknopVars";
            this.rbDrukknopVars.Size = new System.Drawing.Size(152, 17);
            this.rbDrukknopVars.TabIndex = 28;
            this.rbDrukknopVars.Text = "Drukknoppen (buttons.xml)";
            this.rbDrukknopVars.UseVisualStyleBackColor = true;
            this.rbDrukknopVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbDrukknopVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // clbAddressCodes
            // 
            this.clbAddressCodes.BackColor = System.Drawing.Color.LightCyan;
            this.clbAddressCodes.FormattingEnabled = true;
            this.clbAddressCodes.Items.AddRange(new object[] {
            "A\t65",
            "B\t66",
            "C\t67",
            "D\t68",
            "E\t69",
            "F\t70",
            "G\t71",
            "H\t72",
            "I\t73",
            "J\t74",
            "K\t75",
            "L\t76",
            "M\t77",
            "N\t78",
            "O\t79",
            "P\t80",
            "Q\t81",
            "R\t82",
            "S\t83",
            "T\t84",
            "W\t87"});
            this.clbAddressCodes.Location = new System.Drawing.Point(402, 221);
            this.clbAddressCodes.Name = "clbAddressCodes";
            this.clbAddressCodes.Size = new System.Drawing.Size(91, 319);
            this.clbAddressCodes.TabIndex = 35;
            this.clbAddressCodes.Visible = false;
            // 
            // btnShowCodes
            // 
            this.btnShowCodes.Location = new System.Drawing.Point(3, 151);
            this.btnShowCodes.Name = "btnShowCodes";
            this.btnShowCodes.Size = new System.Drawing.Size(124, 25);
            this.btnShowCodes.TabIndex = 36;
            this.btnShowCodes.Text = "Show Address codes";
            this.btnShowCodes.UseVisualStyleBackColor = true;
            this.btnShowCodes.Click += new System.EventHandler(this.btnShowCodes_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(69, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "password:";
            // 
            // txbPaswoord
            // 
            this.txbPaswoord.Location = new System.Drawing.Point(130, 8);
            this.txbPaswoord.Name = "txbPaswoord";
            this.txbPaswoord.PasswordChar = '*';
            this.txbPaswoord.Size = new System.Drawing.Size(78, 20);
            this.txbPaswoord.TabIndex = 38;
            // 
            // pgbSave
            // 
            this.pgbSave.AccessibleDescription = "";
            this.pgbSave.AccessibleName = "";
            this.pgbSave.Location = new System.Drawing.Point(14, 112);
            this.pgbSave.Name = "pgbSave";
            this.pgbSave.Size = new System.Drawing.Size(234, 21);
            this.pgbSave.Step = 1;
            this.pgbSave.TabIndex = 39;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(83, 81);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 22);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "Bewaren in XML";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rbTouchVars
            // 
            this.rbTouchVars.AutoSize = true;
            this.rbTouchVars.Location = new System.Drawing.Point(16, 182);
            this.rbTouchVars.Name = "rbTouchVars";
            this.rbTouchVars.Size = new System.Drawing.Size(161, 17);
            this.rbTouchVars.TabIndex = 41;
            this.rbTouchVars.Text = "Touch items (touchitems.xml)";
            this.rbTouchVars.UseVisualStyleBackColor = true;
            this.rbTouchVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTouchVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // lblPas
            // 
            this.lblPas.AutoSize = true;
            this.lblPas.Location = new System.Drawing.Point(11, 11);
            this.lblPas.Name = "lblPas";
            this.lblPas.Size = new System.Drawing.Size(52, 13);
            this.lblPas.TabIndex = 42;
            this.lblPas.Text = "<admin-password>";
            this.lblPas.UseWaitCursor = true;
            this.lblPas.Visible = false;
            // 
            // rbSettingsVars
            // 
            this.rbSettingsVars.AutoSize = true;
            this.rbSettingsVars.ForeColor = System.Drawing.Color.ForestGreen;
            this.rbSettingsVars.Location = new System.Drawing.Point(23, 30);
            this.rbSettingsVars.Name = "rbSettingsVars";
            this.rbSettingsVars.Size = new System.Drawing.Size(126, 17);
            this.rbSettingsVars.TabIndex = 43;
            this.rbSettingsVars.Text = "Settings (settings.xml)";
            this.rbSettingsVars.UseVisualStyleBackColor = true;
            this.rbSettingsVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbSettingsVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTSVars
            // 
            this.rbTSVars.AutoSize = true;
            this.rbTSVars.Location = new System.Drawing.Point(16, 205);
            this.rbTSVars.Name = "rbTSVars";
            this.rbTSVars.Size = new System.Drawing.Size(171, 17);
            this.rbTSVars.TabIndex = 44;
            this.rbTSVars.Text = "Touch config (touchconfig.xml)";
            this.rbTSVars.UseVisualStyleBackColor = true;
            this.rbTSVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTSVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.clbAddressCodes);
            this.splitContainer1.Panel1.Controls.Add(this.dgvVars);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(790, 572);
            this.splitContainer1.SplitterDistance = 513;
            this.splitContainer1.TabIndex = 45;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGegevens);
            this.tabControl1.Controls.Add(this.tabPageBenaming);
            this.tabControl1.Controls.Add(this.tabPageAlgemeen);
            this.tabControl1.Controls.Add(this.tabPageExtra);
            this.tabControl1.Controls.Add(this.tabTemp);
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 20);
            this.tabControl1.Location = new System.Drawing.Point(2, 3);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(263, 338);
            this.tabControl1.TabIndex = 37;
            // 
            // tabPageGegevens
            // 
            this.tabPageGegevens.Controls.Add(this.rbArtsoundVars);
            this.tabPageGegevens.Controls.Add(this.rbModGegevens);
            this.tabPageGegevens.Controls.Add(this.rbTSVars);
            this.tabPageGegevens.Controls.Add(this.rbDrukknopVars);
            this.tabPageGegevens.Controls.Add(this.rbZallanixVars);
            this.tabPageGegevens.Controls.Add(this.rbTouchVars);
            this.tabPageGegevens.Controls.Add(this.rbSferenVars);
            this.tabPageGegevens.Controls.Add(this.rbUitgangKnopVars);
            this.tabPageGegevens.Controls.Add(this.rbTempsferenVars);
            this.tabPageGegevens.Controls.Add(this.rbProgVars);
            this.tabPageGegevens.Controls.Add(this.rbConfigVars);
            this.tabPageGegevens.Controls.Add(this.rbUitgangVars);
            this.tabPageGegevens.Location = new System.Drawing.Point(4, 44);
            this.tabPageGegevens.Name = "tabPageGegevens";
            this.tabPageGegevens.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGegevens.Size = new System.Drawing.Size(255, 290);
            this.tabPageGegevens.TabIndex = 0;
            this.tabPageGegevens.Text = "Gegevens";
            this.tabPageGegevens.UseVisualStyleBackColor = true;
            // 
            // rbArtsoundVars
            // 
            this.rbArtsoundVars.AutoSize = true;
            this.rbArtsoundVars.Location = new System.Drawing.Point(16, 287);
            this.rbArtsoundVars.Name = "rbArtsoundVars";
            this.rbArtsoundVars.Size = new System.Drawing.Size(140, 17);
            this.rbArtsoundVars.TabIndex = 47;
            this.rbArtsoundVars.Text = "Art Sound (artsound.xml)";
            this.rbArtsoundVars.UseVisualStyleBackColor = true;
            this.rbArtsoundVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbArtsoundVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbModGegevens
            // 
            this.rbModGegevens.AutoSize = true;
            this.rbModGegevens.Location = new System.Drawing.Point(16, 251);
            this.rbModGegevens.Name = "rbModGegevens";
            this.rbModGegevens.Size = new System.Drawing.Size(149, 30);
            this.rbModGegevens.TabIndex = 46;
            this.rbModGegevens.Text = "Module gegevens\r\n(A.Mod, B.Mod, ... R.Mod)";
            this.rbModGegevens.UseVisualStyleBackColor = true;
            this.rbModGegevens.Click += new System.EventHandler(this.LoadGrid);
            this.rbModGegevens.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbZallanixVars
            // 
            this.rbZallanixVars.AutoSize = true;
            this.rbZallanixVars.Location = new System.Drawing.Point(16, 228);
            this.rbZallanixVars.Name = "rbZallanixVars";
            this.rbZallanixVars.Size = new System.Drawing.Size(126, 17);
            this.rbZallanixVars.TabIndex = 45;
            this.rbZallanixVars.Text = "Zallanix (zallanix.xml)";
            this.rbZallanixVars.UseVisualStyleBackColor = true;
            this.rbZallanixVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbZallanixVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // tabPageBenaming
            // 
            this.tabPageBenaming.Controls.Add(this.rbDescriptionBut);
            this.tabPageBenaming.Controls.Add(this.rbDescriptionSferen);
            this.tabPageBenaming.Controls.Add(this.chbRoot);
            this.tabPageBenaming.Controls.Add(this.rbDescriptionTempsferen);
            this.tabPageBenaming.Controls.Add(this.rbDescriptionMaxTempsferen);
            this.tabPageBenaming.Controls.Add(this.rbDescriptionProg);
            this.tabPageBenaming.Controls.Add(this.rbGroepTypeVars);
            this.tabPageBenaming.Location = new System.Drawing.Point(4, 44);
            this.tabPageBenaming.Name = "tabPageBenaming";
            this.tabPageBenaming.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBenaming.Size = new System.Drawing.Size(255, 290);
            this.tabPageBenaming.TabIndex = 1;
            this.tabPageBenaming.Text = "Benaming";
            this.tabPageBenaming.UseVisualStyleBackColor = true;
            // 
            // rbDescriptionBut
            // 
            this.rbDescriptionBut.AutoSize = true;
            this.rbDescriptionBut.Location = new System.Drawing.Point(23, 124);
            this.rbDescriptionBut.Name = "rbDescriptionBut";
            this.rbDescriptionBut.Size = new System.Drawing.Size(198, 17);
            this.rbDescriptionBut.TabIndex = 47;
            this.rbDescriptionBut.Text = "Drukknoppen (descriptionbutton.xml)";
            this.rbDescriptionBut.UseVisualStyleBackColor = true;
            this.rbDescriptionBut.Click += new System.EventHandler(this.LoadGrid);
            this.rbDescriptionBut.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // chbRoot
            // 
            this.chbRoot.AutoSize = true;
            this.chbRoot.Location = new System.Drawing.Point(130, 167);
            this.chbRoot.Name = "chbRoot";
            this.chbRoot.Size = new System.Drawing.Size(44, 17);
            this.chbRoot.TabIndex = 46;
            this.chbRoot.Text = "root";
            this.chbRoot.UseVisualStyleBackColor = true;
            // 
            // rbDescriptionMaxTempsferen
            // 
            this.rbDescriptionMaxTempsferen.AutoSize = true;
            this.rbDescriptionMaxTempsferen.Location = new System.Drawing.Point(23, 100);
            this.rbDescriptionMaxTempsferen.Name = "rbDescriptionMaxTempsferen";
            this.rbDescriptionMaxTempsferen.Size = new System.Drawing.Size(249, 17);
            this.rbDescriptionMaxTempsferen.TabIndex = 24;
            this.rbDescriptionMaxTempsferen.Text = "Max tempsferen (descriptionmaxtempsferen.xml)";
            this.rbDescriptionMaxTempsferen.UseVisualStyleBackColor = true;
            this.rbDescriptionMaxTempsferen.Click += new System.EventHandler(this.LoadGrid);
            this.rbDescriptionMaxTempsferen.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // tabPageAlgemeen
            // 
            this.tabPageAlgemeen.Controls.Add(this.rbSettingsVars);
            this.tabPageAlgemeen.Controls.Add(this.rbConversieVars);
            this.tabPageAlgemeen.Location = new System.Drawing.Point(4, 44);
            this.tabPageAlgemeen.Name = "tabPageAlgemeen";
            this.tabPageAlgemeen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlgemeen.Size = new System.Drawing.Size(255, 290);
            this.tabPageAlgemeen.TabIndex = 2;
            this.tabPageAlgemeen.Text = "Algemeen";
            this.tabPageAlgemeen.UseVisualStyleBackColor = true;
            // 
            // tabPageExtra
            // 
            this.tabPageExtra.Controls.Add(this.rbDallasButtonVars);
            this.tabPageExtra.Location = new System.Drawing.Point(4, 44);
            this.tabPageExtra.Name = "tabPageExtra";
            this.tabPageExtra.Size = new System.Drawing.Size(255, 290);
            this.tabPageExtra.TabIndex = 3;
            this.tabPageExtra.Text = "Extra";
            this.tabPageExtra.UseVisualStyleBackColor = true;
            // 
            // rbDallasButtonVars
            // 
            this.rbDallasButtonVars.AutoSize = true;
            this.rbDallasButtonVars.Location = new System.Drawing.Point(26, 43);
            this.rbDallasButtonVars.Name = "rbDallasButtonVars";
            this.rbDallasButtonVars.Size = new System.Drawing.Size(183, 17);
            this.rbDallasButtonVars.TabIndex = 30;
            this.rbDallasButtonVars.Text = "Dallas knoppen (dallasbutton.xml)";
            this.rbDallasButtonVars.UseVisualStyleBackColor = true;
            this.rbDallasButtonVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbDallasButtonVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // tabTemp
            // 
            this.tabTemp.Controls.Add(this.rbTempDivVars);
            this.tabTemp.Controls.Add(this.rbMaxTempsferenVars);
            this.tabTemp.Controls.Add(this.rbTempOmsVars);
            this.tabTemp.Controls.Add(this.rbTempTempVars);
            this.tabTemp.Controls.Add(this.rbTempPeriodesVars);
            this.tabTemp.Controls.Add(this.rbTempKlepVars);
            this.tabTemp.Controls.Add(this.rbTempLedIDVars);
            this.tabTemp.Controls.Add(this.rbTempIDVars);
            this.tabTemp.Location = new System.Drawing.Point(4, 44);
            this.tabTemp.Name = "tabTemp";
            this.tabTemp.Size = new System.Drawing.Size(255, 290);
            this.tabTemp.TabIndex = 4;
            this.tabTemp.Text = "Temp";
            this.tabTemp.UseVisualStyleBackColor = true;
            // 
            // rbMaxTempsferenVars
            // 
            this.rbMaxTempsferenVars.AutoSize = true;
            this.rbMaxTempsferenVars.Location = new System.Drawing.Point(26, 197);
            this.rbMaxTempsferenVars.Name = "rbMaxTempsferenVars";
            this.rbMaxTempsferenVars.Size = new System.Drawing.Size(179, 17);
            this.rbMaxTempsferenVars.TabIndex = 5;
            this.rbMaxTempsferenVars.TabStop = true;
            this.rbMaxTempsferenVars.Text = "Tempsferen (maxtempsferen.xml)";
            this.rbMaxTempsferenVars.UseVisualStyleBackColor = true;
            this.rbMaxTempsferenVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbMaxTempsferenVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempOmsVars
            // 
            this.rbTempOmsVars.AutoSize = true;
            this.rbTempOmsVars.Location = new System.Drawing.Point(26, 150);
            this.rbTempOmsVars.Name = "rbTempOmsVars";
            this.rbTempOmsVars.Size = new System.Drawing.Size(166, 17);
            this.rbTempOmsVars.TabIndex = 5;
            this.rbTempOmsVars.TabStop = true;
            this.rbTempOmsVars.Text = "Omschrijvingen (tempoms.xml)";
            this.rbTempOmsVars.UseVisualStyleBackColor = true;
            this.rbTempOmsVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempOmsVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempTempVars
            // 
            this.rbTempTempVars.AutoSize = true;
            this.rbTempTempVars.Location = new System.Drawing.Point(26, 126);
            this.rbTempTempVars.Name = "rbTempTempVars";
            this.rbTempTempVars.Size = new System.Drawing.Size(164, 17);
            this.rbTempTempVars.TabIndex = 4;
            this.rbTempTempVars.TabStop = true;
            this.rbTempTempVars.Text = "Temperaturen (temptemp.xml)";
            this.rbTempTempVars.UseVisualStyleBackColor = true;
            this.rbTempTempVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempTempVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempPeriodesVars
            // 
            this.rbTempPeriodesVars.AutoSize = true;
            this.rbTempPeriodesVars.Location = new System.Drawing.Point(26, 102);
            this.rbTempPeriodesVars.Name = "rbTempPeriodesVars";
            this.rbTempPeriodesVars.Size = new System.Drawing.Size(156, 17);
            this.rbTempPeriodesVars.TabIndex = 3;
            this.rbTempPeriodesVars.TabStop = true;
            this.rbTempPeriodesVars.Text = "Periodes (tempperiodes.xml)";
            this.rbTempPeriodesVars.UseVisualStyleBackColor = true;
            this.rbTempPeriodesVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempPeriodesVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempKlepVars
            // 
            this.rbTempKlepVars.AutoSize = true;
            this.rbTempKlepVars.Location = new System.Drawing.Point(26, 78);
            this.rbTempKlepVars.Name = "rbTempKlepVars";
            this.rbTempKlepVars.Size = new System.Drawing.Size(134, 17);
            this.rbTempKlepVars.TabIndex = 2;
            this.rbTempKlepVars.TabStop = true;
            this.rbTempKlepVars.Text = "Kleppen (tempklep.xml)";
            this.rbTempKlepVars.UseVisualStyleBackColor = true;
            this.rbTempKlepVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempKlepVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempLedIDVars
            // 
            this.rbTempLedIDVars.AutoSize = true;
            this.rbTempLedIDVars.Location = new System.Drawing.Point(26, 54);
            this.rbTempLedIDVars.Name = "rbTempLedIDVars";
            this.rbTempLedIDVars.Size = new System.Drawing.Size(178, 17);
            this.rbTempLedIDVars.TabIndex = 1;
            this.rbTempLedIDVars.TabStop = true;
            this.rbTempLedIDVars.Text = "ID Led sensoren (templedID.xml)";
            this.rbTempLedIDVars.UseVisualStyleBackColor = true;
            this.rbTempLedIDVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempLedIDVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // rbTempIDVars
            // 
            this.rbTempIDVars.AutoSize = true;
            this.rbTempIDVars.Location = new System.Drawing.Point(26, 30);
            this.rbTempIDVars.Name = "rbTempIDVars";
            this.rbTempIDVars.Size = new System.Drawing.Size(173, 17);
            this.rbTempIDVars.TabIndex = 0;
            this.rbTempIDVars.TabStop = true;
            this.rbTempIDVars.Text = "ID Temp sensoren (tempID.xml)";
            this.rbTempIDVars.UseVisualStyleBackColor = true;
            this.rbTempIDVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempIDVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblPas);
            this.panel1.Controls.Add(this.btnShowCodes);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pgbSave);
            this.panel1.Controls.Add(this.txbPaswoord);
            this.panel1.Location = new System.Drawing.Point(2, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 222);
            this.panel1.TabIndex = 45;
            // 
            // rbTempDivVars
            // 
            this.rbTempDivVars.AutoSize = true;
            this.rbTempDivVars.Location = new System.Drawing.Point(26, 174);
            this.rbTempDivVars.Name = "rbTempDivVars";
            this.rbTempDivVars.Size = new System.Drawing.Size(131, 17);
            this.rbTempDivVars.TabIndex = 5;
            this.rbTempDivVars.TabStop = true;
            this.rbTempDivVars.Text = "Diversen (tempdiv.xml)";
            this.rbTempDivVars.UseVisualStyleBackColor = true;
            this.rbTempDivVars.Click += new System.EventHandler(this.LoadGrid);
            this.rbTempDivVars.CheckedChanged += new System.EventHandler(this.LoadGrid);
            // 
            // XMLViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 574);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "XMLViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XML / Data Viewer";
            this.Load += new System.EventHandler(this.XMLViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVars)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGegevens.ResumeLayout(false);
            this.tabPageGegevens.PerformLayout();
            this.tabPageBenaming.ResumeLayout(false);
            this.tabPageBenaming.PerformLayout();
            this.tabPageAlgemeen.ResumeLayout(false);
            this.tabPageAlgemeen.PerformLayout();
            this.tabPageExtra.ResumeLayout(false);
            this.tabPageExtra.PerformLayout();
            this.tabTemp.ResumeLayout(false);
            this.tabTemp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvVars;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbGroepTypeVars;
        private System.Windows.Forms.RadioButton rbConversieVars;
        private System.Windows.Forms.RadioButton rbDescriptionProg;
        private System.Windows.Forms.RadioButton rbDescriptionTempsferen;
        private System.Windows.Forms.RadioButton rbDescriptionSferen;
        private System.Windows.Forms.RadioButton rbConfigVars;
        private System.Windows.Forms.RadioButton rbTempsferenVars;
        private System.Windows.Forms.RadioButton rbUitgangVars;
        private System.Windows.Forms.RadioButton rbProgVars;
        private System.Windows.Forms.RadioButton rbUitgangKnopVars;
        private System.Windows.Forms.RadioButton rbSferenVars;
        private System.Windows.Forms.RadioButton rbDrukknopVars;
        private System.Windows.Forms.CheckedListBox clbAddressCodes;
        private System.Windows.Forms.Button btnShowCodes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbPaswoord;
        private System.Windows.Forms.ProgressBar pgbSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton rbTouchVars;
        private System.Windows.Forms.Label lblPas;
        private System.Windows.Forms.RadioButton rbSettingsVars;
        private System.Windows.Forms.RadioButton rbTSVars;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbZallanixVars;
        private System.Windows.Forms.CheckBox chbRoot;
        private System.Windows.Forms.RadioButton rbDescriptionBut;
        private System.Windows.Forms.TabPage tabPageGegevens;
        private System.Windows.Forms.TabPage tabPageBenaming;
        private System.Windows.Forms.TabPage tabPageAlgemeen;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.RadioButton rbModGegevens;
        private System.Windows.Forms.RadioButton rbArtsoundVars;
        private System.Windows.Forms.TabPage tabPageExtra;
        private System.Windows.Forms.RadioButton rbDallasButtonVars;
        private System.Windows.Forms.TabPage tabTemp;
        private System.Windows.Forms.RadioButton rbTempIDVars;
        private System.Windows.Forms.RadioButton rbTempOmsVars;
        private System.Windows.Forms.RadioButton rbTempTempVars;
        private System.Windows.Forms.RadioButton rbTempPeriodesVars;
        private System.Windows.Forms.RadioButton rbTempKlepVars;
        private System.Windows.Forms.RadioButton rbTempLedIDVars;
        private System.Windows.Forms.RadioButton rbDescriptionMaxTempsferen;
        private System.Windows.Forms.RadioButton rbMaxTempsferenVars;
        private System.Windows.Forms.RadioButton rbTempDivVars;
    }
}
