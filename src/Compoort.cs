/*
 * Lets the user pick the serial port number kept in Form1.SettingsVars[0].Poort, with captions
 * chosen by SettingsVars[0].Taal. On load the combo box is filled with the COM names found and
 * shows the current setting. OK parses the text back into a number, stores it and closes with
 * DialogResult.OK. Cancel, or Escape through CancelButton, closes without touching the setting, so
 * the caller reads DialogResult to learn whether Poort changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace MaxTool
{
    /// <summary>
    /// Dialog for the serial port of the Max200. Only the port number is stored: SetComPort builds
    /// "COM" + Poort from it.
    /// </summary>
    public class Compoort : Form
    {
        private Label lblPoort;
        private ComboBox cmbPoort;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Nothing in this class assigns it, so it stays null and Dispose only disposes the base
        /// form.
        /// </summary>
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
            this.lblPoort = new Label();
            this.cmbPoort = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPoort
            // 
            this.lblPoort.AutoSize = true;
            this.lblPoort.Location = new Point(35, 51);
            this.lblPoort.Name = "lblPoort";
            this.lblPoort.Size = new Size(60, 13);
            this.lblPoort.TabIndex = 0;
            this.lblPoort.Text = "Com poort:";
            // 
            // cmbPoort
            // 
            this.cmbPoort.FormattingEnabled = true;
            this.cmbPoort.Location = new Point(38, 67);
            this.cmbPoort.Name = "cmbPoort";
            this.cmbPoort.Size = new Size(200, 21);
            this.cmbPoort.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(108, 141);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(194, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // Compoort
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(277, 167);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbPoort);
            this.Controls.Add(this.lblPoort);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Compoort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Com poort instellingen";
            this.Load += new EventHandler(this.Compoort_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Compoort()
        {
            // This must run before the language texts below, since the controls are null until it
            // creates them.
            InitializeComponent();
            // Taal 1 is Dutch and 2 French. Any other value keeps the designer texts.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                this.Text = "Com poort instellingen";
                lblPoort.Text = "Com poort van Max200:";
                btnCancel.Text = "Annuleren";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                this.Text = "Configuration port COM";
                lblPoort.Text = "Port COM du module Max200:";
                btnCancel.Text = "Annuler";
            }
        }

        /// <summary>
        /// The list offers the COM ports that are present; another number can be typed in.
        /// </summary>
        private void Compoort_Load(object sender, EventArgs e)
        {
            cmbPoort.Items.Clear();
            foreach (string naam in SerialPort.GetPortNames())
            {
                // The Contains check drops any name that GetPortNames reports twice, and names not
                // starting with "COM" are skipped.
                if (naam.StartsWith("COM") && !cmbPoort.Items.Contains(naam)) cmbPoort.Items.Add(naam);
            }
            // Setting Text rather than SelectedItem shows the stored port even when it is not in
            // the list, e.g. Poort 7 shows "COM7".
            cmbPoort.Text = "COM" + Form1.SettingsVars[0].Poort.ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Settings change only on OK. "COM3" and "3" both give port 3; anything else leaves the
        /// dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trim and ToUpper turn " com4 " into "COM4", and the prefix strip then leaves "4".
            string tekst = cmbPoort.Text.Trim().ToUpper();
            int poort;
            if (tekst.StartsWith("COM")) tekst = tekst.Substring(3);
            // "COMX" leaves "X", which fails TryParse; "0" or "-3" parse but fail the lower bound.
            if (!int.TryParse(tekst, out poort) || (poort < 1))
            {
                if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Port COM non valable !", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Ongeldige com poort !", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Form1.SettingsVars[0].Poort = poort;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
