namespace MaxTool
{
    partial class Configuratie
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
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuratie));
            this.dgvConfigModuleNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvConfigModuleBenaming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvConfigModuleGroep = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusAdresType = new System.Windows.Forms.ToolStripStatusLabel();
            this.MyPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrStatusbar = new System.Windows.Forms.Timer(this.components);
            this.dgvConfigModule = new System.Windows.Forms.DataGridView();
            this.tsOutputs = new System.Windows.Forms.ToolStrip();
            this.ReadOutputTSOutputs = new System.Windows.Forms.ToolStripButton();
            this.WriteOutputTSOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.DefaultOutputTSOutputs = new System.Windows.Forms.ToolStripButton();
            this.tsOutputsButtons = new System.Windows.Forms.ToolStrip();
            this.PrintOutputsTSConfig = new System.Windows.Forms.ToolStripButton();
            this.ExitOutputsTSConfig = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModule)).BeginInit();
            this.tsOutputs.SuspendLayout();
            this.tsOutputsButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvConfigModuleNr
            // 
            this.dgvConfigModuleNr.HeaderText = "Nr";
            this.dgvConfigModuleNr.Name = "dgvConfigModuleNr";
            this.dgvConfigModuleNr.ReadOnly = true;
            this.dgvConfigModuleNr.Width = 30;
            // 
            // dgvConfigModuleBenaming
            // 
            this.dgvConfigModuleBenaming.HeaderText = "Benaming";
            this.dgvConfigModuleBenaming.Name = "dgvConfigModuleBenaming";
            // 
            // dgvConfigModuleGroep
            // 
            this.dgvConfigModuleGroep.HeaderText = "Groep";
            this.dgvConfigModuleGroep.Name = "dgvConfigModuleGroep";
            this.dgvConfigModuleGroep.Width = 80;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1,
            this.StatusText,
            this.StatusBar,
            this.StatusAdresType});
            this.statusStrip1.Location = new System.Drawing.Point(0, 325);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(416, 22);
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(42, 17);
            this.StatusLabel1.Text = "Status:";
            // 
            // StatusText
            // 
            this.StatusText.AutoSize = false;
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(100, 17);
            this.StatusText.Text = "StatusText";
            // 
            // StatusBar
            // 
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(150, 16);
            // 
            // StatusAdresType
            // 
            this.StatusAdresType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusAdresType.ForeColor = System.Drawing.Color.Gray;
            this.StatusAdresType.Name = "StatusAdresType";
            this.StatusAdresType.Size = new System.Drawing.Size(87, 17);
            this.StatusAdresType.Text = "Adres: A Type: 0";
            // 
            // MyPrintDocument
            // 
            this.MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.MyPrintDocument_PrintPage);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(808, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "Send";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(805, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Receive";
            // 
            // tmrStatusbar
            // 
            this.tmrStatusbar.Tick += new System.EventHandler(this.tmrStatusbar_Tick);
            // 
            // dgvConfigModule
            // 
            this.dgvConfigModule.AllowUserToAddRows = false;
            this.dgvConfigModule.AllowUserToDeleteRows = false;
            this.dgvConfigModule.AllowUserToResizeColumns = false;
            this.dgvConfigModule.AllowUserToResizeRows = false;
            this.dgvConfigModule.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvConfigModule.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvConfigModule.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.Color.LightGray;
            columnHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfigModule.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvConfigModule.ColumnHeadersHeight = 25;
            this.dgvConfigModule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            cellStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
            cellStyle.SelectionForeColor = System.Drawing.Color.White;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConfigModule.DefaultCellStyle = cellStyle;
            this.dgvConfigModule.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvConfigModule.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvConfigModule.Location = new System.Drawing.Point(3, 2);
            this.dgvConfigModule.Name = "dgvConfigModule";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfigModule.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvConfigModule.RowHeadersWidth = 26;
            this.dgvConfigModule.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvConfigModule.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvConfigModule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvConfigModule.Size = new System.Drawing.Size(410, 293);
            this.dgvConfigModule.TabIndex = 47;
            // 
            // tsOutputs
            // 
            this.tsOutputs.BackColor = System.Drawing.Color.Transparent;
            this.tsOutputs.Dock = System.Windows.Forms.DockStyle.None;
            this.tsOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadOutputTSOutputs,
            this.WriteOutputTSOutputs,
            this.toolStripSeparator16,
            this.DefaultOutputTSOutputs});
            this.tsOutputs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOutputs.Location = new System.Drawing.Point(3, 299);
            this.tsOutputs.Name = "tsOutputs";
            this.tsOutputs.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsOutputs.Size = new System.Drawing.Size(246, 25);
            this.tsOutputs.TabIndex = 51;
            this.tsOutputs.Text = "toolStrip1";
            // 
            // ReadOutputTSOutputs
            // 
            this.ReadOutputTSOutputs.AutoToolTip = false;
            this.ReadOutputTSOutputs.Image = ((System.Drawing.Image)(resources.GetObject("ReadOutputTSOutputs.Image")));
            this.ReadOutputTSOutputs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadOutputTSOutputs.Name = "ReadOutputTSOutputs";
            this.ReadOutputTSOutputs.Size = new System.Drawing.Size(64, 22);
            this.ReadOutputTSOutputs.Text = "Inlezen";
            this.ReadOutputTSOutputs.Click += new System.EventHandler(this.ReadOutputTSOutputs_Click);
            // 
            // WriteOutputTSOutputs
            // 
            this.WriteOutputTSOutputs.AutoToolTip = false;
            this.WriteOutputTSOutputs.Image = ((System.Drawing.Image)(resources.GetObject("WriteOutputTSOutputs.Image")));
            this.WriteOutputTSOutputs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteOutputTSOutputs.Name = "WriteOutputTSOutputs";
            this.WriteOutputTSOutputs.Size = new System.Drawing.Size(77, 22);
            this.WriteOutputTSOutputs.Text = "Versturen";
            this.WriteOutputTSOutputs.Click += new System.EventHandler(this.WriteOutputTSOutputs_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // DefaultOutputTSOutputs
            // 
            this.DefaultOutputTSOutputs.Image = global::MaxTool.Properties.Resources.LEAF;
            this.DefaultOutputTSOutputs.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.DefaultOutputTSOutputs.Name = "DefaultOutputTSOutputs";
            this.DefaultOutputTSOutputs.Size = new System.Drawing.Size(65, 22);
            this.DefaultOutputTSOutputs.Text = "Default";
            this.DefaultOutputTSOutputs.Click += new System.EventHandler(this.DefaultOutputTSOutputs_Click);
            // 
            // tsOutputsButtons
            // 
            this.tsOutputsButtons.BackColor = System.Drawing.Color.Transparent;
            this.tsOutputsButtons.Dock = System.Windows.Forms.DockStyle.None;
            this.tsOutputsButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOutputsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintOutputsTSConfig,
            this.ExitOutputsTSConfig});
            this.tsOutputsButtons.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOutputsButtons.Location = new System.Drawing.Point(288, 298);
            this.tsOutputsButtons.Name = "tsOutputsButtons";
            this.tsOutputsButtons.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsOutputsButtons.Size = new System.Drawing.Size(128, 25);
            this.tsOutputsButtons.TabIndex = 52;
            this.tsOutputsButtons.Text = "toolStrip1";
            // 
            // PrintOutputsTSConfig
            // 
            this.PrintOutputsTSConfig.AutoToolTip = false;
            this.PrintOutputsTSConfig.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintOutputsTSConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintOutputsTSConfig.Name = "PrintOutputsTSConfig";
            this.PrintOutputsTSConfig.Size = new System.Drawing.Size(55, 22);
            this.PrintOutputsTSConfig.Text = " Print";
            this.PrintOutputsTSConfig.Click += new System.EventHandler(this.PrintOutputsTSConfig_Click);
            // 
            // ExitOutputsTSConfig
            // 
            this.ExitOutputsTSConfig.AutoToolTip = false;
            this.ExitOutputsTSConfig.Image = global::MaxTool.Properties.Resources.WZUNDO;
            this.ExitOutputsTSConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitOutputsTSConfig.Name = "ExitOutputsTSConfig";
            this.ExitOutputsTSConfig.Size = new System.Drawing.Size(70, 22);
            this.ExitOutputsTSConfig.Text = "Verlaten";
            this.ExitOutputsTSConfig.Click += new System.EventHandler(this.ExitOutputsTSConfig_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(113, 142);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(55, 23);
            this.button1.TabIndex = 53;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Configuratie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 347);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tsOutputsButtons);
            this.Controls.Add(this.tsOutputs);
            this.Controls.Add(this.dgvConfigModule);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configuratie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Configuratie_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configuratie_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModule)).EndInit();
            this.tsOutputs.ResumeLayout(false);
            this.tsOutputs.PerformLayout();
            this.tsOutputsButtons.ResumeLayout(false);
            this.tsOutputsButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn dgvConfigModuleNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvConfigModuleBenaming;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvConfigModuleGroep;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel StatusText;
        private System.Windows.Forms.ToolStripProgressBar StatusBar;
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tmrStatusbar;
        public System.Windows.Forms.DataGridView dgvConfigModule;
        private System.Windows.Forms.ToolStripStatusLabel StatusAdresType;
        private System.Windows.Forms.ToolStrip tsOutputs;
        private System.Windows.Forms.ToolStripButton ReadOutputTSOutputs;
        private System.Windows.Forms.ToolStripButton WriteOutputTSOutputs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton DefaultOutputTSOutputs;
        private System.Windows.Forms.ToolStrip tsOutputsButtons;
        private System.Windows.Forms.ToolStripButton PrintOutputsTSConfig;
        private System.Windows.Forms.ToolStripButton ExitOutputsTSConfig;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
    }
}
