namespace MaxTool.IRmodule
{
    partial class IrUser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IrUser));
            this.tsStrip = new System.Windows.Forms.ToolStrip();
            this.ReadMax = new System.Windows.Forms.ToolStripButton();
            this.WriteMax = new System.Windows.Forms.ToolStripButton();
            this.dgvOverzicht = new System.Windows.Forms.DataGridView();
            this.cmbRuimte = new System.Windows.Forms.ComboBox();
            this.panDetail = new System.Windows.Forms.Panel();
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.SaveTSButton = new System.Windows.Forms.ToolStripButton();
            this.ExitTSButton = new System.Windows.Forms.ToolStripButton();
            this.lblActie = new System.Windows.Forms.Label();
            this.lblOmschrijving = new System.Windows.Forms.Label();
            this.lblGroep = new System.Windows.Forms.Label();
            this.cmbActie = new System.Windows.Forms.ComboBox();
            this.cmbOmschrijving = new System.Windows.Forms.ComboBox();
            this.cmbGroep = new System.Windows.Forms.ComboBox();
            this.tsStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
            this.panDetail.SuspendLayout();
            this.tsEdit.SuspendLayout();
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
            // dgvOverzicht
            // 
            this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOverzicht.Location = new System.Drawing.Point(83, 47);
            this.dgvOverzicht.Name = "dgvOverzicht";
            this.dgvOverzicht.RowHeadersVisible = false;
            this.dgvOverzicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverzicht.Size = new System.Drawing.Size(516, 310);
            this.dgvOverzicht.TabIndex = 58;
            // 
            // cmbRuimte
            // 
            this.cmbRuimte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuimte.FormattingEnabled = true;
            this.cmbRuimte.Location = new System.Drawing.Point(243, 17);
            this.cmbRuimte.Name = "cmbRuimte";
            this.cmbRuimte.Size = new System.Drawing.Size(183, 21);
            this.cmbRuimte.TabIndex = 59;
            // 
            // panDetail
            // 
            this.panDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDetail.Controls.Add(this.tsEdit);
            this.panDetail.Controls.Add(this.lblActie);
            this.panDetail.Controls.Add(this.lblOmschrijving);
            this.panDetail.Controls.Add(this.lblGroep);
            this.panDetail.Controls.Add(this.cmbActie);
            this.panDetail.Controls.Add(this.cmbOmschrijving);
            this.panDetail.Controls.Add(this.cmbGroep);
            this.panDetail.Location = new System.Drawing.Point(83, 366);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(516, 122);
            this.panDetail.TabIndex = 60;
            this.panDetail.Visible = false;
            // 
            // tsEdit
            // 
            this.tsEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveTSButton,
            this.ExitTSButton});
            this.tsEdit.Location = new System.Drawing.Point(369, 95);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsEdit.Size = new System.Drawing.Size(138, 25);
            this.tsEdit.TabIndex = 38;
            this.tsEdit.Text = "toolStrip1";
            // 
            // SaveTSButton
            // 
            this.SaveTSButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveTSButton.Image")));
            this.SaveTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveTSButton.Name = "SaveTSButton";
            this.SaveTSButton.Size = new System.Drawing.Size(65, 22);
            this.SaveTSButton.Text = "Bewaar";
            this.SaveTSButton.Click += new System.EventHandler(this.SaveTSButton_Click);
            // 
            // ExitTSButton
            // 
            this.ExitTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitTSButton.Image")));
            this.ExitTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitTSButton.Name = "ExitTSButton";
            this.ExitTSButton.Size = new System.Drawing.Size(70, 22);
            this.ExitTSButton.Text = "Verlaten";
            this.ExitTSButton.Click += new System.EventHandler(this.ExitTSButton_Click);
            // 
            // lblActie
            // 
            this.lblActie.AutoSize = true;
            this.lblActie.Location = new System.Drawing.Point(92, 81);
            this.lblActie.Name = "lblActie";
            this.lblActie.Size = new System.Drawing.Size(34, 13);
            this.lblActie.TabIndex = 5;
            this.lblActie.Text = "Acite:";
            // 
            // lblOmschrijving
            // 
            this.lblOmschrijving.AutoSize = true;
            this.lblOmschrijving.Location = new System.Drawing.Point(92, 54);
            this.lblOmschrijving.Name = "lblOmschrijving";
            this.lblOmschrijving.Size = new System.Drawing.Size(70, 13);
            this.lblOmschrijving.TabIndex = 4;
            this.lblOmschrijving.Text = "Omschrijving:";
            // 
            // lblGroep
            // 
            this.lblGroep.AutoSize = true;
            this.lblGroep.Location = new System.Drawing.Point(92, 27);
            this.lblGroep.Name = "lblGroep";
            this.lblGroep.Size = new System.Drawing.Size(39, 13);
            this.lblGroep.TabIndex = 3;
            this.lblGroep.Text = "Groep:";
            // 
            // cmbActie
            // 
            this.cmbActie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActie.FormattingEnabled = true;
            this.cmbActie.Location = new System.Drawing.Point(193, 73);
            this.cmbActie.Name = "cmbActie";
            this.cmbActie.Size = new System.Drawing.Size(128, 21);
            this.cmbActie.TabIndex = 2;
            // 
            // cmbOmschrijving
            // 
            this.cmbOmschrijving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschrijving.FormattingEnabled = true;
            this.cmbOmschrijving.Location = new System.Drawing.Point(193, 46);
            this.cmbOmschrijving.Name = "cmbOmschrijving";
            this.cmbOmschrijving.Size = new System.Drawing.Size(128, 21);
            this.cmbOmschrijving.Sorted = true;
            this.cmbOmschrijving.TabIndex = 1;
            // 
            // cmbGroep
            // 
            this.cmbGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep.FormattingEnabled = true;
            this.cmbGroep.Location = new System.Drawing.Point(193, 19);
            this.cmbGroep.Name = "cmbGroep";
            this.cmbGroep.Size = new System.Drawing.Size(128, 21);
            this.cmbGroep.Sorted = true;
            this.cmbGroep.TabIndex = 0;
            // 
            // IrUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.cmbRuimte);
            this.Controls.Add(this.dgvOverzicht);
            this.Controls.Add(this.tsStrip);
            this.Name = "IrUser";
            this.Size = new System.Drawing.Size(680, 516);
            this.Load += new System.EventHandler(this.IrUser_Load);
            this.tsStrip.ResumeLayout(false);
            this.tsStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
            this.panDetail.ResumeLayout(false);
            this.panDetail.PerformLayout();
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsStrip;
        public System.Windows.Forms.ToolStripButton ReadMax;
        public System.Windows.Forms.ToolStripButton WriteMax;
        private System.Windows.Forms.ComboBox cmbRuimte;
        internal System.Windows.Forms.DataGridView dgvOverzicht;
        private System.Windows.Forms.Panel panDetail;
        private System.Windows.Forms.ComboBox cmbOmschrijving;
        private System.Windows.Forms.ComboBox cmbGroep;
        private System.Windows.Forms.Label lblActie;
        private System.Windows.Forms.Label lblOmschrijving;
        private System.Windows.Forms.Label lblGroep;
        private System.Windows.Forms.ComboBox cmbActie;
        private System.Windows.Forms.ToolStrip tsEdit;
        private System.Windows.Forms.ToolStripButton ExitTSButton;
        private System.Windows.Forms.ToolStripButton SaveTSButton;
    }
}
