namespace MaxTool.GK7000
{
    partial class Edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Edit));
            this.cmbGroep = new System.Windows.Forms.ComboBox();
            this.cmbOmschrijving = new System.Windows.Forms.ComboBox();
            this.txbNaam = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblGroep = new System.Windows.Forms.Label();
            this.lblOmschrijving = new System.Windows.Forms.Label();
            this.lblTekst = new System.Windows.Forms.Label();
            this.chbLeeg = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbGroep
            // 
            this.cmbGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep.FormattingEnabled = true;
            this.cmbGroep.Location = new System.Drawing.Point(24, 32);
            this.cmbGroep.Name = "cmbGroep";
            this.cmbGroep.Size = new System.Drawing.Size(162, 21);
            this.cmbGroep.TabIndex = 0;
            this.cmbGroep.SelectedIndexChanged += new System.EventHandler(this.cmbGroep_SelectedIndexChanged);
            // 
            // cmbOmschrijving
            // 
            this.cmbOmschrijving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschrijving.FormattingEnabled = true;
            this.cmbOmschrijving.Location = new System.Drawing.Point(24, 75);
            this.cmbOmschrijving.Name = "cmbOmschrijving";
            this.cmbOmschrijving.Size = new System.Drawing.Size(162, 21);
            this.cmbOmschrijving.TabIndex = 0;
            this.cmbOmschrijving.SelectedIndexChanged += new System.EventHandler(this.cmbOmschrijving_SelectedIndexChanged);
            // 
            // txbNaam
            // 
            this.txbNaam.Location = new System.Drawing.Point(24, 126);
            this.txbNaam.Name = "txbNaam";
            this.txbNaam.Size = new System.Drawing.Size(162, 20);
            this.txbNaam.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 21);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(117, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 21);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblGroep
            // 
            this.lblGroep.AutoSize = true;
            this.lblGroep.Location = new System.Drawing.Point(24, 16);
            this.lblGroep.Name = "lblGroep";
            this.lblGroep.Size = new System.Drawing.Size(39, 13);
            this.lblGroep.TabIndex = 10;
            this.lblGroep.Text = "Groep:";
            // 
            // lblOmschrijving
            // 
            this.lblOmschrijving.AutoSize = true;
            this.lblOmschrijving.Location = new System.Drawing.Point(24, 59);
            this.lblOmschrijving.Name = "lblOmschrijving";
            this.lblOmschrijving.Size = new System.Drawing.Size(70, 13);
            this.lblOmschrijving.TabIndex = 10;
            this.lblOmschrijving.Text = "Omschrijving:";
            // 
            // lblTekst
            // 
            this.lblTekst.AutoSize = true;
            this.lblTekst.Location = new System.Drawing.Point(24, 110);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(37, 13);
            this.lblTekst.TabIndex = 10;
            this.lblTekst.Text = "Tekst:";
            // 
            // chbLeeg
            // 
            this.chbLeeg.AutoSize = true;
            this.chbLeeg.Location = new System.Drawing.Point(24, 162);
            this.chbLeeg.Name = "chbLeeg";
            this.chbLeeg.Size = new System.Drawing.Size(68, 17);
            this.chbLeeg.TabIndex = 11;
            this.chbLeeg.Text = "chbLeeg";
            this.chbLeeg.UseVisualStyleBackColor = true;
            this.chbLeeg.CheckedChanged += new System.EventHandler(this.chbLeeg_CheckedChanged);
            // 
            // Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(287, 212);
            this.Controls.Add(this.chbLeeg);
            this.Controls.Add(this.lblTekst);
            this.Controls.Add(this.lblOmschrijving);
            this.Controls.Add(this.lblGroep);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txbNaam);
            this.Controls.Add(this.cmbOmschrijving);
            this.Controls.Add(this.cmbGroep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbGroep;
        private System.Windows.Forms.ComboBox cmbOmschrijving;
        private System.Windows.Forms.TextBox txbNaam;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblGroep;
        private System.Windows.Forms.Label lblOmschrijving;
        private System.Windows.Forms.Label lblTekst;
        private System.Windows.Forms.CheckBox chbLeeg;
    }
}
