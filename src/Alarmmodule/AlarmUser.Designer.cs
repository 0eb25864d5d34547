namespace MaxTool.Alarmmodule
{
	partial class AlarmUser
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmUser));
			Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
			Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
			Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
			Dbi.WinControl.List.dbiPageSettings dbiPageSettings1 = new Dbi.WinControl.List.dbiPageSettings();
			this.tsStrip = new System.Windows.Forms.ToolStrip();
			this.ReadMax = new System.Windows.Forms.ToolStripButton();
			this.WriteMax = new System.Windows.Forms.ToolStripButton();
			this.dbiTabs = new Dbi.WinControl.Tabs.dbiTabs();
			this.tabPage3 = new Dbi.WinControl.Tabs.TabPage();
			this.dbiListOverzicht = new Dbi.WinControl.List.dbiList();
			this.tabPage4 = new Dbi.WinControl.Tabs.TabPage();
			this.chbAanUit = new System.Windows.Forms.CheckBox();
			this.grbDicht = new System.Windows.Forms.GroupBox();
			this.lblVertraging = new System.Windows.Forms.Label();
			this.chbDirect = new System.Windows.Forms.CheckBox();
			this.cmbDichtGroep = new System.Windows.Forms.ComboBox();
			this.cmbDichtOmschrijving = new System.Windows.Forms.ComboBox();
			this.cmbVertraging = new System.Windows.Forms.ComboBox();
			this.cmbDichtActie = new System.Windows.Forms.ComboBox();
			this.grbOpen = new System.Windows.Forms.GroupBox();
			this.grbConditie = new System.Windows.Forms.GroupBox();
			this.rdbOf = new System.Windows.Forms.RadioButton();
			this.rdbEn = new System.Windows.Forms.RadioButton();
			this.grbTijd = new System.Windows.Forms.GroupBox();
			this.lblTot = new System.Windows.Forms.Label();
			this.lblVan = new System.Windows.Forms.Label();
			this.cmbP2Stop = new System.Windows.Forms.ComboBox();
			this.cmbP1Stop = new System.Windows.Forms.ComboBox();
			this.cmbP2Start = new System.Windows.Forms.ComboBox();
			this.cmbP1Start = new System.Windows.Forms.ComboBox();
			this.lblPeriode2 = new System.Windows.Forms.Label();
			this.lblPeriode1 = new System.Windows.Forms.Label();
			this.grbLichtsterkte = new System.Windows.Forms.GroupBox();
			this.cmbLichtsterkte = new System.Windows.Forms.ComboBox();
			this.lblLichtsterkte = new System.Windows.Forms.Label();
			this.chbConditie = new System.Windows.Forms.CheckBox();
			this.grbOpenActie = new System.Windows.Forms.GroupBox();
			this.cmbOpenGroep = new System.Windows.Forms.ComboBox();
			this.cmbOpenOmschrijving = new System.Windows.Forms.ComboBox();
			this.cmbOpenActie = new System.Windows.Forms.ComboBox();
			this.cmbRuimte = new System.Windows.Forms.ComboBox();
			this.tsStrip.SuspendLayout();
			this.dbiTabs.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.grbDicht.SuspendLayout();
			this.grbOpen.SuspendLayout();
			this.grbConditie.SuspendLayout();
			this.grbTijd.SuspendLayout();
			this.grbLichtsterkte.SuspendLayout();
			this.grbOpenActie.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsStrip
			// 
			this.tsStrip.BackColor = System.Drawing.Color.Transparent;
			this.tsStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ReadMax,
			this.WriteMax});
			this.tsStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsStrip.Location = new System.Drawing.Point(0, 491);
			this.tsStrip.Name = "tsStrip";
			this.tsStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.tsStrip.Size = new System.Drawing.Size(680, 25);
			this.tsStrip.TabIndex = 56;
			this.tsStrip.Text = "toolStrip1";
			// 
			// ReadMax
			// 
			this.ReadMax.AutoToolTip = false;
			this.ReadMax.Image = ((System.Drawing.Image)(resources.GetObject("ReadMax.Image")));
			this.ReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ReadMax.Name = "ReadMax";
			this.ReadMax.Size = new System.Drawing.Size(64, 22);
			this.ReadMax.Text = "Inlezen";
			this.ReadMax.Click += new System.EventHandler(this.ReadMax_Click);
			// 
			// WriteMax
			// 
			this.WriteMax.AutoToolTip = false;
			this.WriteMax.BackColor = System.Drawing.Color.Transparent;
			this.WriteMax.Image = ((System.Drawing.Image)(resources.GetObject("WriteMax.Image")));
			this.WriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.WriteMax.Name = "WriteMax";
			this.WriteMax.Size = new System.Drawing.Size(77, 22);
			this.WriteMax.Text = "Versturen";
			this.WriteMax.Click += new System.EventHandler(this.WriteMax_Click);
			// 
			// dbiTabs
			// 
			this.dbiTabs.BorderColor = System.Drawing.Color.LightSlateGray;
			this.dbiTabs.Controls.Add(this.tabPage3);
			this.dbiTabs.Controls.Add(this.tabPage4);
			this.dbiTabs.HighlightColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(139)))), ((int)(((byte)(44)))));
			this.dbiTabs.HighlightColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(60)))));
			this.dbiTabs.HotTrack = true;
			this.dbiTabs.Location = new System.Drawing.Point(0, 3);
			this.dbiTabs.MaskColor = System.Drawing.Color.Empty;
			this.dbiTabs.Name = "dbiTabs";
			this.dbiTabs.PageBorder = ((Dbi.WinControl.Tabs.enumPageBorder)(0));
			this.dbiTabs.PageColorType = ((Dbi.WinControl.Tabs.enumPageColorType)(1));
			this.dbiTabs.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
			this.dbiTabs.SelectedBorderColor = System.Drawing.Color.Empty;
			this.dbiTabs.SelectedFillType = ((Dbi.enumFillType)(6));
			this.dbiTabs.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dbiTabs.SelectedForeColor = System.Drawing.Color.Empty;
			this.dbiTabs.SelectedSizeOffset = new System.Drawing.Point(2, 2);
			this.dbiTabs.Size = new System.Drawing.Size(680, 485);
			this.dbiTabs.TabBackColor = System.Drawing.Color.White;
			this.dbiTabs.TabBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
			this.dbiTabs.TabBorder = ((Dbi.WinControl.Tabs.enumTabBorder)(2));
			this.dbiTabs.TabBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(167)))), ((int)(((byte)(180)))));
			this.dbiTabs.TabFillType = ((Dbi.enumFillType)(3));
			this.dbiTabs.TabHeight = 20;
			this.dbiTabs.TabIndex = 57;
			this.dbiTabs.TabMargin = 2;
			this.dbiTabs.Tabs.Add(this.tabPage3);
			this.dbiTabs.Tabs.Add(this.tabPage4);
			this.dbiTabs.TabStyle = ((Dbi.WinControl.Tabs.enumTabStyle)(1));
			this.dbiTabs.TabWidth = 338;
			this.dbiTabs.TabChange += new Dbi.WinControl.Tabs.dbiTabs.EventTabChangeHandle(this.dbiTabs_TabChange);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.White;
			this.tabPage3.Controls.Add(this.dbiListOverzicht);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(672, 456);
			this.tabPage3.TabBackColor = System.Drawing.Color.Empty;
			this.tabPage3.TabBackColorTo = System.Drawing.Color.Empty;
			this.tabPage3.TabBorderColor = System.Drawing.Color.Empty;
			this.tabPage3.TabFillType = ((Dbi.enumFillType)(0));
			this.tabPage3.TabForeColor = System.Drawing.Color.Empty;
			this.tabPage3.TabIndex = 0;
			// 
			// dbiListOverzicht
			// 
			this.dbiListOverzicht.BackColor = System.Drawing.Color.White;
			this.dbiListOverzicht.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
			this.dbiListOverzicht.BorderType = ((Dbi.enumBorderType)(7));
			dbiColumnItem1.BackColor = System.Drawing.Color.Empty;
			dbiColumnItem1.BackColorTo = System.Drawing.Color.Empty;
			dbiColumnItem1.ForeColor = System.Drawing.Color.Empty;
			dbiColumnItem1.Format.BackColor = System.Drawing.Color.Empty;
			dbiColumnItem1.Format.BackColorTo = System.Drawing.Color.Empty;
			dbiColumnItem1.Format.ForeColor = System.Drawing.Color.Empty;
			dbiColumnItem1.Text = "Detector";
			dbiColumnItem1.Width = 150;
			dbiColumnItem2.BackColor = System.Drawing.Color.Empty;
			dbiColumnItem2.BackColorTo = System.Drawing.Color.Empty;
			dbiColumnItem2.ForeColor = System.Drawing.Color.Empty;
			dbiColumnItem2.Format.BackColor = System.Drawing.Color.Empty;
			dbiColumnItem2.Format.BackColorTo = System.Drawing.Color.Empty;
			dbiColumnItem2.Format.CheckBox = ((Dbi.enumCheckBox)(3));
			dbiColumnItem2.Format.ForeColor = System.Drawing.Color.Empty;
			dbiColumnItem2.Text = "Actie";
			dbiColumnItem2.Width = 300;
			dbiColumnItem3.BackColor = System.Drawing.Color.Empty;
			dbiColumnItem3.BackColorTo = System.Drawing.Color.Empty;
			dbiColumnItem3.ForeColor = System.Drawing.Color.Empty;
			dbiColumnItem3.Format.BackColor = System.Drawing.Color.Empty;
			dbiColumnItem3.Format.BackColorTo = System.Drawing.Color.Empty;
			dbiColumnItem3.Format.CheckBox = ((Dbi.enumCheckBox)(3));
			dbiColumnItem3.Format.ForeColor = System.Drawing.Color.Empty;
			dbiColumnItem3.Text = "Condities / Vertraging";
			dbiColumnItem3.Width = 200;
			this.dbiListOverzicht.Columns.Add(dbiColumnItem1);
			this.dbiListOverzicht.Columns.Add(dbiColumnItem2);
			this.dbiListOverzicht.Columns.Add(dbiColumnItem3);
			this.dbiListOverzicht.DisplayTitle = true;
			this.dbiListOverzicht.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.dbiListOverzicht.HeaderBackColor = System.Drawing.Color.White;
			this.dbiListOverzicht.HeaderBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(220)))), ((int)(((byte)(167)))));
			this.dbiListOverzicht.HeaderBorder = ((Dbi.enumBorderType)(2));
			this.dbiListOverzicht.HeaderFillType = ((Dbi.enumFillType)(3));
			this.dbiListOverzicht.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dbiListOverzicht.HeaderForeColor = System.Drawing.Color.Black;
			this.dbiListOverzicht.HeaderHeight = 22;
			this.dbiListOverzicht.Location = new System.Drawing.Point(4, 10);
			this.dbiListOverzicht.Name = "dbiListOverzicht";
			this.dbiListOverzicht.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbiPageSettings1.Color = true;
			dbiPageSettings1.Landscape = false;
			dbiPageSettings1.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
			dbiPageSettings1.PaperKind = System.Drawing.Printing.PaperKind.Letter;
			dbiPageSettings1.PaperName = "Letter";
			dbiPageSettings1.PaperSize = new System.Drawing.Size(850, 1100);
			this.dbiListOverzicht.PrintPageSettings = dbiPageSettings1;
			this.dbiListOverzicht.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dbiListOverzicht.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dbiListOverzicht.SelectedBackColor = System.Drawing.Color.PowderBlue;
			this.dbiListOverzicht.SelectedBorder = ((Dbi.enumBorderType)(7));
			this.dbiListOverzicht.SelectedBorderColor = System.Drawing.Color.Gray;
			this.dbiListOverzicht.SelectedForeColor = System.Drawing.Color.Tomato;
			this.dbiListOverzicht.SelectOnScroll = true;
			this.dbiListOverzicht.Size = new System.Drawing.Size(660, 422);
			this.dbiListOverzicht.SortColumn = 1;
			this.dbiListOverzicht.TabIndex = 49;
			this.dbiListOverzicht.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(181)))));
			this.dbiListOverzicht.TitleBackColorTo = System.Drawing.Color.WhiteSmoke;
			this.dbiListOverzicht.TitleBorder = ((Dbi.enumBorderType)(2));
			this.dbiListOverzicht.TitleFillType = ((Dbi.enumFillType)(13));
			this.dbiListOverzicht.TitleHeight = 22;
			this.dbiListOverzicht.TitleText = "Overzicht detectoren";
			this.dbiListOverzicht.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListOverzicht_NodeDoubleClick);
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.White;
			this.tabPage4.Controls.Add(this.chbAanUit);
			this.tabPage4.Controls.Add(this.grbDicht);
			this.tabPage4.Controls.Add(this.grbOpen);
			this.tabPage4.Controls.Add(this.cmbRuimte);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(672, 456);
			this.tabPage4.TabBackColor = System.Drawing.Color.Empty;
			this.tabPage4.TabBackColorTo = System.Drawing.Color.Empty;
			this.tabPage4.TabBorderColor = System.Drawing.Color.Empty;
			this.tabPage4.TabFillType = ((Dbi.enumFillType)(0));
			this.tabPage4.TabForeColor = System.Drawing.Color.Empty;
			this.tabPage4.TabIndex = 1;
			// 
			// chbAanUit
			// 
			this.chbAanUit.AutoSize = true;
			this.chbAanUit.Location = new System.Drawing.Point(460, 9);
			this.chbAanUit.Name = "chbAanUit";
			this.chbAanUit.Size = new System.Drawing.Size(45, 17);
			this.chbAanUit.TabIndex = 56;
			this.chbAanUit.Text = "Aan";
			this.chbAanUit.UseVisualStyleBackColor = true;
			this.chbAanUit.CheckedChanged += new System.EventHandler(this.chbAanUit_CheckedChanged);
			// 
			// grbDicht
			// 
			this.grbDicht.Controls.Add(this.lblVertraging);
			this.grbDicht.Controls.Add(this.chbDirect);
			this.grbDicht.Controls.Add(this.cmbDichtGroep);
			this.grbDicht.Controls.Add(this.cmbDichtOmschrijving);
			this.grbDicht.Controls.Add(this.cmbVertraging);
			this.grbDicht.Controls.Add(this.cmbDichtActie);
			this.grbDicht.Location = new System.Drawing.Point(14, 327);
			this.grbDicht.Name = "grbDicht";
			this.grbDicht.Size = new System.Drawing.Size(638, 115);
			this.grbDicht.TabIndex = 55;
			this.grbDicht.TabStop = false;
			this.grbDicht.Text = "Actie bij einde trigger:";
			// 
			// lblVertraging
			// 
			this.lblVertraging.AutoSize = true;
			this.lblVertraging.Location = new System.Drawing.Point(318, 62);
			this.lblVertraging.Name = "lblVertraging";
			this.lblVertraging.Size = new System.Drawing.Size(141, 13);
			this.lblVertraging.TabIndex = 2;
			this.lblVertraging.Text = "Na een vertraging van (min.)";
			// 
			// chbDirect
			// 
			this.chbDirect.AutoSize = true;
			this.chbDirect.Location = new System.Drawing.Point(321, 29);
			this.chbDirect.Name = "chbDirect";
			this.chbDirect.Size = new System.Drawing.Size(82, 17);
			this.chbDirect.TabIndex = 1;
			this.chbDirect.Text = "Onmiddellijk";
			this.chbDirect.UseVisualStyleBackColor = true;
			this.chbDirect.CheckedChanged += new System.EventHandler(this.chbDirect_CheckedChanged);
			// 
			// cmbDichtGroep
			// 
			this.cmbDichtGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDichtGroep.FormattingEnabled = true;
			this.cmbDichtGroep.Location = new System.Drawing.Point(74, 25);
			this.cmbDichtGroep.Name = "cmbDichtGroep";
			this.cmbDichtGroep.Size = new System.Drawing.Size(151, 21);
			this.cmbDichtGroep.Sorted = true;
			this.cmbDichtGroep.TabIndex = 0;
			this.cmbDichtGroep.SelectedIndexChanged += new System.EventHandler(this.cmbDichtGroep_SelectedIndexChanged);
			// 
			// cmbDichtOmschrijving
			// 
			this.cmbDichtOmschrijving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDichtOmschrijving.FormattingEnabled = true;
			this.cmbDichtOmschrijving.Location = new System.Drawing.Point(74, 52);
			this.cmbDichtOmschrijving.Name = "cmbDichtOmschrijving";
			this.cmbDichtOmschrijving.Size = new System.Drawing.Size(151, 21);
			this.cmbDichtOmschrijving.Sorted = true;
			this.cmbDichtOmschrijving.TabIndex = 0;
			this.cmbDichtOmschrijving.SelectedIndexChanged += new System.EventHandler(this.cmbDichtOmschrijving_SelectedIndexChanged);
			// 
			// cmbVertraging
			// 
			this.cmbVertraging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVertraging.FormattingEnabled = true;
			this.cmbVertraging.Location = new System.Drawing.Point(478, 59);
			this.cmbVertraging.Name = "cmbVertraging";
			this.cmbVertraging.Size = new System.Drawing.Size(60, 21);
			this.cmbVertraging.TabIndex = 1;
			this.cmbVertraging.SelectedIndexChanged += new System.EventHandler(this.cmbVertraging_SelectedIndexChanged);
			// 
			// cmbDichtActie
			// 
			this.cmbDichtActie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDichtActie.FormattingEnabled = true;
			this.cmbDichtActie.Location = new System.Drawing.Point(74, 79);
			this.cmbDichtActie.Name = "cmbDichtActie";
			this.cmbDichtActie.Size = new System.Drawing.Size(151, 21);
			this.cmbDichtActie.TabIndex = 0;
			this.cmbDichtActie.SelectedIndexChanged += new System.EventHandler(this.cmbDichtActie_SelectedIndexChanged);
			// 
			// grbOpen
			// 
			this.grbOpen.Controls.Add(this.grbConditie);
			this.grbOpen.Controls.Add(this.grbOpenActie);
			this.grbOpen.Location = new System.Drawing.Point(14, 30);
			this.grbOpen.Name = "grbOpen";
			this.grbOpen.Size = new System.Drawing.Size(638, 291);
			this.grbOpen.TabIndex = 54;
			this.grbOpen.TabStop = false;
			this.grbOpen.Text = "Actie bij trigger:";
			// 
			// grbConditie
			// 
			this.grbConditie.Controls.Add(this.rdbOf);
			this.grbConditie.Controls.Add(this.rdbEn);
			this.grbConditie.Controls.Add(this.grbTijd);
			this.grbConditie.Controls.Add(this.grbLichtsterkte);
			this.grbConditie.Controls.Add(this.chbConditie);
			this.grbConditie.Location = new System.Drawing.Point(302, 19);
			this.grbConditie.Name = "grbConditie";
			this.grbConditie.Size = new System.Drawing.Size(311, 262);
			this.grbConditie.TabIndex = 5;
			this.grbConditie.TabStop = false;
			this.grbConditie.Text = "Condities:";
			// 
			// rdbOf
			// 
			this.rdbOf.AutoSize = true;
			this.rdbOf.Location = new System.Drawing.Point(176, 123);
			this.rdbOf.Name = "rdbOf";
			this.rdbOf.Size = new System.Drawing.Size(36, 17);
			this.rdbOf.TabIndex = 8;
			this.rdbOf.TabStop = true;
			this.rdbOf.Text = "Of";
			this.rdbOf.UseVisualStyleBackColor = true;
			this.rdbOf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdbOf_MouseClick);
			// 
			// rdbEn
			// 
			this.rdbEn.AutoSize = true;
			this.rdbEn.Location = new System.Drawing.Point(105, 123);
			this.rdbEn.Name = "rdbEn";
			this.rdbEn.Size = new System.Drawing.Size(38, 17);
			this.rdbEn.TabIndex = 7;
			this.rdbEn.TabStop = true;
			this.rdbEn.Text = "En";
			this.rdbEn.UseVisualStyleBackColor = true;
			this.rdbEn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdbEn_MouseClick);
			// 
			// grbTijd
			// 
			this.grbTijd.Controls.Add(this.lblTot);
			this.grbTijd.Controls.Add(this.lblVan);
			this.grbTijd.Controls.Add(this.cmbP2Stop);
			this.grbTijd.Controls.Add(this.cmbP1Stop);
			this.grbTijd.Controls.Add(this.cmbP2Start);
			this.grbTijd.Controls.Add(this.cmbP1Start);
			this.grbTijd.Controls.Add(this.lblPeriode2);
			this.grbTijd.Controls.Add(this.lblPeriode1);
			this.grbTijd.Location = new System.Drawing.Point(19, 144);
			this.grbTijd.Name = "grbTijd";
			this.grbTijd.Size = new System.Drawing.Size(272, 112);
			this.grbTijd.TabIndex = 6;
			this.grbTijd.TabStop = false;
			this.grbTijd.Text = "Tijd:";
			// 
			// lblTot
			// 
			this.lblTot.AutoSize = true;
			this.lblTot.Location = new System.Drawing.Point(194, 17);
			this.lblTot.Name = "lblTot";
			this.lblTot.Size = new System.Drawing.Size(23, 13);
			this.lblTot.TabIndex = 3;
			this.lblTot.Text = "Tot";
			// 
			// lblVan
			// 
			this.lblVan.AutoSize = true;
			this.lblVan.Location = new System.Drawing.Point(125, 17);
			this.lblVan.Name = "lblVan";
			this.lblVan.Size = new System.Drawing.Size(26, 13);
			this.lblVan.TabIndex = 2;
			this.lblVan.Text = "Van";
			// 
			// cmbP2Stop
			// 
			this.cmbP2Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbP2Stop.FormattingEnabled = true;
			this.cmbP2Stop.Location = new System.Drawing.Point(176, 69);
			this.cmbP2Stop.Name = "cmbP2Stop";
			this.cmbP2Stop.Size = new System.Drawing.Size(60, 21);
			this.cmbP2Stop.TabIndex = 1;
			this.cmbP2Stop.SelectedIndexChanged += new System.EventHandler(this.cmbP2Stop_SelectedIndexChanged);
			// 
			// cmbP1Stop
			// 
			this.cmbP1Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbP1Stop.FormattingEnabled = true;
			this.cmbP1Stop.Location = new System.Drawing.Point(176, 33);
			this.cmbP1Stop.Name = "cmbP1Stop";
			this.cmbP1Stop.Size = new System.Drawing.Size(60, 21);
			this.cmbP1Stop.TabIndex = 1;
			this.cmbP1Stop.SelectedIndexChanged += new System.EventHandler(this.cmbP1Stop_SelectedIndexChanged);
			// 
			// cmbP2Start
			// 
			this.cmbP2Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbP2Start.FormattingEnabled = true;
			this.cmbP2Start.Location = new System.Drawing.Point(110, 69);
			this.cmbP2Start.Name = "cmbP2Start";
			this.cmbP2Start.Size = new System.Drawing.Size(60, 21);
			this.cmbP2Start.TabIndex = 1;
			this.cmbP2Start.SelectedIndexChanged += new System.EventHandler(this.cmbP2Start_SelectedIndexChanged);
			// 
			// cmbP1Start
			// 
			this.cmbP1Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbP1Start.FormattingEnabled = true;
			this.cmbP1Start.Location = new System.Drawing.Point(110, 33);
			this.cmbP1Start.Name = "cmbP1Start";
			this.cmbP1Start.Size = new System.Drawing.Size(60, 21);
			this.cmbP1Start.TabIndex = 1;
			this.cmbP1Start.SelectedIndexChanged += new System.EventHandler(this.cmbP1Start_SelectedIndexChanged);
			// 
			// lblPeriode2
			// 
			this.lblPeriode2.AutoSize = true;
			this.lblPeriode2.Location = new System.Drawing.Point(27, 72);
			this.lblPeriode2.Name = "lblPeriode2";
			this.lblPeriode2.Size = new System.Drawing.Size(52, 13);
			this.lblPeriode2.TabIndex = 0;
			this.lblPeriode2.Text = "Periode 2";
			// 
			// lblPeriode1
			// 
			this.lblPeriode1.AutoSize = true;
			this.lblPeriode1.Location = new System.Drawing.Point(27, 36);
			this.lblPeriode1.Name = "lblPeriode1";
			this.lblPeriode1.Size = new System.Drawing.Size(52, 13);
			this.lblPeriode1.TabIndex = 0;
			this.lblPeriode1.Text = "Periode 1";
			// 
			// grbLichtsterkte
			// 
			this.grbLichtsterkte.Controls.Add(this.cmbLichtsterkte);
			this.grbLichtsterkte.Controls.Add(this.lblLichtsterkte);
			this.grbLichtsterkte.Location = new System.Drawing.Point(19, 54);
			this.grbLichtsterkte.Name = "grbLichtsterkte";
			this.grbLichtsterkte.Size = new System.Drawing.Size(272, 60);
			this.grbLichtsterkte.TabIndex = 5;
			this.grbLichtsterkte.TabStop = false;
			this.grbLichtsterkte.Text = "Lichtsterkte:";
			// 
			// cmbLichtsterkte
			// 
			this.cmbLichtsterkte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLichtsterkte.FormattingEnabled = true;
			this.cmbLichtsterkte.Location = new System.Drawing.Point(157, 27);
			this.cmbLichtsterkte.Name = "cmbLichtsterkte";
			this.cmbLichtsterkte.Size = new System.Drawing.Size(82, 21);
			this.cmbLichtsterkte.TabIndex = 2;
			this.cmbLichtsterkte.SelectedIndexChanged += new System.EventHandler(this.cmbLichtsterkte_SelectedIndexChanged);
			// 
			// lblLichtsterkte
			// 
			this.lblLichtsterkte.AutoSize = true;
			this.lblLichtsterkte.Location = new System.Drawing.Point(28, 30);
			this.lblLichtsterkte.Name = "lblLichtsterkte";
			this.lblLichtsterkte.Size = new System.Drawing.Size(123, 13);
			this.lblLichtsterkte.TabIndex = 1;
			this.lblLichtsterkte.Text = "Wanneer donkerder dan";
			// 
			// chbConditie
			// 
			this.chbConditie.AutoSize = true;
			this.chbConditie.Location = new System.Drawing.Point(19, 26);
			this.chbConditie.Name = "chbConditie";
			this.chbConditie.Size = new System.Drawing.Size(92, 17);
			this.chbConditie.TabIndex = 4;
			this.chbConditie.Text = "Geen conditie";
			this.chbConditie.UseVisualStyleBackColor = true;
			this.chbConditie.CheckedChanged += new System.EventHandler(this.chbConditie_CheckedChanged);
			// 
			// grbOpenActie
			// 
			this.grbOpenActie.Controls.Add(this.cmbOpenGroep);
			this.grbOpenActie.Controls.Add(this.cmbOpenOmschrijving);
			this.grbOpenActie.Controls.Add(this.cmbOpenActie);
			this.grbOpenActie.Location = new System.Drawing.Point(38, 19);
			this.grbOpenActie.Name = "grbOpenActie";
			this.grbOpenActie.Size = new System.Drawing.Size(224, 262);
			this.grbOpenActie.TabIndex = 4;
			this.grbOpenActie.TabStop = false;
			this.grbOpenActie.Text = "Actie:";
			// 
			// cmbOpenGroep
			// 
			this.cmbOpenGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOpenGroep.FormattingEnabled = true;
			this.cmbOpenGroep.Location = new System.Drawing.Point(36, 28);
			this.cmbOpenGroep.Name = "cmbOpenGroep";
			this.cmbOpenGroep.Size = new System.Drawing.Size(151, 21);
			this.cmbOpenGroep.Sorted = true;
			this.cmbOpenGroep.TabIndex = 0;
			this.cmbOpenGroep.SelectedIndexChanged += new System.EventHandler(this.cmbOpenGroep_SelectedIndexChanged);
			// 
			// cmbOpenOmschrijving
			// 
			this.cmbOpenOmschrijving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOpenOmschrijving.FormattingEnabled = true;
			this.cmbOpenOmschrijving.Location = new System.Drawing.Point(36, 55);
			this.cmbOpenOmschrijving.Name = "cmbOpenOmschrijving";
			this.cmbOpenOmschrijving.Size = new System.Drawing.Size(151, 21);
			this.cmbOpenOmschrijving.Sorted = true;
			this.cmbOpenOmschrijving.TabIndex = 0;
			this.cmbOpenOmschrijving.SelectedIndexChanged += new System.EventHandler(this.cmbOpenOmschrijving_SelectedIndexChanged);
			// 
			// cmbOpenActie
			// 
			this.cmbOpenActie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOpenActie.FormattingEnabled = true;
			this.cmbOpenActie.Location = new System.Drawing.Point(36, 82);
			this.cmbOpenActie.Name = "cmbOpenActie";
			this.cmbOpenActie.Size = new System.Drawing.Size(151, 21);
			this.cmbOpenActie.TabIndex = 0;
			this.cmbOpenActie.SelectedIndexChanged += new System.EventHandler(this.cmbOpenActie_SelectedIndexChanged);
			// 
			// cmbRuimte
			// 
			this.cmbRuimte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRuimte.FormattingEnabled = true;
			this.cmbRuimte.Location = new System.Drawing.Point(243, 6);
			this.cmbRuimte.Name = "cmbRuimte";
			this.cmbRuimte.Size = new System.Drawing.Size(183, 21);
			this.cmbRuimte.TabIndex = 53;
			this.cmbRuimte.SelectedIndexChanged += new System.EventHandler(this.cmbRuimte_SelectedIndexChanged);
			// 
			// AlarmUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.dbiTabs);
			this.Controls.Add(this.tsStrip);
			this.Name = "AlarmUser";
			this.Size = new System.Drawing.Size(680, 516);
			this.Load += new System.EventHandler(this.User_Load);
			this.tsStrip.ResumeLayout(false);
			this.tsStrip.PerformLayout();
			this.dbiTabs.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.grbDicht.ResumeLayout(false);
			this.grbDicht.PerformLayout();
			this.grbOpen.ResumeLayout(false);
			this.grbConditie.ResumeLayout(false);
			this.grbConditie.PerformLayout();
			this.grbTijd.ResumeLayout(false);
			this.grbTijd.PerformLayout();
			this.grbLichtsterkte.ResumeLayout(false);
			this.grbLichtsterkte.PerformLayout();
			this.grbOpenActie.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.ToolStrip tsStrip;
		public System.Windows.Forms.ToolStripButton ReadMax;
		public System.Windows.Forms.ToolStripButton WriteMax;
		private Dbi.WinControl.Tabs.dbiTabs dbiTabs;
		private Dbi.WinControl.Tabs.TabPage tabPage3;
		private Dbi.WinControl.Tabs.TabPage tabPage4;
		public Dbi.WinControl.List.dbiList dbiListOverzicht;
		private System.Windows.Forms.GroupBox grbDicht;
		private System.Windows.Forms.Label lblVertraging;
		private System.Windows.Forms.CheckBox chbDirect;
		private System.Windows.Forms.ComboBox cmbDichtGroep;
		private System.Windows.Forms.ComboBox cmbDichtOmschrijving;
		private System.Windows.Forms.ComboBox cmbVertraging;
		private System.Windows.Forms.ComboBox cmbDichtActie;
		private System.Windows.Forms.GroupBox grbOpen;
		private System.Windows.Forms.GroupBox grbConditie;
		private System.Windows.Forms.RadioButton rdbOf;
		private System.Windows.Forms.RadioButton rdbEn;
		private System.Windows.Forms.GroupBox grbTijd;
		private System.Windows.Forms.Label lblTot;
		private System.Windows.Forms.Label lblVan;
		private System.Windows.Forms.ComboBox cmbP2Stop;
		private System.Windows.Forms.ComboBox cmbP1Stop;
		private System.Windows.Forms.ComboBox cmbP2Start;
		private System.Windows.Forms.ComboBox cmbP1Start;
		private System.Windows.Forms.Label lblPeriode2;
		private System.Windows.Forms.Label lblPeriode1;
		private System.Windows.Forms.GroupBox grbLichtsterkte;
		private System.Windows.Forms.ComboBox cmbLichtsterkte;
		private System.Windows.Forms.Label lblLichtsterkte;
		private System.Windows.Forms.CheckBox chbConditie;
		private System.Windows.Forms.GroupBox grbOpenActie;
		private System.Windows.Forms.ComboBox cmbOpenGroep;
		private System.Windows.Forms.ComboBox cmbOpenOmschrijving;
		private System.Windows.Forms.ComboBox cmbOpenActie;
		private System.Windows.Forms.CheckBox chbAanUit;
		public System.Windows.Forms.ComboBox cmbRuimte;
	}
}
