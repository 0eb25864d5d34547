namespace MaxTool.MaxTemp
{
    partial class frmKlep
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
            this.lblTitel = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbGroep = new System.Windows.Forms.ComboBox();
            this.cmbUitgang = new System.Windows.Forms.ComboBox();
            this.lblGroep = new System.Windows.Forms.Label();
            this.lblUitgang = new System.Windows.Forms.Label();
            this.cmbPomp = new System.Windows.Forms.ComboBox();
            this.lblPomp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.PowderBlue;
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(12, 20);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(250, 20);
            this.lblTitel.TabIndex = 65;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(181, 259);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 21);
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(94, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 21);
            this.btnOK.TabIndex = 66;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbGroep
            // 
            this.cmbGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep.FormattingEnabled = true;
            this.cmbGroep.Location = new System.Drawing.Point(94, 66);
            this.cmbGroep.Name = "cmbGroep";
            this.cmbGroep.Size = new System.Drawing.Size(152, 21);
            this.cmbGroep.Sorted = true;
            this.cmbGroep.TabIndex = 68;
            this.cmbGroep.SelectedIndexChanged += new System.EventHandler(this.cmbGroep_SelectedIndexChanged);
            // 
            // cmbUitgang
            // 
            this.cmbUitgang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUitgang.FormattingEnabled = true;
            this.cmbUitgang.Location = new System.Drawing.Point(94, 102);
            this.cmbUitgang.Name = "cmbUitgang";
            this.cmbUitgang.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgang.Sorted = true;
            this.cmbUitgang.TabIndex = 69;
            // 
            // lblGroep
            // 
            this.lblGroep.AutoSize = true;
            this.lblGroep.Location = new System.Drawing.Point(33, 69);
            this.lblGroep.Name = "lblGroep";
            this.lblGroep.Size = new System.Drawing.Size(46, 13);
            this.lblGroep.TabIndex = 70;
            this.lblGroep.Text = "lblGroep";
            this.lblGroep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUitgang
            // 
            this.lblUitgang.AutoSize = true;
            this.lblUitgang.Location = new System.Drawing.Point(33, 105);
            this.lblUitgang.Name = "lblUitgang";
            this.lblUitgang.Size = new System.Drawing.Size(54, 13);
            this.lblUitgang.TabIndex = 71;
            this.lblUitgang.Text = "lblUitgang";
            this.lblUitgang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPomp
            // 
            this.cmbPomp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPomp.FormattingEnabled = true;
            this.cmbPomp.Location = new System.Drawing.Point(94, 170);
            this.cmbPomp.Name = "cmbPomp";
            this.cmbPomp.Size = new System.Drawing.Size(152, 21);
            this.cmbPomp.TabIndex = 72;
            // 
            // lblPomp
            // 
            this.lblPomp.AutoSize = true;
            this.lblPomp.Location = new System.Drawing.Point(36, 177);
            this.lblPomp.Name = "lblPomp";
            this.lblPomp.Size = new System.Drawing.Size(44, 13);
            this.lblPomp.TabIndex = 73;
            this.lblPomp.Text = "lblPomp";
            // 
            // frmKlep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(273, 287);
            this.Controls.Add(this.lblPomp);
            this.Controls.Add(this.cmbPomp);
            this.Controls.Add(this.lblUitgang);
            this.Controls.Add(this.lblGroep);
            this.Controls.Add(this.cmbUitgang);
            this.Controls.Add(this.cmbGroep);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTitel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKlep";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmKlep";
            this.Load += new System.EventHandler(this.frmKlep_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbGroep;
        private System.Windows.Forms.ComboBox cmbUitgang;
        private System.Windows.Forms.Label lblGroep;
        private System.Windows.Forms.Label lblUitgang;
        private System.Windows.Forms.ComboBox cmbPomp;
        private System.Windows.Forms.Label lblPomp;
    }
}
