/*
 * Lays out the prog, tempsferen and diagnostic tabs, building their toolbars, detail panel and
 * list columns and wiring click handlers.
 */
namespace MaxTool
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Dbi;
    using Dbi.WinControl;
   
#pragma warning disable 169
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Toolbar images load from the form's resources by item name, so renaming an item breaks
        /// its image lookup.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem4 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings1 = new Dbi.WinControl.List.dbiPageSettings();
            tabPage4.Text = "prog";
            tabPage4.UseVisualStyleBackColor = true;
            tsProg.BackColor = System.Drawing.Color.Transparent;
            tsProg.Dock = System.Windows.Forms.DockStyle.Bottom;
            tsProg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsProg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadProgTSButton,
            this.WriteProgTSButton,
            this.toolStripSeparator10,
            this.CollapsProgTSButton,
            this.ExpandProgTSButton,
            this.toolStripSeparator11,
            this.NewProgTSButton,
            this.toolStripSeparator12,
            this.ProgBenamingButton,
            this.toolStripSeparator20,
            this.PrintProgTSButton});
            tsProg.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsProg.Location = new System.Drawing.Point(3, 491);
            tsProg.Name = "tsProg";
            tsProg.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            tsProg.Size = new System.Drawing.Size(674, 25);
            tsProg.TabIndex = 45;
            tsProg.Text = "toolStrip1";
            // 
            // ReadProgTSButton
            // 
            this.ReadProgTSButton.AutoToolTip = false;
            this.ReadProgTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadProgTSButton.Image")));
            this.ReadProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadProgTSButton.Name = "ReadProgTSButton";
            this.ReadProgTSButton.Size = new System.Drawing.Size(64, 22);
            this.ReadProgTSButton.Text = "Inlezen";
            this.ReadProgTSButton.Click += new System.EventHandler(this.ReadProgTSButton_Click);
            // 
            // WriteProgTSButton
            // 
            this.WriteProgTSButton.AutoToolTip = false;
            this.WriteProgTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteProgTSButton.Image")));
            this.WriteProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteProgTSButton.Name = "WriteProgTSButton";
            this.WriteProgTSButton.Size = new System.Drawing.Size(77, 22);
            this.WriteProgTSButton.Text = "Versturen";
            this.WriteProgTSButton.Click += new System.EventHandler(this.WriteProgTSButton_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // CollapsProgTSButton
            // 
            this.CollapsProgTSButton.AutoToolTip = false;
            this.CollapsProgTSButton.Image = global::MaxTool.Properties.Resources.VW_SMLIC;
            this.CollapsProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CollapsProgTSButton.Name = "CollapsProgTSButton";
            this.CollapsProgTSButton.Size = new System.Drawing.Size(72, 22);
            this.CollapsProgTSButton.Text = "Collapse";
            this.CollapsProgTSButton.Click += new System.EventHandler(this.CollapsProgTSButton_Click);
            // 
            // ExpandProgTSButton
            // 
            this.ExpandProgTSButton.AutoToolTip = false;
            this.ExpandProgTSButton.Image = global::MaxTool.Properties.Resources.VW_DTLS;
            this.ExpandProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExpandProgTSButton.Name = "ExpandProgTSButton";
            this.ExpandProgTSButton.Size = new System.Drawing.Size(65, 22);
            this.ExpandProgTSButton.Text = "Expand";
            this.ExpandProgTSButton.Click += new System.EventHandler(this.ExpandProgTSButton_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // NewProgTSButton
            // 
            this.NewProgTSButton.AutoToolTip = false;
            this.NewProgTSButton.Image = ((System.Drawing.Image)(resources.GetObject("NewProgTSButton.Image")));
            this.NewProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewProgTSButton.Name = "NewProgTSButton";
            this.NewProgTSButton.Size = new System.Drawing.Size(146, 22);
            this.NewProgTSButton.Text = "Nieuwe programmatie";
            this.NewProgTSButton.Click += new System.EventHandler(this.NewProgTSButton_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // ProgBenamingButton
            // 
            this.ProgBenamingButton.AutoToolTip = false;
            this.ProgBenamingButton.BackColor = System.Drawing.Color.Transparent;
            this.ProgBenamingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ProgBenamingButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditProgBenaming,
            this.ReadProgBenaming,
            this.WriteProgBenaming});
            this.ProgBenamingButton.Image = ((System.Drawing.Image)(resources.GetObject("ProgBenamingButton.Image")));
            this.ProgBenamingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ProgBenamingButton.Name = "ProgBenamingButton";
            this.ProgBenamingButton.Size = new System.Drawing.Size(74, 22);
            this.ProgBenamingButton.Text = "Benaming";
            // 
            // EditProgBenaming
            // 
            this.EditProgBenaming.Image = global::MaxTool.Properties.Resources.ctTextBmp;
            this.EditProgBenaming.Name = "EditProgBenaming";
            this.EditProgBenaming.Size = new System.Drawing.Size(124, 22);
            this.EditProgBenaming.Text = "Editeren";
            this.EditProgBenaming.Click += new System.EventHandler(this.EditProgBenaming_Click);
            // 
            // ReadProgBenaming
            // 
            this.ReadProgBenaming.AutoToolTip = true;
            this.ReadProgBenaming.Image = global::MaxTool.Properties.Resources.ADDALL;
            this.ReadProgBenaming.Name = "ReadProgBenaming";
            this.ReadProgBenaming.Size = new System.Drawing.Size(124, 22);
            this.ReadProgBenaming.Text = "Inlezen";
            this.ReadProgBenaming.ToolTipText = "Inlezen van Max200";
            this.ReadProgBenaming.Click += new System.EventHandler(this.ReadProgBenaming_Click);
            // 
            // WriteProgBenaming
            // 
            this.WriteProgBenaming.AutoToolTip = true;
            this.WriteProgBenaming.Image = global::MaxTool.Properties.Resources.REMALL;
            this.WriteProgBenaming.Name = "WriteProgBenaming";
            this.WriteProgBenaming.Size = new System.Drawing.Size(124, 22);
            this.WriteProgBenaming.Text = "Versturen";
            this.WriteProgBenaming.ToolTipText = "Versturen naar Max200";
            this.WriteProgBenaming.Click += new System.EventHandler(this.WriteProgBenaming_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // PrintProgTSButton
            // 
            this.PrintProgTSButton.AutoToolTip = false;
            this.PrintProgTSButton.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintProgTSButton.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.PrintProgTSButton.Name = "PrintProgTSButton";
            this.PrintProgTSButton.Size = new System.Drawing.Size(52, 22);
            this.PrintProgTSButton.Text = "Print";
            this.PrintProgTSButton.Click += new System.EventHandler(this.PrintProgTSButton_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tsTempsferen);
            this.tabPage5.Controls.Add(this.panelTempsferenDetail);
            this.tabPage5.Controls.Add(this.dbiListTempsferen);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(680, 519);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tempsferen";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tsTempsferen
            // 
            this.tsTempsferen.BackColor = System.Drawing.Color.Transparent;
            this.tsTempsferen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsTempsferen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTempsferen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadTempsfeerTSButton,
            this.WriteTempsfeerTSButton,
            this.toolStripSeparator4,
            this.CollapsTempsfeerTSButton,
            this.ExpandTempsfeerTSButton,
            this.toolStripSeparator5,
            this.NewTempsfeerTSButton,
            this.toolStripSeparator6,
            this.TempsfeerBenamingButton,
            this.toolStripSeparator21,
            this.PrintTempsfeerTSButton});
            this.tsTempsferen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsTempsferen.Location = new System.Drawing.Point(0, 494);
            this.tsTempsferen.Name = "tsTempsferen";
            this.tsTempsferen.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsTempsferen.Size = new System.Drawing.Size(680, 25);
            this.tsTempsferen.TabIndex = 45;
            this.tsTempsferen.Text = "toolStrip1";
            // 
            // ReadTempsfeerTSButton
            // 
            this.ReadTempsfeerTSButton.AutoToolTip = false;
            this.ReadTempsfeerTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadTempsfeerTSButton.Image")));
            this.ReadTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadTempsfeerTSButton.Name = "ReadTempsfeerTSButton";
            this.ReadTempsfeerTSButton.Size = new System.Drawing.Size(64, 22);
            this.ReadTempsfeerTSButton.Text = "Inlezen";
            this.ReadTempsfeerTSButton.Click += new System.EventHandler(this.ReadTempsfeerTSButton_Click);
            // 
            // WriteTempsfeerTSButton
            // 
            this.WriteTempsfeerTSButton.AutoToolTip = false;
            this.WriteTempsfeerTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteTempsfeerTSButton.Image")));
            this.WriteTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteTempsfeerTSButton.Name = "WriteTempsfeerTSButton";
            this.WriteTempsfeerTSButton.Size = new System.Drawing.Size(77, 22);
            this.WriteTempsfeerTSButton.Text = "Versturen";
            this.WriteTempsfeerTSButton.Click += new System.EventHandler(this.WriteTempsfeerTSButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // CollapsTempsfeerTSButton
            // 
            this.CollapsTempsfeerTSButton.AutoToolTip = false;
            this.CollapsTempsfeerTSButton.Image = global::MaxTool.Properties.Resources.VW_SMLIC;
            this.CollapsTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CollapsTempsfeerTSButton.Name = "CollapsTempsfeerTSButton";
            this.CollapsTempsfeerTSButton.Size = new System.Drawing.Size(72, 22);
            this.CollapsTempsfeerTSButton.Text = "Collapse";
            this.CollapsTempsfeerTSButton.Click += new System.EventHandler(this.CollapsTempsfeerTSButton_Click);
            // 
            // ExpandTempsfeerTSButton
            // 
            this.ExpandTempsfeerTSButton.AutoToolTip = false;
            this.ExpandTempsfeerTSButton.Image = global::MaxTool.Properties.Resources.VW_DTLS;
            this.ExpandTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExpandTempsfeerTSButton.Name = "ExpandTempsfeerTSButton";
            this.ExpandTempsfeerTSButton.Size = new System.Drawing.Size(65, 22);
            this.ExpandTempsfeerTSButton.Text = "Expand";
            this.ExpandTempsfeerTSButton.Click += new System.EventHandler(this.ExpandTempsfeerTSButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // NewTempsfeerTSButton
            // 
            this.NewTempsfeerTSButton.AutoToolTip = false;
            this.NewTempsfeerTSButton.Image = ((System.Drawing.Image)(resources.GetObject("NewTempsfeerTSButton.Image")));
            this.NewTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewTempsfeerTSButton.Name = "NewTempsfeerTSButton";
            this.NewTempsfeerTSButton.Size = new System.Drawing.Size(123, 22);
            this.NewTempsfeerTSButton.Text = "Nieuwe tempsfeer";
            this.NewTempsfeerTSButton.Click += new System.EventHandler(this.NewTempsfeerTSButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // TempsfeerBenamingButton
            // 
            this.TempsfeerBenamingButton.AutoToolTip = false;
            this.TempsfeerBenamingButton.BackColor = System.Drawing.Color.Transparent;
            this.TempsfeerBenamingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TempsfeerBenamingButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditTempsfeerBenaming,
            this.ReadTempsfeerBenaming,
            this.WriteTempsfeerBenaming});
            this.TempsfeerBenamingButton.Image = ((System.Drawing.Image)(resources.GetObject("TempsfeerBenamingButton.Image")));
            this.TempsfeerBenamingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TempsfeerBenamingButton.Name = "TempsfeerBenamingButton";
            this.TempsfeerBenamingButton.Size = new System.Drawing.Size(74, 22);
            this.TempsfeerBenamingButton.Text = "Benaming";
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
            this.ReadTempsfeerBenaming.AutoToolTip = true;
            this.ReadTempsfeerBenaming.Image = global::MaxTool.Properties.Resources.ADDALL;
            this.ReadTempsfeerBenaming.Name = "ReadTempsfeerBenaming";
            this.ReadTempsfeerBenaming.Size = new System.Drawing.Size(124, 22);
            this.ReadTempsfeerBenaming.Text = "Inlezen";
            this.ReadTempsfeerBenaming.ToolTipText = "Inlezen van Max200";
            this.ReadTempsfeerBenaming.Click += new System.EventHandler(this.ReadTempsfeerBenaming_Click);
            // 
            // WriteTempsfeerBenaming
            // 
            this.WriteTempsfeerBenaming.AutoToolTip = true;
            this.WriteTempsfeerBenaming.Image = global::MaxTool.Properties.Resources.REMALL;
            this.WriteTempsfeerBenaming.Name = "WriteTempsfeerBenaming";
            this.WriteTempsfeerBenaming.Size = new System.Drawing.Size(124, 22);
            this.WriteTempsfeerBenaming.Text = "Versturen";
            this.WriteTempsfeerBenaming.ToolTipText = "Versturen naar Max200";
            this.WriteTempsfeerBenaming.Click += new System.EventHandler(this.WriteTempsfeerBenaming_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // PrintTempsfeerTSButton
            // 
            this.PrintTempsfeerTSButton.AutoToolTip = false;
            this.PrintTempsfeerTSButton.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.PrintTempsfeerTSButton.Name = "PrintTempsfeerTSButton";
            this.PrintTempsfeerTSButton.Size = new System.Drawing.Size(52, 22);
            this.PrintTempsfeerTSButton.Text = "Print";
            this.PrintTempsfeerTSButton.Click += new System.EventHandler(this.PrintTempsfeerTSButton_Click);
            // 
            // panelTempsferenDetail
            // 
            this.panelTempsferenDetail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTempsferenDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTempsferenDetail.Controls.Add(this.tsTempsferenEdit);
            this.panelTempsferenDetail.Controls.Add(this.lblMinuten);
            this.panelTempsferenDetail.Controls.Add(this.lblCode);
            this.panelTempsferenDetail.Controls.Add(this.cmbActie);
            this.panelTempsferenDetail.Controls.Add(this.cmbOmschr);
            this.panelTempsferenDetail.Controls.Add(this.cmbMinuten);
            this.panelTempsferenDetail.Controls.Add(this.cmbTempsferenGroep);
            this.panelTempsferenDetail.Controls.Add(this.cmbGroep);
            this.panelTempsferenDetail.Controls.Add(this.lblTempsferenGroep);
            this.panelTempsferenDetail.Controls.Add(this.lblActie);
            this.panelTempsferenDetail.Controls.Add(this.lblOmschr);
            this.panelTempsferenDetail.Controls.Add(this.lblGroep);
            this.panelTempsferenDetail.Location = new System.Drawing.Point(2, 3);
            this.panelTempsferenDetail.Name = "panelTempsferenDetail";
            this.panelTempsferenDetail.Size = new System.Drawing.Size(673, 129);
            this.panelTempsferenDetail.TabIndex = 39;
            // 
            // tsTempsferenEdit
            // 
            this.tsTempsferenEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsTempsferenEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tsTempsferenEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTempsferenEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitTempsfeerTSButton,
            this.DeleteTempsfeerTSButton,
            this.SaveTempsfeerTSButton});
            this.tsTempsferenEdit.Location = new System.Drawing.Point(436, 99);
            this.tsTempsferenEdit.Name = "tsTempsferenEdit";
            this.tsTempsferenEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsTempsferenEdit.Size = new System.Drawing.Size(245, 25);
            this.tsTempsferenEdit.TabIndex = 37;
            this.tsTempsferenEdit.Text = "toolStrip1";
            // 
            // ExitTempsfeerTSButton
            // 
            this.ExitTempsfeerTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitTempsfeerTSButton.Image")));
            this.ExitTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitTempsfeerTSButton.Name = "ExitTempsfeerTSButton";
            this.ExitTempsfeerTSButton.Size = new System.Drawing.Size(70, 22);
            this.ExitTempsfeerTSButton.Text = "Verlaten";
            this.ExitTempsfeerTSButton.Click += new System.EventHandler(this.ExitTempsfeerTSButton_Click);
            // 
            // DeleteTempsfeerTSButton
            // 
            this.DeleteTempsfeerTSButton.Image = global::MaxTool.Properties.Resources.Vuilbak;
            this.DeleteTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteTempsfeerTSButton.Name = "DeleteTempsfeerTSButton";
            this.DeleteTempsfeerTSButton.Size = new System.Drawing.Size(76, 22);
            this.DeleteTempsfeerTSButton.Text = "Verwijder";
            this.DeleteTempsfeerTSButton.Click += new System.EventHandler(this.DeleteTempsfeerTSButton_Click);
            // 
            // SaveTempsfeerTSButton
            // 
            this.SaveTempsfeerTSButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveTempsfeerTSButton.Image")));
            this.SaveTempsfeerTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveTempsfeerTSButton.Name = "SaveTempsfeerTSButton";
            this.SaveTempsfeerTSButton.Size = new System.Drawing.Size(65, 22);
            this.SaveTempsfeerTSButton.Text = "Bewaar";
            this.SaveTempsfeerTSButton.Click += new System.EventHandler(this.SaveTempsfeerTSButton_Click);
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
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCode.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCode.Location = new System.Drawing.Point(275, 105);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(44, 15);
            this.lblCode.TabIndex = 35;
            this.lblCode.Text = "lblCode";
            this.lblCode.Visible = false;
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
            this.dbiListTempsferen.BorderType = Dbi.enumBorderType.Left | Dbi.enumBorderType.Top | Dbi.enumBorderType.Right;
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
            this.dbiListTempsferen.HeaderBorder = Dbi.enumBorderType.Left | Dbi.enumBorderType.Top | Dbi.enumBorderType.Right;
            this.dbiListTempsferen.HeaderFillType = Dbi.enumFillType.HorizontalEndMed;
            this.dbiListTempsferen.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListTempsferen.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListTempsferen.HeaderHeight = 25;
            this.dbiListTempsferen.HeaderStyle = Dbi.WinControl.enumStyle.MicrosoftOutlook;
            this.dbiListTempsferen.ImageList = this.imgItemsSmall;
            this.dbiListTempsferen.Location = new System.Drawing.Point(2, 3);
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
            this.dbiListTempsferen.SelectedBorder = Dbi.enumBorderType.Left | Dbi.enumBorderType.Top | Dbi.enumBorderType.Right;
            this.dbiListTempsferen.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListTempsferen.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListTempsferen.Size = new System.Drawing.Size(673, 488);
            this.dbiListTempsferen.SortColumn = 1;
            this.dbiListTempsferen.TabIndex = 38;
            this.dbiListTempsferen.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiListTempsferen.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(181)))));
            this.dbiListTempsferen.TitleBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(125)))), ((int)(((byte)(103)))));
            this.dbiListTempsferen.TitleFillType = Dbi.enumFillType.HorizontalEndLight;
            this.dbiListTempsferen.TitleFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListTempsferen.TitleHeight = 25;
            this.dbiListTempsferen.TitleText = "Overzicht programmaties";

            tabPage6.Controls.Add(this.lblDiagKnopAdres);
            tabPage6.Controls.Add(this.lblDiagButtonName);
            tabPage6.Controls.Add(this.lblDiagButtonPre);
            tabPage6.Controls.Add(this.txbDiagButtonName);
            tabPage6.Controls.Add(this.lblDiagButton);
            tabPage6.Controls.Add(this.btnStartButtonModTest);
            tabPage6.Controls.Add(this.dgvDiagDrukknoppen);
            tabPage6.Controls.Add(this.btnStartButtonTest);
            tabPage6.Controls.Add(this.btnEraseButtonList);
            tabPage6.Controls.Add(this.lblDiagButtonScanning);
            tabPage6.Controls.Add(this.btnStopButtonTest);
            tabPage6.Location = new System.Drawing.Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new System.Drawing.Size(680, 519);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "diagknop";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // lblDiagKnopAdres
            // 
            this.lblDiagKnopAdres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiagKnopAdres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiagKnopAdres.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblDiagKnopAdres.Location = new System.Drawing.Point(264, 114);
            this.lblDiagKnopAdres.Name = "lblDiagKnopAdres";
            this.lblDiagKnopAdres.Size = new System.Drawing.Size(80, 18);
            this.lblDiagKnopAdres.TabIndex = 20;
            this.lblDiagKnopAdres.Text = "Max";
            this.lblDiagKnopAdres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiagButtonName
            // 
            this.lblDiagButtonName.AutoSize = true;
            this.lblDiagButtonName.Location = new System.Drawing.Point(191, 142);
            this.lblDiagButtonName.Name = "lblDiagButtonName";
            this.lblDiagButtonName.Size = new System.Drawing.Size(70, 13);
            this.lblDiagButtonName.TabIndex = 19;
            this.lblDiagButtonName.Text = "Omschrijving:";
            // 
            // lblDiagButtonPre
            // 
            this.lblDiagButtonPre.AutoSize = true;
            this.lblDiagButtonPre.Location = new System.Drawing.Point(191, 119);
            this.lblDiagButtonPre.Name = "lblDiagButtonPre";
            this.lblDiagButtonPre.Size = new System.Drawing.Size(35, 13);
            this.lblDiagButtonPre.TabIndex = 18;
            this.lblDiagButtonPre.Text = "Knop:";
            // 
            // txbDiagButtonName
            // 
            this.txbDiagButtonName.AcceptsReturn = true;
            this.txbDiagButtonName.Location = new System.Drawing.Point(264, 139);
            this.txbDiagButtonName.Name = "txbDiagButtonName";
            this.txbDiagButtonName.Size = new System.Drawing.Size(170, 20);
            this.txbDiagButtonName.TabIndex = 17;
            // 
            // lblDiagButton
            // 
            this.lblDiagButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiagButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiagButton.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblDiagButton.Location = new System.Drawing.Point(354, 115);
            this.lblDiagButton.Name = "lblDiagButton";
            this.lblDiagButton.Size = new System.Drawing.Size(80, 18);
            this.lblDiagButton.TabIndex = 16;
            this.lblDiagButton.Text = "label5";
            this.lblDiagButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStartButtonModTest
            // 
            this.btnStartButtonModTest.Location = new System.Drawing.Point(257, 11);
            this.btnStartButtonModTest.Name = "btnStartButtonModTest";
            this.btnStartButtonModTest.Size = new System.Drawing.Size(153, 63);
            this.btnStartButtonModTest.TabIndex = 15;
            this.btnStartButtonModTest.Text = "Start drukknopscanning voor alle SX modules";
            this.btnStartButtonModTest.UseVisualStyleBackColor = true;
            this.btnStartButtonModTest.Click += new System.EventHandler(this.btnStartButtonModTest_Click);
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(this.grbLdrLog);
            tabPage7.Controls.Add(this.grbLdrScanning);
            tabPage7.Location = new System.Drawing.Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new System.Drawing.Size(680, 519);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "diagldr";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // grbLdrLog
            // 
            this.grbLdrLog.Controls.Add(btnReadLdrLog);
            this.grbLdrLog.Controls.Add(this.dbiListLdrLog);
            this.grbLdrLog.Location = new System.Drawing.Point(24, 263);
            this.grbLdrLog.Name = "grbLdrLog";
            this.grbLdrLog.Size = new System.Drawing.Size(620, 226);
            this.grbLdrLog.TabIndex = 11;
            this.grbLdrLog.TabStop = false;
            this.grbLdrLog.Text = "Logging lichtcel:";
            // 
            // btnReadLdrLog
            // 
            this.btnReadLdrLog.Location = new System.Drawing.Point(20, 48);
            this.btnReadLdrLog.Name = "btnReadLdrLog";
            this.btnReadLdrLog.Size = new System.Drawing.Size(98, 23);
            this.btnReadLdrLog.TabIndex = 22;
            this.btnReadLdrLog.Text = "Inlezen logging";
            this.btnReadLdrLog.UseVisualStyleBackColor = true;
            this.btnReadLdrLog.Click += new System.EventHandler(this.btnReadLdrLog_Click);
            // 
            // dbiListLdrLog
            // 
            this.dbiListLdrLog.BackColor = System.Drawing.Color.White;
            this.dbiListLdrLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListLdrLog.BorderType = Dbi.enumBorderType.Left | Dbi.enumBorderType.Top | Dbi.enumBorderType.Right;
        }
    }
}
