/*
 * Shows and edits a table of up to 96 entries, each linking a room to a °C setpoint (or the base
 * action) and a duration. The entries are held in static arrays on Form1 and arranged under 96
 * named groups. TempsferenVullen rebuilds the tree list from those arrays. A double-click, or the
 * New button, opens the detail panel and fills its combos in cascade: group, then description,
 * then action, then minutes. The combo events keep the chosen room, action and minutes in _ruimte,
 * _actie and _min. Apply packs them into an entry for sfeerApply, keyed by editNr, and Delete
 * passes editNr to sfeerErase. The read and send buttons transfer data over serial or LAN, chosen
 * by SettingsVars[0].Com, and reading then rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.MaxTemp.code;
using MaxTool.Properties;
using Dbi.WinControl;
using Dbi.WinControl.List;

namespace MaxTool.MaxTemp
{
    public class TempSferen : UserControl
    {
        #region Class Entry
        /// <summary>
        /// Byte record handed to sfeerApply.Bewaren: nr is the group index
        /// (cmbTempsferenGroep.SelectedIndex), ruimte the room index from back.GetRuimte, actie the
        /// setpoint code (0..250, or 255 for the base action) and min the duration code.
        /// </summary>
        internal class entry
        {
            public byte nr { get; set; }
            public byte ruimte { get; set; }
            public byte actie { get; set; }
            public byte min { get; set; }
        }

        #endregion
        private System.Windows.Forms.ToolStrip tsTempsferenEdit;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbApply;
        private System.Windows.Forms.Label lblMinuten;
        public System.Windows.Forms.ComboBox cmbOmschr;
        public System.Windows.Forms.ComboBox cmbMinuten;
        public System.Windows.Forms.ComboBox cmbTempsferenGroep;
        public System.Windows.Forms.ComboBox cmbGroep;
        internal System.Windows.Forms.Label lblTempsferenGroep;
        private System.Windows.Forms.Label lblActie;
        private System.Windows.Forms.Label lblOmschr;
        private System.Windows.Forms.Label lblGroep;
        public System.Windows.Forms.Panel panelTempsferenDetail;
        public Dbi.WinControl.List.dbiList dbiListTempsferen;
        private System.Windows.Forms.ToolStrip tsTempsferen;
        private System.Windows.Forms.ToolStripButton tsbReadMax;
        private System.Windows.Forms.ToolStripButton tsbWriteMax;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbCollaps;
        private System.Windows.Forms.ToolStripButton tsbExpand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton tsbBenaming;
        private System.Windows.Forms.ToolStripMenuItem EditTempsfeerBenaming;
        private System.Windows.Forms.ToolStripMenuItem ReadTempsfeerBenaming;
        private System.Windows.Forms.ToolStripMenuItem WriteTempsfeerBenaming;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        /// <summary>
        /// Index into Form1.MaxTempsferenVars of the row open in the detail panel, read from the
        /// clicked node's Tag; tsbNew sets it to 96, one past the last index the list loop reads.
        /// </summary>
        public int editNr = 97;
        /// <summary>
        /// Action code: a cmbActie index of 0..250 is stored as is, and index 251 (the base item)
        /// is stored as 255 to match VulActie.
        /// </summary>
        private int _actie;
        private int _ruimte;
        /// <summary>
        /// Duration code: 0 means until the next period change, 1..240 counts five-minute steps
        /// (cmbMinuten index + 1), and 255 goes with the base action.
        /// </summary>
        private int _min;
        private CheckBox chbMinuten;
        private ComboBox cmbActie;
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the detail panel and the list at the same point (4,3), so the list only clears
        /// the panel because panelTempsferenDetail_VisibleChanged moves and resizes it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempSferen));
            Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem4 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings1 = new Dbi.WinControl.List.dbiPageSettings();
            this.panelTempsferenDetail = new System.Windows.Forms.Panel();
            this.chbMinuten = new System.Windows.Forms.CheckBox();
            this.tsTempsferenEdit = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbApply = new System.Windows.Forms.ToolStripButton();
            this.lblMinuten = new System.Windows.Forms.Label();
            this.cmbActie = new System.Windows.Forms.ComboBox();
            this.cmbOmschr = new System.Windows.Forms.ComboBox();
            this.cmbMinuten = new System.Windows.Forms.ComboBox();
            this.cmbTempsferenGroep = new System.Windows.Forms.ComboBox();
            this.cmbGroep = new System.Windows.Forms.ComboBox();
            this.lblTempsferenGroep = new System.Windows.Forms.Label();
            this.lblActie = new System.Windows.Forms.Label();
            this.lblOmschr = new System.Windows.Forms.Label();
            this.lblGroep = new System.Windows.Forms.Label();
            this.dbiListTempsferen = new Dbi.WinControl.List.dbiList();
            this.tsTempsferen = new System.Windows.Forms.ToolStrip();
            this.tsbReadMax = new System.Windows.Forms.ToolStripButton();
            this.tsbWriteMax = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCollaps = new System.Windows.Forms.ToolStripButton();
            this.tsbExpand = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBenaming = new System.Windows.Forms.ToolStripDropDownButton();
            this.EditTempsfeerBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadTempsfeerBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteTempsfeerBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.panelTempsferenDetail.SuspendLayout();
            this.tsTempsferenEdit.SuspendLayout();
            this.tsTempsferen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTempsferenDetail
            // 
            this.panelTempsferenDetail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTempsferenDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTempsferenDetail.Controls.Add(this.chbMinuten);
            this.panelTempsferenDetail.Controls.Add(this.tsTempsferenEdit);
            this.panelTempsferenDetail.Controls.Add(this.lblMinuten);
            this.panelTempsferenDetail.Controls.Add(this.cmbActie);
            this.panelTempsferenDetail.Controls.Add(this.cmbOmschr);
            this.panelTempsferenDetail.Controls.Add(this.cmbMinuten);
            this.panelTempsferenDetail.Controls.Add(this.cmbTempsferenGroep);
            this.panelTempsferenDetail.Controls.Add(this.cmbGroep);
            this.panelTempsferenDetail.Controls.Add(this.lblTempsferenGroep);
            this.panelTempsferenDetail.Controls.Add(this.lblActie);
            this.panelTempsferenDetail.Controls.Add(this.lblOmschr);
            this.panelTempsferenDetail.Controls.Add(this.lblGroep);
            this.panelTempsferenDetail.Location = new System.Drawing.Point(4, 3);
            this.panelTempsferenDetail.Name = "panelTempsferenDetail";
            this.panelTempsferenDetail.Size = new System.Drawing.Size(673, 129);
            this.panelTempsferenDetail.TabIndex = 62;
            this.panelTempsferenDetail.VisibleChanged += new System.EventHandler(this.panelTempsferenDetail_VisibleChanged);
            // 
            // chbMinuten
            // 
            this.chbMinuten.AutoSize = true;
            this.chbMinuten.Location = new System.Drawing.Point(337, 66);
            this.chbMinuten.Name = "chbMinuten";
            this.chbMinuten.Size = new System.Drawing.Size(82, 17);
            this.chbMinuten.TabIndex = 38;
            this.chbMinuten.Text = "chbMinuten";
            this.chbMinuten.UseVisualStyleBackColor = true;
            this.chbMinuten.CheckedChanged += new System.EventHandler(this.chbMinuten_CheckedChanged);
            // 
            // tsTempsferenEdit
            // 
            this.tsTempsferenEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsTempsferenEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tsTempsferenEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTempsferenEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbDelete,
            this.tsbApply});
            this.tsTempsferenEdit.Location = new System.Drawing.Point(436, 99);
            this.tsTempsferenEdit.Name = "tsTempsferenEdit";
            this.tsTempsferenEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsTempsferenEdit.Size = new System.Drawing.Size(214, 25);
            this.tsTempsferenEdit.TabIndex = 37;
            this.tsTempsferenEdit.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(70, 22);
            this.tsbExit.Text = "Verlaten";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::MaxTool.Properties.Resources.Vuilbak;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(76, 22);
            this.tsbDelete.Text = "Verwijder";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbApply
            // 
            this.tsbApply.Image = ((System.Drawing.Image)(resources.GetObject("tsbApply.Image")));
            this.tsbApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApply.Name = "tsbApply";
            this.tsbApply.Size = new System.Drawing.Size(65, 22);
            this.tsbApply.Text = "Bewaar";
            this.tsbApply.Click += new System.EventHandler(this.tsbApply_Click);
            // 
            // lblMinuten
            // 
            this.lblMinuten.AutoSize = true;
            this.lblMinuten.Location = new System.Drawing.Point(283, 42);
            this.lblMinuten.Name = "lblMinuten";
            this.lblMinuten.Size = new System.Drawing.Size(48, 13);
            this.lblMinuten.TabIndex = 36;
            this.lblMinuten.Text = "Minuten:";
            // 
            // cmbActie
            // 
            this.cmbActie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActie.FormattingEnabled = true;
            this.cmbActie.Location = new System.Drawing.Point(122, 99);
            this.cmbActie.MaxDropDownItems = 24;
            this.cmbActie.Name = "cmbActie";
            this.cmbActie.Size = new System.Drawing.Size(137, 21);
            this.cmbActie.TabIndex = 31;
            this.cmbActie.SelectedIndexChanged += new System.EventHandler(this.cmbActie_SelectedIndexChanged);
            // 
            // cmbOmschr
            // 
            this.cmbOmschr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschr.FormattingEnabled = true;
            this.cmbOmschr.Location = new System.Drawing.Point(122, 69);
            this.cmbOmschr.MaxDropDownItems = 24;
            this.cmbOmschr.Name = "cmbOmschr";
            this.cmbOmschr.Size = new System.Drawing.Size(137, 21);
            this.cmbOmschr.Sorted = true;
            this.cmbOmschr.TabIndex = 30;
            this.cmbOmschr.SelectedIndexChanged += new System.EventHandler(this.cmbOmschr_SelectedIndexChanged);
            // 
            // cmbMinuten
            // 
            this.cmbMinuten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinuten.FormattingEnabled = true;
            this.cmbMinuten.Location = new System.Drawing.Point(337, 39);
            this.cmbMinuten.MaxDropDownItems = 24;
            this.cmbMinuten.Name = "cmbMinuten";
            this.cmbMinuten.Size = new System.Drawing.Size(67, 21);
            this.cmbMinuten.TabIndex = 29;
            this.cmbMinuten.SelectedIndexChanged += new System.EventHandler(this.cmbMinuten_SelectedIndexChanged);
            // 
            // cmbTempsferenGroep
            // 
            this.cmbTempsferenGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTempsferenGroep.FormattingEnabled = true;
            this.cmbTempsferenGroep.Location = new System.Drawing.Point(122, 8);
            this.cmbTempsferenGroep.MaxDropDownItems = 24;
            this.cmbTempsferenGroep.Name = "cmbTempsferenGroep";
            this.cmbTempsferenGroep.Size = new System.Drawing.Size(172, 21);
            this.cmbTempsferenGroep.TabIndex = 28;
            // 
            // cmbGroep
            // 
            this.cmbGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep.FormattingEnabled = true;
            this.cmbGroep.Location = new System.Drawing.Point(122, 39);
            this.cmbGroep.MaxDropDownItems = 24;
            this.cmbGroep.Name = "cmbGroep";
            this.cmbGroep.Size = new System.Drawing.Size(137, 21);
            this.cmbGroep.Sorted = true;
            this.cmbGroep.TabIndex = 29;
            this.cmbGroep.SelectedIndexChanged += new System.EventHandler(this.cmbGroep_SelectedIndexChanged);
            // 
            // lblTempsferenGroep
            // 
            this.lblTempsferenGroep.Location = new System.Drawing.Point(8, 11);
            this.lblTempsferenGroep.Name = "lblTempsferenGroep";
            this.lblTempsferenGroep.Size = new System.Drawing.Size(108, 13);
            this.lblTempsferenGroep.TabIndex = 26;
            this.lblTempsferenGroep.Text = "Tempsfeer groep:";
            this.lblTempsferenGroep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblActie
            // 
            this.lblActie.Location = new System.Drawing.Point(59, 102);
            this.lblActie.Name = "lblActie";
            this.lblActie.Size = new System.Drawing.Size(57, 13);
            this.lblActie.TabIndex = 2;
            this.lblActie.Text = "Actie:";
            this.lblActie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOmschr
            // 
            this.lblOmschr.Location = new System.Drawing.Point(48, 72);
            this.lblOmschr.Name = "lblOmschr";
            this.lblOmschr.Size = new System.Drawing.Size(68, 13);
            this.lblOmschr.TabIndex = 1;
            this.lblOmschr.Text = "Omschr:";
            this.lblOmschr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroep
            // 
            this.lblGroep.Location = new System.Drawing.Point(56, 42);
            this.lblGroep.Name = "lblGroep";
            this.lblGroep.Size = new System.Drawing.Size(60, 13);
            this.lblGroep.TabIndex = 0;
            this.lblGroep.Text = "Groep:";
            this.lblGroep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dbiListTempsferen
            // 
            this.dbiListTempsferen.BackColor = System.Drawing.Color.White;
            this.dbiListTempsferen.BodyColumnEnd = 10;
            this.dbiListTempsferen.BodyColumnStart = 1;
            this.dbiListTempsferen.BodyForeColor = System.Drawing.Color.Firebrick;
            this.dbiListTempsferen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListTempsferen.BorderType = Dbi.enumBorderType.Single;
            dbiColumnItem1.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Text = "Groep";
            dbiColumnItem1.Width = 150;
            dbiColumnItem2.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem2.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Text = "Omschrijving";
            dbiColumnItem3.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem3.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Text = "Actie";
            dbiColumnItem4.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem4.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Text = "Minuten";
            this.dbiListTempsferen.Columns.Add(dbiColumnItem1);
            this.dbiListTempsferen.Columns.Add(dbiColumnItem2);
            this.dbiListTempsferen.Columns.Add(dbiColumnItem3);
            this.dbiListTempsferen.Columns.Add(dbiColumnItem4);
            this.dbiListTempsferen.DisplayTitle = true;
            this.dbiListTempsferen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListTempsferen.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListTempsferen.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListTempsferen.HeaderBorder = Dbi.enumBorderType.Single;
            this.dbiListTempsferen.HeaderFillType = Dbi.enumFillType.GlassVertical;
            this.dbiListTempsferen.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListTempsferen.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListTempsferen.HeaderHeight = 25;
            this.dbiListTempsferen.HeaderStyle = Dbi.WinControl.enumStyle.Office2003;
            this.dbiListTempsferen.Location = new System.Drawing.Point(4, 3);
            this.dbiListTempsferen.Name = "dbiListTempsferen";
            this.dbiListTempsferen.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dbiPageSettings1.Color = true;
            dbiPageSettings1.Landscape = false;
            dbiPageSettings1.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
            dbiPageSettings1.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            dbiPageSettings1.PaperName = "Letter";
            dbiPageSettings1.PaperSize = new System.Drawing.Size(850, 1100);
            this.dbiListTempsferen.PrintPageSettings = dbiPageSettings1;
            this.dbiListTempsferen.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListTempsferen.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListTempsferen.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListTempsferen.SelectedBorder = Dbi.enumBorderType.Single;
            this.dbiListTempsferen.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListTempsferen.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListTempsferen.Size = new System.Drawing.Size(673, 488);
            this.dbiListTempsferen.SortColumn = 1;
            this.dbiListTempsferen.TabIndex = 61;
            this.dbiListTempsferen.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiListTempsferen.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(181)))));
            this.dbiListTempsferen.TitleBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(125)))), ((int)(((byte)(103)))));
            this.dbiListTempsferen.TitleFillType = Dbi.enumFillType.GradientVertical;
            this.dbiListTempsferen.TitleFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListTempsferen.TitleHeight = 25;
            this.dbiListTempsferen.TitleText = "Overzicht programmaties";
            this.dbiListTempsferen.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListTempsferen_NodeDoubleClick);
            // 
            // tsTempsferen
            // 
            this.tsTempsferen.BackColor = System.Drawing.Color.Transparent;
            this.tsTempsferen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsTempsferen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTempsferen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReadMax,
            this.tsbWriteMax,
            this.toolStripSeparator4,
            this.tsbCollaps,
            this.tsbExpand,
            this.toolStripSeparator5,
            this.tsbNew,
            this.toolStripSeparator6,
            this.tsbBenaming,
            this.toolStripSeparator21,
            this.tsbPrint});
            this.tsTempsferen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsTempsferen.Location = new System.Drawing.Point(0, 491);
            this.tsTempsferen.Name = "tsTempsferen";
            this.tsTempsferen.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsTempsferen.Size = new System.Drawing.Size(680, 25);
            this.tsTempsferen.TabIndex = 63;
            this.tsTempsferen.Text = "toolStrip1";
            // 
            // tsbReadMax
            // 
            this.tsbReadMax.AutoToolTip = false;
            this.tsbReadMax.Image = ((System.Drawing.Image)(resources.GetObject("tsbReadMax.Image")));
            this.tsbReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReadMax.Name = "tsbReadMax";
            this.tsbReadMax.Size = new System.Drawing.Size(64, 22);
            this.tsbReadMax.Text = "Inlezen";
            this.tsbReadMax.Click += new System.EventHandler(this.tsbReadMax_Click);
            // 
            // tsbWriteMax
            // 
            this.tsbWriteMax.AutoToolTip = false;
            this.tsbWriteMax.Image = ((System.Drawing.Image)(resources.GetObject("tsbWriteMax.Image")));
            this.tsbWriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWriteMax.Name = "tsbWriteMax";
            this.tsbWriteMax.Size = new System.Drawing.Size(77, 22);
            this.tsbWriteMax.Text = "Versturen";
            this.tsbWriteMax.Click += new System.EventHandler(this.tsbWriteMax_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCollaps
            // 
            this.tsbCollaps.AutoToolTip = false;
            this.tsbCollaps.Image = global::MaxTool.Properties.Resources.VW_SMLIC;
            this.tsbCollaps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCollaps.Name = "tsbCollaps";
            this.tsbCollaps.Size = new System.Drawing.Size(72, 22);
            this.tsbCollaps.Text = "Collapse";
            this.tsbCollaps.Click += new System.EventHandler(this.tsbCollaps_Click);
            // 
            // tsbExpand
            // 
            this.tsbExpand.AutoToolTip = false;
            this.tsbExpand.Image = global::MaxTool.Properties.Resources.VW_DTLS;
            this.tsbExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExpand.Name = "tsbExpand";
            this.tsbExpand.Size = new System.Drawing.Size(65, 22);
            this.tsbExpand.Text = "Expand";
            this.tsbExpand.Click += new System.EventHandler(this.tsbExpand_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbNew
            // 
            this.tsbNew.AutoToolTip = false;
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(123, 22);
            this.tsbNew.Text = "Nieuwe tempsfeer";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBenaming
            // 
            this.tsbBenaming.AutoToolTip = false;
            this.tsbBenaming.BackColor = System.Drawing.Color.Transparent;
            this.tsbBenaming.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBenaming.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditTempsfeerBenaming,
            this.ReadTempsfeerBenaming,
            this.WriteTempsfeerBenaming});
            this.tsbBenaming.Image = ((System.Drawing.Image)(resources.GetObject("tsbBenaming.Image")));
            this.tsbBenaming.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBenaming.Name = "tsbBenaming";
            this.tsbBenaming.Size = new System.Drawing.Size(74, 22);
            this.tsbBenaming.Text = "Benaming";
            // 
            // EditTempsfeerBenaming
            // 
            this.EditTempsfeerBenaming.Image = global::MaxTool.Properties.Resources.ctTextBmp;
            this.EditTempsfeerBenaming.Name = "EditTempsfeerBenaming";
            this.EditTempsfeerBenaming.Size = new System.Drawing.Size(124, 22);
            this.EditTempsfeerBenaming.Text = "Editeren";
            this.EditTempsfeerBenaming.Click += new System.EventHandler(this.EditTempsfeerBenaming_Click);
            // 
            // ReadTempsfeerBenaming
            // 
            this.ReadTempsfeerBenaming.Image = global::MaxTool.Properties.Resources.ADDALL;
            this.ReadTempsfeerBenaming.Name = "ReadTempsfeerBenaming";
            this.ReadTempsfeerBenaming.Size = new System.Drawing.Size(124, 22);
            this.ReadTempsfeerBenaming.Text = "Inlezen";
            this.ReadTempsfeerBenaming.Click += new System.EventHandler(this.ReadTempsfeerBenaming_Click);
            // 
            // WriteTempsfeerBenaming
            // 
            this.WriteTempsfeerBenaming.Image = global::MaxTool.Properties.Resources.REMALL;
            this.WriteTempsfeerBenaming.Name = "WriteTempsfeerBenaming";
            this.WriteTempsfeerBenaming.Size = new System.Drawing.Size(124, 22);
            this.WriteTempsfeerBenaming.Text = "Versturen";
            this.WriteTempsfeerBenaming.Click += new System.EventHandler(this.WriteTempsfeerBenaming_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrint
            // 
            this.tsbPrint.AutoToolTip = false;
            this.tsbPrint.Image = global::MaxTool.Properties.Resources.Printer;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(52, 22);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // TempSferen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tsTempsferen);
            this.Controls.Add(this.panelTempsferenDetail);
            this.Controls.Add(this.dbiListTempsferen);
            this.Name = "TempSferen";
            this.Size = new System.Drawing.Size(680, 516);
            this.Load += new System.EventHandler(this.TempSferen_Load);
            this.panelTempsferenDetail.ResumeLayout(false);
            this.panelTempsferenDetail.PerformLayout();
            this.tsTempsferenEdit.ResumeLayout(false);
            this.tsTempsferenEdit.PerformLayout();
            this.tsTempsferen.ResumeLayout(false);
            this.tsTempsferen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Class Init
        public TempSferen(System.IO.Ports.SerialPort poort)
        {
            InitializeComponent();
            // MakeForm must run after InitializeComponent because it overwrites texts and column
            // widths on controls created there.
            MakeForm();
        }
        public TempSferen()
        {
            InitializeComponent();
            MakeForm();
        }
        private void TempSferen_Load(object sender, EventArgs e)
        {
            // The list is filled on Load rather than in the constructor, so it reflects the Form1
            // arrays as they stand when the control is first shown.
            TempsferenVullen();
        }
        private void MakeForm()
        {
            #region Read labels change language and settings?

            // Taal 1 selects Dutch texts and 2 selects French; any other value keeps the designer
            // texts.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                lblTempsferenGroep.Text = "Tempsfeer groep:";
                lblGroep.Text = "Groep:";
                lblOmschr.Text = "Omschr:";
                lblActie.Text = "Actie:";
                lblMinuten.Text = "Minuten:";
                chbMinuten.Text = "Tot volgende periodeverandering";
                tsbExit.Text = "Verlaten";
                tsbApply.Text = "Toevoegen";
                tsbDelete.Text = "Verwijder";
                tsbReadMax.Text = "Inlezen";
                tsbWriteMax.Text = "Versturen";
                tsbNew.Text = "Nieuwe tempsfeer";
                tsbBenaming.Text = "Benaming";
                EditTempsfeerBenaming.Text = "Editeren";
                ReadTempsfeerBenaming.Text = "Inlezen";
                WriteTempsfeerBenaming.Text = "Versturen";
                dbiListTempsferen.TitleText = "Overzicht temperatuur sferen";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                lblTempsferenGroep.Text = "Température groupe:";
                lblGroep.Text = "Groupe:";
                lblOmschr.Text = "Descr:";
                lblActie.Text = "Action:";
                lblMinuten.Text = "Minutes:";
                chbMinuten.Text = "Jusque prochain changement de période";
                tsbExit.Text = "Quitter";
                tsbApply.Text = "Ajouter";
                tsbDelete.Text = "Effacer";
                tsbReadMax.Text = "Lecture";
                tsbWriteMax.Text = "Envoyer";
                tsbNew.Text = "Nouveau contexte";
                tsbBenaming.Text = "Titre";
                EditTempsfeerBenaming.Text = "Editer";
                ReadTempsfeerBenaming.Text = "Lecture";
                WriteTempsfeerBenaming.Text = "Envoyer";
                dbiListTempsferen.TitleText = "Présentation contextes température";
            }
            #endregion
            #region Make header title dbi list
            {
                // These widths replace the designer's, where only the first column (150) had a
                // width set.
                if (Form1.SettingsVars[0].Taal == 1)
                {
                    dbiListTempsferen.Columns[0].Text = "Groep";
                    dbiListTempsferen.Columns[0].Width = 180;
                    dbiListTempsferen.Columns[1].Text = "Omschrijving";
                    dbiListTempsferen.Columns[1].Width = 120;
                    dbiListTempsferen.Columns[2].Text = "Actie";
                    dbiListTempsferen.Columns[2].Width = 150;
                    dbiListTempsferen.Columns[3].Text = "Minuten";
                    dbiListTempsferen.Columns[3].Width = 80;
                }
                if (Form1.SettingsVars[0].Taal == 2)
                {
                    dbiListTempsferen.Columns[0].Text = "Groupe";
                    dbiListTempsferen.Columns[0].Width = 180;
                    dbiListTempsferen.Columns[1].Text = "Description";
                    dbiListTempsferen.Columns[1].Width = 120;
                    dbiListTempsferen.Columns[2].Text = "Action";
                    dbiListTempsferen.Columns[2].Width = 150;
                    dbiListTempsferen.Columns[3].Text = "Minutes";
                    dbiListTempsferen.Columns[3].Width = 80;
                }

            }
            #endregion
        }
        #endregion

        #region Control Tempsferen
        /// <summary>
        /// Hiding the panel first matters: that fires VisibleChanged, which grows the list, and the
        /// absolute Height and Top below then reset it whatever state it was in. One header node is
        /// built for each of the 96 groups, children are added for each matching row, and groups
        /// with no rows are left out.
        /// </summary>
        public void TempsferenVullen()
        {
            panelTempsferenDetail.Visible = false;
            dbiListTempsferen.Height = 488;
            dbiListTempsferen.Top = 3;


            dbiListTempsferen.Items.Clear();
            int count = 0;
            for (int id = 0; id < 96; id++)
            {
                dbiNodeItem node = new dbiNodeItem();
                node.Text = (id + 1) + " - " + Form1.DescriptionMaxTempsferenVars[id].Name;
                count = 0;
                for (int t = 0; t < 96; t++)
                {
                    // Nr 255 marks the end of the used rows, so rows after the first such marker
                    // are never listed.
                    if (Form1.MaxTempsferenVars[t].Nr == 255) break;
                    if (Form1.MaxTempsferenVars[t].Nr == id)
                    {
                        int ruimte = Form1.MaxTempsferenVars[t].Ruimte;
                        // Cell 0 shows the group name of the row's room, found by two lookups: the
                        // room's Group index into GroepTypeVars.
                        node.Nodes.Add(Form1.GroepTypeVars[Form1.TempOmsVars[ruimte].Group].Groep);
                        node.Nodes[count].SetCellText(1, Form1.TempOmsVars[ruimte].Name);
                        // The action and minute cells use the same strings the detail combos hold,
                        // so the double-click handler can reselect them by Text.
                        node.Nodes[count].SetCellText(2, this.VulActie(t));
                        node.Nodes[count].SetCellText(3, this.VulMinuten(t));
                        // The row index is kept in Tag so a double-click can recover editNr
                        // without searching.
                        node.Nodes[count].Tag = t;
                        count++;
                    }
                }
                if (count != 0)
                {
                    int index = dbiListTempsferen.Items.Add(node);
                    // Header nodes are skipped by the double-click handler, so only child rows
                    // open the editor.
                    dbiListTempsferen.Items[index].Header = true;
                    dbiListTempsferen.Items[index].Expand();
                    dbiListTempsferen.Items[index].ForeColor = Color.DarkRed;
                    Font f = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point);
                    dbiListTempsferen.Items[index].Font = f;
                    dbiListTempsferen.Items[index].BackColor = Color.YellowGreen;
                }                    
            }
            this.Refresh();
        }


        /// <summary>
        /// Decodes the action byte: 255 gives the base text, and 0..250 are tenths of a degree
        /// offset by 50. For example, 173 → 223 → deel 22, rest 3 → "Set 22,3°C", 0 → "Set 5°C" and
        /// 250 → "Set 30°C". Codes 251..254 fall through to the error text.
        /// </summary>
        private string VulActie(int regel)
        {

            if (Form1.MaxTempsferenVars[regel].Actie == 255) return Taal.Basis;
            if (Form1.MaxTempsferenVars[regel].Actie < 251)
            {
                string temp = null;
                int actie = Form1.MaxTempsferenVars[regel].Actie + 50;
                int deel = actie / 10;
                int reststap = actie - (deel * 10);
                if (reststap != 0) temp = Convert.ToString(deel) + "," + Convert.ToString(reststap);
                if (reststap == 0) temp = Convert.ToString(deel);
                return "Set "+ temp + "°C";
            }
            return "Error: Actie not found!";
        }
        /// <summary>
        /// Base-action rows show "-". Min 0 shows the until-next-period text, in French whenever
        /// Taal is not 1. Any other value is multiplied by 5, so 12 gives "60".
        /// </summary>
        private string VulMinuten(int regel)
        {
            if (Form1.MaxTempsferenVars[regel].Actie == 255) return "-";
            if ((Form1.MaxTempsferenVars[regel].Min == 0))
            {
                if (Form1.SettingsVars[0].Taal == 1) return "Tot volgende periodeverandering";
                else return "Jusque prochain changement de période";
            }
            return Convert.ToString(Convert.ToInt16(Form1.MaxTempsferenVars[regel].Min) * 5);
        }
        #endregion

         #region Event dbi list temperatuur
        /// <summary>
        /// The order is required. Setting each combo's Text fires its SelectedIndexChanged, which
        /// clears or refills the next combo, so each list is filled before its Text is set. Minutes
        /// are filled after the action is chosen, so the action handler first computes _min as 0,
        /// and the minute handler or the checkbox then gives the final value.
        /// </summary>
        private void dbiListTempsferen_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)
        {

            if (e.Item.Header) return;
            editNr = Convert.ToInt16(e.Item.Tag);
            panelTempsferenDetail.Visible = true;
            AllesResetten();
            ComboTempsferenGroepVullen();
            // The parent header text uses the same "n - Name" format as the combo items, so this
            // selects the matching group index.
            cmbTempsferenGroep.Text = e.Item.Parent.Text;
            ComboGroepVullen();
            cmbGroep.Text = e.Item.GetCellText(0);
            ComboOmschrijvingVullen(cmbGroep.Text);
            cmbOmschr.Text = e.Item.GetCellText(1);
            ComboActieVullen();
            cmbActie.Text = e.Item.GetCellText(2);
            ComboMinutenVullen();
            if (e.Item.GetCellText(3) == "-") { }
            else
            {
                // The checkbox text is checked in both languages because the cell text depends on
                // Taal. Otherwise the number, e.g. "60", matches the int item 60 by its display
                // text.
                if (e.Item.GetCellText(3) == "Tot volgende periodeverandering" || e.Item.GetCellText(3) == "Jusque prochain changement de période") chbMinuten.Checked = true;
                else cmbMinuten.Text = e.Item.GetCellText(3);
            }
        }
        #endregion

        #region Methods panel temperatuur detail
        /// <summary>
        /// Group combos are not cleared here because their own fill methods clear them. Unchecking
        /// the box fires chbMinuten_CheckedChanged, which changes nothing when unchecked.
        /// </summary>
        private void AllesResetten()
        {
            cmbOmschr.Items.Clear();
            cmbActie.Items.Clear();
            cmbMinuten.Items.Clear();
            chbMinuten.Checked = false;
        }
        private void ComboTempsferenGroepVullen()
        {
            cmbTempsferenGroep.Items.Clear();
            // Item position equals the group index t, which Apply stores directly as entry.nr.
            for (int t = 0; t < 96; t++)
                cmbTempsferenGroep.Items.Add((t + 1) + " - " + Form1.DescriptionMaxTempsferenVars[t].Name);
        }
        private void ComboGroepVullen()
        {
            cmbGroep.Items.Clear();
            List<string> Tig = MaxTool.MaxTemp.code.back.GetGroepen();
            for (int t = 0; t < Tig.Count; t++)
            {
                cmbGroep.Items.Add(Tig[t]);
            }
        }
        public void ComboOmschrijvingVullen(string groep)
        {
            // An empty group returns before clearing, so any earlier descriptions stay in the
            // list.
            if (groep == "") return;
            cmbOmschr.Items.Clear();
            cmbOmschr.Sorted = true;
            List<string> Tig = MaxTool.MaxTemp.code.back.GetRuimtes(groep);
            for (int t = 0; t < Tig.Count; t++)
            {
                cmbOmschr.Items.Add(Tig[t]);
            }
        }
        /// <summary>
        /// Builds 251 setpoints from 5 to 30 °C in tenths (25 whole degrees × 10, plus 30 alone),
        /// then the base item at index 251. Index i matches action code i in VulActie: index
        /// (22-5)*10+3 = 173 is "Set 22,3°C".
        /// </summary>
        public void ComboActieVullen()
        {
            cmbActie.Items.Clear();
            int count = 5;
            while (count < 31)
            {
                cmbActie.Items.Add("Set " + count + "°C");
                if (count == 30) { }
                else for (int t = 1; t < 10; t++)
                    {
                        cmbActie.Items.Add("Set " + count + "," + t + "°C");
                    }
                count++;
            }
            cmbActie.Items.Add(Taal.Basis);

        }
        private void ComboMinutenVullen()
        {
            cmbMinuten.Items.Clear();
            // 240 items from 5 to 1200. Index + 1 is the stored duration code, which VulMinuten
            // multiplies back by 5.
            for (int t = 1; t < 241; t++)
            {
                cmbMinuten.Items.Add(t * 5);
            }
        }
        #endregion
            #region Events temperatuur detail
        private void tsbExit_Click(object sender, EventArgs e)
        {
            panelTempsferenDetail.Visible = false;
        }
        private void tsbApply_Click(object sender, EventArgs e)
        {
            // Validation checks the group first, then the other combos. Minutes are required only
            // when the box is unchecked and the action is not the base (255), because the action
            // handler can leave _min at 0 even with no minute chosen.
            if (cmbTempsferenGroep.SelectedIndex == -1)
            {
                    if (Form1.SettingsVars[0].Taal == 1)
                        MessageBox.Show("Tempsfeer groep niet ingevuld !", "Temperatuur sfeer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else MessageBox.Show("Groupe température pas rempli !", "Contexte température", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if ((cmbGroep.SelectedIndex == -1) || (cmbOmschr.SelectedIndex == -1) ||
                (cmbActie.SelectedIndex == -1) || ((cmbMinuten.SelectedIndex == -1) && (!chbMinuten.Checked) && (_actie != 255)))
            {
                    if (Form1.SettingsVars[0].Taal == 1)
                        MessageBox.Show("Gegevens niet correct ingevuld !", "Temperatuur sfeer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else MessageBox.Show("Données pas correct !", "Contexte température", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Flags EditVars[27] so the change counts as pending for the device and the
                // project file, and enables sending.
                Form1.EditVars[27].Max = 1;
                Form1.EditVars[27].File = 1;
                tsbWriteMax.Enabled = true;
                entry temp = new entry();
                // Convert.ToByte throws for values outside 0..255. Group indexes 0..95, action
                // codes 0..250 or 255 and duration codes 0..240 or 255 all fit.
                temp.nr = Convert.ToByte(cmbTempsferenGroep.SelectedIndex);
                temp.ruimte = Convert.ToByte(_ruimte);
                temp.actie = Convert.ToByte(_actie);
                temp.min = Convert.ToByte(_min);
                sfeerApply Bewaar = new sfeerApply();
                // editNr is 96 for a new entry and the row index for an edited one. The list is
                // rebuilt afterwards, which also hides the panel.
                Bewaar.Bewaren(editNr, temp);
                this.TempsferenVullen();
            }
        }

        /// <summary>
        /// Removes the row identified by editNr, only after a Yes answer, then marks the change
        /// pending and refreshes the list as Apply does.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            if (Form1.SettingsVars[0].Taal == 1)
                Result = MessageBox.Show("Temperatuur sfeer wissen. Bent u zeker ?", "Wissen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            else Result = MessageBox.Show("Effacer contexte température. Etes-vous sûr ?", "Effacer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Result == DialogResult.Yes)
            {
                sfeerErase Wis = new sfeerErase();
                Wis.WisTempsfeer(editNr);
                Form1.EditVars[27].Max = 1;
                Form1.EditVars[27].File = 1;
                tsbWriteMax.Enabled = true;
                this.TempsferenVullen();
            }
        }
        #endregion

        private void tsbNew_Click(object sender, EventArgs e)
        {
            // No row is preselected. The action combo stays empty until a description is chosen,
            // because cmbOmschr_SelectedIndexChanged fills it.
            editNr = 96;
            panelTempsferenDetail.Visible = true;
            AllesResetten();
            ComboTempsferenGroepVullen();
            ComboGroepVullen();
            // On a DropDownList this selects an item only if GetGroepen returned one with the text
            // "-".
            cmbGroep.Text = "-";
            ComboMinutenVullen();
        }

        private void EditTempsfeerBenaming_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the list rebuild runs only after the names dialog closes and
            // then shows any renamed groups.
            Omschrijving Benaming = new Omschrijving();
            Benaming.Tonen("maxtempsferen", 99);
            Benaming.ShowDialog();
            this.TempsferenVullen();
            // Sending names is enabled only when EditVars[26] was flagged.
            if (Form1.EditVars[26].Max == 1) WriteTempsfeerBenaming.Enabled = true;
        }

        private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new group invalidates both the room list and the chosen action, so the action must
            // be picked again after a description.
            ComboOmschrijvingVullen(cmbGroep.Text);
            cmbActie.Items.Clear();
            cmbActie.Text = "";
        }

        private void cmbOmschr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The room index is looked up from the group and description texts, and the action
            // list is refilled for the new room.
            _ruimte = MaxTool.MaxTemp.code.back.GetRuimte(cmbGroep.Text, cmbOmschr.Text);
            ComboActieVullen();
        }

        private void cmbActie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 251 is the base item, stored as 255 with _min 255; minutes do not apply to it,
            // so those controls are disabled. For setpoints, _min is recomputed from the current
            // minute controls, giving 0 when nothing is chosen.
            _actie = cmbActie.SelectedIndex;
            if (_actie == 251)
            {
                _actie = 255;
                _min = 255;
                cmbMinuten.Enabled = false;
                chbMinuten.Enabled = false;
            }
            else
            {
                _actie = cmbActie.SelectedIndex;
                _min = chbMinuten.Checked ? 0 : cmbMinuten.SelectedIndex + 1;
                cmbMinuten.Enabled = true;
                chbMinuten.Enabled = true;
            }
        }

        private void cmbMinuten_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a duration unchecks the box first. Its CheckedChanged handler leaves _min
            // unchanged, and _min is then set from the chosen index.
            chbMinuten.Checked = false;
            _min = cmbMinuten.SelectedIndex + 1;
        }

        private void chbMinuten_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking keeps the last _min, which stays 0 until a minute item is picked.
            if (chbMinuten.Checked) _min = 0;
        }

        private void panelTempsferenDetail_VisibleChanged(object sender, EventArgs e)
        {
            // The panel spans from 3 to Bottom 132 (height 129). Showing it moves the list to 137
            // and shrinks it by 134, from 488 to 354; hiding moves it back to 3 and adds the 134
            // again.
            if (panelTempsferenDetail.Visible)
            {
                dbiListTempsferen.Top = panelTempsferenDetail.Bottom + 5 ;
                dbiListTempsferen.Height = dbiListTempsferen.Height - panelTempsferenDetail.Height - 5;
            }
            else
            {
                dbiListTempsferen.Top = panelTempsferenDetail.Top;
                dbiListTempsferen.Height = dbiListTempsferen.Height + panelTempsferenDetail.Height + 5;
            }
        }


        private void tsbCollaps_Click(object sender, EventArgs e)
        {
            // Only top-level header nodes are collapsed, which hides their child rows.
            for (int t = 0; t < dbiListTempsferen.Items.Count; t++)
            {
                dbiListTempsferen.Items[t].Collapse();
            }
        }

        private void tsbExpand_Click(object sender, EventArgs e)
        {
            for (int t = 0; t < dbiListTempsferen.Items.Count; t++)
            {
                dbiListTempsferen.Items[t].Expand();
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints in landscape as an explorer-style list.
            dbiListTempsferen.PrintReportType = enumPrintReportType.Simple;
            dbiListTempsferen.PrintPageTitleText = "\n Overzicht temperatuur sferen";
            dbiListTempsferen.PrintPageSubTitleText = "";
            dbiListTempsferen.PrintReportType = enumPrintReportType.Simple;
            dbiListTempsferen.PrintListFormat = enumPrintListFormat.ExplorerList;
            dbiListTempsferen.PrintPageSettings.Landscape = true;
            // eerst alle nodes uitklappen
            for (int t = 0; t < dbiListTempsferen.Items.Count; t++)
            {
                dbiListTempsferen.Items[t].Expand();
            }
            dbiListTempsferen.Print();
        }

        private void tsbWriteMax_Click(object sender, EventArgs e)
        {
            // A non-empty Form1.code blocks the transfer. The project is saved before sending, and
            // Com 0 selects serial while any other value selects LAN.
            if (Form1.code != "") return;
            Form1.SaveProject();
            if (Form1.SettingsVars[0].Com == 0)
            {
                sfeerSendSer Sw = new sfeerSendSer();
                Sw.PortSend("T4");
            }
            else
            {
                sfeerSendLan ls = new sfeerSendLan();
                ls.LanSend("T4");
            }
        }

        private void tsbReadMax_Click(object sender, EventArgs e)
        {
            // Reads the table with the lowercase command, then rebuilds the list from the updated
            // arrays on either path.
            if (Form1.code != "") return;
            if (Form1.SettingsVars[0].Com == 0)
            {
                sfeerReceiveSer Sr = new sfeerReceiveSer();
                Sr.PortReceive("t4");
                this.TempsferenVullen();
            }
            else
            {
                sfeerReceiveLan lr = new sfeerReceiveLan();
                lr.LanReceive("t4");
                this.TempsferenVullen();
            }
        }

        private void WriteTempsfeerBenaming_Click(object sender, EventArgs e)
        {
            // Sends the group names the same way as tsbWriteMax_Click but through the group sender
            // classes with "N3". It is blocked by the same code check and also saves first.
            if (Form1.code != "") return;
            Form1.SaveProject();
            if (Form1.SettingsVars[0].Com == 0)
            {
                groepSendSer Sw = new groepSendSer();
                Sw.PortSend("N3");
            }
            else
            {
                groepSendLan ls = new groepSendLan();
                ls.LanSend("N3");
            }
        }

        private void ReadTempsfeerBenaming_Click(object sender, EventArgs e)
        {
            // Reads the group names with "n3", then rebuilds the list so the header texts show the
            // received names.
            if (Form1.code != "") return;
            if (Form1.SettingsVars[0].Com == 0)
            {
                groepReceiveSer Sr = new groepReceiveSer();
                Sr.PortReceive("n3");
                TempsferenVullen();
            }
            else
            {
                groepReceiveLan lr = new groepReceiveLan();
                lr.LanReceive("n3");
                TempsferenVullen();
            }
        }
    }
}
