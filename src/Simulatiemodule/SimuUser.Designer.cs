namespace MaxTool.Simulatiemodule
{
    partial class SimuUser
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
            this.components = new System.ComponentModel.Container();
            Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings1 = new Dbi.WinControl.List.dbiPageSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimuUser));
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
            this.dbiListOverzicht = new Dbi.WinControl.List.dbiList();
            this.tsStrip = new System.Windows.Forms.ToolStrip();
            this.ReadMax = new System.Windows.Forms.ToolStripButton();
            this.WriteMax = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmbGevoeligheid = new System.Windows.Forms.ComboBox();
            this.tmrCom = new System.Windows.Forms.Timer(this.components);
            this.lblGevoeligheid = new System.Windows.Forms.Label();
            this.grbConditie.SuspendLayout();
            this.grbTijd.SuspendLayout();
            this.grbLichtsterkte.SuspendLayout();
            this.tsStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbConditie
            // 
            this.grbConditie.Controls.Add(this.rdbOf);
            this.grbConditie.Controls.Add(this.rdbEn);
            this.grbConditie.Controls.Add(this.grbTijd);
            this.grbConditie.Controls.Add(this.grbLichtsterkte);
            this.grbConditie.Controls.Add(this.chbConditie);
            this.grbConditie.Location = new System.Drawing.Point(341, 40);
            this.grbConditie.Name = "grbConditie";
            this.grbConditie.Size = new System.Drawing.Size(311, 262);
            this.grbConditie.TabIndex = 6;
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
            // dbiListOverzicht
            // 
            this.dbiListOverzicht.BackColor = System.Drawing.Color.White;
            this.dbiListOverzicht.BorderColor = System.Drawing.Color.FromArgb(143, 123, 68);
            this.dbiListOverzicht.BorderType = Dbi.enumBorderType.Single;
            dbiColumnItem1.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Text = "Nr";
            dbiColumnItem1.Width = 26;
            dbiColumnItem2.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Text = "Groep";
            dbiColumnItem2.Width = 110;
            dbiColumnItem3.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem3.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Text = "Uitgang";
            dbiColumnItem3.Width = 110;
            this.dbiListOverzicht.Columns.Add(dbiColumnItem1);
            this.dbiListOverzicht.Columns.Add(dbiColumnItem2);
            this.dbiListOverzicht.Columns.Add(dbiColumnItem3);
            this.dbiListOverzicht.DisplayTitle = true;
            this.dbiListOverzicht.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dbiListOverzicht.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListOverzicht.HeaderBackColorTo = System.Drawing.Color.FromArgb(206, 220, 167);
            this.dbiListOverzicht.HeaderBorder = Dbi.enumBorderType.Raised;
            this.dbiListOverzicht.HeaderFillType = Dbi.enumFillType.GradientVertical;
            this.dbiListOverzicht.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListOverzicht.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListOverzicht.HeaderHeight = 22;
            this.dbiListOverzicht.HorzGridLines = true;
            this.dbiListOverzicht.LineType = Dbi.WinControl.enumLineType.Solid;
            this.dbiListOverzicht.ListType = Dbi.WinControl.enumListType.List;
            this.dbiListOverzicht.Location = new System.Drawing.Point(43, 40);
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
            this.dbiListOverzicht.SelectedBorder = Dbi.enumBorderType.Single;
            this.dbiListOverzicht.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListOverzicht.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListOverzicht.SelectedStyle = Dbi.enumSelectedStyle.FullRow;
            this.dbiListOverzicht.SelectOnScroll = true;
            this.dbiListOverzicht.Size = new System.Drawing.Size(265, 388);
            this.dbiListOverzicht.SortArrows = false;
            this.dbiListOverzicht.SortColumn = 1;
            this.dbiListOverzicht.TabIndex = 50;
            this.dbiListOverzicht.TitleBackColor = System.Drawing.Color.FromArgb(255, 234, 181);
            this.dbiListOverzicht.TitleBackColorTo = System.Drawing.Color.WhiteSmoke;
            this.dbiListOverzicht.TitleBorder = Dbi.enumBorderType.Raised;
            this.dbiListOverzicht.TitleFillType = Dbi.enumFillType.GradientDiagonal;
            this.dbiListOverzicht.TitleHeight = 22;
            this.dbiListOverzicht.TitleText = "Overzicht uitgangen";
            this.dbiListOverzicht.VertGridLines = true;
            this.dbiListOverzicht.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListOverzicht_NodeDoubleClick);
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
            this.tsStrip.TabIndex = 57;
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
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(176, 434);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(132, 26);
            this.btnAdd.TabIndex = 59;
            this.btnAdd.Text = "Uitgang toevoegen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbGevoeligheid
            // 
            this.cmbGevoeligheid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGevoeligheid.FormattingEnabled = true;
            this.cmbGevoeligheid.Location = new System.Drawing.Point(428, 322);
            this.cmbGevoeligheid.Name = "cmbGevoeligheid";
            this.cmbGevoeligheid.Size = new System.Drawing.Size(168, 21);
            this.cmbGevoeligheid.TabIndex = 60;
            this.cmbGevoeligheid.SelectedIndexChanged += new System.EventHandler(this.cmbGevoeligheid_SelectedIndexChanged);
            // 
            // tmrCom
            // 
            this.tmrCom.Interval = 50;
            this.tmrCom.Tick += new System.EventHandler(this.tmrCom_Tick);
            // 
            // lblGevoeligheid
            // 
            this.lblGevoeligheid.AutoSize = true;
            this.lblGevoeligheid.Location = new System.Drawing.Point(338, 325);
            this.lblGevoeligheid.Name = "lblGevoeligheid";
            this.lblGevoeligheid.Size = new System.Drawing.Size(72, 13);
            this.lblGevoeligheid.TabIndex = 61;
            this.lblGevoeligheid.Text = "Gevoeligheid:";
            // 
            // SimuUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblGevoeligheid);
            this.Controls.Add(this.cmbGevoeligheid);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tsStrip);
            this.Controls.Add(this.dbiListOverzicht);
            this.Controls.Add(this.grbConditie);
            this.Name = "SimuUser";
            this.Size = new System.Drawing.Size(680, 516);
            this.Load += new System.EventHandler(this.SimuUser_Load);
            this.grbConditie.ResumeLayout(false);
            this.grbConditie.PerformLayout();
            this.grbTijd.ResumeLayout(false);
            this.grbTijd.PerformLayout();
            this.grbLichtsterkte.ResumeLayout(false);
            this.grbLichtsterkte.PerformLayout();
            this.tsStrip.ResumeLayout(false);
            this.tsStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
        private System.Windows.Forms.ToolStrip tsStrip;
        public System.Windows.Forms.ToolStripButton ReadMax;
        public System.Windows.Forms.ToolStripButton WriteMax;
        private Dbi.WinControl.List.dbiList dbiListOverzicht;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cmbGevoeligheid;
        private System.Windows.Forms.Timer tmrCom;
        private System.Windows.Forms.Label lblGevoeligheid;
    }
}
