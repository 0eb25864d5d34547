/*
 * Dialog for three start-up options of the tool, each stored as 0 or 1 in Form1.SettingsVars[0]:
 * open the last project, start the touch screen, and save the project automatically. The second
 * and third options depend on the first. The check handlers keep them unchecked while the project
 * option is off, and OK writes all three settings back before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTool
{
    public class Options : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbOpties1;
        private System.Windows.Forms.CheckBox chbTouch;
        private System.Windows.Forms.CheckBox chbProject;
        private System.Windows.Forms.CheckBox chbAutoSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbOpties1 = new System.Windows.Forms.GroupBox();
            this.chbAutoSave = new System.Windows.Forms.CheckBox();
            this.chbTouch = new System.Windows.Forms.CheckBox();
            this.chbProject = new System.Windows.Forms.CheckBox();
            this.grbOpties1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(194, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(108, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbOpties1
            // 
            this.grbOpties1.Controls.Add(this.chbAutoSave);
            this.grbOpties1.Controls.Add(this.chbTouch);
            this.grbOpties1.Controls.Add(this.chbProject);
            this.grbOpties1.Location = new System.Drawing.Point(12, 12);
            this.grbOpties1.Name = "grbOpties1";
            this.grbOpties1.Size = new System.Drawing.Size(253, 163);
            this.grbOpties1.TabIndex = 12;
            this.grbOpties1.TabStop = false;
            this.grbOpties1.Text = "Opties:";
            // 
            // chbAutoSave
            // 
            this.chbAutoSave.AutoSize = true;
            this.chbAutoSave.Location = new System.Drawing.Point(31, 82);
            this.chbAutoSave.Name = "chbAutoSave";
            this.chbAutoSave.Size = new System.Drawing.Size(80, 17);
            this.chbAutoSave.TabIndex = 0;
            this.chbAutoSave.Text = "checkBox1";
            this.chbAutoSave.UseVisualStyleBackColor = true;
            this.chbAutoSave.CheckedChanged += new System.EventHandler(this.chbAutoSave_CheckedChanged);
            // 
            // chbTouch
            // 
            this.chbTouch.AutoSize = true;
            this.chbTouch.Location = new System.Drawing.Point(31, 59);
            this.chbTouch.Name = "chbTouch";
            this.chbTouch.Size = new System.Drawing.Size(80, 17);
            this.chbTouch.TabIndex = 0;
            this.chbTouch.Text = "checkBox1";
            this.chbTouch.UseVisualStyleBackColor = true;
            // 
            // chbProject
            // 
            this.chbProject.AutoSize = true;
            this.chbProject.Location = new System.Drawing.Point(31, 36);
            this.chbProject.Name = "chbProject";
            this.chbProject.Size = new System.Drawing.Size(80, 17);
            this.chbProject.TabIndex = 0;
            this.chbProject.Text = "checkBox1";
            this.chbProject.UseVisualStyleBackColor = true;
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 217);
            this.Controls.Add(this.grbOpties1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.grbOpties1.ResumeLayout(false);
            this.grbOpties1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        public Options()
        {
            InitializeComponent();
            // Taal 1 and 2 replace the designer texts with Dutch or French; any other value keeps
            // the designer texts.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                this.Text = "Opties";
                grbOpties1.Text = "Opties bij opstarten Tool:";
                chbProject.Text = "Laatste project openen.";
                chbTouch.Text = "User Touch scherm starten.";
                chbAutoSave.Text = "Project automatisch bewaren.";
                btnCancel.Text = "Annuleren";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                this.Text = "Options";
                grbOpties1.Text = "Options au démarrage du programme:";
                chbProject.Text = "Ouvrir dernier projet.";
                chbTouch.Text = "Ouvrir User Touch écran.";
                chbAutoSave.Text = "Sauver projet automatiquement.";
                btnCancel.Text = "Annuler";
            }
        }

        private void Options_Load(object sender, EventArgs e)
        {
            // These two handlers are attached here, before the stored values are applied, so
            // setting Checked below already runs them. The chbAutoSave handler is hooked in
            // InitializeComponent.
            chbProject.CheckedChanged += new System.EventHandler(this.chbProject_CheckedChanged);
            chbTouch.CheckedChanged += new System.EventHandler(this.chbTouch_CheckedChanged);

            if (Form1.SettingsVars[0].StartProject == 1) chbProject.Checked = true;
            // Project is set first, so touch stays checked only when StartProject is also 1.
            if (Form1.SettingsVars[0].StartTouch == 1) chbTouch.Checked = true;
            if (Form1.SettingsVars[0].AutoSave == 1)
            {
                // When StartProject is 0, the autosave handler unchecks the box again. The stored
                // AutoSave is also reset to 0, and this holds even if the dialog is then
                // cancelled.
                chbAutoSave.Checked = true;

                if (Form1.SettingsVars[0].StartProject == 0) Form1.SettingsVars[0].AutoSave = 0;
            }
        }

        private void chbProject_CheckedChanged(object sender, System.EventArgs e)
        {
            // Turning the project option off clears both dependent options.
            if (!chbProject.Checked)
            {
                chbTouch.Checked = false;
                chbAutoSave.Checked = false;
            }
        }

        private void chbTouch_CheckedChanged(object sender, System.EventArgs e)
        {
            // Ticking touch while the project option is off is undone at once.
            if (!chbProject.Checked) chbTouch.Checked = false;
        }

        private void chbAutoSave_CheckedChanged(object sender, System.EventArgs e)
        {
            // Ticking autosave while the project option is off is undone at once.
            if (!chbProject.Checked) chbAutoSave.Checked = false;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (chbProject.Checked) Form1.SettingsVars[0].StartProject = 1; else Form1.SettingsVars[0].StartProject = 0;
            // StartTouch is 1 only when StartProject is also 1.
            if (chbTouch.Checked && chbProject.Checked) Form1.SettingsVars[0].StartTouch = 1; else Form1.SettingsVars[0].StartTouch = 0;
            if (chbAutoSave.Checked) Form1.SettingsVars[0].AutoSave = 1; else Form1.SettingsVars[0].AutoSave = 0;

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel keeps the stored settings, apart from the AutoSave reset done on load.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
