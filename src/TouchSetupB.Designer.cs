namespace MaxTool {
    using System;
    
    
    partial class TouchSetupB {
        
        private System.ComponentModel.IContainer components = null;

        private global::System.Windows.Forms.Panel panel1;

        internal global::Dbi.WinControl.Button.dbiButton dbiButton;

        private global::System.Windows.Forms.Label labelForeColor;

        private global::System.Windows.Forms.Label labelForeColorOver;

        internal global::System.Windows.Forms.Label colorButForeColorOver;

        internal global::System.Windows.Forms.Label colorButForeColor;

        private global::System.Windows.Forms.GroupBox grbGlobal;

        private global::System.Windows.Forms.Label labelBackColorForm;

        internal global::System.Windows.Forms.Label colorFormBackColor;

        private global::System.Windows.Forms.CheckBox chbButVisible;

        private global::System.Windows.Forms.Label label11;

        private global::System.Windows.Forms.Button btnOK;

        private global::System.Windows.Forms.Button btnCancel;

        internal global::System.Windows.Forms.GroupBox grbButtons;

        private global::System.Windows.Forms.Label labelTextBold;

        private global::System.Windows.Forms.ComboBox cmbButTextSize;

        private global::System.Windows.Forms.Label labelTextSize;

        private global::System.Windows.Forms.CheckBox chbButTextBold;

        internal global::System.Windows.Forms.Label Label17;

        internal global::System.Windows.Forms.Label Label18;

        internal global::System.Windows.Forms.ComboBox cmbButPicPosition;

        internal global::System.Windows.Forms.ComboBox cmbButTextPosition;

        internal global::System.Windows.Forms.Label colorButBorderColor;

        internal global::System.Windows.Forms.ComboBox cmbButBackFillType;

        internal global::System.Windows.Forms.Label colorButBackColorDown;

        internal global::System.Windows.Forms.Label colorButBackColorTo;

        internal global::System.Windows.Forms.Label colorButBackColor;

        internal global::System.Windows.Forms.Label LabelBorderColor;

        internal global::System.Windows.Forms.Label LabelBackColor;

        internal global::System.Windows.Forms.Label LabelBackColorDown;

        internal global::System.Windows.Forms.Label LabelBackColorTo;

        internal global::System.Windows.Forms.Label LabelFillType;

        internal global::Dbi.WinControl.ExplorerBar.dbiExplorerBar dbiExplorerBar;

        internal global::System.Windows.Forms.ImageList imgItemsLarge;

        internal global::System.Windows.Forms.ImageList imgListSmall;

        internal global::System.Windows.Forms.ImageList imgItemsSmall;

        internal global::System.Windows.Forms.ImageList imgListLarge;

        private global::System.Windows.Forms.GroupBox grbBar;

        private global::System.Windows.Forms.Label colorBarListBackColorSelectTo;

        private global::System.Windows.Forms.Label colorBarListBackColorSelect;

        private global::System.Windows.Forms.Label label14;

        private global::System.Windows.Forms.Label label13;

        private global::System.Windows.Forms.ComboBox cmbBarListBackFillType;

        private global::System.Windows.Forms.Label colorBarListBackColorTo;

        private global::System.Windows.Forms.Label colorBarListBackColor;

        private global::System.Windows.Forms.Label label10;

        private global::System.Windows.Forms.Label label9;

        private global::System.Windows.Forms.Label label8;

        private global::System.Windows.Forms.ComboBox cmbBarItemBackFillType;

        private global::System.Windows.Forms.Label label7;

        private global::System.Windows.Forms.Label colorBarItemBackColorTo;

        private global::System.Windows.Forms.Label label6;

        private global::System.Windows.Forms.Label colorBarItemBorderColorSelect;

        private global::System.Windows.Forms.Label colorBarBorderColor;

        private global::System.Windows.Forms.Label colorBarItemBackColorSelect;

        private global::System.Windows.Forms.Label colorBarItemBackColor;

        private global::System.Windows.Forms.ComboBox cmbBarItemBorderTypeSelect;

        private global::System.Windows.Forms.Label label5;

        private global::System.Windows.Forms.Label label4;

        private global::System.Windows.Forms.Label label3;

        private global::System.Windows.Forms.Label label2;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.ComboBox cmbBarBackFillType;

        private global::System.Windows.Forms.Label colorBarBackColorTo;

        private global::System.Windows.Forms.Label colorBarBackColor;

        private global::System.Windows.Forms.Label lblBarBackColorTo;

        private global::System.Windows.Forms.Label lblBarBackColor;

        private global::System.Windows.Forms.Label lblBarFillType;
        
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchSetupB));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dbiButton = new Dbi.WinControl.Button.dbiButton();
            this.labelForeColor = new System.Windows.Forms.Label();
            this.labelForeColorOver = new System.Windows.Forms.Label();
            this.colorButForeColorOver = new System.Windows.Forms.Label();
            this.colorButForeColor = new System.Windows.Forms.Label();
            this.grbGlobal = new System.Windows.Forms.GroupBox();
            this.chbButVisible = new System.Windows.Forms.CheckBox();
            this.labelBackColorForm = new System.Windows.Forms.Label();
            this.colorFormBackColor = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbButtons = new System.Windows.Forms.GroupBox();
            this.labelTextBold = new System.Windows.Forms.Label();
            this.cmbButTextSize = new System.Windows.Forms.ComboBox();
            this.labelTextSize = new System.Windows.Forms.Label();
            this.chbButTextBold = new System.Windows.Forms.CheckBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.cmbButPicPosition = new System.Windows.Forms.ComboBox();
            this.cmbButTextPosition = new System.Windows.Forms.ComboBox();
            this.colorButBorderColor = new System.Windows.Forms.Label();
            this.cmbButBackFillType = new System.Windows.Forms.ComboBox();
            this.colorButBackColorDown = new System.Windows.Forms.Label();
            this.colorButBackColorTo = new System.Windows.Forms.Label();
            this.colorButBackColor = new System.Windows.Forms.Label();
            this.LabelBorderColor = new System.Windows.Forms.Label();
            this.LabelBackColor = new System.Windows.Forms.Label();
            this.LabelBackColorDown = new System.Windows.Forms.Label();
            this.LabelBackColorTo = new System.Windows.Forms.Label();
            this.LabelFillType = new System.Windows.Forms.Label();
            this.dbiExplorerBar = new Dbi.WinControl.ExplorerBar.dbiExplorerBar();
            this.imgItemsLarge = new System.Windows.Forms.ImageList(this.components);
            this.imgListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgItemsSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgListLarge = new System.Windows.Forms.ImageList(this.components);
            this.grbBar = new System.Windows.Forms.GroupBox();
            this.colorBarListBackColorSelectTo = new System.Windows.Forms.Label();
            this.colorBarListBackColorSelect = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbBarListBackFillType = new System.Windows.Forms.ComboBox();
            this.colorBarListBackColorTo = new System.Windows.Forms.Label();
            this.colorBarListBackColor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbBarItemBackFillType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.colorBarItemBackColorTo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.colorBarItemBorderColorSelect = new System.Windows.Forms.Label();
            this.colorBarBorderColor = new System.Windows.Forms.Label();
            this.colorBarItemBackColorSelect = new System.Windows.Forms.Label();
            this.colorBarItemBackColor = new System.Windows.Forms.Label();
            this.cmbBarItemBorderTypeSelect = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBarBackFillType = new System.Windows.Forms.ComboBox();
            this.colorBarBackColorTo = new System.Windows.Forms.Label();
            this.colorBarBackColor = new System.Windows.Forms.Label();
            this.lblBarBackColorTo = new System.Windows.Forms.Label();
            this.lblBarBackColor = new System.Windows.Forms.Label();
            this.lblBarFillType = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grbGlobal.SuspendLayout();
            this.grbButtons.SuspendLayout();
            this.grbBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dbiButton);
            this.panel1.Location = new System.Drawing.Point(386, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 190);
            this.panel1.TabIndex = 45;
            // 
            // dbiButton
            // 
            this.dbiButton.BackColorDown = System.Drawing.Color.Empty;
            this.dbiButton.BackColorFrom = System.Drawing.Color.Empty;
            this.dbiButton.BackColorOver = System.Drawing.Color.Empty;
            this.dbiButton.BorderDown = Dbi.enumBorderType.RoundedEdge;
            this.dbiButton.BorderType = Dbi.enumBorderType.RoundedEdge;
            this.dbiButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dbiButton.FlatStyle = Dbi.WinControl.Button.enumFlatStyle.Flat;
            this.dbiButton.FocusBackColor = System.Drawing.Color.Empty;
            this.dbiButton.FocusForeColor = System.Drawing.Color.Empty;
            this.dbiButton.Font = new System.Drawing.Font("Lucida Sans", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiButton.ForeColorOver = System.Drawing.Color.Empty;
            this.dbiButton.Location = new System.Drawing.Point(21, 48);
            this.dbiButton.MaskColor = System.Drawing.Color.White;
            this.dbiButton.Name = "dbiButton";
            this.dbiButton.OverColor = System.Drawing.Color.Empty;
            this.dbiButton.PicPosition = System.Drawing.ContentAlignment.TopCenter;
            this.dbiButton.Picture = ((System.Drawing.Image)(resources.GetObject("dbiButton.Picture")));
            this.dbiButton.Size = new System.Drawing.Size(205, 95);
            this.dbiButton.SoundClick = "";
            this.dbiButton.SoundOver = "";
            this.dbiButton.TabIndex = 45;
            this.dbiButton.Text = "Tekst";
            this.dbiButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelForeColor
            // 
            this.labelForeColor.AutoSize = true;
            this.labelForeColor.Location = new System.Drawing.Point(18, 168);
            this.labelForeColor.Name = "labelForeColor";
            this.labelForeColor.Size = new System.Drawing.Size(58, 13);
            this.labelForeColor.TabIndex = 51;
            this.labelForeColor.Text = "Fore Color:";
            // 
            // labelForeColorOver
            // 
            this.labelForeColorOver.AutoSize = true;
            this.labelForeColorOver.Location = new System.Drawing.Point(18, 191);
            this.labelForeColorOver.Name = "labelForeColorOver";
            this.labelForeColorOver.Size = new System.Drawing.Size(84, 13);
            this.labelForeColorOver.TabIndex = 52;
            this.labelForeColorOver.Text = "Fore Color Over:";
            // 
            // colorButForeColorOver
            // 
            this.colorButForeColorOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButForeColorOver.Location = new System.Drawing.Point(177, 184);
            this.colorButForeColorOver.Name = "colorButForeColorOver";
            this.colorButForeColorOver.Size = new System.Drawing.Size(60, 20);
            this.colorButForeColorOver.TabIndex = 17;
            this.colorButForeColorOver.Click += new System.EventHandler(this.colorButForeColorOver_Click);
            // 
            // colorButForeColor
            // 
            this.colorButForeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButForeColor.Location = new System.Drawing.Point(177, 161);
            this.colorButForeColor.Name = "colorButForeColor";
            this.colorButForeColor.Size = new System.Drawing.Size(60, 20);
            this.colorButForeColor.TabIndex = 17;
            this.colorButForeColor.Click += new System.EventHandler(this.colorButForeColor_Click);
            // 
            // grbGlobal
            // 
            this.grbGlobal.Controls.Add(this.chbButVisible);
            this.grbGlobal.Controls.Add(this.labelBackColorForm);
            this.grbGlobal.Controls.Add(this.colorFormBackColor);
            this.grbGlobal.Controls.Add(this.label11);
            this.grbGlobal.Location = new System.Drawing.Point(118, 457);
            this.grbGlobal.Name = "grbGlobal";
            this.grbGlobal.Size = new System.Drawing.Size(253, 89);
            this.grbGlobal.TabIndex = 63;
            this.grbGlobal.TabStop = false;
            this.grbGlobal.Text = "Algemeen:";
            // 
            // chbButVisible
            // 
            this.chbButVisible.AutoSize = true;
            this.chbButVisible.Location = new System.Drawing.Point(178, 56);
            this.chbButVisible.Name = "chbButVisible";
            this.chbButVisible.Size = new System.Drawing.Size(15, 14);
            this.chbButVisible.TabIndex = 77;
            this.chbButVisible.UseVisualStyleBackColor = true;
            // 
            // labelBackColorForm
            // 
            this.labelBackColorForm.AutoSize = true;
            this.labelBackColorForm.Location = new System.Drawing.Point(21, 32);
            this.labelBackColorForm.Name = "labelBackColorForm";
            this.labelBackColorForm.Size = new System.Drawing.Size(58, 13);
            this.labelBackColorForm.TabIndex = 0;
            this.labelBackColorForm.Text = "Backcolor:";
            // 
            // colorFormBackColor
            // 
            this.colorFormBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorFormBackColor.Location = new System.Drawing.Point(178, 25);
            this.colorFormBackColor.Name = "colorFormBackColor";
            this.colorFormBackColor.Size = new System.Drawing.Size(60, 20);
            this.colorFormBackColor.TabIndex = 17;
            this.colorFormBackColor.Click += new System.EventHandler(this.colorFormBackColor_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 13);
            this.label11.TabIndex = 76;
            this.label11.Text = "Empty Buttons Visible";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(473, 552);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 65;
            this.btnOK.Text = "Bewaren";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(559, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 64;
            this.btnCancel.Text = "Verlaten";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbButtons
            // 
            this.grbButtons.Controls.Add(this.labelTextBold);
            this.grbButtons.Controls.Add(this.cmbButTextSize);
            this.grbButtons.Controls.Add(this.labelTextSize);
            this.grbButtons.Controls.Add(this.chbButTextBold);
            this.grbButtons.Controls.Add(this.Label17);
            this.grbButtons.Controls.Add(this.Label18);
            this.grbButtons.Controls.Add(this.labelForeColor);
            this.grbButtons.Controls.Add(this.cmbButPicPosition);
            this.grbButtons.Controls.Add(this.labelForeColorOver);
            this.grbButtons.Controls.Add(this.cmbButTextPosition);
            this.grbButtons.Controls.Add(this.colorButBorderColor);
            this.grbButtons.Controls.Add(this.cmbButBackFillType);
            this.grbButtons.Controls.Add(this.colorButBackColorDown);
            this.grbButtons.Controls.Add(this.colorButBackColorTo);
            this.grbButtons.Controls.Add(this.colorButForeColorOver);
            this.grbButtons.Controls.Add(this.colorButBackColor);
            this.grbButtons.Controls.Add(this.colorButForeColor);
            this.grbButtons.Controls.Add(this.LabelBorderColor);
            this.grbButtons.Controls.Add(this.LabelBackColor);
            this.grbButtons.Controls.Add(this.LabelBackColorDown);
            this.grbButtons.Controls.Add(this.LabelBackColorTo);
            this.grbButtons.Controls.Add(this.LabelFillType);
            this.grbButtons.Location = new System.Drawing.Point(386, 208);
            this.grbButtons.Name = "grbButtons";
            this.grbButtons.Size = new System.Drawing.Size(253, 338);
            this.grbButtons.TabIndex = 67;
            this.grbButtons.TabStop = false;
            this.grbButtons.Text = "Knoppen:";
            // 
            // labelTextBold
            // 
            this.labelTextBold.AutoSize = true;
            this.labelTextBold.Location = new System.Drawing.Point(18, 270);
            this.labelTextBold.Name = "labelTextBold";
            this.labelTextBold.Size = new System.Drawing.Size(55, 13);
            this.labelTextBold.TabIndex = 75;
            this.labelTextBold.Text = "Text Bold:";
            // 
            // cmbButTextSize
            // 
            this.cmbButTextSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbButTextSize.FormattingEnabled = true;
            this.cmbButTextSize.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.cmbButTextSize.Location = new System.Drawing.Point(137, 285);
            this.cmbButTextSize.MaxDropDownItems = 24;
            this.cmbButTextSize.Name = "cmbButTextSize";
            this.cmbButTextSize.Size = new System.Drawing.Size(94, 21);
            this.cmbButTextSize.TabIndex = 74;
            this.cmbButTextSize.SelectedIndexChanged += new System.EventHandler(this.cmbButTextSize_SelectedIndexChanged);
            // 
            // labelTextSize
            // 
            this.labelTextSize.AutoSize = true;
            this.labelTextSize.Location = new System.Drawing.Point(18, 293);
            this.labelTextSize.Name = "labelTextSize";
            this.labelTextSize.Size = new System.Drawing.Size(54, 13);
            this.labelTextSize.TabIndex = 73;
            this.labelTextSize.Text = "Text Size:";
            // 
            // chbButTextBold
            // 
            this.chbButTextBold.AutoSize = true;
            this.chbButTextBold.Location = new System.Drawing.Point(137, 269);
            this.chbButTextBold.Name = "chbButTextBold";
            this.chbButTextBold.Size = new System.Drawing.Size(15, 14);
            this.chbButTextBold.TabIndex = 72;
            this.chbButTextBold.UseVisualStyleBackColor = true;
            this.chbButTextBold.CheckedChanged += new System.EventHandler(this.chbButTextBold_CheckedChanged);
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(18, 226);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(83, 13);
            this.Label17.TabIndex = 71;
            this.Label17.Text = "Picture Position:";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(18, 249);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(71, 13);
            this.Label18.TabIndex = 70;
            this.Label18.Text = "Text Position:";
            // 
            // cmbButPicPosition
            // 
            this.cmbButPicPosition.FormattingEnabled = true;
            this.cmbButPicPosition.Items.AddRange(new object[] {
            "BottomCenter",
            "BottomLeft",
            "BottomRight",
            "MiddleCenter",
            "MiddleLeft",
            "MiddleRight",
            "TopCenter",
            "TopLeft",
            "TopRight"});
            this.cmbButPicPosition.Location = new System.Drawing.Point(135, 218);
            this.cmbButPicPosition.MaxDropDownItems = 24;
            this.cmbButPicPosition.Name = "cmbButPicPosition";
            this.cmbButPicPosition.Size = new System.Drawing.Size(102, 21);
            this.cmbButPicPosition.TabIndex = 69;
            this.cmbButPicPosition.Text = "TopCenter";
            this.cmbButPicPosition.SelectedIndexChanged += new System.EventHandler(this.cmbButPicPosition_SelectedIndexChanged);
            // 
            // cmbButTextPosition
            // 
            this.cmbButTextPosition.FormattingEnabled = true;
            this.cmbButTextPosition.Items.AddRange(new object[] {
            "BottomCenter",
            "BottomLeft",
            "BottomRight",
            "MiddleCenter",
            "MiddleLeft",
            "MiddleRight",
            "TopCenter",
            "TopLeft",
            "TopRight"});
            this.cmbButTextPosition.Location = new System.Drawing.Point(137, 241);
            this.cmbButTextPosition.MaxDropDownItems = 24;
            this.cmbButTextPosition.Name = "cmbButTextPosition";
            this.cmbButTextPosition.Size = new System.Drawing.Size(102, 21);
            this.cmbButTextPosition.TabIndex = 68;
            this.cmbButTextPosition.Text = "BottomCenter";
            this.cmbButTextPosition.SelectedIndexChanged += new System.EventHandler(this.cmbButTextPosition_SelectedIndexChanged);
            // 
            // colorButBorderColor
            // 
            this.colorButBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButBorderColor.Location = new System.Drawing.Point(177, 103);
            this.colorButBorderColor.Name = "colorButBorderColor";
            this.colorButBorderColor.Size = new System.Drawing.Size(60, 20);
            this.colorButBorderColor.TabIndex = 20;
            this.colorButBorderColor.Click += new System.EventHandler(this.colorButBorderColor_Click);
            // 
            // cmbButBackFillType
            // 
            this.cmbButBackFillType.FormattingEnabled = true;
            this.cmbButBackFillType.Items.AddRange(new object[] {
            "Solid",
            "Horizontal",
            "Vertical ",
            "Diagonal",
            "Reverse Diagonal",
            "Horizontal Bump",
            "Vertical Bump",
            "Diamond",
            "Pyramid",
            "Circle",
            "Ellipse"});
            this.cmbButBackFillType.Location = new System.Drawing.Point(137, 70);
            this.cmbButBackFillType.MaxDropDownItems = 24;
            this.cmbButBackFillType.Name = "cmbButBackFillType";
            this.cmbButBackFillType.Size = new System.Drawing.Size(100, 21);
            this.cmbButBackFillType.TabIndex = 21;
            this.cmbButBackFillType.SelectedIndexChanged += new System.EventHandler(this.cmbButBackFillType_SelectedIndexChanged);
            // 
            // colorButBackColorDown
            // 
            this.colorButBackColorDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButBackColorDown.Location = new System.Drawing.Point(177, 128);
            this.colorButBackColorDown.Name = "colorButBackColorDown";
            this.colorButBackColorDown.Size = new System.Drawing.Size(60, 20);
            this.colorButBackColorDown.TabIndex = 20;
            this.colorButBackColorDown.Click += new System.EventHandler(this.colorButBackColorDown_Click);
            // 
            // colorButBackColorTo
            // 
            this.colorButBackColorTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButBackColorTo.Location = new System.Drawing.Point(177, 47);
            this.colorButBackColorTo.Name = "colorButBackColorTo";
            this.colorButBackColorTo.Size = new System.Drawing.Size(60, 20);
            this.colorButBackColorTo.TabIndex = 18;
            this.colorButBackColorTo.Click += new System.EventHandler(this.colorButBackColorTo_Click);
            // 
            // colorButBackColor
            // 
            this.colorButBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorButBackColor.Location = new System.Drawing.Point(177, 24);
            this.colorButBackColor.Name = "colorButBackColor";
            this.colorButBackColor.Size = new System.Drawing.Size(60, 20);
            this.colorButBackColor.TabIndex = 17;
            this.colorButBackColor.Click += new System.EventHandler(this.colorButBackColor_Click);
            // 
            // LabelBorderColor
            // 
            this.LabelBorderColor.AutoSize = true;
            this.LabelBorderColor.Location = new System.Drawing.Point(18, 110);
            this.LabelBorderColor.Name = "LabelBorderColor";
            this.LabelBorderColor.Size = new System.Drawing.Size(68, 13);
            this.LabelBorderColor.TabIndex = 3;
            this.LabelBorderColor.Text = "Border Color:";
            // 
            // LabelBackColor
            // 
            this.LabelBackColor.AutoSize = true;
            this.LabelBackColor.Location = new System.Drawing.Point(18, 31);
            this.LabelBackColor.Name = "LabelBackColor";
            this.LabelBackColor.Size = new System.Drawing.Size(62, 13);
            this.LabelBackColor.TabIndex = 16;
            this.LabelBackColor.Text = "Back Color:";
            // 
            // LabelBackColorDown
            // 
            this.LabelBackColorDown.AutoSize = true;
            this.LabelBackColorDown.Location = new System.Drawing.Point(18, 135);
            this.LabelBackColorDown.Name = "LabelBackColorDown";
            this.LabelBackColorDown.Size = new System.Drawing.Size(93, 13);
            this.LabelBackColorDown.TabIndex = 15;
            this.LabelBackColorDown.Text = "Back Color Down:";
            // 
            // LabelBackColorTo
            // 
            this.LabelBackColorTo.AutoSize = true;
            this.LabelBackColorTo.Location = new System.Drawing.Point(18, 54);
            this.LabelBackColorTo.Name = "LabelBackColorTo";
            this.LabelBackColorTo.Size = new System.Drawing.Size(78, 13);
            this.LabelBackColorTo.TabIndex = 8;
            this.LabelBackColorTo.Text = "Back Color To:";
            // 
            // LabelFillType
            // 
            this.LabelFillType.AutoSize = true;
            this.LabelFillType.Location = new System.Drawing.Point(18, 78);
            this.LabelFillType.Name = "LabelFillType";
            this.LabelFillType.Size = new System.Drawing.Size(77, 13);
            this.LabelFillType.TabIndex = 6;
            this.LabelFillType.Text = "Back Fill Type:";
            // 
            // dbiExplorerBar
            // 
            this.dbiExplorerBar.ArrowAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiExplorerBar.ArrowStyle = Dbi.WinControl.ExplorerBar.enumArrowStyle.ListImage;
            this.dbiExplorerBar.ArrowType = Dbi.WinControl.ExplorerBar.enumArrowType.Always;
            this.dbiExplorerBar.BackColor = System.Drawing.Color.White;
            this.dbiExplorerBar.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dbiExplorerBar.BorderType = Dbi.enumBorderType.Regular;
            this.dbiExplorerBar.ControlMargin = new Dbi.WinControl.ExplorerBar.dbiExplorerBar.OffsetRect(3, 6, 3, 2);
            this.dbiExplorerBar.ControlType = Dbi.WinControl.ExplorerBar.enumControlType.Normal;
            this.dbiExplorerBar.ItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dbiExplorerBar.ItemBackColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemBackColorSelect = System.Drawing.Color.Gainsboro;
            this.dbiExplorerBar.ItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.dbiExplorerBar.ItemFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dbiExplorerBar.ItemFontOver = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiExplorerBar.ItemForeColor = System.Drawing.SystemColors.ControlText;
            this.dbiExplorerBar.ItemForeColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemForeColorSelect = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemHeightOffset = 7;
            this.dbiExplorerBar.ItemImageBorder = false;
            this.dbiExplorerBar.ItemImageOffset = new System.Drawing.Point(2, 0);
            this.dbiExplorerBar.ItemIndent = 4;
            this.dbiExplorerBar.ItemTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dbiExplorerBar.ListBackColor = System.Drawing.Color.Red;
            this.dbiExplorerBar.ListBackColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ListBackColorOverTo = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ListBackColorSelect = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dbiExplorerBar.ListBackColorSelectTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dbiExplorerBar.ListBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.dbiExplorerBar.ListBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dbiExplorerBar.ListBorderType = Dbi.enumBorderType.Default;
            this.dbiExplorerBar.ListFillType = Dbi.enumFillType.Glass;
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
            this.dbiExplorerBar.Location = new System.Drawing.Point(12, 12);
            this.dbiExplorerBar.MaskColor = System.Drawing.Color.Empty;
            this.dbiExplorerBar.Name = "dbiExplorerBar";
            this.dbiExplorerBar.NavButtonBackColor = System.Drawing.SystemColors.ButtonFace;
            this.dbiExplorerBar.NavButtonBorderColor = System.Drawing.SystemColors.ControlDark;
            this.dbiExplorerBar.NavButtonBorderType = Dbi.enumBorderType.Raised;
            this.dbiExplorerBar.NavButtonSize = 17;
            this.dbiExplorerBar.ScrollSpeed = 6;
            this.dbiExplorerBar.Size = new System.Drawing.Size(100, 534);
            this.dbiExplorerBar.SplitterBackColor = System.Drawing.Color.White;
            this.dbiExplorerBar.SplitterBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.dbiExplorerBar.SplitterFillType = Dbi.enumFillType.Vertical;
            this.dbiExplorerBar.TabIndex = 68;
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
            // imgListLarge
            // 
            this.imgListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListLarge.ImageStream")));
            this.imgListLarge.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgListLarge.Images.SetKeyName(0, "contacts.ico");
            this.imgListLarge.Images.SetKeyName(1, "toolbox.ico");
            this.imgListLarge.Images.SetKeyName(2, "FolderLarge.BMP");
            // 
            // grbBar
            // 
            this.grbBar.Controls.Add(this.colorBarListBackColorSelectTo);
            this.grbBar.Controls.Add(this.colorBarListBackColorSelect);
            this.grbBar.Controls.Add(this.label14);
            this.grbBar.Controls.Add(this.label13);
            this.grbBar.Controls.Add(this.cmbBarListBackFillType);
            this.grbBar.Controls.Add(this.colorBarListBackColorTo);
            this.grbBar.Controls.Add(this.colorBarListBackColor);
            this.grbBar.Controls.Add(this.label10);
            this.grbBar.Controls.Add(this.label9);
            this.grbBar.Controls.Add(this.label8);
            this.grbBar.Controls.Add(this.cmbBarItemBackFillType);
            this.grbBar.Controls.Add(this.label7);
            this.grbBar.Controls.Add(this.colorBarItemBackColorTo);
            this.grbBar.Controls.Add(this.label6);
            this.grbBar.Controls.Add(this.colorBarItemBorderColorSelect);
            this.grbBar.Controls.Add(this.colorBarBorderColor);
            this.grbBar.Controls.Add(this.colorBarItemBackColorSelect);
            this.grbBar.Controls.Add(this.colorBarItemBackColor);
            this.grbBar.Controls.Add(this.cmbBarItemBorderTypeSelect);
            this.grbBar.Controls.Add(this.label5);
            this.grbBar.Controls.Add(this.label4);
            this.grbBar.Controls.Add(this.label3);
            this.grbBar.Controls.Add(this.label2);
            this.grbBar.Controls.Add(this.label1);
            this.grbBar.Controls.Add(this.cmbBarBackFillType);
            this.grbBar.Controls.Add(this.colorBarBackColorTo);
            this.grbBar.Controls.Add(this.colorBarBackColor);
            this.grbBar.Controls.Add(this.lblBarBackColorTo);
            this.grbBar.Controls.Add(this.lblBarBackColor);
            this.grbBar.Controls.Add(this.lblBarFillType);
            this.grbBar.Location = new System.Drawing.Point(118, 12);
            this.grbBar.Name = "grbBar";
            this.grbBar.Size = new System.Drawing.Size(253, 428);
            this.grbBar.TabIndex = 69;
            this.grbBar.TabStop = false;
            this.grbBar.Text = "Menubar:";
            // 
            // colorBarListBackColorSelectTo
            // 
            this.colorBarListBackColorSelectTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarListBackColorSelectTo.Location = new System.Drawing.Point(178, 366);
            this.colorBarListBackColorSelectTo.Name = "colorBarListBackColorSelectTo";
            this.colorBarListBackColorSelectTo.Size = new System.Drawing.Size(60, 20);
            this.colorBarListBackColorSelectTo.TabIndex = 50;
            this.colorBarListBackColorSelectTo.Click += new System.EventHandler(this.colorBarListBackColorSelectTo_Click);
            // 
            // colorBarListBackColorSelect
            // 
            this.colorBarListBackColorSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarListBackColorSelect.Location = new System.Drawing.Point(178, 343);
            this.colorBarListBackColorSelect.Name = "colorBarListBackColorSelect";
            this.colorBarListBackColorSelect.Size = new System.Drawing.Size(60, 20);
            this.colorBarListBackColorSelect.TabIndex = 49;
            this.colorBarListBackColorSelect.Click += new System.EventHandler(this.colorBarListBackColorSelect_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 371);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 13);
            this.label14.TabIndex = 48;
            this.label14.Text = "List Back Color Select To:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 348);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "List Back Color Select:";
            // 
            // cmbBarListBackFillType
            // 
            this.cmbBarListBackFillType.FormattingEnabled = true;
            this.cmbBarListBackFillType.Items.AddRange(new object[] {
            "Solid",
            "Horizontal",
            "Vertical ",
            "Diagonal",
            "Reverse Diagonal",
            "Horizontal Bump",
            "Vertical Bump",
            "Diamond",
            "Pyramid",
            "Circle",
            "Ellipse"});
            this.cmbBarListBackFillType.Location = new System.Drawing.Point(138, 319);
            this.cmbBarListBackFillType.MaxDropDownItems = 24;
            this.cmbBarListBackFillType.Name = "cmbBarListBackFillType";
            this.cmbBarListBackFillType.Size = new System.Drawing.Size(100, 21);
            this.cmbBarListBackFillType.TabIndex = 46;
            this.cmbBarListBackFillType.SelectedIndexChanged += new System.EventHandler(this.cmbBarListBackFillType_SelectedIndexChanged);
            // 
            // colorBarListBackColorTo
            // 
            this.colorBarListBackColorTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarListBackColorTo.Location = new System.Drawing.Point(178, 296);
            this.colorBarListBackColorTo.Name = "colorBarListBackColorTo";
            this.colorBarListBackColorTo.Size = new System.Drawing.Size(60, 20);
            this.colorBarListBackColorTo.TabIndex = 45;
            this.colorBarListBackColorTo.Click += new System.EventHandler(this.colorBarListBackColorTo_Click);
            // 
            // colorBarListBackColor
            // 
            this.colorBarListBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarListBackColor.Location = new System.Drawing.Point(178, 273);
            this.colorBarListBackColor.Name = "colorBarListBackColor";
            this.colorBarListBackColor.Size = new System.Drawing.Size(60, 20);
            this.colorBarListBackColor.TabIndex = 44;
            this.colorBarListBackColor.Click += new System.EventHandler(this.colorBarListBackColor_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 325);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "List Back Fill Type:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 301);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "List Back Color To:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 280);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "List Back Color:";
            // 
            // cmbBarItemBackFillType
            // 
            this.cmbBarItemBackFillType.FormattingEnabled = true;
            this.cmbBarItemBackFillType.Items.AddRange(new object[] {
            "Solid",
            "Horizontal",
            "Vertical ",
            "Diagonal",
            "Reverse Diagonal",
            "Horizontal Bump",
            "Vertical Bump",
            "Diamond",
            "Pyramid",
            "Circle",
            "Ellipse"});
            this.cmbBarItemBackFillType.Location = new System.Drawing.Point(138, 154);
            this.cmbBarItemBackFillType.MaxDropDownItems = 24;
            this.cmbBarItemBackFillType.Name = "cmbBarItemBackFillType";
            this.cmbBarItemBackFillType.Size = new System.Drawing.Size(100, 21);
            this.cmbBarItemBackFillType.TabIndex = 40;
            this.cmbBarItemBackFillType.SelectedIndexChanged += new System.EventHandler(this.cmbBarItemBackFillType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "Item Back Fill Type:";
            // 
            // colorBarItemBackColorTo
            // 
            this.colorBarItemBackColorTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarItemBackColorTo.Location = new System.Drawing.Point(178, 131);
            this.colorBarItemBackColorTo.Name = "colorBarItemBackColorTo";
            this.colorBarItemBackColorTo.Size = new System.Drawing.Size(60, 20);
            this.colorBarItemBackColorTo.TabIndex = 38;
            this.colorBarItemBackColorTo.Click += new System.EventHandler(this.colorBarItemBackColorTo_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "Item Back Color To:";
            // 
            // colorBarItemBorderColorSelect
            // 
            this.colorBarItemBorderColorSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarItemBorderColorSelect.Location = new System.Drawing.Point(178, 212);
            this.colorBarItemBorderColorSelect.Name = "colorBarItemBorderColorSelect";
            this.colorBarItemBorderColorSelect.Size = new System.Drawing.Size(60, 20);
            this.colorBarItemBorderColorSelect.TabIndex = 36;
            this.colorBarItemBorderColorSelect.Click += new System.EventHandler(this.colorBarItemBorderColorSelect_Click);
            // 
            // colorBarBorderColor
            // 
            this.colorBarBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarBorderColor.Location = new System.Drawing.Point(178, 400);
            this.colorBarBorderColor.Name = "colorBarBorderColor";
            this.colorBarBorderColor.Size = new System.Drawing.Size(60, 20);
            this.colorBarBorderColor.TabIndex = 35;
            this.colorBarBorderColor.Click += new System.EventHandler(this.colorBarBorderColor_Click);
            // 
            // colorBarItemBackColorSelect
            // 
            this.colorBarItemBackColorSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarItemBackColorSelect.Location = new System.Drawing.Point(178, 189);
            this.colorBarItemBackColorSelect.Name = "colorBarItemBackColorSelect";
            this.colorBarItemBackColorSelect.Size = new System.Drawing.Size(60, 20);
            this.colorBarItemBackColorSelect.TabIndex = 34;
            this.colorBarItemBackColorSelect.Click += new System.EventHandler(this.colorBarItemBackColorSelect_Click);
            // 
            // colorBarItemBackColor
            // 
            this.colorBarItemBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarItemBackColor.Location = new System.Drawing.Point(178, 108);
            this.colorBarItemBackColor.Name = "colorBarItemBackColor";
            this.colorBarItemBackColor.Size = new System.Drawing.Size(60, 20);
            this.colorBarItemBackColor.TabIndex = 33;
            this.colorBarItemBackColor.Click += new System.EventHandler(this.colorBarItemBackColor_Click);
            // 
            // cmbBarItemBorderTypeSelect
            // 
            this.cmbBarItemBorderTypeSelect.FormattingEnabled = true;
            this.cmbBarItemBorderTypeSelect.Items.AddRange(new object[] {
            "Default",
            "Lowered",
            "LoweredThin",
            "None",
            "Raised",
            "RaisedThin",
            "Regular",
            "RoundedEdge"});
            this.cmbBarItemBorderTypeSelect.Location = new System.Drawing.Point(151, 235);
            this.cmbBarItemBorderTypeSelect.MaxDropDownItems = 24;
            this.cmbBarItemBorderTypeSelect.Name = "cmbBarItemBorderTypeSelect";
            this.cmbBarItemBorderTypeSelect.Size = new System.Drawing.Size(87, 21);
            this.cmbBarItemBorderTypeSelect.TabIndex = 32;
            this.cmbBarItemBorderTypeSelect.SelectedIndexChanged += new System.EventHandler(this.cmbBarItemBorderTypeSelect_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Item Border Type Select:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 219);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Item Border Color Select:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 405);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Bar Border Color:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Item Back Color Select:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Item Back Color:";
            // 
            // cmbBarBackFillType
            // 
            this.cmbBarBackFillType.FormattingEnabled = true;
            this.cmbBarBackFillType.Items.AddRange(new object[] {
            "Solid",
            "Horizontal",
            "Vertical ",
            "Diagonal",
            "Reverse Diagonal",
            "Horizontal Bump",
            "Vertical Bump",
            "Diamond",
            "Pyramid",
            "Circle",
            "Ellipse"});
            this.cmbBarBackFillType.Location = new System.Drawing.Point(138, 71);
            this.cmbBarBackFillType.MaxDropDownItems = 24;
            this.cmbBarBackFillType.Name = "cmbBarBackFillType";
            this.cmbBarBackFillType.Size = new System.Drawing.Size(100, 21);
            this.cmbBarBackFillType.TabIndex = 26;
            this.cmbBarBackFillType.SelectedIndexChanged += new System.EventHandler(this.cmbBarBackFillType_SelectedIndexChanged);
            // 
            // colorBarBackColorTo
            // 
            this.colorBarBackColorTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarBackColorTo.Location = new System.Drawing.Point(178, 48);
            this.colorBarBackColorTo.Name = "colorBarBackColorTo";
            this.colorBarBackColorTo.Size = new System.Drawing.Size(60, 20);
            this.colorBarBackColorTo.TabIndex = 25;
            this.colorBarBackColorTo.Click += new System.EventHandler(this.colorBarBackColorTo_Click);
            // 
            // colorBarBackColor
            // 
            this.colorBarBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBarBackColor.Location = new System.Drawing.Point(178, 25);
            this.colorBarBackColor.Name = "colorBarBackColor";
            this.colorBarBackColor.Size = new System.Drawing.Size(60, 20);
            this.colorBarBackColor.TabIndex = 24;
            this.colorBarBackColor.Click += new System.EventHandler(this.colorBarBackColor_Click);
            // 
            // lblBarBackColorTo
            // 
            this.lblBarBackColorTo.AutoSize = true;
            this.lblBarBackColorTo.Location = new System.Drawing.Point(21, 55);
            this.lblBarBackColorTo.Name = "lblBarBackColorTo";
            this.lblBarBackColorTo.Size = new System.Drawing.Size(78, 13);
            this.lblBarBackColorTo.TabIndex = 23;
            this.lblBarBackColorTo.Text = "Back Color To:";
            // 
            // lblBarBackColor
            // 
            this.lblBarBackColor.AutoSize = true;
            this.lblBarBackColor.Location = new System.Drawing.Point(21, 32);
            this.lblBarBackColor.Name = "lblBarBackColor";
            this.lblBarBackColor.Size = new System.Drawing.Size(62, 13);
            this.lblBarBackColor.TabIndex = 22;
            this.lblBarBackColor.Text = "Back Color:";
            // 
            // lblBarFillType
            // 
            this.lblBarFillType.AutoSize = true;
            this.lblBarFillType.Location = new System.Drawing.Point(21, 79);
            this.lblBarFillType.Name = "lblBarFillType";
            this.lblBarFillType.Size = new System.Drawing.Size(77, 13);
            this.lblBarFillType.TabIndex = 0;
            this.lblBarFillType.Text = "Back Fill Type:";
            // 
            // TouchSetupB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(647, 579);
            this.Controls.Add(this.grbBar);
            this.Controls.Add(this.dbiExplorerBar);
            this.Controls.Add(this.grbButtons);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbGlobal);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TouchSetupB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Touch Setup";
            this.Load += new System.EventHandler(this.TouchSetupB_Load);
            this.panel1.ResumeLayout(false);
            this.grbGlobal.ResumeLayout(false);
            this.grbGlobal.PerformLayout();
            this.grbButtons.ResumeLayout(false);
            this.grbButtons.PerformLayout();
            this.grbBar.ResumeLayout(false);
            this.grbBar.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
