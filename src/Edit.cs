/*
 * Shows two read-only grids filled from shared static state in Form1. The left grid lists fourteen
 * variables with their Max and File flags. The right grid lists eighteen lettered outputs with two
 * flags each. On load the left grid is built, which in turn builds the right one, and a cell-click
 * handler is attached; Refresh repeats the whole fill. Names come from NaamN when
 * SettingsVars[0].Taal is 1 and from NaamF when it is 2, and Close only hides the window so the
 * same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTool
{
    public class Edit : Form
    {
        public DataGridView dgvEdit;
        private Button btnClose;
        public DataGridView dgvEditDetail;
        private Button btnRefresh;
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
            this.dgvEdit = new DataGridView();
            this.btnClose = new Button();
            this.dgvEditDetail = new DataGridView();
            this.btnRefresh = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEditDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEdit
            // 
            this.dgvEdit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEdit.Location = new Point(2, 2);
            this.dgvEdit.Name = "dgvEdit";
            this.dgvEdit.RowHeadersWidth = 30;
            this.dgvEdit.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvEdit.Size = new Size(232, 419);
            this.dgvEdit.TabIndex = 21;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(327, 427);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dgvEditDetail
            // 
            this.dgvEditDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEditDetail.Location = new Point(238, 2);
            this.dgvEditDetail.Name = "dgvEditDetail";
            this.dgvEditDetail.RowHeadersWidth = 30;
            this.dgvEditDetail.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvEditDetail.Size = new Size(172, 419);
            this.dgvEditDetail.TabIndex = 24;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(2, 427);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 25;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // Edit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(413, 453);
            this.ControlBox = false;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.dgvEditDetail);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvEdit);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Edit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Variabelen";
            this.Load += new EventHandler(this.Edit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEditDetail)).EndInit();
            this.ResumeLayout(false);
        }

        public Edit()
        {
            InitializeComponent();
        }

        private void Edit_Load(object sender, EventArgs e)
        {
            FilldgvEdit();
            // The click handler is attached only after the first fill, so building the grids never
            // triggers it.
            dgvEdit.CellClick += new DataGridViewCellEventHandler(dgvEdit_CellClick);
        }

        private void dgvEdit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click in the Max column on the second or third row rebuilds the detail grid
            // from EditModVars; every other cell does nothing.
            if (dgvEdit.CurrentCell.ColumnIndex == 1 && (dgvEdit.CurrentCell.RowIndex == 1 || dgvEdit.CurrentCell.RowIndex == 2))
            {
                FilldgvEditDetail();
            }
        }
        /// <summary>
        /// Vul de dgv met de variabelen
        /// </summary>
        public void FilldgvEdit()
        {
            DataGridView grid = dgvEdit;
            // Clearing the columns first makes each call rebuild the grid rather than append to
            // it, which is what lets Refresh call this again.
            grid.Columns.Clear();
    
            //3 kolommen
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            
            grid.Columns[0].HeaderText = "Naam";
            grid.Columns[1].HeaderText = "Max";
            grid.Columns[2].HeaderText = "File";
            
            // All three columns are fixed, read-only and unsortable, so the checkboxes only
            // display the flags and row positions keep matching the EditVars indexes used below.
            int i = 0;
            for (; i < 3; i++)
            {
                grid.Columns[i].Resizable = DataGridViewTriState.False;
                grid.Columns[i].ReadOnly = true;
                grid.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
             }
            grid.Columns[0].Width = 140;
            grid.Columns[1].Width = 30;
            grid.Columns[2].Width = 30;
            
            //14 regels 
            for (i = 0; i < 14; i++) grid.Rows.Add();

            // The flags are shown as bools: Mono's check box cell checks only a bool value.
            //Vul eerte 2 regels
            for (i = 0; i < 2; i++)
            {
                // Rows 0 and 1 map straight to EditVars 0 and 1; when Taal is neither 1 nor 2 the
                // name cell stays empty but the flags are still filled.
                if (Form1.SettingsVars[0].Taal == 1) grid.Rows[i].Cells[0].Value = Form1.EditVars[i].NaamN;
                if (Form1.SettingsVars[0].Taal == 2) grid.Rows[i].Cells[0].Value = Form1.EditVars[i].NaamF;
                grid.Rows[i].Cells[1].Value = Form1.EditVars[i].Max != 0;
                grid.Rows[i].Cells[2].Value = Form1.EditVars[i].File != 0;
            }
            //Vul regels 3 - 13
            for (i = 3; i < 12; i++)
            {
                // EditVars 3 to 11 land one row higher, on rows 2 to 10; for example EditVars[3]
                // goes to row 2, and EditVars[2] is not shown at all.
                if (Form1.SettingsVars[0].Taal == 1) grid.Rows[i - 1].Cells[0].Value = Form1.EditVars[i].NaamN;
                if (Form1.SettingsVars[0].Taal == 2) grid.Rows[i - 1].Cells[0].Value = Form1.EditVars[i].NaamF;
                grid.Rows[i - 1].Cells[1].Value = Form1.EditVars[i].Max != 0;
                grid.Rows[i - 1].Cells[2].Value = Form1.EditVars[i].File != 0;
            }
            //Extra vars
            for (i = 23; i < 26; i++)
            {
                // EditVars 23 to 25 fill the last three of the fourteen rows, index minus twelve,
                // so EditVars[23] goes to row 11 and EditVars[25] to row 13.
                if (Form1.SettingsVars[0].Taal == 1) grid.Rows[i - 12].Cells[0].Value = Form1.EditVars[i].NaamN;
                if (Form1.SettingsVars[0].Taal == 2) grid.Rows[i - 12].Cells[0].Value = Form1.EditVars[i].NaamF;
                grid.Rows[i - 12].Cells[1].Value = Form1.EditVars[i].Max != 0;
                grid.Rows[i - 12].Cells[2].Value = Form1.EditVars[i].File != 0;
             }
            
            //kleur de kolommen van Max- en File var
            for (i = 0; i < 14; i++)
            {
                // Max cells are blue and File cells bisque on every row before the single-row
                // colours below are applied.
                grid.Rows[i].Cells[1].Style.BackColor = Color.CornflowerBlue;
                grid.Rows[i].Cells[2].Style.BackColor = Color.Bisque;
             }
            grid.Rows[1].Cells[0].Style.BackColor = Color.PaleGreen;
            grid.Rows[1].Cells[1].Style.BackColor = Color.PaleGreen;
            grid.Rows[1].Cells[1].Style.BackColor = Color.LightGray;
            // Row 6 holds EditVars[7] and row 12 holds EditVars[24], so these grey Max cells
            // follow the index shifts above.
            grid.Rows[6].Cells[1].Style.BackColor = Color.LightGray;
            grid.Rows[12].Cells[1].Style.BackColor = Color.LightGray;
            // The detail grid is rebuilt after every main fill, so Refresh updates both grids
            // together.
            FilldgvEditDetail();
        }

        /// <summary>
        /// Vul de edit detail dgv met de modbus uitgangen
        /// </summary>
        public void FilldgvEditDetail()
        {
            DataGridView grid = dgvEditDetail;
            grid.Columns.Clear();

            //3 kolommen
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            grid.Columns.Add(new DataGridViewCheckBoxColumn());

            grid.Columns[0].HeaderText = "Adres";
            grid.Columns[1].HeaderText = "Uitgang";
            grid.Columns[2].HeaderText = "Mod";
            int i = 0;
            for (; i < 3; i++) 
            {
                grid.Columns[i].Resizable = DataGridViewTriState.False;
                grid.Columns[i].ReadOnly = true;
                grid.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }
            grid.Columns[0].Width = 40;
            grid.Columns[1].Width = 50;
            grid.Columns[2].Width = 50;

            // Eighteen rows, one per EditModVars entry from 0 to 17.
            for (i = 0; i < 18; i++) grid.Rows.Add();
            //Modbus uitgangen
            for (i = 0; i < 18; i++)
            {
                // The address letter is the character code 65 plus the row: row 0 gives 'A' and
                // row 17 gives 'R'.
                grid.Rows[i].Cells[0].Value = Convert.ToChar(i + 65);
                // Row i shows EditModVars[i]; any nonzero value is shown as checked.
                grid.Rows[i].Cells[1].Value = Form1.EditModVars[i].OmsUitgangen != 0;
                grid.Rows[i].Cells[2].Value = Form1.EditModVars[i].ModKnoppen != 0;
            }
            for (i = 0; i < 18; i++)
            {
                grid.Rows[i].Cells[1].Style.BackColor = Color.PaleGreen;
                grid.Rows[i].Cells[2].Style.BackColor = Color.PaleGreen;
            }
        }

        /// <summary>
        /// Indien er op close klikt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hiding instead of closing keeps the form and its grids alive, so it can be shown
            // again and refilled without being rebuilt.
            this.Visible = false;
        }

        /// <summary>
        /// Vul de dgv opnieuw met de variabelen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FilldgvEdit();
        }
    }
}
