/*
 * Lays out part of the main form: the tab control, then the config, push-button and scene pages
 * with their lists and toolstrip handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using MaxTool.Properties;

using Dbi;
using Dbi.WinControl;
using Dbi.WinControl.List;
using Dbi.WinControl.Tabs;

namespace MaxTool
{
    public partial class Form1 : Form
    {
        #region Windows Generated Code

        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Dbi.WinControl.dbiColumnItem dbiColumnItem6 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem7 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem8 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem23 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem24 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem25 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem26 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem27 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem28 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem29 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem30 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings6 = new Dbi.WinControl.List.dbiPageSettings();
            Dbi.WinControl.dbiColumnItem dbiColumnItem31 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem32 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem33 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem34 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem35 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings7 = new Dbi.WinControl.List.dbiPageSettings();
            Dbi.WinControl.dbiColumnItem dbiColumnItem36 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem37 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem38 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem39 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem40 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem41 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem42 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings8 = new Dbi.WinControl.List.dbiPageSettings();
            this.tabControl.Controls.Add(this.tabPage12);
            this.tabControl.Controls.Add(this.tabPage13);
            this.tabControl.Location = new System.Drawing.Point(102, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(688, 545);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.btnArtSoundConfig);
            this.tabPage1.Controls.Add(this.lblArtSoundConfig);
            this.tabPage1.Controls.Add(this.grbNaamGroepen);
            this.tabPage1.Controls.Add(this.tsConfig);
            this.tabPage1.Controls.Add(this.dgvConfigModules);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(680, 519);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "config";
            // 
            // btnArtSoundConfig
            // 
            this.btnArtSoundConfig.Location = new System.Drawing.Point(266, 458);
            this.btnArtSoundConfig.Name = "btnArtSoundConfig";
            this.btnArtSoundConfig.Size = new System.Drawing.Size(60, 20);
            this.btnArtSoundConfig.TabIndex = 57;
            this.btnArtSoundConfig.Text = "Config";
            this.btnArtSoundConfig.UseVisualStyleBackColor = true;
            this.btnArtSoundConfig.Click += new System.EventHandler(this.btnArtSoundConfig_Click);
            // 
            // lblArtSoundConfig
            // 
            this.lblArtSoundConfig.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblArtSoundConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblArtSoundConfig.Location = new System.Drawing.Point(80, 458);
            this.lblArtSoundConfig.Name = "lblArtSoundConfig";
            this.lblArtSoundConfig.Size = new System.Drawing.Size(176, 20);
            this.lblArtSoundConfig.TabIndex = 56;
            this.lblArtSoundConfig.Text = "ArtSound Audio";
            this.lblArtSoundConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbNaamGroepen
            // 
            this.grbNaamGroepen.BackColor = System.Drawing.Color.White;
            this.grbNaamGroepen.Controls.Add(this.btnGroepenInlezen);
            this.grbNaamGroepen.Controls.Add(this.btnGroepenVersturen);
            this.grbNaamGroepen.Controls.Add(this.toolStrip1);
            this.grbNaamGroepen.Location = new System.Drawing.Point(366, 27);
            this.grbNaamGroepen.Name = "grbNaamGroepen";
            this.grbNaamGroepen.Size = new System.Drawing.Size(208, 304);
            this.grbNaamGroepen.TabIndex = 55;
            this.grbNaamGroepen.TabStop = false;
            this.grbNaamGroepen.Text = "Benaming van de groepen:";
            // 
            // btnGroepenInlezen
            // 
            this.btnGroepenInlezen.Location = new System.Drawing.Point(39, 268);
            this.btnGroepenInlezen.Name = "btnGroepenInlezen";
            this.btnGroepenInlezen.Size = new System.Drawing.Size(60, 20);
            this.btnGroepenInlezen.TabIndex = 55;
            this.btnGroepenInlezen.Text = "Inlezen";
            this.btnGroepenInlezen.UseVisualStyleBackColor = true;
            this.btnGroepenInlezen.Click += new System.EventHandler(this.btnGroepenInlezen_Click);
            // 
            // btnGroepenVersturen
            // 
            this.btnGroepenVersturen.Location = new System.Drawing.Point(105, 268);
            this.btnGroepenVersturen.Name = "btnGroepenVersturen";
            this.btnGroepenVersturen.Size = new System.Drawing.Size(60, 20);
            this.btnGroepenVersturen.TabIndex = 55;
            this.btnGroepenVersturen.Text = "Versturen";
            this.btnGroepenVersturen.UseVisualStyleBackColor = true;
            this.btnGroepenVersturen.Click += new System.EventHandler(this.btnGroepenVersturen_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TypeRelais,
            this.TypeDimmer,
            this.TypeTemp,
            this.TypeRelaisDC,
            this.TypeAlarm,
            this.TypeAudio,
            this.TypeSimulatie,
            this.TypeIR,
            this.TypeAmbiance});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(39, 31);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(134, 218);
            this.toolStrip1.TabIndex = 54;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TypeRelais
            // 
            this.TypeRelais.AutoSize = false;
            this.TypeRelais.AutoToolTip = false;
            this.TypeRelais.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeRelais.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeRelais.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeRelais.Name = "TypeRelais";
            this.TypeRelais.Size = new System.Drawing.Size(133, 20);
            this.TypeRelais.Text = "Relaismodule";
            this.TypeRelais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeRelais.Click += new System.EventHandler(this.TypeRelais_Click);
            // 
            // TypeDimmer
            // 
            this.TypeDimmer.AutoSize = false;
            this.TypeDimmer.AutoToolTip = false;
            this.TypeDimmer.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeDimmer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeDimmer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeDimmer.Name = "TypeDimmer";
            this.TypeDimmer.Size = new System.Drawing.Size(133, 20);
            this.TypeDimmer.Text = "Dimmodule";
            this.TypeDimmer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeDimmer.Click += new System.EventHandler(this.TypeDimmer_Click);
            // 
            // TypeTemp
            // 
            this.TypeTemp.AutoSize = false;
            this.TypeTemp.AutoToolTip = false;
            this.TypeTemp.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeTemp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeTemp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeTemp.Name = "TypeTemp";
            this.TypeTemp.Size = new System.Drawing.Size(133, 20);
            this.TypeTemp.Text = "Temperatuur";
            this.TypeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeTemp.Click += new System.EventHandler(this.TypeTemp_Click);
            // 
            // TypeRelaisDC
            // 
            this.TypeRelaisDC.AutoSize = false;
            this.TypeRelaisDC.AutoToolTip = false;
            this.TypeRelaisDC.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeRelaisDC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeRelaisDC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeRelaisDC.Name = "TypeRelaisDC";
            this.TypeRelaisDC.Size = new System.Drawing.Size(133, 20);
            this.TypeRelaisDC.Text = "RelaisDC";
            this.TypeRelaisDC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeRelaisDC.Click += new System.EventHandler(this.TypeRelaisDC_Click);
            // 
            // TypeAlarm
            // 
            this.TypeAlarm.AutoSize = false;
            this.TypeAlarm.AutoToolTip = false;
            this.TypeAlarm.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeAlarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeAlarm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeAlarm.Name = "TypeAlarm";
            this.TypeAlarm.Size = new System.Drawing.Size(133, 20);
            this.TypeAlarm.Text = "Alarmmodule";
            this.TypeAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeAlarm.Click += new System.EventHandler(this.TypeAlarm_Click);
            // 
            // TypeAudio
            // 
            this.TypeAudio.AutoSize = false;
            this.TypeAudio.AutoToolTip = false;
            this.TypeAudio.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeAudio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeAudio.Name = "TypeAudio";
            this.TypeAudio.Size = new System.Drawing.Size(133, 20);
            this.TypeAudio.Text = "Audio interface";
            this.TypeAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeAudio.Click += new System.EventHandler(this.TypeAudio_Click);
            // 
            // TypeSimulatie
            // 
            this.TypeSimulatie.AutoSize = false;
            this.TypeSimulatie.AutoToolTip = false;
            this.TypeSimulatie.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeSimulatie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeSimulatie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeSimulatie.Name = "TypeSimulatie";
            this.TypeSimulatie.Size = new System.Drawing.Size(133, 20);
            this.TypeSimulatie.Text = "Simulatiemodule";
            this.TypeSimulatie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeSimulatie.Click += new System.EventHandler(this.TypeSimulatie_Click);
            // 
            // TypeIR
            // 
            this.TypeIR.AutoSize = false;
            this.TypeIR.AutoToolTip = false;
            this.TypeIR.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeIR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeIR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeIR.Name = "TypeIR";
            this.TypeIR.Size = new System.Drawing.Size(133, 20);
            this.TypeIR.Text = "I.R. module";
            this.TypeIR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeIR.Click += new System.EventHandler(this.TypeIR_Click);
            // 
            // TypeAmbiance
            // 
            this.TypeAmbiance.AutoSize = false;
            this.TypeAmbiance.AutoToolTip = false;
            this.TypeAmbiance.Image = global::MaxTool.Properties.Resources.ctFrameBmp;
            this.TypeAmbiance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeAmbiance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TypeAmbiance.Name = "TypeAmbiance";
            this.TypeAmbiance.Size = new System.Drawing.Size(133, 20);
            this.TypeAmbiance.Text = "Ambiance module";
            this.TypeAmbiance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TypeAmbiance.Click += new System.EventHandler(this.TypeAmbiance_Click);
            // 
            // tsConfig
            // 
            this.tsConfig.BackColor = System.Drawing.Color.Transparent;
            this.tsConfig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsConfig.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadConfigTSButton,
            this.WriteConfigTSButton,
            this.toolStripSeparator17,
            this.ScanConfigTSButton,
            this.toolStripSeparator18,
            this.PrintConfigTSButton});
            this.tsConfig.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsConfig.Location = new System.Drawing.Point(3, 491);
            this.tsConfig.Name = "tsConfig";
            this.tsConfig.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsConfig.Size = new System.Drawing.Size(674, 25);
            this.tsConfig.TabIndex = 53;
            this.tsConfig.Text = "toolStrip1";
            // 
            // ReadConfigTSButton
            // 
            this.ReadConfigTSButton.AutoToolTip = false;
            this.ReadConfigTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadConfigTSButton.Image")));
            this.ReadConfigTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadConfigTSButton.Name = "ReadConfigTSButton";
            this.ReadConfigTSButton.Size = new System.Drawing.Size(64, 22);
            this.ReadConfigTSButton.Text = "Inlezen";
            this.ReadConfigTSButton.Click += new System.EventHandler(this.ReadConfigTSButton_Click);
            // 
            // WriteConfigTSButton
            // 
            this.WriteConfigTSButton.AutoToolTip = false;
            this.WriteConfigTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteConfigTSButton.Image")));
            this.WriteConfigTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteConfigTSButton.Name = "WriteConfigTSButton";
            this.WriteConfigTSButton.Size = new System.Drawing.Size(77, 22);
            this.WriteConfigTSButton.Text = "Versturen";
            this.WriteConfigTSButton.Click += new System.EventHandler(this.WriteConfigTSButton_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // ScanConfigTSButton
            // 
            this.ScanConfigTSButton.AutoToolTip = false;
            this.ScanConfigTSButton.Image = global::MaxTool.Properties.Resources.SORTUP;
            this.ScanConfigTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ScanConfigTSButton.Name = "ScanConfigTSButton";
            this.ScanConfigTSButton.Size = new System.Drawing.Size(152, 22);
            this.ScanConfigTSButton.Text = "Automatische scanning";
            this.ScanConfigTSButton.Click += new System.EventHandler(this.ScanConfigTSButton_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // PrintConfigTSButton
            // 
            this.PrintConfigTSButton.AutoToolTip = false;
            this.PrintConfigTSButton.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintConfigTSButton.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.PrintConfigTSButton.Name = "PrintConfigTSButton";
            this.PrintConfigTSButton.Size = new System.Drawing.Size(52, 22);
            this.PrintConfigTSButton.Text = "Print";
            this.PrintConfigTSButton.Click += new System.EventHandler(this.PrintConfigTSButton_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.lblButtonTitel);
            this.tabPage2.Controls.Add(this.panButtonDetail);
            this.tabPage2.Controls.Add(this.ts1ste2deFunctie);
            this.tabPage2.Controls.Add(this.DbiTabsButton);
            this.tabPage2.Controls.Add(this.tsButton);
            this.tabPage2.Controls.Add(this.dgvButton);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(680, 519);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "druk";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblButtonTitel
            // 
            this.lblButtonTitel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblButtonTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblButtonTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblButtonTitel.Location = new System.Drawing.Point(68, 30);
            this.lblButtonTitel.Name = "lblButtonTitel";
            this.lblButtonTitel.Size = new System.Drawing.Size(548, 20);
            this.lblButtonTitel.TabIndex = 64;
            this.lblButtonTitel.Text = "lblButtonTitel";
            this.lblButtonTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panButtonDetail
            // 
            this.panButtonDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panButtonDetail.Controls.Add(this.tsButtonEdit);
            this.panButtonDetail.Controls.Add(this.lbButtonGroep);
            this.panButtonDetail.Controls.Add(this.lblDrukknopDetail);
            this.panButtonDetail.Controls.Add(this.label4);
            this.panButtonDetail.Controls.Add(this.lbButtonOmschrijving);
            this.panButtonDetail.Controls.Add(this.lbButtonActie);
            this.panButtonDetail.Controls.Add(this.lblButtonActie);
            this.panButtonDetail.Controls.Add(this.lblButtonGroep);
            this.panButtonDetail.Controls.Add(this.lblButtonOmschrijving);
            this.panButtonDetail.Location = new System.Drawing.Point(6, 233);
            this.panButtonDetail.Name = "panButtonDetail";
            this.panButtonDetail.Size = new System.Drawing.Size(671, 225);
            this.panButtonDetail.TabIndex = 54;
            // 
            // ts1ste2deFunctie
            // 
            this.ts1ste2deFunctie.BackColor = System.Drawing.Color.Transparent;
            this.ts1ste2deFunctie.Dock = System.Windows.Forms.DockStyle.None;
            this.ts1ste2deFunctie.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts1ste2deFunctie.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts1steFunctie,
            this.ts2deFunctie,
            this.toolStripSeparator22,
            this.tslblTijd2Functie,
            this.tscmbTijd2Functie});
            this.ts1ste2deFunctie.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ts1ste2deFunctie.Location = new System.Drawing.Point(231, 461);
            this.ts1ste2deFunctie.Name = "ts1ste2deFunctie";
            this.ts1ste2deFunctie.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ts1ste2deFunctie.Size = new System.Drawing.Size(349, 25);
            this.ts1ste2deFunctie.TabIndex = 53;
            this.ts1ste2deFunctie.Text = "toolStrip1";
            // 
            // ts1steFunctie
            // 
            this.ts1steFunctie.AutoToolTip = false;
            this.ts1steFunctie.BackColor = System.Drawing.Color.DodgerBlue;
            this.ts1steFunctie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts1steFunctie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts1steFunctie.Name = "ts1steFunctie";
            this.ts1steFunctie.Size = new System.Drawing.Size(82, 22);
            this.ts1steFunctie.Text = "Eerste functie";
            this.ts1steFunctie.Click += new System.EventHandler(this.ts1steFunctie_Click);
            // 
            // ts2deFunctie
            // 
            this.ts2deFunctie.AutoToolTip = false;
            this.ts2deFunctie.BackColor = System.Drawing.Color.Gainsboro;
            this.ts2deFunctie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts2deFunctie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2deFunctie.Name = "ts2deFunctie";
            this.ts2deFunctie.Size = new System.Drawing.Size(92, 22);
            this.ts2deFunctie.Text = "Tweede functie";
            this.ts2deFunctie.Click += new System.EventHandler(this.ts2deFunctie_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblTijd2Functie
            // 
            this.tslblTijd2Functie.Name = "tslblTijd2Functie";
            this.tslblTijd2Functie.Size = new System.Drawing.Size(89, 22);
            this.tslblTijd2Functie.Text = "Tijd 2de functie";
            // 
            // tscmbTijd2Functie
            // 
            this.tscmbTijd2Functie.BackColor = System.Drawing.Color.PowderBlue;
            this.tscmbTijd2Functie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbTijd2Functie.Name = "tscmbTijd2Functie";
            this.tscmbTijd2Functie.Size = new System.Drawing.Size(75, 25);
            // 
            // DbiTabsButton
            // 
            this.DbiTabsButton.BackColor = System.Drawing.Color.Transparent;
            this.DbiTabsButton.BorderColor = System.Drawing.Color.LightSlateGray;
            this.DbiTabsButton.HighlightColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(139)))), ((int)(((byte)(44)))));
            this.DbiTabsButton.HighlightColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(60)))));
            this.DbiTabsButton.HotTrack = true;
            this.DbiTabsButton.Location = new System.Drawing.Point(6, 6);
            this.DbiTabsButton.MaskColor = System.Drawing.Color.Fuchsia;
            this.DbiTabsButton.Name = "DbiTabsButton";
            this.DbiTabsButton.PageBorder = Dbi.WinControl.Tabs.enumPageBorder.None;
            this.DbiTabsButton.PageColorType = Dbi.WinControl.Tabs.enumPageColorType.Color;
            this.DbiTabsButton.SelectedBackColor = System.Drawing.Color.White;
            this.DbiTabsButton.SelectedBorderColor = System.Drawing.Color.Empty;
            this.DbiTabsButton.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DbiTabsButton.SelectedForeColor = System.Drawing.Color.Empty;
            this.DbiTabsButton.SelectedSizeOffset = new System.Drawing.Point(2, 2);
            this.DbiTabsButton.Size = new System.Drawing.Size(671, 21);
            this.DbiTabsButton.TabBackColor = System.Drawing.Color.White;
            this.DbiTabsButton.TabBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
            this.DbiTabsButton.TabBorder = Dbi.WinControl.Tabs.enumTabBorder.Complex;
            this.DbiTabsButton.TabBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(167)))), ((int)(((byte)(180)))));
            this.DbiTabsButton.TabFillType = Dbi.enumFillType.UpperMidLower;
            this.DbiTabsButton.TabHeight = 20;
            this.DbiTabsButton.TabIndex = 52;
            this.DbiTabsButton.TabMargin = 2;
            this.DbiTabsButton.TabStop = false;
            this.DbiTabsButton.TabStrip = true;
            this.DbiTabsButton.TabStyle = Dbi.WinControl.Tabs.enumTabStyle.Rectangular;
            this.DbiTabsButton.TabWidth = 70;
            // 
            // tsButton
            // 
            this.tsButton.BackColor = System.Drawing.Color.Transparent;
            this.tsButton.Dock = System.Windows.Forms.DockStyle.None;
            this.tsButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadButtonTSButton,
            this.WriteButtonTSButton,
            this.toolStripSeparator16,
            this.PrintButtonTSButton});
            this.tsButton.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsButton.Location = new System.Drawing.Point(3, 491);
            this.tsButton.Name = "tsButton";
            this.tsButton.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsButton.Size = new System.Drawing.Size(202, 25);
            this.tsButton.TabIndex = 50;
            this.tsButton.Text = "toolStrip1";
            // 
            // ReadButtonTSButton
            // 
            this.ReadButtonTSButton.AutoToolTip = false;
            this.ReadButtonTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadButtonTSButton.Image")));
            this.ReadButtonTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadButtonTSButton.Name = "ReadButtonTSButton";
            this.ReadButtonTSButton.Size = new System.Drawing.Size(64, 22);
            this.ReadButtonTSButton.Text = "Inlezen";
            this.ReadButtonTSButton.Click += new System.EventHandler(this.ReadButtonTSButton_Click);
            // 
            // WriteButtonTSButton
            // 
            this.WriteButtonTSButton.AutoToolTip = false;
            this.WriteButtonTSButton.BackColor = System.Drawing.Color.Transparent;
            this.WriteButtonTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteButtonTSButton.Image")));
            this.WriteButtonTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteButtonTSButton.Name = "WriteButtonTSButton";
            this.WriteButtonTSButton.Size = new System.Drawing.Size(77, 22);
            this.WriteButtonTSButton.Text = "Versturen";
            this.WriteButtonTSButton.Click += new System.EventHandler(this.WriteButtonTSButton_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // PrintButtonTSButton
            // 
            this.PrintButtonTSButton.AutoToolTip = false;
            this.PrintButtonTSButton.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintButtonTSButton.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.PrintButtonTSButton.Name = "PrintButtonTSButton";
            this.PrintButtonTSButton.Size = new System.Drawing.Size(52, 22);
            this.PrintButtonTSButton.Text = "Print";
            this.PrintButtonTSButton.Click += new System.EventHandler(this.PrintButtonTSButton_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dbiListSferen1);
            this.tabPage3.Controls.Add(this.chbTimers);
            this.tabPage3.Controls.Add(this.dbiListSferen3);
            this.tabPage3.Controls.Add(this.dbiTabsSfeer);
            this.tabPage3.Controls.Add(this.dbiListSferen2);
            this.tabPage3.Controls.Add(this.tsSferenf);
            this.tabPage3.Controls.Add(this.dbiListSferenPrint);
            this.tabPage3.Controls.Add(this.tsSferen);
            this.tabPage3.Controls.Add(this.lblSfeerKeuze);
            this.tabPage3.Controls.Add(this.cmbSfeerkeuze);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(680, 519);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "sferen";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dbiListSferen1
            // 
            this.dbiListSferen1.BackColor = System.Drawing.Color.White;
            this.dbiListSferen1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListSferen1.BorderType = Dbi.enumBorderType.Complex;
            dbiColumnItem6.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Text = "Omschrijving";
            dbiColumnItem6.Width = 150;
            dbiColumnItem7.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem7.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem7.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Text = "Aan";
            dbiColumnItem8.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem8.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem8.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Text = "Uit";
            dbiColumnItem23.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem23.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem23.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem23.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem23.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem23.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem23.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem23.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem23.Text = null;
            dbiColumnItem24.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem24.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem24.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem24.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem24.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem24.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem24.Text = null;
            dbiColumnItem25.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem25.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem25.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem25.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem25.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem25.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem25.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem25.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem25.Text = null;
            dbiColumnItem26.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem26.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem26.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem26.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem26.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem26.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem26.Text = null;
            dbiColumnItem27.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem27.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem27.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem27.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem27.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem27.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem27.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem27.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem27.Text = null;
            dbiColumnItem28.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem28.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem28.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem28.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem28.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem28.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem28.Text = null;
            dbiColumnItem29.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem29.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem29.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem29.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem29.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem29.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem29.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem29.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem29.Text = null;
            dbiColumnItem30.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem30.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem30.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem30.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem30.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem30.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem30.Text = null;
            this.dbiListSferen1.Columns.Add(dbiColumnItem6);
            this.dbiListSferen1.Columns.Add(dbiColumnItem7);
            this.dbiListSferen1.Columns.Add(dbiColumnItem8);
            this.dbiListSferen1.Columns.Add(dbiColumnItem23);
            this.dbiListSferen1.Columns.Add(dbiColumnItem24);
            this.dbiListSferen1.Columns.Add(dbiColumnItem25);
            this.dbiListSferen1.Columns.Add(dbiColumnItem26);
            this.dbiListSferen1.Columns.Add(dbiColumnItem27);
            this.dbiListSferen1.Columns.Add(dbiColumnItem28);
            this.dbiListSferen1.Columns.Add(dbiColumnItem29);
            this.dbiListSferen1.Columns.Add(dbiColumnItem30);
            this.dbiListSferen1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListSferen1.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListSferen1.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListSferen1.HeaderBorder = Dbi.enumBorderType.Complex;
            this.dbiListSferen1.HeaderFillType = Dbi.enumFillType.BottomMid;
            this.dbiListSferen1.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen1.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListSferen1.HeaderHeight = 25;
            this.dbiListSferen1.HeaderStyle = Dbi.WinControl.enumStyle.Frame;
            this.dbiListSferen1.ImageList = this.imgItemsSmall;
            this.dbiListSferen1.Location = new System.Drawing.Point(1, 88);
            this.dbiListSferen1.Name = "dbiListSferen1";
            this.dbiListSferen1.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dbiPageSettings6.Color = true;
            dbiPageSettings6.Landscape = false;
            dbiPageSettings6.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
            dbiPageSettings6.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            dbiPageSettings6.PaperName = "Letter";
            dbiPageSettings6.PaperSize = new System.Drawing.Size(850, 1100);
            this.dbiListSferen1.PrintPageSettings = dbiPageSettings6;
            this.dbiListSferen1.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen1.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen1.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListSferen1.SelectedBorder = Dbi.enumBorderType.Complex;
            this.dbiListSferen1.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListSferen1.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListSferen1.SelectOnScroll = true;
            this.dbiListSferen1.Size = new System.Drawing.Size(676, 74);
            this.dbiListSferen1.SortColumn = 1;
            this.dbiListSferen1.TabIndex = 47;
            // 
            // chbTimers
            // 
            this.chbTimers.AutoSize = true;
            this.chbTimers.Location = new System.Drawing.Point(36, 13);
            this.chbTimers.Name = "chbTimers";
            this.chbTimers.Size = new System.Drawing.Size(98, 17);
            this.chbTimers.TabIndex = 55;
            this.chbTimers.Text = "Timers resetten";
            this.chbTimers.UseVisualStyleBackColor = true;
            // 
            // dbiListSferen3
            // 
            this.dbiListSferen3.BackColor = System.Drawing.Color.White;
            this.dbiListSferen3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListSferen3.BorderType = Dbi.enumBorderType.Complex;
            dbiColumnItem31.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem31.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem31.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem31.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem31.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem31.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem31.Text = "Omschrijving";
            dbiColumnItem31.Width = 150;
            dbiColumnItem32.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem32.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem32.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem32.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem32.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem32.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem32.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem32.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem32.Text = "Aan";
            dbiColumnItem33.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem33.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem33.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem33.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem33.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem33.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem33.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem33.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem33.Text = "Uit";
            dbiColumnItem34.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem34.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem34.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem34.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem34.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem34.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem34.Text = null;
            dbiColumnItem35.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem35.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem35.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem35.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem35.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem35.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem35.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem35.Text = null;
            dbiColumnItem35.Width = 160;
            this.dbiListSferen3.Columns.Add(dbiColumnItem31);
            this.dbiListSferen3.Columns.Add(dbiColumnItem32);
            this.dbiListSferen3.Columns.Add(dbiColumnItem33);
            this.dbiListSferen3.Columns.Add(dbiColumnItem34);
            this.dbiListSferen3.Columns.Add(dbiColumnItem35);
            this.dbiListSferen3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListSferen3.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListSferen3.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListSferen3.HeaderBorder = Dbi.enumBorderType.Complex;
            this.dbiListSferen3.HeaderFillType = Dbi.enumFillType.BottomMid;
            this.dbiListSferen3.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen3.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListSferen3.HeaderHeight = 25;
            this.dbiListSferen3.HeaderStyle = Dbi.WinControl.enumStyle.Frame;
            this.dbiListSferen3.ImageList = this.imgItemsSmall;
            this.dbiListSferen3.Location = new System.Drawing.Point(1, 240);
            this.dbiListSferen3.Name = "dbiListSferen3";
            this.dbiListSferen3.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dbiPageSettings7.Color = true;
            dbiPageSettings7.Landscape = false;
            dbiPageSettings7.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
            dbiPageSettings7.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            dbiPageSettings7.PaperName = "Letter";
            dbiPageSettings7.PaperSize = new System.Drawing.Size(850, 1100);
            this.dbiListSferen3.PrintPageSettings = dbiPageSettings7;
            this.dbiListSferen3.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen3.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen3.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListSferen3.SelectedBorder = Dbi.enumBorderType.Complex;
            this.dbiListSferen3.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListSferen3.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListSferen3.Size = new System.Drawing.Size(676, 66);
            this.dbiListSferen3.TabIndex = 54;
            // 
            // dbiTabsSfeer
            // 
            this.dbiTabsSfeer.BackColor = System.Drawing.Color.Transparent;
            this.dbiTabsSfeer.BorderColor = System.Drawing.Color.LightSlateGray;
            this.dbiTabsSfeer.HighlightColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(139)))), ((int)(((byte)(44)))));
            this.dbiTabsSfeer.HighlightColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(199)))), ((int)(((byte)(60)))));
            this.dbiTabsSfeer.HotTrack = true;
            this.dbiTabsSfeer.Location = new System.Drawing.Point(3, 43);
            this.dbiTabsSfeer.MaskColor = System.Drawing.Color.Fuchsia;
            this.dbiTabsSfeer.Name = "dbiTabsSfeer";
            this.dbiTabsSfeer.PageBorder = Dbi.WinControl.Tabs.enumPageBorder.None;
            this.dbiTabsSfeer.PageColorType = Dbi.WinControl.Tabs.enumPageColorType.Color;
            this.dbiTabsSfeer.SelectedBackColor = System.Drawing.Color.White;
            this.dbiTabsSfeer.SelectedBorderColor = System.Drawing.Color.Empty;
            this.dbiTabsSfeer.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiTabsSfeer.SelectedForeColor = System.Drawing.Color.Empty;
            this.dbiTabsSfeer.SelectedSizeOffset = new System.Drawing.Point(2, 2);
            this.dbiTabsSfeer.Size = new System.Drawing.Size(671, 21);
            this.dbiTabsSfeer.TabBackColor = System.Drawing.Color.White;
            this.dbiTabsSfeer.TabBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
            this.dbiTabsSfeer.TabBorder = Dbi.WinControl.Tabs.enumTabBorder.Complex;
            this.dbiTabsSfeer.TabBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(167)))), ((int)(((byte)(180)))));
            this.dbiTabsSfeer.TabFillType = Dbi.enumFillType.UpperMidLower;
            this.dbiTabsSfeer.TabHeight = 20;
            this.dbiTabsSfeer.TabIndex = 53;
            this.dbiTabsSfeer.TabMargin = 2;
            this.dbiTabsSfeer.TabStop = false;
            this.dbiTabsSfeer.TabStrip = true;
            this.dbiTabsSfeer.TabStyle = Dbi.WinControl.Tabs.enumTabStyle.Rectangular;
            this.dbiTabsSfeer.TabWidth = 120;
            // 
            // dbiListSferen2
            // 
            this.dbiListSferen2.BackColor = System.Drawing.Color.White;
            this.dbiListSferen2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListSferen2.BorderType = Dbi.enumBorderType.Complex;
            dbiColumnItem36.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem36.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem36.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem36.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem36.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem36.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem36.Text = "Omschrijving";
            dbiColumnItem36.Width = 150;
            dbiColumnItem37.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem37.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem37.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem37.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem37.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem37.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem37.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem37.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem37.Text = "Aan";
            dbiColumnItem38.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem38.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem38.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem38.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem38.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem38.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem38.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem38.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem38.Text = "Uit";
            dbiColumnItem39.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem39.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem39.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem39.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem39.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem39.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem39.Text = null;
            dbiColumnItem40.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem40.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem40.DataType = Dbi.WinControl.enumDataType.Checkbox;
            dbiColumnItem40.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem40.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem40.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem40.Format.CheckBox = Dbi.enumCheckBox.TextReversedCheckColumn;
            dbiColumnItem40.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem40.Text = null;
            dbiColumnItem41.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem41.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem41.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem41.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem41.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem41.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem41.Text = null;
            dbiColumnItem42.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem42.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem42.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem42.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem42.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem42.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem42.Text = null;
            this.dbiListSferen2.Columns.Add(dbiColumnItem36);
            this.dbiListSferen2.Columns.Add(dbiColumnItem37);
            this.dbiListSferen2.Columns.Add(dbiColumnItem38);
            this.dbiListSferen2.Columns.Add(dbiColumnItem39);
            this.dbiListSferen2.Columns.Add(dbiColumnItem40);
            this.dbiListSferen2.Columns.Add(dbiColumnItem41);
            this.dbiListSferen2.Columns.Add(dbiColumnItem42);
            this.dbiListSferen2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListSferen2.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListSferen2.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListSferen2.HeaderBorder = Dbi.enumBorderType.Complex;
            this.dbiListSferen2.HeaderFillType = Dbi.enumFillType.BottomMid;
            this.dbiListSferen2.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen2.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListSferen2.HeaderHeight = 25;
            this.dbiListSferen2.HeaderStyle = Dbi.WinControl.enumStyle.Frame;
            this.dbiListSferen2.ImageList = this.imgItemsSmall;
            this.dbiListSferen2.Location = new System.Drawing.Point(1, 168);
            this.dbiListSferen2.Name = "dbiListSferen2";
            this.dbiListSferen2.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dbiPageSettings8.Color = true;
            dbiPageSettings8.Landscape = false;
            dbiPageSettings8.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
            dbiPageSettings8.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            dbiPageSettings8.PaperName = "Letter";
            dbiPageSettings8.PaperSize = new System.Drawing.Size(850, 1100);
            this.dbiListSferen2.PrintPageSettings = dbiPageSettings8;
            this.dbiListSferen2.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen2.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListSferen2.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListSferen2.SelectedBorder = Dbi.enumBorderType.Complex;
            this.dbiListSferen2.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListSferen2.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListSferen2.Size = new System.Drawing.Size(676, 66);
            this.dbiListSferen2.TabIndex = 48;
            // 
            // tsSferenf
            // 
            this.tsSferenf.BackColor = System.Drawing.Color.Transparent;
            this.tsSferenf.Dock = System.Windows.Forms.DockStyle.None;
            this.tsSferenf.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSferenf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSfeerDelete});
            this.tsSferenf.Location = new System.Drawing.Point(418, 10);
            this.tsSferenf.Name = "tsSferenf";
            this.tsSferenf.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsSferenf.Size = new System.Drawing.Size(94, 25);
            this.tsSferenf.TabIndex = 46;
            this.tsSferenf.Text = "toolStrip1";
            // 
            // tsSfeerDelete
            // 
            this.tsSfeerDelete.Image = global::MaxTool.Properties.Resources.Vuilbak;
            this.tsSfeerDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSfeerDelete.Name = "tsSfeerDelete";
            this.tsSfeerDelete.Size = new System.Drawing.Size(91, 22);
            this.tsSfeerDelete.Text = "Sfeer wissen";
            this.tsSfeerDelete.ToolTipText = "Verwijder sfeer";
            this.tsSfeerDelete.Click += new System.EventHandler(this.tsSfeerDelete_Click);
            // 
            // tsSferen
            // 
            this.tsSferen.BackColor = System.Drawing.Color.Transparent;
            this.tsSferen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsSferen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSferen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadSferenTSButton,
            this.WriteSferenTSButton,
            this.toolStripSeparator13,
            this.CollapsSferenTSButton,
            this.ExpandSferenTSButton,
            this.toolStripSeparator14,
            this.CallSferenTSButton,
            this.ResetTimersSferenTSButton,
            this.toolStripSeparator15,
            this.SferenBenamingButton,
            this.toolStripSeparator19,
            this.PrintSferenTSButton});
            this.tsSferen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsSferen.Location = new System.Drawing.Point(3, 491);
            this.tsSferen.Name = "tsSferen";
            this.tsSferen.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsSferen.Size = new System.Drawing.Size(674, 25);
            this.tsSferen.TabIndex = 45;
            this.tsSferen.Text = "toolStrip1";
            // 
            // ReadSferenTSButton
            // 
            this.ReadSferenTSButton.AutoToolTip = false;
            this.ReadSferenTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadSferenTSButton.Image")));
            this.ReadSferenTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadSferenTSButton.Name = "ReadSferenTSButton";
            this.ReadSferenTSButton.Size = new System.Drawing.Size(64, 22);
            this.ReadSferenTSButton.Text = "Inlezen";
            this.ReadSferenTSButton.Click += new System.EventHandler(this.ReadSferenTSButton_Click);
            // 
            // WriteSferenTSButton
            // 
            this.WriteSferenTSButton.AutoToolTip = false;
            this.WriteSferenTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteSferenTSButton.Image")));
            this.WriteSferenTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteSferenTSButton.Name = "WriteSferenTSButton";
            this.WriteSferenTSButton.Size = new System.Drawing.Size(77, 22);
            this.WriteSferenTSButton.Text = "Versturen";
            this.WriteSferenTSButton.Click += new System.EventHandler(this.WriteSferenTSButton_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // CollapsSferenTSButton
            // 
            this.CollapsSferenTSButton.AutoToolTip = false;
            this.CollapsSferenTSButton.Image = global::MaxTool.Properties.Resources.VW_SMLIC;
            this.CollapsSferenTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CollapsSferenTSButton.Name = "CollapsSferenTSButton";
            this.CollapsSferenTSButton.Size = new System.Drawing.Size(72, 22);
            this.CollapsSferenTSButton.Text = "Collapse";
            this.CollapsSferenTSButton.Click += new System.EventHandler(this.CollapsSferenTSButton_Click);
            // 
            // ExpandSferenTSButton
            // 
            this.ExpandSferenTSButton.AutoToolTip = false;
            this.ExpandSferenTSButton.Image = global::MaxTool.Properties.Resources.VW_DTLS;
            this.ExpandSferenTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExpandSferenTSButton.Name = "ExpandSferenTSButton";
            this.ExpandSferenTSButton.Size = new System.Drawing.Size(65, 22);
            this.ExpandSferenTSButton.Text = "Expand";
            this.ExpandSferenTSButton.Click += new System.EventHandler(this.ExpandSferenTSButton_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // CallSferenTSButton
            // 
            this.CallSferenTSButton.AutoToolTip = false;
            this.CallSferenTSButton.Image = ((System.Drawing.Image)(resources.GetObject("CallSferenTSButton.Image")));
            this.CallSferenTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CallSferenTSButton.Name = "CallSferenTSButton";
            this.CallSferenTSButton.Size = new System.Drawing.Size(107, 22);
            this.CallSferenTSButton.Text = "Sfeer oproepen";
            this.CallSferenTSButton.Click += new System.EventHandler(this.CallSferenTSButton_Click);
            // 
            // ResetTimersSferenTSButton
            // 
            this.ResetTimersSferenTSButton.AutoToolTip = false;
            this.ResetTimersSferenTSButton.Image = global::MaxTool.Properties.Resources.WATCH;
            this.ResetTimersSferenTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetTimersSferenTSButton.Name = "ResetTimersSferenTSButton";
            this.ResetTimersSferenTSButton.Size = new System.Drawing.Size(91, 22);
            this.ResetTimersSferenTSButton.Text = "Reset timers";
            this.ResetTimersSferenTSButton.Click += new System.EventHandler(this.ResetTimersSferenTSButton_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // SferenBenamingButton
            // 
            this.SferenBenamingButton.AutoToolTip = false;
            this.SferenBenamingButton.BackColor = System.Drawing.Color.Transparent;
            this.SferenBenamingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SferenBenamingButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditSferenBenaming,
            this.ReadSferenBenaming,
            this.WriteSferenBenaming});
            this.SferenBenamingButton.Image = ((System.Drawing.Image)(resources.GetObject("SferenBenamingButton.Image")));
            this.SferenBenamingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SferenBenamingButton.Name = "SferenBenamingButton";
            this.SferenBenamingButton.Size = new System.Drawing.Size(74, 22);
            this.SferenBenamingButton.Text = "Benaming";
            // 
            // EditSferenBenaming
            // 
            this.EditSferenBenaming.Image = global::MaxTool.Properties.Resources.ctTextBmp;
            this.EditSferenBenaming.Name = "EditSferenBenaming";
            this.EditSferenBenaming.Size = new System.Drawing.Size(124, 22);
            this.EditSferenBenaming.Text = "Editeren";
            this.EditSferenBenaming.Click += new System.EventHandler(this.EditSferenBenaming_Click);
            // 
            // ReadSferenBenaming
            // 
            this.ReadSferenBenaming.AutoToolTip = true;
            this.ReadSferenBenaming.Image = global::MaxTool.Properties.Resources.ADDALL;
            this.ReadSferenBenaming.Name = "ReadSferenBenaming";
            this.ReadSferenBenaming.Size = new System.Drawing.Size(124, 22);
            this.ReadSferenBenaming.Text = "Inlezen";
            this.ReadSferenBenaming.ToolTipText = "Inlezen van Max200";
            this.ReadSferenBenaming.Click += new System.EventHandler(this.ReadSferenBenaming_Click);
            // 
            // WriteSferenBenaming
            // 
            this.WriteSferenBenaming.AutoToolTip = true;
            this.WriteSferenBenaming.Image = global::MaxTool.Properties.Resources.REMALL;
            this.WriteSferenBenaming.Name = "WriteSferenBenaming";
            this.WriteSferenBenaming.Size = new System.Drawing.Size(124, 22);
            this.WriteSferenBenaming.Text = "Versturen";
            this.WriteSferenBenaming.ToolTipText = "Versturen naar Max200";
            this.WriteSferenBenaming.Click += new System.EventHandler(this.WriteSferenBenaming_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // PrintSferenTSButton
            // 
            this.PrintSferenTSButton.AutoToolTip = false;
            this.PrintSferenTSButton.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintSferenTSButton.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.PrintSferenTSButton.Name = "PrintSferenTSButton";
            this.PrintSferenTSButton.Size = new System.Drawing.Size(52, 22);
            this.PrintSferenTSButton.Text = "Print";
            this.PrintSferenTSButton.Click += new System.EventHandler(this.PrintSferenTSButton_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panelProgDetail);
            this.tabPage4.Controls.Add(this.tsProg);
            this.tabPage4.Controls.Add(this.dbiListProg);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(680, 519);
            this.tabPage4.TabIndex = 3;
        }

        #endregion
    }
}
