namespace MaxTool
{
    partial class Form1
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tsTemperature.Text = "toolStrip1";
            this.ReadTempTSButton.AutoToolTip = false;
            this.ReadTempTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadTempTSButton.Image")));
            this.ReadTempTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadTempTSButton.Name = "ReadTempTSButton";
            this.ReadTempTSButton.Size = new System.Drawing.Size(64, 22);
            this.ReadTempTSButton.Text = "Inlezen";
            this.ReadTempTSButton.Click += new System.EventHandler(this.ReadTempTSButton_Click);
            this.WriteTempTSButton.AutoToolTip = false;
            this.WriteTempTSButton.BackColor = System.Drawing.Color.Transparent;
            this.WriteTempTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteTempTSButton.Image")));
            this.WriteTempTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteTempTSButton.Name = "WriteTempTSButton";
            this.WriteTempTSButton.Size = new System.Drawing.Size(77, 22);
            this.WriteTempTSButton.Text = "Versturen";
            this.WriteTempTSButton.Click += new System.EventHandler(this.WriteTempTSButton_Click);
            this.grbTempDagen.Location = new System.Drawing.Point(32, 103);
            this.grbTempDagen.Name = "grbTempDagen";
            this.grbTempDagen.Size = new System.Drawing.Size(148, 256);
            this.grbTempDagen.TabIndex = 1;
            this.grbTempDagen.TabStop = false;
            this.grbTempDagen.Text = "Dagen";
            // 
            // grbTemp
            // 
            this.grbTemp.Controls.Add(this.dateTimePicker2);
            this.grbTemp.Controls.Add(this.dateTimePicker1);
            this.grbTemp.Controls.Add(this.label6);
            this.grbTemp.Controls.Add(this.comboBox1);
            this.grbTemp.Controls.Add(this.label5);
            this.grbTemp.Location = new System.Drawing.Point(186, 103);
            this.grbTemp.Name = "grbTemp";
            this.grbTemp.Size = new System.Drawing.Size(440, 256);
            this.grbTemp.TabIndex = 0;
            this.grbTemp.TabStop = false;
            this.grbTemp.Text = "Temperatuurinstellingen";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(277, 56);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(68, 20);
            this.dateTimePicker2.TabIndex = 7;
            this.dateTimePicker2.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(203, 57);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(68, 21);
            this.dateTimePicker1.TabIndex = 6;
            this.dateTimePicker1.Value = new System.DateTime(2008, 11, 14, 16, 48, 52, 0);
            this.dateTimePicker1.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(83, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(353, 56);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(57, 21);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(83, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "label5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // tmrDiagKlok
            // 
            this.tmrDiagKlok.Interval = 1000;
            this.tmrDiagKlok.Tick += new System.EventHandler(this.tmrDiagKlok_Tick);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel1.Text = "                     ";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(82, 22);
            this.toolStripLabel3.Text = "                         ";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 22);
            this.toolStripButton1.Text = "Inlezen";
            this.toolStripButton1.ToolTipText = "Inlezen van Max200";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(77, 22);
            this.toolStripButton2.Text = "Versturen";
            this.toolStripButton2.ToolTipText = "Versturen naar Max200";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::MaxTool.Properties.Resources.VW_SMLIC;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(72, 22);
            this.toolStripButton3.Text = "Collapse";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::MaxTool.Properties.Resources.VW_DTLS;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(65, 22);
            this.toolStripButton4.Text = "Expand";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoToolTip = false;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(123, 22);
            this.toolStripButton5.Text = "Nieuwe tempsfeer";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(74, 22);
            this.toolStripDropDownButton1.Text = "Benaming";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::MaxTool.Properties.Resources.TXT;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "Editeren";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AutoToolTip = true;
            this.toolStripMenuItem2.Image = global::MaxTool.Properties.Resources.ADDALL;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem2.Text = "Inlezen";
            this.toolStripMenuItem2.ToolTipText = "Inlezen van Max200";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AutoToolTip = true;
            this.toolStripMenuItem3.Image = global::MaxTool.Properties.Resources.REMALL;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem3.Text = "Versturen";
            this.toolStripMenuItem3.ToolTipText = "Versturen naar Max200";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.AutoToolTip = false;
            this.toolStripButton6.Image = global::MaxTool.Properties.Resources.PRINT;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton6.Text = "Print";
            // 
            // tmrSferenList1
            // 
            this.tmrSferenList1.Tick += new System.EventHandler(this.tmrSferenList1_Tick);
            // 
            // Form1
            // 
            this.AcceptButton = this.btnArtSoundConfig;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(790, 570);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dbiExplorerBar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnWisReceiveSend);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.txtReceive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelProgDetail.ResumeLayout(false);
            this.panelProgDetail.PerformLayout();
            this.tsProgEdit.ResumeLayout(false);
            this.tsProgEdit.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbProgStop.ResumeLayout(false);
            this.grbProgStop.PerformLayout();
            this.grbProgStart.ResumeLayout(false);
            this.grbProgStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModules)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tsButtonEdit.ResumeLayout(false);
            this.tsButtonEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagDrukknoppen)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grbNaamGroepen.ResumeLayout(false);
            this.grbNaamGroepen.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tsConfig.ResumeLayout(false);
            this.tsConfig.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panButtonDetail.ResumeLayout(false);
            this.panButtonDetail.PerformLayout();
            this.ts1ste2deFunctie.ResumeLayout(false);
            this.ts1ste2deFunctie.PerformLayout();
            this.tsButton.ResumeLayout(false);
            this.tsButton.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tsSferenf.ResumeLayout(false);
            this.tsSferenf.PerformLayout();
            this.tsSferen.ResumeLayout(false);
            this.tsSferen.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tsProg.ResumeLayout(false);
            this.tsProg.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tsTempsferen.ResumeLayout(false);
            this.tsTempsferen.PerformLayout();
            this.panelTempsferenDetail.ResumeLayout(false);
            this.panelTempsferenDetail.PerformLayout();
            this.tsTempsferenEdit.ResumeLayout(false);
            this.tsTempsferenEdit.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.grbLdrLog.ResumeLayout(false);
            this.grbLdrScanning.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.grbClockAfwijking.ResumeLayout(false);
            this.grbClockAfwijking.PerformLayout();
            this.grbClock.ResumeLayout(false);
            this.grbClock.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.grbControle2.ResumeLayout(false);
            this.grbControle1.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.grbTempActie.ResumeLayout(false);
            this.grbTempActie.PerformLayout();
            this.tsTemperature.ResumeLayout(false);
            this.tsTemperature.PerformLayout();
            this.grbTemp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
