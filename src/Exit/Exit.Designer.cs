namespace MaxTool.Exit
{
    partial class Exit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Exit));
            this.lblOpgelet = new System.Windows.Forms.Label();
            this.lblMax200 = new System.Windows.Forms.Label();
            this.btnAfsluiten = new System.Windows.Forms.Button();
            this.dgvOverzicht = new System.Windows.Forms.DataGridView();
            this.btnBewaar = new System.Windows.Forms.Button();
            this.lblProject = new System.Windows.Forms.Label();
            this.lblConfigModules = new System.Windows.Forms.Label();
            this.txbConfigModules = new System.Windows.Forms.TextBox();
            this.lblModDrukknoppen = new System.Windows.Forms.Label();
            this.txbModDrukknoppen = new System.Windows.Forms.TextBox();
            this.btnConfigModules = new System.Windows.Forms.Button();
            this.btnModDrukknoppen = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grbProject = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grbProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOpgelet
            // 
            this.lblOpgelet.AutoSize = true;
            this.lblOpgelet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpgelet.ForeColor = System.Drawing.Color.Red;
            this.lblOpgelet.Location = new System.Drawing.Point(18, 10);
            this.lblOpgelet.Name = "lblOpgelet";
            this.lblOpgelet.Size = new System.Drawing.Size(71, 16);
            this.lblOpgelet.TabIndex = 0;
            this.lblOpgelet.Text = "Opgelet !";
            // 
            // lblMax200
            // 
            this.lblMax200.AutoSize = true;
            this.lblMax200.Location = new System.Drawing.Point(19, 24);
            this.lblMax200.Name = "lblMax200";
            this.lblMax200.Size = new System.Drawing.Size(268, 13);
            this.lblMax200.TabIndex = 1;
            this.lblMax200.Text = "Volgende items zijn nog niet verstuurd naar de Max200:";
            // 
            // btnAfsluiten
            // 
            this.btnAfsluiten.ForeColor = System.Drawing.Color.Red;
            this.btnAfsluiten.Location = new System.Drawing.Point(12, 417);
            this.btnAfsluiten.Name = "btnAfsluiten";
            this.btnAfsluiten.Size = new System.Drawing.Size(349, 22);
            this.btnAfsluiten.TabIndex = 2;
            this.btnAfsluiten.Text = "Toch afsluiten";
            this.btnAfsluiten.UseVisualStyleBackColor = true;
            this.btnAfsluiten.Click += new System.EventHandler(this.btnAfsluiten_Click);
            // 
            // dgvOverzicht
            // 
            this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOverzicht.Location = new System.Drawing.Point(22, 40);
            this.dgvOverzicht.Name = "dgvOverzicht";
            this.dgvOverzicht.RowHeadersVisible = false;
            this.dgvOverzicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverzicht.Size = new System.Drawing.Size(304, 138);
            this.dgvOverzicht.TabIndex = 64;
            this.dgvOverzicht.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOverzicht_CellClick);
            // 
            // btnBewaar
            // 
            this.btnBewaar.Location = new System.Drawing.Point(259, 31);
            this.btnBewaar.Name = "btnBewaar";
            this.btnBewaar.Size = new System.Drawing.Size(77, 21);
            this.btnBewaar.TabIndex = 65;
            this.btnBewaar.Text = "...Terug";
            this.btnBewaar.UseVisualStyleBackColor = true;
            this.btnBewaar.Click += new System.EventHandler(this.btnBewaar_Click);
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(9, 35);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(138, 13);
            this.lblProject.TabIndex = 66;
            this.lblProject.Text = "Project is nog niet bewaard.";
            // 
            // lblConfigModules
            // 
            this.lblConfigModules.AutoSize = true;
            this.lblConfigModules.Location = new System.Drawing.Point(22, 185);
            this.lblConfigModules.Name = "lblConfigModules";
            this.lblConfigModules.Size = new System.Drawing.Size(172, 13);
            this.lblConfigModules.TabIndex = 67;
            this.lblConfigModules.Text = "configuratie van volgende modules";
            // 
            // txbConfigModules
            // 
            this.txbConfigModules.Location = new System.Drawing.Point(22, 201);
            this.txbConfigModules.Name = "txbConfigModules";
            this.txbConfigModules.ReadOnly = true;
            this.txbConfigModules.Size = new System.Drawing.Size(221, 20);
            this.txbConfigModules.TabIndex = 68;
            // 
            // lblModDrukknoppen
            // 
            this.lblModDrukknoppen.AutoSize = true;
            this.lblModDrukknoppen.Location = new System.Drawing.Point(22, 228);
            this.lblModDrukknoppen.Name = "lblModDrukknoppen";
            this.lblModDrukknoppen.Size = new System.Drawing.Size(212, 13);
            this.lblModDrukknoppen.TabIndex = 69;
            this.lblModDrukknoppen.Text = "drukknop gegevens van volgende modules";
            // 
            // txbModDrukknoppen
            // 
            this.txbModDrukknoppen.Location = new System.Drawing.Point(25, 244);
            this.txbModDrukknoppen.Name = "txbModDrukknoppen";
            this.txbModDrukknoppen.ReadOnly = true;
            this.txbModDrukknoppen.Size = new System.Drawing.Size(218, 20);
            this.txbModDrukknoppen.TabIndex = 68;
            // 
            // btnConfigModules
            // 
            this.btnConfigModules.Location = new System.Drawing.Point(259, 201);
            this.btnConfigModules.Name = "btnConfigModules";
            this.btnConfigModules.Size = new System.Drawing.Size(77, 21);
            this.btnConfigModules.TabIndex = 65;
            this.btnConfigModules.Text = "...Terug";
            this.btnConfigModules.UseVisualStyleBackColor = true;
            this.btnConfigModules.Click += new System.EventHandler(this.btnConfigModules_Click);
            // 
            // btnModDrukknoppen
            // 
            this.btnModDrukknoppen.Location = new System.Drawing.Point(259, 243);
            this.btnModDrukknoppen.Name = "btnModDrukknoppen";
            this.btnModDrukknoppen.Size = new System.Drawing.Size(77, 21);
            this.btnModDrukknoppen.TabIndex = 65;
            this.btnModDrukknoppen.Text = "...Terug";
            this.btnModDrukknoppen.UseVisualStyleBackColor = true;
            this.btnModDrukknoppen.Click += new System.EventHandler(this.btnModDrukknoppen_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvOverzicht);
            this.groupBox1.Controls.Add(this.lblModDrukknoppen);
            this.groupBox1.Controls.Add(this.lblMax200);
            this.groupBox1.Controls.Add(this.txbModDrukknoppen);
            this.groupBox1.Controls.Add(this.btnConfigModules);
            this.groupBox1.Controls.Add(this.txbConfigModules);
            this.groupBox1.Controls.Add(this.btnModDrukknoppen);
            this.groupBox1.Controls.Add(this.lblConfigModules);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 274);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Max200:";
            // 
            // grbProject
            // 
            this.grbProject.Controls.Add(this.lblProject);
            this.grbProject.Controls.Add(this.btnBewaar);
            this.grbProject.Location = new System.Drawing.Point(12, 319);
            this.grbProject.Name = "grbProject";
            this.grbProject.Size = new System.Drawing.Size(349, 70);
            this.grbProject.TabIndex = 71;
            this.grbProject.TabStop = false;
            this.grbProject.Text = "Project:";
            // 
            // Exit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(375, 450);
            this.Controls.Add(this.grbProject);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAfsluiten);
            this.Controls.Add(this.lblOpgelet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Exit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exit";
            this.Load += new System.EventHandler(this.Exit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Exit_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbProject.ResumeLayout(false);
            this.grbProject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOpgelet;
        private System.Windows.Forms.Label lblMax200;
        private System.Windows.Forms.Button btnAfsluiten;
        public System.Windows.Forms.DataGridView dgvOverzicht;
        private System.Windows.Forms.Button btnBewaar;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblConfigModules;
        private System.Windows.Forms.TextBox txbConfigModules;
        private System.Windows.Forms.Label lblModDrukknoppen;
        private System.Windows.Forms.TextBox txbModDrukknoppen;
        private System.Windows.Forms.Button btnConfigModules;
        private System.Windows.Forms.Button btnModDrukknoppen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grbProject;
    }
}
