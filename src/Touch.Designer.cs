namespace MaxTool
{
    partial class Touch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Touch));
            this.lblSetup = new System.Windows.Forms.Label();
            this.panelSetupMode = new System.Windows.Forms.Panel();
            this.btnSetupKleuren = new System.Windows.Forms.Button();
            this.btnSetupKnoppen = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrSetup = new System.Windows.Forms.Timer(this.components);
            this.dbiExplorerBar = new Dbi.WinControl.ExplorerBar.dbiExplorerBar();
            this.imgListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imgListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgItemsSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgItemsLarge = new System.Windows.Forms.ImageList(this.components);
            this.dbiButton1 = new Dbi.WinControl.Button.dbiButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dbiButton2 = new Dbi.WinControl.Button.dbiButton();
            this.tmrSendCode = new System.Windows.Forms.Timer(this.components);
            this.tmrTempOpvraag = new System.Windows.Forms.Timer(this.components);
            this.panelSetupMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetup
            // 
            this.lblSetup.BackColor = System.Drawing.Color.White;
            this.lblSetup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetup.ForeColor = System.Drawing.Color.Black;
            this.lblSetup.Location = new System.Drawing.Point(417, 574);
            this.lblSetup.Name = "lblSetup";
            this.lblSetup.Size = new System.Drawing.Size(66, 22);
            this.lblSetup.TabIndex = 46;
            this.lblSetup.Text = "Setup";
            this.lblSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSetup.Visible = false;
            this.lblSetup.Click += new System.EventHandler(this.lblSetup_Click);
            // 
            // panelSetupMode
            // 
            this.panelSetupMode.BackColor = System.Drawing.Color.White;
            this.panelSetupMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSetupMode.Controls.Add(this.btnSetupKleuren);
            this.panelSetupMode.Controls.Add(this.btnSetupKnoppen);
            this.panelSetupMode.Controls.Add(this.btnExit);
            this.panelSetupMode.Controls.Add(this.label1);
            this.panelSetupMode.Location = new System.Drawing.Point(100, 559);
            this.panelSetupMode.Name = "panelSetupMode";
            this.panelSetupMode.Size = new System.Drawing.Size(700, 42);
            this.panelSetupMode.TabIndex = 47;
            this.panelSetupMode.Visible = false;
            // 
            // btnSetupKleuren
            // 
            this.btnSetupKleuren.Location = new System.Drawing.Point(171, 2);
            this.btnSetupKleuren.Name = "btnSetupKleuren";
            this.btnSetupKleuren.Size = new System.Drawing.Size(131, 37);
            this.btnSetupKleuren.TabIndex = 3;
            this.btnSetupKleuren.Text = "Kleuren";
            this.btnSetupKleuren.UseVisualStyleBackColor = true;
            this.btnSetupKleuren.Click += new System.EventHandler(this.btnSetupKleuren_Click);
            // 
            // btnSetupKnoppen
            // 
            this.btnSetupKnoppen.Location = new System.Drawing.Point(34, 2);
            this.btnSetupKnoppen.Name = "btnSetupKnoppen";
            this.btnSetupKnoppen.Size = new System.Drawing.Size(131, 37);
            this.btnSetupKnoppen.TabIndex = 2;
            this.btnSetupKnoppen.Text = "Knoppen";
            this.btnSetupKnoppen.UseVisualStyleBackColor = true;
            this.btnSetupKnoppen.Click += new System.EventHandler(this.btnSetupKnoppen_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(572, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(115, 38);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS Reference Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(366, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "SETUP mode";
            // 
            // tmrSetup
            // 
            this.tmrSetup.Tick += new System.EventHandler(this.tmrSetup_Tick);
            // 
            // dbiExplorerBar
            // 
            this.dbiExplorerBar.ArrowAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiExplorerBar.ArrowStyle = Dbi.WinControl.ExplorerBar.enumArrowStyle.asStandard;
            this.dbiExplorerBar.ArrowType = Dbi.WinControl.ExplorerBar.enumArrowType.atArrow;
            this.dbiExplorerBar.BackColor = System.Drawing.Color.White;
            this.dbiExplorerBar.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dbiExplorerBar.BorderType = Dbi.enumBorderType.bt3D;
            this.dbiExplorerBar.ControlMargin = new Dbi.WinControl.ExplorerBar.dbiExplorerBar.OffsetRect(3, 6, 3, 2);
            this.dbiExplorerBar.ControlType = Dbi.WinControl.ExplorerBar.enumControlType.ctOutlook;
            this.dbiExplorerBar.ItemBackColor = System.Drawing.SystemColors.Control;
            this.dbiExplorerBar.ItemBackColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemBackColorSelect = System.Drawing.Color.Gainsboro;
            this.dbiExplorerBar.ItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.dbiExplorerBar.ItemFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dbiExplorerBar.ItemFontOver = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dbiExplorerBar.ItemForeColor = System.Drawing.SystemColors.ControlText;
            this.dbiExplorerBar.ItemForeColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemForeColorSelect = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemHeightOffset = 7;
            this.dbiExplorerBar.ItemImageOffset = new System.Drawing.Point(2, 0);
            this.dbiExplorerBar.ItemIndent = 4;
            this.dbiExplorerBar.ItemTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dbiExplorerBar.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dbiExplorerBar.ListBackColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ListBackColorOverTo = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ListBackColorSelect = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(217)))), ((int)(((byte)(170)))));
            this.dbiExplorerBar.ListBackColorSelectTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.dbiExplorerBar.ListBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.dbiExplorerBar.ListBorderColor = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ListBorderType = Dbi.enumBorderType.bt3D;
            this.dbiExplorerBar.ListFillType = Dbi.enumFillType.ftVertCenter;
            this.dbiExplorerBar.ListFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dbiExplorerBar.ListFontOver = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dbiExplorerBar.ListForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.dbiExplorerBar.ListForeColorOver = System.Drawing.Color.Black;
            this.dbiExplorerBar.ListForeColorSelect = System.Drawing.Color.Black;
            this.dbiExplorerBar.ListHeight = 28;
            this.dbiExplorerBar.ListImageOffset = new System.Drawing.Point(2, 0);
            this.dbiExplorerBar.ListMargin = 1;
            this.dbiExplorerBar.ListOutline = false;
            this.dbiExplorerBar.ListOutlineColor = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ListRightNotch = 0;
            this.dbiExplorerBar.ListShadowLine = true;
            this.dbiExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.dbiExplorerBar.MaskColor = System.Drawing.Color.Empty;
            this.dbiExplorerBar.Name = "dbiExplorerBar";
            this.dbiExplorerBar.NavButtonBackColor = System.Drawing.SystemColors.ButtonFace;
            this.dbiExplorerBar.NavButtonBorderColor = System.Drawing.SystemColors.ControlDark;
            this.dbiExplorerBar.NavButtonBorderType = Dbi.enumBorderType.bt3DLowered;
            this.dbiExplorerBar.NavButtonSize = 17;
            this.dbiExplorerBar.ScrollSpeed = 6;
            this.dbiExplorerBar.Size = new System.Drawing.Size(100, 600);
            this.dbiExplorerBar.SplitterBackColor = System.Drawing.Color.White;
            this.dbiExplorerBar.SplitterBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.dbiExplorerBar.SplitterFillType = Dbi.enumFillType.ftBottomUp;
            this.dbiExplorerBar.TabIndex = 48;
            // 
            // imgListLarge
            // 
            this.imgListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListLarge.ImageStream")));
            this.imgListLarge.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgListLarge.Images.SetKeyName(0, "contacts.ico");
            this.imgListLarge.Images.SetKeyName(1, "toolbox.ico");
            this.imgListLarge.Images.SetKeyName(2, "FolderLarge.BMP");
            // 
            // imgListSmall
            // 
            this.imgListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSmall.ImageStream")));
            this.imgListSmall.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgListSmall.Images.SetKeyName(0, "ItemsSmall.BMP");
            this.imgListSmall.Images.SetKeyName(1, "ToolSmall.BMP");
            this.imgListSmall.Images.SetKeyName(2, "FolderSmall.bmp");
            // 
            // imgItemsSmall
            // 
            this.imgItemsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgItemsSmall.ImageStream")));
            this.imgItemsSmall.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgItemsSmall.Images.SetKeyName(0, "");
            this.imgItemsSmall.Images.SetKeyName(1, "");
            this.imgItemsSmall.Images.SetKeyName(2, "");
            this.imgItemsSmall.Images.SetKeyName(3, "");
            this.imgItemsSmall.Images.SetKeyName(4, "");
            this.imgItemsSmall.Images.SetKeyName(5, "tb_Button.bmp");
            this.imgItemsSmall.Images.SetKeyName(6, "tb_Check.bmp");
            this.imgItemsSmall.Images.SetKeyName(7, "tb_CheckList.bmp");
            this.imgItemsSmall.Images.SetKeyName(8, "tb_Combo.bmp");
            this.imgItemsSmall.Images.SetKeyName(9, "tb_DateTime.bmp");
            this.imgItemsSmall.Images.SetKeyName(10, "DisplaySmall.bmp");
            this.imgItemsSmall.Images.SetKeyName(11, "UpdateSmall.BMP");
            // 
            // imgItemsLarge
            // 
            this.imgItemsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgItemsLarge.ImageStream")));
            this.imgItemsLarge.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgItemsLarge.Images.SetKeyName(0, "Calendar32.bmp");
            this.imgItemsLarge.Images.SetKeyName(1, "Contacts32.bmp");
            this.imgItemsLarge.Images.SetKeyName(2, "Mail32.bmp");
            this.imgItemsLarge.Images.SetKeyName(3, "Tasks32.bmp");
            this.imgItemsLarge.Images.SetKeyName(4, "Items32.bmp");
            this.imgItemsLarge.Images.SetKeyName(5, "tb_ButtonLarge.bmp");
            this.imgItemsLarge.Images.SetKeyName(6, "tb_CheckLarge.bmp");
            this.imgItemsLarge.Images.SetKeyName(7, "tb_CheckListLarge.bmp");
            this.imgItemsLarge.Images.SetKeyName(8, "tb_ComboLarge.bmp");
            this.imgItemsLarge.Images.SetKeyName(9, "tb_DateTimeLarge.bmp");
            this.imgItemsLarge.Images.SetKeyName(10, "DisplayLarge.bmp");
            this.imgItemsLarge.Images.SetKeyName(11, "UpdateLarge.BMP");
            this.imgItemsLarge.Images.SetKeyName(12, "400_F_3298201_zD6y89Jx79oK7z1fpz9oTlvaktYrWp.jpg");
            this.imgItemsLarge.Images.SetKeyName(13, "SmurfHouse-Exterior.ico");
            this.imgItemsLarge.Images.SetKeyName(14, "clock.ico");
            // 
            // dbiButton1
            // 
            this.dbiButton1.BackColor = System.Drawing.Color.Khaki;
            this.dbiButton1.BackColorDown = System.Drawing.Color.Empty;
            this.dbiButton1.BackColorFrom = System.Drawing.Color.Empty;
            this.dbiButton1.BackColorOver = System.Drawing.Color.Empty;
            this.dbiButton1.BackColorTo = System.Drawing.Color.DarkSeaGreen;
            this.dbiButton1.BackFillType = Dbi.enumFillType.ftTopLeftDiag;
            this.dbiButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dbiButton1.FocusBackColor = System.Drawing.Color.Empty;
            this.dbiButton1.FocusForeColor = System.Drawing.Color.Empty;
            this.dbiButton1.ForeColorOver = System.Drawing.Color.Empty;
            this.dbiButton1.Location = new System.Drawing.Point(339, 31);
            this.dbiButton1.Name = "dbiButton1";
            this.dbiButton1.Size = new System.Drawing.Size(285, 115);
            this.dbiButton1.SoundClick = "";
            this.dbiButton1.SoundOver = "";
            this.dbiButton1.TabIndex = 50;
            this.dbiButton1.Text = "dbiButton1";
            this.dbiButton1.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(252, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 30);
            this.label2.TabIndex = 53;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // dbiButton2
            // 
            this.dbiButton2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.dbiButton2.BackColorDown = System.Drawing.Color.Empty;
            this.dbiButton2.BackColorFrom = System.Drawing.Color.Empty;
            this.dbiButton2.BackColorOver = System.Drawing.Color.Empty;
            this.dbiButton2.BackColorTo = System.Drawing.Color.Khaki;
            this.dbiButton2.BackFillType = Dbi.enumFillType.ftTopLeftDiag;
            this.dbiButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dbiButton2.FocusBackColor = System.Drawing.Color.Empty;
            this.dbiButton2.FocusForeColor = System.Drawing.Color.Empty;
            this.dbiButton2.ForeColorOver = System.Drawing.Color.Empty;
            this.dbiButton2.Location = new System.Drawing.Point(135, 116);
            this.dbiButton2.Name = "dbiButton2";
            this.dbiButton2.Size = new System.Drawing.Size(111, 30);
            this.dbiButton2.SoundClick = "";
            this.dbiButton2.SoundOver = "";
            this.dbiButton2.TabIndex = 56;
            this.dbiButton2.Text = "dbiButton2";
            this.dbiButton2.Visible = false;
            // 
            // tmrSendCode
            // 
            this.tmrSendCode.Interval = 1000;
            this.tmrSendCode.Tick += new System.EventHandler(this.tmrSendCode_Tick);
            // 
            // tmrTempOpvraag
            // 
            this.tmrTempOpvraag.Interval = 500;
            this.tmrTempOpvraag.Tick += new System.EventHandler(this.tmrTempOpvraag_Tick);
            // 
            // Touch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.dbiButton2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dbiButton1);
            this.Controls.Add(this.dbiExplorerBar);
            this.Controls.Add(this.panelSetupMode);
            this.Controls.Add(this.lblSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Touch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Touch";
            this.Load += new System.EventHandler(this.Touch_Load);
            this.panelSetupMode.ResumeLayout(false);
            this.panelSetupMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblSetup;
        private System.Windows.Forms.Panel panelSetupMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Timer tmrSetup;
        internal Dbi.WinControl.ExplorerBar.dbiExplorerBar dbiExplorerBar;
        internal System.Windows.Forms.ImageList imgListLarge;
        internal System.Windows.Forms.ImageList imgListSmall;
        internal System.Windows.Forms.ImageList imgItemsSmall;
        internal System.Windows.Forms.ImageList imgItemsLarge;
        private System.Windows.Forms.Button btnSetupKleuren;
        private System.Windows.Forms.Button btnSetupKnoppen;
        private Dbi.WinControl.Button.dbiButton dbiButton1;
        private System.Windows.Forms.Label label2;
        private Dbi.WinControl.Button.dbiButton dbiButton2;
        private System.Windows.Forms.Timer tmrSendCode;
        private System.Windows.Forms.Timer tmrTempOpvraag;
    }
}
