namespace MaxTool.ArtSound
{
    partial class ArtConfig
    {
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.DataGridView dgvRuimte;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblRuimte;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblPreset;
		private System.Windows.Forms.DataGridView dgvPreset;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		
		private System.Windows.Forms.DataGridViewComboBoxColumn comboBoxVol = new System.Windows.Forms.DataGridViewComboBoxColumn();
		private System.Windows.Forms.DataGridViewComboBoxColumn comboBoxBron = new System.Windows.Forms.DataGridViewComboBoxColumn();
		private System.Windows.Forms.Label lblTitel;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnExit = new System.Windows.Forms.Button();
			this.dgvRuimte = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblRuimte = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblPreset = new System.Windows.Forms.Label();
			this.dgvPreset = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblTitel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvRuimte)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPreset)).BeginInit();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(586, 488);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(91, 25);
			this.btnExit.TabIndex = 0;
			this.btnExit.Text = "Verlaten";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// dgvRuimte
			// 
			this.dgvRuimte.AllowUserToAddRows = false;
			this.dgvRuimte.AllowUserToDeleteRows = false;
			this.dgvRuimte.AllowUserToResizeColumns = false;
			this.dgvRuimte.AllowUserToResizeRows = false;
			this.dgvRuimte.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvRuimte.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvRuimte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvRuimte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
			this.dgvRuimte.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dgvRuimte.Location = new System.Drawing.Point(0, 25);
			this.dgvRuimte.MultiSelect = false;
			this.dgvRuimte.Name = "dgvRuimte";
			this.dgvRuimte.RowHeadersVisible = false;
			this.dgvRuimte.RowHeadersWidth = 60;
			this.dgvRuimte.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvRuimte.Size = new System.Drawing.Size(505, 112);
			this.dgvRuimte.TabIndex = 2;
			this.dgvRuimte.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRuimte_CellValueChanged);
			this.dgvRuimte.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRuimte_CellEndEdit);
			this.dgvRuimte.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRuimte_DataError);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Column1";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column1.Width = 30;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Column2";
			this.Column2.MaxInputLength = 24;
			this.Column2.Name = "Column2";
			this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column2.Width = 170;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblRuimte);
			this.panel1.Controls.Add(this.dgvRuimte);
			this.panel1.Location = new System.Drawing.Point(67, 91);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(505, 137);
			this.panel1.TabIndex = 3;
			// 
			// lblRuimte
			// 
			this.lblRuimte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
			this.lblRuimte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRuimte.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRuimte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRuimte.Location = new System.Drawing.Point(0, 0);
			this.lblRuimte.Name = "lblRuimte";
			this.lblRuimte.Size = new System.Drawing.Size(505, 20);
			this.lblRuimte.TabIndex = 3;
			this.lblRuimte.Text = "label2";
			this.lblRuimte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblPreset);
			this.panel2.Controls.Add(this.dgvPreset);
			this.panel2.Location = new System.Drawing.Point(67, 277);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(213, 202);
			this.panel2.TabIndex = 4;
			// 
			// lblPreset
			// 
			this.lblPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
			this.lblPreset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPreset.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPreset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPreset.Location = new System.Drawing.Point(0, 0);
			this.lblPreset.Name = "lblPreset";
			this.lblPreset.Size = new System.Drawing.Size(213, 20);
			this.lblPreset.TabIndex = 3;
			this.lblPreset.Text = "label3";
			this.lblPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgvPreset
			// 
			this.dgvPreset.AllowUserToAddRows = false;
			this.dgvPreset.AllowUserToDeleteRows = false;
			this.dgvPreset.AllowUserToResizeColumns = false;
			this.dgvPreset.AllowUserToResizeRows = false;
			this.dgvPreset.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPreset.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvPreset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPreset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
			this.dgvPreset.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dgvPreset.Location = new System.Drawing.Point(0, 24);
			this.dgvPreset.MultiSelect = false;
			this.dgvPreset.Name = "dgvPreset";
			this.dgvPreset.RowHeadersVisible = false;
			this.dgvPreset.RowHeadersWidth = 60;
			this.dgvPreset.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvPreset.Size = new System.Drawing.Size(213, 178);
			this.dgvPreset.TabIndex = 2;
			this.dgvPreset.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPreset_CellEndEdit);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Width = 80;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
			this.dataGridViewTextBoxColumn2.MaxInputLength = 24;
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn2.Width = 130;
			// 
			// lblTitel
			// 
			this.lblTitel.Font = new System.Drawing.Font("Calisto MT", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lblTitel.Location = new System.Drawing.Point(3, 38);
			this.lblTitel.Name = "lblTitel";
			this.lblTitel.Size = new System.Drawing.Size(674, 22);
			this.lblTitel.TabIndex = 5;
			this.lblTitel.Text = "Configuratie ArtSound Audio";
			this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ArtConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.lblTitel);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnExit);
			this.Name = "ArtConfig";
			this.Size = new System.Drawing.Size(680, 516);
			this.Load += new System.EventHandler(this.ArtSoundConfig_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvRuimte)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvPreset)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

    }
}
