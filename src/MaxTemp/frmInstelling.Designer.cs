namespace MaxTool.MaxTemp
{
    partial class frmInstelling
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label[] Lbl = new System.Windows.Forms.Label[6];
        private System.Windows.Forms.DateTimePicker[] Num1 = new System.Windows.Forms.DateTimePicker[6];
        private System.Windows.Forms.DateTimePicker[] Num2 = new System.Windows.Forms.DateTimePicker[6];
        private System.Windows.Forms.ComboBox[] Cmb = new System.Windows.Forms.ComboBox[6];
        private System.Windows.Forms.RadioButton[] Rb= new System.Windows.Forms.RadioButton[7];
        private System.Windows.Forms.CheckBox[] Ch= new System.Windows.Forms.CheckBox[7];
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblInst;
        private System.Windows.Forms.CheckedListBox chlbCopy;
        private System.Windows.Forms.Label lblDagen;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.Panel panInst;
        private System.Windows.Forms.Panel panDagen;
        private System.Windows.Forms.ProgressBar barCopy;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Timer timer1;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.lblInst = new System.Windows.Forms.Label();
            this.chlbCopy = new System.Windows.Forms.CheckedListBox();
            this.lblDagen = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.Label();
            this.panInst = new System.Windows.Forms.Panel();
            this.panDagen = new System.Windows.Forms.Panel();
            this.barCopy = new System.Windows.Forms.ProgressBar();
            this.btnCopy = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(367, 373);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 21);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Verlaten";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.PowderBlue;
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(3, 9);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(445, 20);
            this.lblTitel.TabIndex = 64;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInst
            // 
            this.lblInst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblInst.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInst.Location = new System.Drawing.Point(154, 46);
            this.lblInst.Name = "lblInst";
            this.lblInst.Size = new System.Drawing.Size(294, 20);
            this.lblInst.TabIndex = 65;
            this.lblInst.Text = "lblInst";
            this.lblInst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chlbCopy
            // 
            this.chlbCopy.CheckOnClick = true;
            this.chlbCopy.FormattingEnabled = true;
            this.chlbCopy.Location = new System.Drawing.Point(3, 285);
            this.chlbCopy.Name = "chlbCopy";
            this.chlbCopy.Size = new System.Drawing.Size(145, 79);
            this.chlbCopy.TabIndex = 66;
            // 
            // lblDagen
            // 
            this.lblDagen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblDagen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDagen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDagen.Location = new System.Drawing.Point(3, 46);
            this.lblDagen.Name = "lblDagen";
            this.lblDagen.Size = new System.Drawing.Size(145, 20);
            this.lblDagen.TabIndex = 65;
            this.lblDagen.Text = "lblDagen";
            this.lblDagen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(2, 270);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(41, 13);
            this.lblCopy.TabIndex = 67;
            this.lblCopy.Text = "lblCopy";
            // 
            // panInst
            // 
            this.panInst.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panInst.Location = new System.Drawing.Point(154, 64);
            this.panInst.Name = "panInst";
            this.panInst.Size = new System.Drawing.Size(294, 203);
            this.panInst.TabIndex = 69;
            // 
            // panDagen
            // 
            this.panDagen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panDagen.Location = new System.Drawing.Point(4, 64);
            this.panDagen.Name = "panDagen";
            this.panDagen.Size = new System.Drawing.Size(144, 203);
            this.panDagen.TabIndex = 70;
            // 
            // barCopy
            // 
            this.barCopy.Location = new System.Drawing.Point(4, 374);
            this.barCopy.Name = "barCopy";
            this.barCopy.Size = new System.Drawing.Size(144, 19);
            this.barCopy.Step = 1;
            this.barCopy.TabIndex = 71;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(153, 373);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(64, 20);
            this.btnCopy.TabIndex = 72;
            this.btnCopy.Text = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmInstelling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 400);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.barCopy);
            this.Controls.Add(this.panDagen);
            this.Controls.Add(this.panInst);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.chlbCopy);
            this.Controls.Add(this.lblDagen);
            this.Controls.Add(this.lblInst);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstelling";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmInstelling";
            this.Load += new System.EventHandler(this.frmInstelling_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
