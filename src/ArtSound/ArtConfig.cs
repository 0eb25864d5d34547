/*
 * Shows and edits the ArtSound audio settings held in Form1.ArtSoundVars through two grids: one
 * row per room (number, name, volume, source) and one row per preset plus the aux input. The Load
 * handler first appends the volume and source combo columns and then fills both grids. The
 * CellEndEdit handlers write each edited cell straight back into Form1.ArtSoundVars. Indexes 0–3
 * hold room names, 4–9 preset names and 10 the aux name; from 11 on, room i has its volume at 11 +
 * 2i and its source number at 12 + 2i. Texts are picked by Form1.SettingsVars[0].Taal, 1 or 2.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace MaxTool.ArtSound
{
    public partial class ArtConfig : UserControl
    {
        public ArtConfig()
        {
            InitializeComponent();
            // Language 1 repeats the designer texts, and any Taal value other than 1 or 2 leaves
            // them as the designer set them.
            if (Form1.SettingsVars[0].Taal == 1)
            { btnExit.Text = "Verlaten";  lblTitel.Text = "Configuratie ArtSound Audio";}
            if (Form1.SettingsVars[0].Taal == 2)
            {btnExit.Text = "Quitter"; lblTitel.Text = "Configuration Audio ArtSound";}
        }

        private void ArtSoundConfig_Load(object sender, EventArgs e)
        {
            // AddComboColumn must run before GridsVullen, which casts grid columns 2 and 3 to
            // combo columns and would throw if they were not there yet.
            AddComboColumn();
            GridsVullen();
        }
		private void AddComboColumn()
		{
			// These columns are appended after the designer's two text columns, so volume lands at
			// index 2 and source at index 3.
			comboBoxVol.Width = 100;
			comboBoxVol.Name = "Volume";
			dgvRuimte.Columns.Add(comboBoxVol);
			
			comboBoxBron.Width = 200;
			if (Form1.SettingsVars[0].Taal == 1) comboBoxBron.Name = "Bron";
			if (Form1.SettingsVars[0].Taal == 2) comboBoxBron.Name = "Source";
			dgvRuimte.Columns.Add(comboBoxBron);

			//Add an event handler to the EditingControlShowing on the dgv
			//The event will deal with comboboxes no matter what column they are in.
			dgvRuimte.EditingControlShowing +=
				new DataGridViewEditingControlShowingEventHandler(dgvRuimte_EditingControlShowing);
		}

		private void dgvRuimte_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			//If the column is of type ComboBox.
			ComboBox cb = e.Control as ComboBox;
			if (cb != null)
			{
				// The grid reuses its combo editing control between edits, so the handler is
				// removed before being added to keep it attached only once.
				cb.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
				cb.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
			}
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
        
        private void btnExit_Click(object sender, EventArgs e) 
        {
            // Disposing the control ends this view; edits were already copied into
            // Form1.ArtSoundVars as each cell finished editing, so nothing is saved here.
            this.Dispose(); 
        }
        private void GridsVullen()
        {

            DataGridViewComboBoxColumn cboVol = (DataGridViewComboBoxColumn)dgvRuimte.Columns[2];
            DataGridViewComboBoxColumn cboBron = (DataGridViewComboBoxColumn)dgvRuimte.Columns[3];
			
            if (Form1.SettingsVars[0].Taal == 1) lblRuimte.Text = "Omschrijving ruimtes";
            if (Form1.SettingsVars[0].Taal == 2) lblRuimte.Text = "Description pièces";
            // With user row adding off, this gives exactly rows 0–3, one per room.
            dgvRuimte.Rows.Add(4);

            dgvRuimte.Columns[0].HeaderText = "Nr";
            if (Form1.SettingsVars[0].Taal == 1) dgvRuimte.Columns[1].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2) dgvRuimte.Columns[1].HeaderText = "Description";

			//eerste 4 namen van de ArtConfig zijn ruimtenamen
            for (int i = 0; i < 4; i++)
            {
                dgvRuimte.Rows[i].Cells[0].Value = i + 1;
                dgvRuimte.Rows[i].Cells[1].Value = Form1.ArtSoundVars[i].Name;
            }
            cboVol.MaxDropDownItems = 24;
            cboVol.Items.Clear();
            // Volume choices are 0, 5, ... 95 (20 items) plus "-" for none; a stored volume must
            // equal one of these strings to show in the combo cell.
            for (int i = 0; i < 20; i++)
            {
                cboVol.Items.Add((i * 5).ToString());
            }
            cboVol.Items.Add("-");

			cboBron.Items.Clear();
            // Source items read "1 - name" through "7 - name", taking names from indexes 4–10, the
            // same names shown in the preset grid.
            for (int i = 0; i < 7; i++)
            {
                cboBron.Items.Add((i + 1) + " - " + Form1.ArtSoundVars[i + 4].Name);
            }
            cboBron.Items.Add("-");

            int tmp;
            for (int i = 0; i < 4; i++)
            {
                // Any failure reading the stored volume shows "-".
                try {   dgvRuimte.Rows[i].Cells[2].Value = Form1.ArtSoundVars[11 + (i * 2)].Name; }
                catch { dgvRuimte.Rows[i].Cells[2].Value = "-"; }
                
                
                try 
                {
                    // The stored source number picks its name: 3 gives "3 - " plus the name at
                    // index 6, matching the third combo item. A stored "-" fails to parse and
                    // drops to the catch, which shows "-".
                    tmp = Convert.ToInt16(Form1.ArtSoundVars[12 + (i * 2)].Name);
                    dgvRuimte[3, i].Value = tmp + " - " + Form1.ArtSoundVars[3 + tmp].Name; 
                }
                 
                catch { dgvRuimte[3, i].Value = "-"; }
            }

            if (Form1.SettingsVars[0].Taal == 1) lblPreset.Text = "Omschrijving presets"; 
            if (Form1.SettingsVars[0].Taal == 2) lblPreset.Text = "Description presets";
            dgvPreset.Rows.Add(7);
            dgvPreset.Columns[0].HeaderText = "Nr";
            if (Form1.SettingsVars[0].Taal == 1) dgvPreset.Columns[1].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2) dgvPreset.Columns[1].HeaderText = "Description";

            // Rows 0–5 are presets 1–6 from indexes 4–9, and row 6 is the aux input at index 10.
            for (int i = 0; i <6; i++)
            {
                dgvPreset.Rows[i].Cells[0].Value = "Preset " + (i + 1);
                dgvPreset.Rows[i].Cells[1].Value = Form1.ArtSoundVars[i + 4].Name;
            }
            dgvPreset.Rows[6].Cells[0].Value = "Aux input";
            dgvPreset.Rows[6].Cells[1].Value = Form1.ArtSoundVars[10].Name;

        }

        

        /// <summary>
        /// Writes the edited room cell back: column 1 to the room name at the row index, column 2
        /// to the volume slot 11 + 2·row, column 3 to the source slot 12 + 2·row.
        /// </summary>
        private void dgvRuimte_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rij = e.RowIndex;
            string str;
            switch (e.ColumnIndex)
            {
                case 1:
					try
					{
						str = dgvRuimte.Rows[rij].Cells[1].Value.ToString();
						// A single space is stored and shown as "-"; a null Value throws on
						// ToString and lands in the catch, which does the same.
						if (str == " ")
						{
							Form1.ArtSoundVars[rij].Name = "-";
							dgvRuimte.Rows[rij].Cells[1].Value = "-";
						}
						else Form1.ArtSoundVars[rij].Name = str;
					}
					catch (NullReferenceException)
					{
						Form1.ArtSoundVars[rij].Name = "-";
						dgvRuimte.Rows[rij].Cells[1].Value = "-";
					}
                    break;
                case 2:
					try
					{
						str = dgvRuimte.Rows[rij].Cells[2].Value.ToString();
						Form1.ArtSoundVars[(rij * 2) + 11].Name = str;
					}
					catch { Form1.ArtSoundVars[(rij * 2) + 11].Name = "-"; dgvRuimte.Rows[rij].Cells[2].Value = "-"; }
                    break;
                case 3:
					try
					{
						str = dgvRuimte.Rows[rij].Cells[3].Value.ToString();
						// Only the first character is kept, so "3 - name" stores "3" and "-"
						// stores "-"; this holds because source numbers run 1–7.
						Form1.ArtSoundVars[(rij * 2) + 12].Name = str.Substring(0, 1);
					}
					catch { Form1.ArtSoundVars[(rij * 2) + 12].Name = "-"; dgvRuimte.Rows[rij].Cells[3].Value = "-"; }
					
                    break;
            }
        }

        /// <summary>
        /// Column 0 is read-only, so edits come from column 1; row r is stored at index r + 4, so
        /// the aux row 6 writes index 10. A single space or a null value becomes "-".
        /// </summary>
        private void dgvPreset_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
			try
			{
				string str = dgvPreset.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				if (str == " ")
				{
					Form1.ArtSoundVars[(e.RowIndex + 4)].Name = "-";
					dgvPreset.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "-";
				}
				else Form1.ArtSoundVars[e.RowIndex + 4].Name = str;
			}
			catch (NullReferenceException)
			{
				Form1.ArtSoundVars[e.RowIndex + 4].Name = "-";
				dgvPreset.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "-";
			}
        }
		/// <summary>
		/// Having this handler attached keeps the grid from showing its default error dialog, for
		/// example when a stored volume or source string is not among the combo items.
		/// </summary>
		private void dgvRuimte_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			
		}

		private void dgvRuimte_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			
		}
		

		
    }
}
