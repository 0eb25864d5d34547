/*
 * Edits a touch-panel menu of 4 lists, each with 4 items of 8 buttons, stored in the shared array
 * Form1.TouchVars at index ListX*32 + ItemX*8 + KnopX. Clicking a list or item in the explorer bar
 * picks ListX and ItemX, and clicking one of the eight generated buttons picks KnopX. ActieTonen
 * then fills three combo boxes in order (group, then description, then action), each narrowing the
 * next. Those combos build an eight-character code in lblStart, which ActieAfwerken completes and
 * Save parses into the Adres, Uitgang, Actie and Type bytes of the slot. Clearing a button marks
 * the slot with Type 99, and when a whole item or list becomes empty the later ones shift up and
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
    /// <summary>
    /// The form keeps no configuration of its own: every value it shows or edits is read from and
    /// written straight back to Form1's static arrays, and its own state is only the controls plus
    /// the index fields ListX, ItemX and KnopX.
    /// </summary>
    public class TouchSetup : System.Windows.Forms.Form
    {
		#region  Windows Form Designer generated code 
        /// <summary>
        /// Save and ActieAfwerken use this box's SelectedIndex, not its text, so the order in which
        /// ComboActieVullen adds entries fixes the stored action value.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbKnopActie;
        /// <summary>
        /// Sorted, so descriptions appear alphabetically whatever order ComboOmschrijvingVullen
        /// adds them; the rest of the code matches them by text only, never by index.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbKnopOmschr;
        /// <summary>
        /// The text "-" in this box is the signal Save uses to clear the current button instead of
        /// storing a code.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbKnopGroep;
        private System.Windows.Forms.Label lblKnopActie;
        private System.Windows.Forms.Label lblKnopOmschr;
        private System.Windows.Forms.Label lblKnopGroep;
        private System.Windows.Forms.TextBox tbKnopTekst;
        private System.Windows.Forms.Label lblKnopText;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbKnop;
        private System.Windows.Forms.GroupBox grbItem;
        private System.Windows.Forms.Label lblItemNaam;
        private System.Windows.Forms.TextBox tbItemNaam;
        public System.Windows.Forms.Label lblButton;
        private System.Windows.Forms.Label lblKnopIcoon;
        private System.Windows.Forms.PictureBox picKnopIcoon;
        /// <summary>
        /// Never shown; it holds the chosen button icon's file name, or "-" when there is none, and
        /// Keuze copies this text into the slot's ItemIcon.
        /// </summary>
        private System.Windows.Forms.Label lblKnopIcoonPath;
        private System.Windows.Forms.CheckBox chbKnopIcoon;
        private System.Windows.Forms.Label lblItemIcoon;
        private System.Windows.Forms.PictureBox picItemIcoon;
        /// <summary>
        /// Never shown; it holds the item icon's file name or "-", which Keuze and
        /// chbItemIcoon_Click copy into MenuIcon of all eight slots of the item.
        /// </summary>
        private System.Windows.Forms.Label lblItemIcoonPath;
        private System.Windows.Forms.TextBox tbListNaam;
        private System.Windows.Forms.Label lblListNaam;
        private System.Windows.Forms.GroupBox grbList;
        internal Dbi.WinControl.ExplorerBar.dbiExplorerBar dbiExplorerBar;
        private Dbi.WinControl.ExplorerBar.dbiExplorerList dbiExplorerList1;
        private Dbi.WinControl.ExplorerBar.dbiExplorerList dbiExplorerList2;
        private Dbi.WinControl.ExplorerBar.dbiExplorerList dbiExplorerList3;
        private Dbi.WinControl.ExplorerBar.dbiExplorerList dbiExplorerList4;
        private System.Windows.Forms.CheckBox chbItemIcoon;

        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Holds the working code as eight characters: address (two digits, or "A" plus one digit
        /// for ArtSound), output (two digits), action (two digits, "xx" until ActieAfwerken fills
        /// them) and type (two digits). Save cuts it at fixed offsets, so every writer must keep
        /// this layout.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblStart;
        private System.Windows.Forms.ToolStripStatusLabel lblCode;
        /// <summary>
        /// Readable copy of lblStart: the two address digits are shown as the character with that
        /// code, followed by the output and action characters, then " type " and the type digits.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblStart2;
        /// <summary>
        /// One-shot timer that Load enables last; its tick switches it off again after repainting
        /// the buttons.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefreshButtons;
        private System.ComponentModel.IContainer components = null;

        //Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The component container holds the timer, so it is released only on a managed
			// dispose; the base class disposes the child controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem1 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem2 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem3 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem4 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem5 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem6 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem7 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem8 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem9 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem10 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem11 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem12 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem13 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem14 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem15 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            Dbi.WinControl.ExplorerBar.dbiExplorerItem dbiExplorerItem16 = new Dbi.WinControl.ExplorerBar.dbiExplorerItem();
            this.cmbKnopActie = new System.Windows.Forms.ComboBox();
            this.cmbKnopOmschr = new System.Windows.Forms.ComboBox();
            this.cmbKnopGroep = new System.Windows.Forms.ComboBox();
            this.lblKnopActie = new System.Windows.Forms.Label();
            this.lblKnopOmschr = new System.Windows.Forms.Label();
            this.lblKnopGroep = new System.Windows.Forms.Label();
            this.tbKnopTekst = new System.Windows.Forms.TextBox();
            this.lblKnopText = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbKnop = new System.Windows.Forms.GroupBox();
            this.chbKnopIcoon = new System.Windows.Forms.CheckBox();
            this.lblKnopIcoonPath = new System.Windows.Forms.Label();
            this.lblKnopIcoon = new System.Windows.Forms.Label();
            this.picKnopIcoon = new System.Windows.Forms.PictureBox();
            this.lblButton = new System.Windows.Forms.Label();
            this.grbItem = new System.Windows.Forms.GroupBox();
            this.chbItemIcoon = new System.Windows.Forms.CheckBox();
            this.lblItemIcoonPath = new System.Windows.Forms.Label();
            this.picItemIcoon = new System.Windows.Forms.PictureBox();
            this.lblItemIcoon = new System.Windows.Forms.Label();
            this.lblItemNaam = new System.Windows.Forms.Label();
            this.tbItemNaam = new System.Windows.Forms.TextBox();
            this.tbListNaam = new System.Windows.Forms.TextBox();
            this.lblListNaam = new System.Windows.Forms.Label();
            this.grbList = new System.Windows.Forms.GroupBox();
            this.dbiExplorerBar = new Dbi.WinControl.ExplorerBar.dbiExplorerBar();
            this.dbiExplorerList1 = new Dbi.WinControl.ExplorerBar.dbiExplorerList();
            this.dbiExplorerList2 = new Dbi.WinControl.ExplorerBar.dbiExplorerList();
            this.dbiExplorerList3 = new Dbi.WinControl.ExplorerBar.dbiExplorerList();
            this.dbiExplorerList4 = new Dbi.WinControl.ExplorerBar.dbiExplorerList();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStart = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStart2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrRefreshButtons = new System.Windows.Forms.Timer(this.components);
            this.grbKnop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKnopIcoon)).BeginInit();
            this.grbItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItemIcoon)).BeginInit();
            this.grbList.SuspendLayout();
            this.dbiExplorerBar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbKnopActie
            // 
            this.cmbKnopActie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKnopActie.FormattingEnabled = true;
            this.cmbKnopActie.Location = new System.Drawing.Point(212, 78);
            this.cmbKnopActie.MaxDropDownItems = 24;
            this.cmbKnopActie.Name = "cmbKnopActie";
            this.cmbKnopActie.Size = new System.Drawing.Size(137, 21);
            this.cmbKnopActie.TabIndex = 41;
            // 
            // cmbKnopOmschr
            // 
            this.cmbKnopOmschr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKnopOmschr.FormattingEnabled = true;
            this.cmbKnopOmschr.Location = new System.Drawing.Point(212, 48);
            this.cmbKnopOmschr.MaxDropDownItems = 24;
            this.cmbKnopOmschr.Name = "cmbKnopOmschr";
            this.cmbKnopOmschr.Size = new System.Drawing.Size(137, 21);
            this.cmbKnopOmschr.Sorted = true;
            this.cmbKnopOmschr.TabIndex = 40;
            // 
            // cmbKnopGroep
            // 
            this.cmbKnopGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKnopGroep.FormattingEnabled = true;
            this.cmbKnopGroep.Location = new System.Drawing.Point(212, 18);
            this.cmbKnopGroep.MaxDropDownItems = 24;
            this.cmbKnopGroep.Name = "cmbKnopGroep";
            this.cmbKnopGroep.Size = new System.Drawing.Size(137, 21);
            this.cmbKnopGroep.TabIndex = 39;
            // 
            // lblKnopActie
            // 
            this.lblKnopActie.Location = new System.Drawing.Point(146, 81);
            this.lblKnopActie.Name = "lblKnopActie";
            this.lblKnopActie.Size = new System.Drawing.Size(57, 13);
            this.lblKnopActie.TabIndex = 38;
            this.lblKnopActie.Text = "Actie:";
            this.lblKnopActie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKnopOmschr
            // 
            this.lblKnopOmschr.Location = new System.Drawing.Point(143, 51);
            this.lblKnopOmschr.Name = "lblKnopOmschr";
            this.lblKnopOmschr.Size = new System.Drawing.Size(60, 13);
            this.lblKnopOmschr.TabIndex = 37;
            this.lblKnopOmschr.Text = "Omschr:";
            this.lblKnopOmschr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKnopGroep
            // 
            this.lblKnopGroep.Location = new System.Drawing.Point(143, 21);
            this.lblKnopGroep.Name = "lblKnopGroep";
            this.lblKnopGroep.Size = new System.Drawing.Size(60, 13);
            this.lblKnopGroep.TabIndex = 36;
            this.lblKnopGroep.Text = "Groep:";
            this.lblKnopGroep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbKnopTekst
            // 
            this.tbKnopTekst.Location = new System.Drawing.Point(213, 123);
            this.tbKnopTekst.Name = "tbKnopTekst";
            this.tbKnopTekst.Size = new System.Drawing.Size(136, 20);
            this.tbKnopTekst.TabIndex = 43;
            // 
            // lblKnopText
            // 
            this.lblKnopText.AutoSize = true;
            this.lblKnopText.Location = new System.Drawing.Point(168, 126);
            this.lblKnopText.Name = "lblKnopText";
            this.lblKnopText.Size = new System.Drawing.Size(37, 13);
            this.lblKnopText.TabIndex = 44;
            this.lblKnopText.Text = "Tekst:";
            this.lblKnopText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(432, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "Verlaten";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbKnop
            // 
            this.grbKnop.Controls.Add(this.chbKnopIcoon);
            this.grbKnop.Controls.Add(this.lblKnopIcoonPath);
            this.grbKnop.Controls.Add(this.lblKnopIcoon);
            this.grbKnop.Controls.Add(this.picKnopIcoon);
            this.grbKnop.Controls.Add(this.lblButton);
            this.grbKnop.Controls.Add(this.cmbKnopOmschr);
            this.grbKnop.Controls.Add(this.cmbKnopGroep);
            this.grbKnop.Controls.Add(this.lblKnopGroep);
            this.grbKnop.Controls.Add(this.lblKnopText);
            this.grbKnop.Controls.Add(this.lblKnopOmschr);
            this.grbKnop.Controls.Add(this.tbKnopTekst);
            this.grbKnop.Controls.Add(this.lblKnopActie);
            this.grbKnop.Controls.Add(this.cmbKnopActie);
            this.grbKnop.Location = new System.Drawing.Point(118, 189);
            this.grbKnop.Name = "grbKnop";
            this.grbKnop.Size = new System.Drawing.Size(394, 229);
            this.grbKnop.TabIndex = 46;
            this.grbKnop.TabStop = false;
            this.grbKnop.Text = "Knop gegevens:";
            // 
            // chbKnopIcoon
            // 
            this.chbKnopIcoon.AutoSize = true;
            this.chbKnopIcoon.Location = new System.Drawing.Point(282, 162);
            this.chbKnopIcoon.Name = "chbKnopIcoon";
            this.chbKnopIcoon.Size = new System.Drawing.Size(15, 14);
            this.chbKnopIcoon.TabIndex = 53;
            this.chbKnopIcoon.UseVisualStyleBackColor = true;
            // 
            // lblKnopIcoonPath
            // 
            this.lblKnopIcoonPath.AutoSize = true;
            this.lblKnopIcoonPath.Location = new System.Drawing.Point(174, 204);
            this.lblKnopIcoonPath.Name = "lblKnopIcoonPath";
            this.lblKnopIcoonPath.Size = new System.Drawing.Size(86, 13);
            this.lblKnopIcoonPath.TabIndex = 52;
            this.lblKnopIcoonPath.Text = "lblItemIcoonPath";
            this.lblKnopIcoonPath.Visible = false;
            // 
            // lblKnopIcoon
            // 
            this.lblKnopIcoon.AutoSize = true;
            this.lblKnopIcoon.Location = new System.Drawing.Point(172, 162);
            this.lblKnopIcoon.Name = "lblKnopIcoon";
            this.lblKnopIcoon.Size = new System.Drawing.Size(37, 13);
            this.lblKnopIcoon.TabIndex = 51;
            this.lblKnopIcoon.Text = "Icoon:";
            this.lblKnopIcoon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picKnopIcoon
            // 
            this.picKnopIcoon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picKnopIcoon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picKnopIcoon.Location = new System.Drawing.Point(212, 151);
            this.picKnopIcoon.Name = "picKnopIcoon";
            this.picKnopIcoon.Size = new System.Drawing.Size(55, 41);
            this.picKnopIcoon.TabIndex = 50;
            this.picKnopIcoon.TabStop = false;
            this.picKnopIcoon.Click += new System.EventHandler(this.picKnopIcoon_Click);
            // 
            // lblButton
            // 
            this.lblButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblButton.ForeColor = System.Drawing.Color.DarkRed;
            this.lblButton.Location = new System.Drawing.Point(10, 21);
            this.lblButton.Name = "lblButton";
            this.lblButton.Size = new System.Drawing.Size(95, 20);
            this.lblButton.TabIndex = 45;
            this.lblButton.Text = "Maak uw keuze:";
            this.lblButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbItem
            // 
            this.grbItem.Controls.Add(this.chbItemIcoon);
            this.grbItem.Controls.Add(this.lblItemIcoonPath);
            this.grbItem.Controls.Add(this.picItemIcoon);
            this.grbItem.Controls.Add(this.lblItemIcoon);
            this.grbItem.Controls.Add(this.lblItemNaam);
            this.grbItem.Controls.Add(this.tbItemNaam);
            this.grbItem.Location = new System.Drawing.Point(118, 79);
            this.grbItem.Name = "grbItem";
            this.grbItem.Size = new System.Drawing.Size(394, 104);
            this.grbItem.TabIndex = 47;
            this.grbItem.TabStop = false;
            this.grbItem.Text = "Item:";
            // 
            // chbItemIcoon
            // 
            this.chbItemIcoon.AutoSize = true;
            this.chbItemIcoon.Location = new System.Drawing.Point(198, 64);
            this.chbItemIcoon.Name = "chbItemIcoon";
            this.chbItemIcoon.Size = new System.Drawing.Size(15, 14);
            this.chbItemIcoon.TabIndex = 54;
            this.chbItemIcoon.UseVisualStyleBackColor = true;
            // 
            // lblItemIcoonPath
            // 
            this.lblItemIcoonPath.AutoSize = true;
            this.lblItemIcoonPath.Location = new System.Drawing.Point(279, 24);
            this.lblItemIcoonPath.Name = "lblItemIcoonPath";
            this.lblItemIcoonPath.Size = new System.Drawing.Size(86, 13);
            this.lblItemIcoonPath.TabIndex = 4;
            this.lblItemIcoonPath.Text = "lblItemIcoonPath";
            this.lblItemIcoonPath.Visible = false;
            // 
            // picItemIcoon
            // 
            this.picItemIcoon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picItemIcoon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picItemIcoon.Location = new System.Drawing.Point(124, 53);
            this.picItemIcoon.Name = "picItemIcoon";
            this.picItemIcoon.Size = new System.Drawing.Size(55, 41);
            this.picItemIcoon.TabIndex = 3;
            this.picItemIcoon.TabStop = false;
            this.picItemIcoon.Click += new System.EventHandler(this.picItemIcoon_Click);
            // 
            // lblItemIcoon
            // 
            this.lblItemIcoon.AutoSize = true;
            this.lblItemIcoon.Location = new System.Drawing.Point(47, 64);
            this.lblItemIcoon.Name = "lblItemIcoon";
            this.lblItemIcoon.Size = new System.Drawing.Size(37, 13);
            this.lblItemIcoon.TabIndex = 2;
            this.lblItemIcoon.Text = "Icoon:";
            this.lblItemIcoon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblItemNaam
            // 
            this.lblItemNaam.AutoSize = true;
            this.lblItemNaam.Location = new System.Drawing.Point(28, 27);
            this.lblItemNaam.Name = "lblItemNaam";
            this.lblItemNaam.Size = new System.Drawing.Size(61, 13);
            this.lblItemNaam.TabIndex = 1;
            this.lblItemNaam.Text = "Item Naam:";
            this.lblItemNaam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbItemNaam
            // 
            this.tbItemNaam.Location = new System.Drawing.Point(123, 24);
            this.tbItemNaam.Name = "tbItemNaam";
            this.tbItemNaam.Size = new System.Drawing.Size(137, 20);
            this.tbItemNaam.TabIndex = 0;
            // 
            // tbListNaam
            // 
            this.tbListNaam.Location = new System.Drawing.Point(124, 19);
            this.tbListNaam.Name = "tbListNaam";
            this.tbListNaam.Size = new System.Drawing.Size(136, 20);
            this.tbListNaam.TabIndex = 51;
            // 
            // lblListNaam
            // 
            this.lblListNaam.AutoSize = true;
            this.lblListNaam.Location = new System.Drawing.Point(28, 25);
            this.lblListNaam.Name = "lblListNaam";
            this.lblListNaam.Size = new System.Drawing.Size(57, 13);
            this.lblListNaam.TabIndex = 52;
            this.lblListNaam.Text = "List Naam:";
            this.lblListNaam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbList
            // 
            this.grbList.Controls.Add(this.lblListNaam);
            this.grbList.Controls.Add(this.tbListNaam);
            this.grbList.Location = new System.Drawing.Point(118, 12);
            this.grbList.Name = "grbList";
            this.grbList.Size = new System.Drawing.Size(394, 61);
            this.grbList.TabIndex = 53;
            this.grbList.TabStop = false;
            this.grbList.Text = "List:";
            // 
            // dbiExplorerBar
            // 
            this.dbiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dbiExplorerBar.ArrowAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiExplorerBar.ArrowStyle = Dbi.WinControl.ExplorerBar.enumArrowStyle.None;
            this.dbiExplorerBar.ArrowType = Dbi.WinControl.ExplorerBar.enumArrowType.Bold;
            this.dbiExplorerBar.BackColor = System.Drawing.Color.White;
            this.dbiExplorerBar.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dbiExplorerBar.BorderType = Dbi.enumBorderType.Complexe;
            this.dbiExplorerBar.ControlMargin = new Dbi.WinControl.ExplorerBar.dbiExplorerBar.OffsetRect(3, 6, 3, 2);
            this.dbiExplorerBar.Controls.Add(this.dbiExplorerList1);
            this.dbiExplorerBar.Controls.Add(this.dbiExplorerList2);
            this.dbiExplorerBar.Controls.Add(this.dbiExplorerList3);
            this.dbiExplorerBar.Controls.Add(this.dbiExplorerList4);
            this.dbiExplorerBar.ControlType = Dbi.WinControl.ExplorerBar.enumControlType.Default;
            this.dbiExplorerBar.ItemBackColor = System.Drawing.SystemColors.Control;
            this.dbiExplorerBar.ItemBackColorOver = System.Drawing.Color.Empty;
            this.dbiExplorerBar.ItemBackColorSelect = System.Drawing.Color.Gainsboro;
            this.dbiExplorerBar.ItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Complexe;
            this.dbiExplorerBar.ItemFillType = Dbi.enumFillType.FillUp;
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
            this.dbiExplorerBar.ListBorderType = Dbi.enumBorderType.Complexe;
            this.dbiExplorerBar.ListFillType = Dbi.enumFillType.VerticalWave;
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
            this.dbiExplorerBar.Lists.AddRange(new Dbi.WinControl.ExplorerBar.dbiExplorerList[] {
            this.dbiExplorerList1,
            this.dbiExplorerList2,
            this.dbiExplorerList3,
            this.dbiExplorerList4});
            this.dbiExplorerBar.ListShadowLine = true;
            this.dbiExplorerBar.Location = new System.Drawing.Point(12, 12);
            this.dbiExplorerBar.MaskColor = System.Drawing.Color.Empty;
            this.dbiExplorerBar.Name = "dbiExplorerBar";
            this.dbiExplorerBar.NavButtonBackColor = System.Drawing.SystemColors.ButtonFace;
            this.dbiExplorerBar.NavButtonBorderColor = System.Drawing.SystemColors.ControlDark;
            this.dbiExplorerBar.NavButtonBorderType = Dbi.enumBorderType.Inset;
            this.dbiExplorerBar.NavButtonSize = 17;
            this.dbiExplorerBar.ScrollSpeed = 6;
            this.dbiExplorerBar.Size = new System.Drawing.Size(100, 435);
            this.dbiExplorerBar.SplitterBackColor = System.Drawing.Color.White;
            this.dbiExplorerBar.SplitterBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.dbiExplorerBar.SplitterFillType = Dbi.enumFillType.Flat;
            this.dbiExplorerBar.TabIndex = 54;
            // 
            // dbiExplorerList1
            // 
            this.dbiExplorerList1.BackColor = System.Drawing.Color.Empty;
            this.dbiExplorerList1.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerList1.ForeColor = System.Drawing.Color.Empty;
            this.dbiExplorerList1.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem1.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem1.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem1.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem1.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem1.Text = "Item 1";
            dbiExplorerItem2.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem2.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem2.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem2.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem2.Text = "Item 2";
            dbiExplorerItem3.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem3.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem3.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem3.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem3.Text = "Item 3";
            dbiExplorerItem4.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem4.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem4.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem4.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem4.Text = "Item 4";
            this.dbiExplorerList1.Items.Add(dbiExplorerItem1);
            this.dbiExplorerList1.Items.Add(dbiExplorerItem2);
            this.dbiExplorerList1.Items.Add(dbiExplorerItem3);
            this.dbiExplorerList1.Items.Add(dbiExplorerItem4);
            this.dbiExplorerList1.Location = new System.Drawing.Point(0, 0);
            this.dbiExplorerList1.Name = "dbiExplorerList1";
            this.dbiExplorerList1.Size = new System.Drawing.Size(1, 1);
            this.dbiExplorerList1.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Expanded;
            this.dbiExplorerList1.TabIndex = 1;
            this.dbiExplorerList1.Title = "List 1";
            // 
            // dbiExplorerList2
            // 
            this.dbiExplorerList2.BackColor = System.Drawing.Color.Empty;
            this.dbiExplorerList2.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerList2.ForeColor = System.Drawing.Color.Empty;
            this.dbiExplorerList2.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem5.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem5.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem5.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem5.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem5.Text = "Item 1";
            dbiExplorerItem6.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem6.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem6.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem6.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem6.Text = "Item 2";
            dbiExplorerItem7.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem7.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem7.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem7.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem7.Text = "Item 3";
            dbiExplorerItem8.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem8.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem8.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem8.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem8.Text = "Item 4";
            this.dbiExplorerList2.Items.Add(dbiExplorerItem5);
            this.dbiExplorerList2.Items.Add(dbiExplorerItem6);
            this.dbiExplorerList2.Items.Add(dbiExplorerItem7);
            this.dbiExplorerList2.Items.Add(dbiExplorerItem8);
            this.dbiExplorerList2.Location = new System.Drawing.Point(0, 0);
            this.dbiExplorerList2.Name = "dbiExplorerList2";
            this.dbiExplorerList2.Size = new System.Drawing.Size(1, 1);
            this.dbiExplorerList2.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Expanded;
            this.dbiExplorerList2.TabIndex = 2;
            this.dbiExplorerList2.Title = "List 2";
            // 
            // dbiExplorerList3
            // 
            this.dbiExplorerList3.BackColor = System.Drawing.Color.Empty;
            this.dbiExplorerList3.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerList3.ForeColor = System.Drawing.Color.Empty;
            this.dbiExplorerList3.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem9.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem9.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem9.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem9.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem9.Text = "Item 1";
            dbiExplorerItem10.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem10.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem10.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem10.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem10.Text = "Item 2";
            dbiExplorerItem11.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem11.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem11.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem11.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem11.Text = "Item 3";
            dbiExplorerItem12.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem12.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem12.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem12.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem12.Text = "Item 4";
            this.dbiExplorerList3.Items.Add(dbiExplorerItem9);
            this.dbiExplorerList3.Items.Add(dbiExplorerItem10);
            this.dbiExplorerList3.Items.Add(dbiExplorerItem11);
            this.dbiExplorerList3.Items.Add(dbiExplorerItem12);
            this.dbiExplorerList3.Location = new System.Drawing.Point(0, 0);
            this.dbiExplorerList3.Name = "dbiExplorerList3";
            this.dbiExplorerList3.Size = new System.Drawing.Size(1, 1);
            this.dbiExplorerList3.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Expanded;
            this.dbiExplorerList3.TabIndex = 3;
            this.dbiExplorerList3.Title = "List 3";
            // 
            // dbiExplorerList4
            // 
            this.dbiExplorerList4.BackColor = System.Drawing.Color.Empty;
            this.dbiExplorerList4.BackColorTo = System.Drawing.Color.Empty;
            this.dbiExplorerList4.ForeColor = System.Drawing.Color.Empty;
            this.dbiExplorerList4.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem13.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem13.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem13.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem13.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem13.Text = "Item 1";
            dbiExplorerItem14.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem14.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem14.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem14.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem14.Text = "Item 2";
            dbiExplorerItem15.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem15.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem15.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem15.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem15.Text = "Item 3";
            dbiExplorerItem16.BackColor = System.Drawing.Color.Empty;
            dbiExplorerItem16.BackColorTo = System.Drawing.Color.Empty;
            dbiExplorerItem16.ForeColor = System.Drawing.Color.Empty;
            dbiExplorerItem16.ForeColorOver = System.Drawing.Color.Empty;
            dbiExplorerItem16.Text = "Item 4";
            this.dbiExplorerList4.Items.Add(dbiExplorerItem13);
            this.dbiExplorerList4.Items.Add(dbiExplorerItem14);
            this.dbiExplorerList4.Items.Add(dbiExplorerItem15);
            this.dbiExplorerList4.Items.Add(dbiExplorerItem16);
            this.dbiExplorerList4.Location = new System.Drawing.Point(0, 0);
            this.dbiExplorerList4.Name = "dbiExplorerList4";
            this.dbiExplorerList4.Size = new System.Drawing.Size(1, 1);
            this.dbiExplorerList4.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Expanded;
            this.dbiExplorerList4.TabIndex = 4;
            this.dbiExplorerList4.Title = "List 4";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCode,
            this.lblStart,
            this.lblStart2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 452);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(517, 22);
            this.statusStrip1.TabIndex = 55;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.Color.Gray;
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(37, 17);
            this.lblCode.Text = "Code:";
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.ForeColor = System.Drawing.Color.Gray;
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(44, 17);
            this.lblStart.Text = "lblStart";
            // 
            // lblStart2
            // 
            this.lblStart2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart2.ForeColor = System.Drawing.Color.Gray;
            this.lblStart2.Name = "lblStart2";
            this.lblStart2.Size = new System.Drawing.Size(0, 17);
            // 
            // tmrRefreshButtons
            // 
            this.tmrRefreshButtons.Interval = 10;
            this.tmrRefreshButtons.Tick += new System.EventHandler(this.tmrRefreshButtons_Tick);
            // 
            // TouchSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(517, 474);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dbiExplorerBar);
            this.Controls.Add(this.grbList);
            this.Controls.Add(this.grbItem);
            this.Controls.Add(this.grbKnop);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TouchSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Touch Setup";
            this.Load += new System.EventHandler(this.TouchSetup_Load);
            this.grbKnop.ResumeLayout(false);
            this.grbKnop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKnopIcoon)).EndInit();
            this.grbItem.ResumeLayout(false);
            this.grbItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItemIcoon)).EndInit();
            this.grbList.ResumeLayout(false);
            this.grbList.PerformLayout();
            this.dbiExplorerBar.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion



        //Groep -> Omschrijving -> Actie
        //Groep -> Actie -> Omschrijving // Groep & Thermo
        //Groep -> Actie +/- -> Omschrijving // Veiligheden
        //Groep -> Actie -> Omschrijving // Ventilatiesnel
        //Groep -> Actie -> Omschrijving // Sferen && Programmaties



        private Dbi.WinControl.Button.dbiButton[] myButtons = new Dbi.WinControl.Button.dbiButton[8];
        /// <summary>
        /// Set to 1 by ActieTonen while it writes the group text, so that
        /// cmbKnopGroep_SelectedIndexChanged returns without clearing the description, the action
        /// and the code.
        /// </summary>
        private int wijzig = 0;
        /// <summary>
        /// Selected list, 0-3. Together with ItemX and KnopX it gives the TouchVars index; for
        /// example list 1, item 2, button 3 gives 32 + 16 + 3 = 51.
        /// </summary>
        public int ListX = 0;
        /// <summary>
        /// 99 means no item has been chosen yet. ActieTonen and ActieWissen return while it is 99;
        /// dbiExplorerBar_ItemClick sets it to the clicked item and dbiExplorerBar_ListClick resets
        /// it to 0.
        /// </summary>
        public int ItemX = 99;
        /// <summary>
        /// 99 means no button has been chosen; tbKnopTekst_KeyUp and the button-icon branch of
        /// Keuze test for it before writing to a slot.
        /// </summary>
        public int KnopX = 99;
        /// <summary>
        /// Used only by Keuze, to persist the last folder picked for icons.
        /// </summary>
        private VarsSave varssaveform = new VarsSave();

        /// <summary>
        /// Sets the captions from Form1.SettingsVars[0].Taal: 1 gives the Dutch texts and 2 the
        /// French ones; any other value keeps the texts from InitializeComponent.
        /// </summary>
        public TouchSetup()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Init Groups
            if (Form1.SettingsVars[0].Taal == 1)
            {
                grbList.Text = "Lijst:";
                lblListNaam.Text = "Lijst naam:";
                lblItemNaam.Text = "Item naam:";
                lblItemIcoon.Text = "Icoon:";
                grbKnop.Text = "Knop gegevens:";
                lblButton.Text = "Maak uw keuze:";
                lblKnopGroep.Text = "Groep:";
                lblKnopOmschr.Text = "Omschr:";
                lblKnopActie.Text = "Actie:";
                lblKnopText.Text = "Tekst:";
                lblKnopIcoon.Text = "Icoon:";
                btnCancel.Text = "Verlaten";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                grbList.Text = "Liste:";
                lblListNaam.Text = "Nom du liste:";
                lblItemNaam.Text = "Nom du item:";
                lblItemIcoon.Text = "Icon:";
                grbKnop.Text = "Données boutons:";
                lblButton.Text = "Faites votre choix:";
                lblKnopGroep.Text = "Groupe:";
                lblKnopOmschr.Text = "Descr:";
                lblKnopActie.Text = "Action:";
                lblKnopText.Text = "Texte:";
                lblKnopIcoon.Text = "Icon:";
                btnCancel.Text = "Quitter";
            }

        }

        /// <summary>
        /// The order matters. It removes old buttons, attaches handlers, creates the eight buttons,
        /// fills the bar from TouchVars, resets the editors, starts the repaint timer, selects list
        /// 0, applies the bar colours, and finally disables all three group boxes, so nothing can
        /// be edited until a list or item is clicked.
        /// </summary>
        private void TouchSetup_Load(object sender, System.EventArgs e)
        {
            //Verwijder de knoppen
            try
            {
                // Removes any buttons from an earlier load; the empty catch swallows every
                // failure, including the first load when the array still holds only nulls.
                for (int x = 0; x < 8; x++) grbKnop.Controls.Remove(myButtons[x]);
            }
            catch(Exception ex )
            {

            }
            
            // The handlers are attached here, after InitializeComponent has set the designer
            // values, so those initial property assignments cannot fire them.
            dbiExplorerBar.ItemClick += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventItemClickHandle(dbiExplorerBar_ItemClick);
            dbiExplorerBar.ListClick += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventListClickHandle(dbiExplorerBar_ListClick);
            cmbKnopGroep.SelectedIndexChanged += new System.EventHandler(cmbKnopGroep_SelectedIndexChanged);
            cmbKnopOmschr.SelectedIndexChanged += new System.EventHandler(cmbKnopOmschr_SelectedIndexChanged);
            cmbKnopActie.SelectedIndexChanged += new System.EventHandler(cmbKnopActie_SelectedIndexChanged);
            chbKnopIcoon.Click += new System.EventHandler(chbKnopIcoon_Click);
            chbItemIcoon.Click += new System.EventHandler(chbItemIcoon_Click);
            tbListNaam.KeyUp += new KeyEventHandler(tbListNaam_KeyUp);
            tbItemNaam.KeyUp += new KeyEventHandler(tbItemNaam_KeyUp);
            tbKnopTekst.KeyUp += new KeyEventHandler(tbKnopTekst_KeyUp);

            //Genereer Knoppen
            int T = 0;
            int L = 0;
            // Lays the buttons out in 2 columns and 4 rows. L grows by 67 px per button, and after
            // buttons 1, 3 and 5 T grows by 42 and L restarts. Button 0 lands at (13,49), 1 at
            // (80,49), 2 at (13,91) and 7 at (80,175).
            for (int x = 0; x < 8; x++)
            {
                Dbi.WinControl.Button.dbiButton b = new Dbi.WinControl.Button.dbiButton();
                // The tag carries the index 0-7 that b_Click and b_DoubleClick convert back into
                // KnopX.
                b.Tag = x;
                b.Top = 49 + T;
                b.Left = 13 + L;
                b.Width = 57;
                b.Height = 36;
                b.BackColor = Color.MistyRose;
                b.Text = "";

                L += 67;
                if(x == 1 || x == 3 || x == 5)
                {
                    T += 42;
                    L = 0;
                }
                myButtons[x] = b;
                b.Click += new System.EventHandler(this.b_Click);
                b.DoubleClick += new System.EventHandler(this.b_DoubleClick);
                grbKnop.Controls.Add(b);
            }



            // The bar must be filled before BarKleuren runs, because VulItemBackColor colours the
            // items that already exist in it.
            ListBarMaken();
            //Resetten
            AllesResetten();
            tmrRefreshButtons.Enabled = true;
            // Only the bar's selection and ListX are set here; ItemX keeps its value, so
            // ActieTonen stays inactive until an item or list is clicked.
            dbiExplorerBar.ListIndex = 0;
            dbiExplorerBar.ItemIndex = 0;
            ListX = 0;
            BarKleuren();
            // Disabled after AllesResetten because that call re-enables all three boxes.
            grbList.Enabled = false;
            grbItem.Enabled = false;
            grbKnop.Enabled = false;
            tbListNaam.Text = "";
            tbItemNaam.Text = "";
            picItemIcoon.BackgroundImage = null;
            lblItemIcoonPath.Text = "-";
            chbItemIcoon.Checked = false;
        }

        /// <summary>
        /// Stores the text on every key release, so the slot always matches the box; it is ignored
        /// until a button has been chosen.
        /// </summary>
        private void tbKnopTekst_KeyUp(object sender, KeyEventArgs e)
        {
            if (KnopX == 99) return;
            Form1.TouchVars[(ListX * 32 + ItemX * 8 + KnopX)].Text = tbKnopTekst.Text;
        }

        /// <summary>
        /// The list name is written into all 32 slots of the list, because ListBarMaken reads it
        /// from the list's first slot and the shifting methods copy it from slot to slot.
        /// </summary>
        private void tbListNaam_KeyUp(object sender, KeyEventArgs e)
        {
            dbiExplorerBar.Lists[ListX].Title = tbListNaam.Text;

            for (int i = 0; i < 32; i++)
            {
                Form1.TouchVars[(ListX * 32 + i)].MenuGroep = tbListNaam.Text;
            }
        }

        /// <summary>
        /// The item name goes into the eight slots of the current item; the bar text is set both
        /// before and after the loop to the same value.
        /// </summary>
        private void tbItemNaam_KeyUp(object sender, KeyEventArgs e)
        {
            dbiExplorerBar.Lists[ListX].Items[ItemX].Text = tbItemNaam.Text;

            for (int i = 0; i < 8; i++)
            {
                Form1.TouchVars[(ListX * 32 + ItemX * 8 + i)].MenuItem = tbItemNaam.Text;
            }
            dbiExplorerBar.Lists[ListX].Items[ItemX].Text = tbItemNaam.Text;
        }

        /// <summary>
        /// Rebuilds the bar from TouchVars. Each list title comes from the list's first slot, and
        /// each item's text and image come from the item's first slot. For example, list 2, item 1
        /// reads TouchVars[2*32 + 1*8] = TouchVars[72]. The icon name MenuIcon is turned into an
        /// image by TouchMap.Class.GetImage.
        /// </summary>
        private void ListBarMaken()
        {
            for (int x = 0; x < 4; x++)
            {
                dbiExplorerBar.Lists[x].Title = Form1.TouchVars[(x * 32 + 0)].MenuGroep;
                for (int y = 0; y < 4; y++)
                {
                    dbiExplorerBar.Lists[x].Items[y].Text = Form1.TouchVars[(x * 32 + y * 8 + 0)].MenuItem;
                    MaxTool.TouchMap.Class GetImage = new MaxTool.TouchMap.Class();
                    dbiExplorerBar.Lists[x].Items[y].Image = GetImage.GetImage(Form1.TouchVars[x * 32 + y * 8 + 0].MenuIcon);
                }
            }
        }

        /// <summary>
        /// Item n (1-3) opens only when item n-1 of the same list has at least one slot whose Type
        /// is not 99, so items are filled in order; item 0 always opens. For example, clicking item
        /// 2 scans slots ListX*32+8 to ListX*32+15.
        /// </summary>
        private void dbiExplorerBar_ItemClick(object sender, Dbi.WinControl.ExplorerBar.ItemClickEventArgs e)
        {
            // A click that hits no item reports -1 and returns before anything is reset.
            if (e.ItemIndex == -1) return;
            // The reset runs before the emptiness check, so a refused click still leaves the
            // editors cleared and then disabled.
            AllesResetten();

            //Kijk of de list leeg is dan grboxen uitgrijzen
            if (e.ItemIndex != 0)
            {
                int nu = 0;
                if(e.ItemIndex == 1)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        if (!(Form1.TouchVars[ListX * 32 + x].Type == 99))
                        {
                            nu = 1;
                            break;
                        }
                    }
                    
                    if(nu == 0)
                    {
                        grbList.Enabled = false;
                        grbItem.Enabled = false;
                        grbKnop.Enabled = false;
                        return;
                    }
                }

                if (e.ItemIndex == 2)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        if (!(Form1.TouchVars[ListX * 32 + 8 + x].Type == 99))
                        {
                            nu = 1;
                            break;
                        }
                    }

                    if (nu == 0)
                    {
                        grbList.Enabled = false;
                        grbItem.Enabled = false;
                        grbKnop.Enabled = false;
                        return;
                    }
                }

                if (e.ItemIndex == 3)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        if (!(Form1.TouchVars[ListX * 32 + 16 + x].Type == 99))
                        {
                            nu = 1;
                            break;
                        }
                    }

                    if (nu == 0)
                    {
                        grbList.Enabled = false;
                        grbItem.Enabled = false;
                        grbKnop.Enabled = false;
                        return;
                    }
                }
            }

            // ItemX changes only after the check passes; a refused click keeps the previous item
            // as the current one.
            ItemX = e.ItemIndex;
            tbItemNaam.Text = dbiExplorerBar.Lists[ListX].Items[ItemX].Text;
            tbListNaam.Text = dbiExplorerBar.Lists[ListX].Title;
            MaxTool.TouchMap.Class GetImage = new MaxTool.TouchMap.Class();
            // The item icon is read from the item's first slot; when no image results, the path
            // label shows "-" and the checkbox is cleared.
            picItemIcoon.BackgroundImage = GetImage.GetImage(Form1.TouchVars[ListX * 32 + ItemX * 8].MenuIcon);
            if (picItemIcoon.BackgroundImage == null)
            {
                lblItemIcoonPath.Text = "-";
                chbItemIcoon.Checked = false;
            }
            else
            {
                lblItemIcoonPath.Text = Form1.TouchVars[ListX * 32 + ItemX * 8].MenuIcon;
                chbItemIcoon.Checked = true;
            }
            // Marks which of the eight buttons of the newly chosen item are in use.
            KnoppenStatus();
        }

        /// <summary>
        /// List n (1-3) opens only when list n-1 has at least one used slot among its 32; for
        /// example, clicking list 2 scans TouchVars[32] to TouchVars[63]. List 0 always opens.
        /// </summary>
        private void dbiExplorerBar_ListClick(object sender, Dbi.WinControl.ExplorerBar.ListClickEventArgs e)
        {
            AllesResetten();
            //Kijk of de item leeg is dan grboxen uitgrijzen
            if (e.ListIndex != 0)
            {
                int nu = 0;
                if (e.ListIndex == 1)
                {
                    for (int x = 0; x < 32; x++)
                    {
                        if (!(Form1.TouchVars[x].Type == 99))
                        {
                            nu = 1;
                            break;
                        }
                    }

                    if (nu == 0)
                    {
                        grbList.Enabled = false;
                        grbItem.Enabled = false;
                        grbKnop.Enabled = false;
                        return;
                    }
                }
                if (e.ListIndex == 2)
                {
                    for (int x = 0; x < 32; x++)
                    {
                        if (!(Form1.TouchVars[32 + x].Type == 99))
                        {
                            nu = 1;
                            break;
                        }
                    }

                    if (nu == 0)
                    {
                        grbList.Enabled = false;
                        grbItem.Enabled = false;
                        grbKnop.Enabled = false;
                        return;
                    }
                }
                if (e.ListIndex == 3)
                {
                    for (int x = 0; x < 32; x++)
                    {
                        if (!(Form1.TouchVars[64 + x].Type == 99))
                        {
                            nu = 1;
                            break;
                        }
                    }

                    if (nu == 0)
                    {
                        grbList.Enabled = false;
                        grbItem.Enabled = false;
                        grbKnop.Enabled = false;
                        return;
                    }
                }
            }

            // Selecting a list makes its item 0 current; KnoppenStatus is not called here, so the
            // buttons keep the plain colour set by AllesResetten.
            ListX = e.ListIndex;
            ItemX = 0;
            tbListNaam.Text = dbiExplorerBar.Lists[ListX].Title;
            tbItemNaam.Text = dbiExplorerBar.Lists[ListX].Items[ItemX].Text;
        }

        /// <summary>
        /// Paints each button from its slot: any Type other than 99 counts as used and gets "*" on
        /// light green, while a free slot gets a blank misty-rose button. It relies on ListX and
        /// ItemX naming a real item.
        /// </summary>
        private void KnoppenStatus()
        {
            for (int x = 0; x < 8; x++)
            {
                if (!(Form1.TouchVars[ListX * 32 + ItemX * 8 + x].Type == 99))
                {
                    myButtons[x].Text = "*";
                    myButtons[x].BackColor = Color.LightGreen;
                }
                else
                {
                    myButtons[x].Text = "";
                    myButtons[x].BackColor = Color.MistyRose;
                }
            }
        }

        /// <summary>
        /// The codes are cleared first so that ActieTonen's test on lblStart reflects only what it
        /// builds for this button, not a code left from the previous one.
        /// </summary>
        private void b_Click(object sender, EventArgs e)
        {
            lblStart.Text = "";
            lblStart2.Text = "";
            KnopX = Convert.ToInt16((sender as Dbi.WinControl.Button.dbiButton).Tag);
            KnoppenStatus();
            ActieTonen();
        }

        /// <summary>
        /// Empties the chosen button through ActieWissen, which stores it as unused.
        /// </summary>
        private void b_DoubleClick(object sender, EventArgs e)
        {
            KnopX = Convert.ToInt16((sender as Dbi.WinControl.Button.dbiButton).Tag);
            ActieWissen();
        }

        /// <summary>
        /// Shows the stored slot by setting the three combos in order: group, then description,
        /// then action. Each list is refilled from the previous choice before its text is set.
        /// Exceptions in the description and action steps are swallowed, so the icon and the text
        /// are still shown.
        /// </summary>
        public void ActieTonen()
        {
            //Laat de geselecteerde knop zien
            if (ListX == 99 || ItemX == 99) return;
            // The group list is refilled each time because AllesResetten and ActieWissen empty it.
            ComboGroepVullen();

            // The guard keeps cmbKnopGroep_SelectedIndexChanged from wiping the description and
            // the code while the stored group is selected.
            wijzig = 1;
            // For an unused slot, Adres 255 gives 255 - 65 = 190, which matches no range in
            // ComboGroepText, so the group shows "-".
            cmbKnopGroep.Text = ComboGroepText(ListX*32+ItemX * 8 + KnopX);
            ComboOmschrijvingVullen(cmbKnopGroep.Text);
            wijzig = 0;
            try
            {
                // Setting this text can raise cmbKnopOmschr_SelectedIndexChanged. That handler
                // already calls ComboActieVullen and fills the button text, and the next line
                // calls ComboActieVullen again.
                cmbKnopOmschr.Text = ComboOmschrijvingText(ListX * 32 + ItemX * 8 + KnopX);
                ComboActieVullen(cmbKnopGroep.Text, cmbKnopOmschr.Text);
                // Setting this text can raise cmbKnopActie_SelectedIndexChanged, which finishes
                // the code and calls Save, so merely showing a button can rewrite its stored
                // values from the combos.
                cmbKnopActie.Text = ComboActieText(ListX * 32 + ItemX * 8 + KnopX);
                // ActieAfwerken only runs when ComboActieVullen produced a code, because it cuts
                // lblStart at fixed offsets; otherwise the buttons are only repainted.
                if (!(lblStart.Text == "")) ActieAfwerken(); else KnoppenStatus();

            }
            catch (Exception ex)
            {
            }

            MaxTool.TouchMap.Class GetImage = new MaxTool.TouchMap.Class();
            // The button icon comes from ItemIcon of this slot; an image that cannot be produced
            // shows as "-" with the checkbox cleared.
            picKnopIcoon.BackgroundImage = GetImage.GetImage(Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].ItemIcon);

            if (picKnopIcoon.BackgroundImage == null)
            {
                lblKnopIcoonPath.Text = "-";
                chbKnopIcoon.Checked = false;
            }
            else
            {
                lblKnopIcoonPath.Text = Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].ItemIcon;
                chbKnopIcoon.Checked = true;
            }

            tbKnopTekst.Text = Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Text;
            // Painted after KnoppenStatus so the chosen button stays dark red over the used/free
            // colours.
            myButtons[KnopX].BackColor = Color.DarkRed;
        }

        /// <summary>
        /// Clears the chosen button by selecting group "-" and saving. Save then marks the slot
        /// unused and may shift items or lists and close the form.
        /// </summary>
        public void ActieWissen()
        {
            // Wis de geselecteerde knop
            if (ListX == 99 || ItemX == 99) return;
            AllesResetten();
            
            ComboGroepVullen();

            // "-" is always the last entry ComboGroepVullen adds, so this text selects it, and
            // Save tests exactly this text.
            cmbKnopGroep.Text = "-";
            cmbKnopOmschr.Text = "";
            cmbKnopActie.Text = "";
            picKnopIcoon.BackgroundImage = null;
            lblKnopIcoonPath.Text = "-";
            chbKnopIcoon.Checked = false;
            tbKnopTekst.Text = "";

            // Painted before Save because Save may close the form.
            myButtons[KnopX].BackColor = Color.DarkRed;
            Save();
        }

        /// <summary>
        /// Clears every editor and re-enables the three group boxes; ListX, ItemX and KnopX are
        /// left unchanged, and callers disable the boxes again when a click is refused.
        /// </summary>
        private void AllesResetten()
        {
            cmbKnopGroep.Text = "";
            cmbKnopGroep.Items.Clear();
            cmbKnopOmschr.Items.Clear();
            cmbKnopActie.Items.Clear();
            tbKnopTekst.Text = "";
            lblStart.Text = "";
            lblStart2.Text = "";
            
            // mybuttons establishen
            for (int i = 0; i < 8; i++) myButtons[i].BackColor = Color.MistyRose;
            picKnopIcoon.BackgroundImage = null;
            lblKnopIcoonPath.Text = "-";
            chbKnopIcoon.Checked = false;
            // textbox establishen
            grbList.Enabled = true;
            grbItem.Enabled = true;
            grbKnop.Enabled = true;
            // "-" is a placeholder that callers overwrite with the real names once a list or item
            // is accepted.
            tbListNaam.Text = "-";
            tbItemNaam.Text = "-";

        }

        /// <summary>
        /// Lists group names that are actually used by outputs, each name once, and then appends
        /// the fixed entries for scenes, temperature scenes, programs, ArtSound and "-".
        /// </summary>
        private void ComboGroepVullen()  //groepen tonen in combobox
        {
            int i = 0;
            int x = 0;
            // s remembers the names already added, so a name is listed once even when several
            // group numbers carry it; x counts the names stored so far.
            string[] s = new string[100];
            cmbKnopGroep.Items.Clear();
            for (int c = 0; c < 100; c++) s[c] = "";


            //groepen ondersteund door GUI  NIET GEVRAAGD COMBOBOX zal deze niet gevraagd worden.
            x = 0;
            for (int y = 0; y < 240; y++)
            {
                // Only group numbers 0-59, 79-159 and 219-239 are offered; 60-78 and 160-218 are
                // skipped.
                if ((y < 60) || (y >= 79 && y < 160) || (y >= 219))
                {
                    for (int t = 0; t < 216; t++)
                    {
                        // A group is offered only if at least one of the 216 outputs (18 modules
                        // of 12) belongs to it; the break stops the scan at the first hit.
                        if (Form1.UitgangVars[t].Groep == y)  //alle groepen langs gaan en plaatsen in de combobox
                        {
                            i = 0;
                            for (int z = 0; z < 100; z++)
                            {
                                try
                                {
                                    // Names are compared as text, so for example two group numbers
                                    // that share a name produce one combo entry.
                                    if (s[z] == Form1.GroepTypeVars[y].Groep)
                                    {
                                        i = 1;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            if (i == 0)
                            {
                                s[x] = Form1.GroepTypeVars[y].Groep;
                                x++;
                                cmbKnopGroep.Items.Add(Form1.GroepTypeVars[y].Groep);
                            }
                            break;
                        }
                    }
                }
            }

            // These fixed entries match the names ComboGroepText returns for addresses 18, 19, 22
            // and 95-98, and "-" is how a button is emptied.
            cmbKnopGroep.Items.Add("Sferen");
            cmbKnopGroep.Items.Add("Tempsferen");
            cmbKnopGroep.Items.Add("Programmaties");
            cmbKnopGroep.Items.Add("ArtSound Audio");
            cmbKnopGroep.Items.Add("-");
        }

        /// <summary>
        /// Subtracting 65 from the stored address gives a module index. Values 0-17 are output
        /// modules: stored 67 with output 5 reads UitgangVars[2*12 + 5] = UitgangVars[29]. 18, 19
        /// and 22 (stored 83, 84 and 87) are the fixed groups, and 95-98 (stored 160-163) are
        /// ArtSound.
        /// </summary>
        private string ComboGroepText(int item)  //Zet de waarden in de combobox
        {
            int Adres = Form1.TouchVars[item].Adres - 65;
            int Uitgang = Form1.TouchVars[item].Uitgang;

            if (Adres < 18) //Uitgangen
            {
                // Output group 255 is treated as "no group", giving the same "-" as an empty slot.
                if (Form1.UitgangVars[Adres * 12 + Uitgang].Groep == 255) return "-";
                else return Form1.GroepTypeVars[Form1.UitgangVars[Adres * 12 + Uitgang].Groep].Groep;
            }
            else if (Adres == 18)
            {
                return "Sferen";
            }
            else if (Adres == 19)
            {
                return "Tempsferen";
            }
            else if (Adres == 22)
            {
                return "Programmaties";
            }
            else if (Adres == 95 || Adres == 96 || Adres == 97 || Adres == 98)
            {
                return "ArtSound Audio";
            }
            return "-";
        }

        /// <summary>
        /// Fills the descriptions for a group from MaxTool.Classes.Output.UitgangenGroep, which is
        /// read after Output.MaakUitgangen has been given the group, so that call must come first.
        /// </summary>
        private void ComboOmschrijvingVullen(string groep)
        {
            MaxTool.Classes.Output.MaakUitgangen(groep);
            cmbKnopOmschr.Items.Clear();

            foreach (MaxTool.Classes.Output Uitgang in MaxTool.Classes.Output.UitgangenGroep)
            {
                cmbKnopOmschr.Items.Add(Uitgang.Naam);
            }
        }

        /// <summary>
        /// Builds the description text the way ComboActieVullen later compares it. Scenes,
        /// temperature scenes and programs read "number - name" with the number one higher than
        /// Uitgang, so Uitgang 4 gives "5 - " plus the name. ArtSound uses ArtSoundVars[Adres -
        /// 95].
        /// </summary>
        private string ComboOmschrijvingText(int item)  //Zet waarde in de Omschrijving combobox
        {
            int Adres = Form1.TouchVars[item].Adres - 65;
            int Uitgang = Form1.TouchVars[item].Uitgang;

            if (Adres < 18)
            {
                if (Form1.UitgangVars[Adres * 12 + Uitgang].Groep == 255) return "-";
                else return Form1.UitgangVars[Adres * 12 + Uitgang].Omschrijving;
            }
            else if (Adres == 18)
            {
                return (Uitgang + 1) + " - " + Form1.DescriptionSferenVars[Uitgang].Name;
            }
            else if (Adres == 19)
            {
                return (Uitgang + 1) + " - " + Form1.DescriptionTempsferenVars[Uitgang].Name;
            }
            else if (Adres == 22)
            {
                return (Uitgang + 1) + " - " + Form1.DescriptionProgVars[Uitgang].Name;
            }
            else if (Adres == 95 || Adres == 96 || Adres == 97 || Adres == 98)
            {
                return (Form1.ArtSoundVars[Adres - 95].Name);
            }
            return "";
        }

        /// <summary>
        /// Fills the actions allowed for the chosen group and description, and writes the partial
        /// code into lblStart with "xx" where the action digits go. The type digits at the end
        /// decide how ActieAfwerken fills them.
        /// </summary>
        private void ComboActieVullen(string groep, string omschr)
        {
            int[] gr = new int[4];
            int uitgang = 0;
            int module = 0;

            cmbKnopActie.Items.Clear();

            if (groep == "ArtSound Audio")
            {
                cmbKnopActie.Items.Add("Toggle");
                cmbKnopActie.Items.Add("Source");

                for (int i = 0; i < 4; i++)
                {
                    // Source i becomes "A" + i + "xxxx15": i = 2 gives "A2xxxx15", shown in
                    // lblStart2 as "A2xxxx type 15".
                    if (Form1.ArtSoundVars[i].Name == omschr) { lblStart.Text = "A" + i + "xxxx15"; lblStart2.Text = lblStart.Text.Substring(0, 2) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2); }
                }
            }
            else if (groep == "Sferen")
            {
                cmbKnopActie.Items.Add("Oproepen");
                for (int i = 0; i < 100; i++)
                {
                    // Scene i is stored with address digits 83, the scene index as two digits and
                    // type 12: i = 4 gives "8304xx12". The description must equal the "number -
                    // name" text, so the fifth scene is matched by "5 - " plus its name.
                    if ((i + 1) + " - " + Form1.DescriptionSferenVars[i].Name == omschr) { lblStart.Text = "8" + 3 + Convert.ToString(i + 100).Substring(1, 2) + "xx12"; lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2); }
                }
            }
            else if (groep == "Tempsferen")
            {
                cmbKnopActie.Items.Add("Uit");
                cmbKnopActie.Items.Add("Aan");
                cmbKnopActie.Items.Add("Toggle");
                for (int i = 0; i < 40; i++)
                {
                    // Same scheme over 40 temperature scenes, with address digits 84 and type 13;
                    // i = 0 gives "8400xx13".
                    if ((i + 1) + " - " + Form1.DescriptionTempsferenVars[i].Name == omschr) { lblStart.Text = "8" + 4 + Convert.ToString(i + 100).Substring(1, 2) + "xx13"; lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2); }
                }
            }
            else if (groep == "Programmaties")
            {
                cmbKnopActie.Items.Add("Uit");
                cmbKnopActie.Items.Add("Aan");
                cmbKnopActie.Items.Add("Toggle");
                for (int i = 0; i < 100; i++)
                {
                    // Same scheme over 100 programs, with address digits 87 and type 14.
                    if ((i + 1) + " - " + Form1.DescriptionProgVars[i].Name == omschr) { lblStart.Text = "8" + 7 + Convert.ToString(i + 100).Substring(1, 2) + "xx14"; lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2); }
                }
            }
            else     // Besturing combobox item vullen, 2 letterteken moet tussen 65-82
            {
                // Without a description no output can be located, so no actions and no code are
                // produced.
                if (omschr == "") return;
                for (int i = 0; i < 240; i++)  //Zoek de groepsnaam op
                {
                    if (Form1.GroepTypeVars[i].Groep == groep)
                    {
                        // A group number below 20 is searched together with i+20, i+80 and i+220;
                        // for example group 5 also matches outputs in groups 25, 85 and 225.
                        // Higher numbers match only themselves.
                        if (i < 20)
                        {
                            gr[0] = i;
                            gr[1] = i + 20;
                            gr[2] = i + 80;
                            gr[3] = i + 220;
                        }
                        else
                        {
                            gr[0] = i;
                            gr[1] = i;
                            gr[2] = i;
                            gr[3] = i;
                        }
                        break;
                    }
                }
                for (int j = 0; j < 216; j++)  //Zet de adres en uitgang van de omschrijving
                {
                    // The last output that matches both the description and one of the group
                    // numbers wins. Its index j splits into module j/12 and output j mod 12, so j
                    // = 27 gives module 2, output 3. With no match both stay 0.
                    if (Form1.UitgangVars[j].Omschrijving == omschr && (Form1.UitgangVars[j].Groep == gr[0] || Form1.UitgangVars[j].Groep == gr[1] || Form1.UitgangVars[j].Groep == gr[2] || Form1.UitgangVars[j].Groep == gr[3]))
                    {
                        module = j / 12;
                        uitgang = j - module * 12;
                    }
                }

                for (int k = 0; k < 18; k++)
                {
                    // Module configurations store the address offset by 65, so module 2 is found
                    // through a stored address of 67.
                    if (Convert.ToInt16(Form1.ConfigVars[k].Adres) - 65 == module)
                    {
                        // Module 2, output 3 on a type-1 module gives "67" + "03" + "xx" + "01" =
                        // "6703xx01"; the +100 then Substring(1,2) trick pads the numbers 0-99 to
                        // two digits.
                        lblStart.Text = Convert.ToString(module + 65) + Convert.ToString(uitgang + 100).Substring(1, 2) + "xx" + Convert.ToString(Form1.ConfigVars[k].Type + 100).Substring(1, 2);
                        lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);

                        switch (Form1.ConfigVars[k].Type)
                        {
                            case 0:  //Basis module 6 stappen
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                {
                                    cmbKnopActie.Items.Add("Uit");
                                    cmbKnopActie.Items.Add("Aan");
                                    cmbKnopActie.Items.Add("Toggle");
                                    break;
                                }
                            case 1:  //Dimmer module 32 stappen
                            case 11:
                                {
                                    cmbKnopActie.Items.Add("Uit");
                                    cmbKnopActie.Items.Add("Aan");
                                    cmbKnopActie.Items.Add("Toggle");
                                    // On these module types only outputs 0-3 get the dimming
                                    // steps; outputs 4 and up offer just off, on and toggle.
                                    if (uitgang > 3) { break; }  //Schakel uitgang op een dimmer toegestaan
                                    // Adds nine steps at indexes 3-11, "Dim 10%" up to "Dim 90%",
                                    // which ActieAfwerken turns back into 10-90.
                                    for (int x = 1; x < 10; x++) cmbKnopActie.Items.Add("Dim " + x * 10 + "%");
                                    break;
                                }
                            case 2:
                                {
                                    // Adds 36 set-points at indexes 0-35, for 5 to 40 °C, and
                                    // "Basis" at index 36; ActieAfwerken relies on that split at
                                    // 36.
                                    for (int x = 5; x < 41; x++) cmbKnopActie.Items.Add("Set " + x + "°C");
                                    cmbKnopActie.Items.Add("Basis");
                                    break;
                                }
                            // Types 3 and 8 get no action entries, and neither does any type not
                            // listed, so no SelectedIndex exists and Save stores nothing for them.
                            case 3: //Ventilatie module -> zelfde als basis module
                                break;
                            case 8: //Veiligheden module -> Geen acties nodig, blijven uitgeschakeld
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses ComboActieVullen: it turns the stored Actie back into the combo text, using the
        /// module type for output modules and fixed texts for the other groups. Cases without a
        /// matching value return "".
        /// </summary>
        private string ComboActieText(int item)  //Zet waarde in de Actie combobox
        {
            int Adres = Form1.TouchVars[item].Adres - 65;
            int Uitgang = Form1.TouchVars[item].Uitgang;

            if (Adres < 18)
            {
                if (Form1.UitgangVars[Adres * 12 + Uitgang].Groep == 255) return "-";
                else return VulActie(item, Adres);
            }
            else if (Adres == 18)
            {
                return "Oproepen";
            }
            else if (Adres == 19) //Tempsferen
            {
                if (Form1.TouchVars[item].Actie == 0) return "Uit";
                if (Form1.TouchVars[item].Actie == 1) return "Aan";
                if (Form1.TouchVars[item].Actie == 2) return "Toggle";
            }
            else if (Adres == 22) //Programmaties
            {
                if (Form1.TouchVars[item].Actie == 0) return "Uit";
                if (Form1.TouchVars[item].Actie == 1) return "Aan";
                if (Form1.TouchVars[item].Actie == 2) return "Toggle";
            }
            else if (Adres == 95 || Adres == 96 || Adres == 97 || Adres == 98)
            {
                // ArtSound keeps its action in Uitgang: 2 and 21 are the values ActieAfwerken
                // writes for toggle ("0200") and source ("2101").
                if (Form1.TouchVars[item].Uitgang == 2) return "Toggle";
                if (Form1.TouchVars[item].Uitgang == 21) return "Source";
            }
            return "";
        }

        /// <summary>
        /// Looks up the module configuration whose address matches and maps Actie to text by the
        /// module's type. It returns an error text when the module is found but nothing matches,
        /// and another when no module has that address.
        /// </summary>
        private string VulActie(int item, int adres)
        {
            for (int i = 0; i < 18; i++)
            {
                if (Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65 == adres) //Adres van de uitgang vergelijken met de configuratie uitgangstype
                {
                    switch (Form1.ConfigVars[i].Type)
                    {
                        case 0:  //Basis module 6 stappen
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            {
                                if (Form1.TouchVars[item].Actie == 0) return "Uit";
                                if (Form1.TouchVars[item].Actie == 1) return "Aan";
                                if (Form1.TouchVars[item].Actie == 2) return "Toggle";
                                break;
                            }
                        case 1:  //Dimmer module 32 stappen
                        case 11:
                            {
                                if (Form1.TouchVars[item].Actie == 0) return "Uit";
                                if (Form1.TouchVars[item].Actie == 1) return "Aan";
                                if (Form1.TouchVars[item].Actie == 2) return "Toggle";
                                // A stored dimming value such as 30 gives "Dim 30%", the same text
                                // as the combo entry, so it can be selected again.
                                if (Form1.TouchVars[item].Actie > 2) return "Dim " + Form1.TouchVars[item].Actie + "%";
                                break;
                            }
                        case 2: //Thermo
                            {
                                if (Form1.TouchVars[item].Actie == 8) return "Alle ruimtes van module " + Convert.ToChar(Form1.TouchVars[item].Actie);
                                if (Form1.TouchVars[item].Actie == 99) return "Basis";
                                // A stored set-point such as 21 gives "Set 21°C", matching the
                                // entry that ComboActieVullen added at index 16.
                                if (Form1.TouchVars[item].Actie < 99) return "Set " + Form1.TouchVars[item].Actie + "°C";
                                break;
                            }
                        case 3: //Ventilatie module -> zelfde als basis module
                            break;
                        case 8: //Veiligheden module -> Geen acties nodig, blijven uitgeschakeld
                            break;
                    }
                    // Reached when the module exists but its type or the stored Actie matched none
                    // of the cases above.
                    return "Error: Actie not found!";
                }
            }
            return "Error: Type not found!";
        }

        /// <summary>
        /// Any change of action completes the code and stores the slot straight away; there is no
        /// separate confirm step.
        /// </summary>
        private void cmbKnopActie_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActieAfwerken();
            Save();
        }

        /// <summary>
        /// Rewrites the two action characters at positions 4-5 of lblStart from the action index,
        /// keeping the address, output and type. The rule is chosen by the type digits at positions
        /// 6-7, and lblStart2 is recomputed after each change.
        /// </summary>
        private void ActieAfwerken()
        {
            if (lblStart.Text.Substring(6, 2) == "00" || lblStart.Text.Substring(6, 2) == "04" || lblStart.Text.Substring(6, 2) == "05" || lblStart.Text.Substring(6, 2) == "06" || lblStart.Text.Substring(6, 2) == "07")
            {
                // On switch-only types the index is stored as is: index 2 (toggle) gives action
                // "02".
                lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbKnopActie.SelectedIndex + 100).Substring(1, 2) + lblStart.Text.Substring(6, 2);
                lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
            }

            if (lblStart.Text.Substring(6, 2) == "01" || lblStart.Text.Substring(6, 2) == "11")
            {
                if (cmbKnopActie.SelectedIndex > 2)  //Dimmer: index 3-11 geeft 10% t.e.m. 90%
                {
                    // Index 3 gives (3-2)*10 = 10, so "10", and index 11 gives 90; Substring(0,2)
                    // keeps those two digits.
                    lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString((cmbKnopActie.SelectedIndex - 2) * 10).Substring(0, 2) + lblStart.Text.Substring(6, 2);
                    lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
                }
                else //uit, aan of toggle wordt naar waardes 0,1,2 omgezet
                {
                    lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbKnopActie.SelectedIndex + 100).Substring(1, 2) + lblStart.Text.Substring(6, 2);
                    lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
                }
            }

            if (lblStart.Text.Substring(6, 2) == "02") //boilerstatus
            {
                //wanneer een item gewonen wordt aangeduid dan bereken de code
                if (cmbKnopActie.SelectedIndex < 36)
                {
                    // Index 0 gives 105, so "05" (5 °C), and index 35 gives "40" (40 °C). Index
                    // 36, "Basis", falls to the else branch and stores "99", which VulActie reads
                    // back as "Basis".
                    lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbKnopActie.SelectedIndex + 105).Substring(1, 2) + lblStart.Text.Substring(6, 2);
                    lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
                }
                else //boiler acties ipv temperatuurwaarden
                {
                    lblStart.Text = lblStart.Text.Substring(0, 4) + "99" + lblStart.Text.Substring(6, 2);
                    lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
                }
            }
            if (lblStart.Text.Substring(6, 2) == "12") // Resetcontact veiligheden
            {
                // Type 12 is the type ComboActieVullen gives scene codes, and their only action is
                // stored as "02" whatever the index; "8304xx12" becomes "83040212".
                lblStart.Text = lblStart.Text.Substring(0, 4) + "02" + lblStart.Text.Substring(6, 2);
                lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
            }

            if (lblStart.Text.Substring(6, 2) == "13" || lblStart.Text.Substring(6, 2) == "14")  //Tempsfeer - Programmaties
            {
                // Index 0-2 (off, on, toggle) is stored as 00-02 for temperature scenes and
                // programs.
                lblStart.Text = lblStart.Text.Substring(0, 4) + Convert.ToString(cmbKnopActie.SelectedIndex + 100).Substring(1, 2) + lblStart.Text.Substring(6, 2);
                lblStart2.Text = Convert.ToChar(Convert.ToInt16(lblStart.Text.Substring(0, 2))) + lblStart.Text.Substring(2, 4) + " type " + lblStart.Text.Substring(6, 2);
            }


            if (lblStart.Text.Substring(6, 2) == "15")  //ArtSound
            {                
                // Output and action become "0200" for toggle or "2101" for source, so "A2xxxx15"
                // becomes "A2020015". The button text is replaced by the description plus a fixed
                // suffix. lblStart2 shows the first six characters raw, since "A2" is not a
                // number.
                if (cmbKnopActie.SelectedIndex == 0) { lblStart.Text = lblStart.Text.Substring(0, 2) + "0200" + lblStart.Text.Substring(6, 2); lblStart2.Text = lblStart.Text.Substring(0, 6) + " type " + lblStart.Text.Substring(6, 2); tbKnopTekst.Text = cmbKnopOmschr.Text + " (on/off + volume)"; }
                if (cmbKnopActie.SelectedIndex == 1) { lblStart.Text = lblStart.Text.Substring(0, 2) + "2101" + lblStart.Text.Substring(6, 2); lblStart2.Text = lblStart.Text.Substring(0, 6) + " type " + lblStart.Text.Substring(6, 2); tbKnopTekst.Text = cmbKnopOmschr.Text + " (bronkeuze)"; }
            }
        }

        /// <summary>
        /// Skipped while ActieTonen sets the stored group. A real user change refills the
        /// descriptions and drops the action list and the code, because they belonged to the old
        /// group.
        /// </summary>
        private void cmbKnopGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wijzig == 1) return;
            tbKnopTekst.Text = "";
            ComboOmschrijvingVullen(cmbKnopGroep.Text);
            cmbKnopActie.Items.Clear();
            cmbKnopActie.Text = "";
            lblStart.Text = "";
            lblStart2.Text = "";
        }

        /// <summary>
        /// The button text follows the description only while the stored text is empty or "-"; text
        /// the user typed earlier is kept.
        /// </summary>
        private void cmbKnopOmschr_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboActieVullen(cmbKnopGroep.Text, cmbKnopOmschr.Text);
            if (Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Text == "" || Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Text == "-") tbKnopTekst.Text = cmbKnopOmschr.Text;
            else tbKnopTekst.Text = Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Text;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stores the current button. It first sets Form1.EditVars[7].File to 1 on every call, even
        /// when the return further down stores nothing.
        /// </summary>
        private void Save()  //Saving touchfile in Vars
        {

            Form1.EditVars[7].File = 1;

            // Group "-" empties the slot: address 255, Type 99 and "-" texts, the values every
            // emptiness check in this form tests for.
            if (cmbKnopGroep.Text == "-") //Empty require actie niet instellen
            {
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Adres = 255;
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Uitgang = 0;
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Actie = 0;
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Type = 99;
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Text = "-";
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].ItemIcon = "-";

                //Kijk of de item leeg is dan item opschuiven en scherm sluiten
                int ge = 0;
                // When all eight slots of the item are now unused, the later items of the list
                // move up one place.
                for (int x = 0; x < 8; x++)
                {
                    if (!(Form1.TouchVars[ListX * 32 + ItemX * 8 + x].Type == 99))
                    {
                        ge = 1;
                        break;
                    }
                }

                if (ge == 0)
                {
                    // ItemsOpschuiven closes the form unless the emptied item was the last one.
                    ItemsOpschuiven(ItemX);
                }

                ge = 0;
                // Checked after the item shift: when the whole list has no used slot left, the
                // later lists move up.
                for (int x = 0; x < 32; x++)
                {
                    if (!(Form1.TouchVars[ListX * 32 + x].Type == 99))
                    {
                        ge = 1;
                        break;
                    }
                }

                if (ge == 0)
                {
                    MenusOpschuiven(ListX);
                }
            }

            if (cmbKnopGroep.Text != "-")
            {
                // Nothing is stored until a group, a description and an action are all selected.
                if (cmbKnopGroep.SelectedIndex == -1 || cmbKnopOmschr.SelectedIndex == -1 || cmbKnopActie.SelectedIndex == -1)
                {
                    return;
                }
                try //Adres, Uitgang en Actie als byte variabelen opslaan   ARTSOUND
                {
                    if (lblStart.Text.Substring(0, 1) == "A")
                    {
                        // An "A" code stores 160 plus its digit as the address: "A2020015" gives
                        // Adres 162, Uitgang 2, Actie 0 and Type 15. ComboGroepText later takes
                        // 162 - 65 = 97 as ArtSound.
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Adres = Convert.ToByte(160 + Convert.ToInt16(lblStart.Text.Substring(1, 1)));
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Uitgang = Convert.ToByte(lblStart.Text.Substring(2, 2));
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Actie = Convert.ToByte(lblStart.Text.Substring(4, 2));
                    }
                    else
                    {
                        // A numeric code is cut into four two-digit bytes: "67030201" gives Adres
                        // 67, Uitgang 3, Actie 2 and Type 1.
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Adres = Convert.ToByte(lblStart.Text.Substring(0, 2));
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Uitgang = Convert.ToByte(lblStart.Text.Substring(2, 2));
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Actie = Convert.ToByte(lblStart.Text.Substring(4, 2));
                    }
                    Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Type = Convert.ToByte(lblStart.Text.Substring(6, 2));
                    Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].Text = tbKnopTekst.Text;
                }
                catch
                {
                } 
            }
        }

        /// <summary>
        /// Moves items x+1 to 3 of the current list up one place and blanks each vacated slot; for
        /// x = 1, item 2 moves into 1 and item 3 into 2, and item 3 is blanked. For x = 3 nothing
        /// moves and the form stays open. MenuGroep is copied but not blanked, so the list name
        /// stays on every slot. The form closes afterwards.
        /// </summary>
        private void ItemsOpschuiven(int x)
        {
            if (x == 3) return;

            for (int y = x; y < 3; y++)
            {
                for (int z = 0; z < 8; z++)
                {
                    Form1.TouchVars[ListX * 32 + y * 8 + z].Adres = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Adres;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].Uitgang = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Uitgang;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].Actie = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Actie;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].Type = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Type;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].Text = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Text;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].ItemIcon = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].ItemIcon;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].MenuGroep = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].MenuGroep;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].MenuIcon = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].MenuIcon;
                    Form1.TouchVars[ListX * 32 + y * 8 + z].MenuItem = Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].MenuItem;

                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Adres = 255;
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Uitgang = 0;
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Actie = 0;
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Type = 99;
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].Text = "-";
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].ItemIcon = "-";
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].MenuIcon = "-";
                    Form1.TouchVars[ListX * 32 + (y + 1) * 8 + z].MenuItem = "-";
                }
            }
            Close();

        }

        /// <summary>
        /// Same shift one level up: lists x+1 to 3 move up one place, and each vacated list is
        /// fully blanked, including its name. The form closes afterwards, and list 3 leaves it
        /// open.
        /// </summary>
        private void MenusOpschuiven(int x)
        {
            if (x == 3) return;

            for (int y = x; y < 3; y++)
            {
                for (int z = 0; z < 32; z++)
                {
                    Form1.TouchVars[y * 32 + z].Adres = Form1.TouchVars[(y + 1) * 32 + z].Adres;
                    Form1.TouchVars[y * 32 + z].Uitgang = Form1.TouchVars[(y + 1) * 32 + z].Uitgang;
                    Form1.TouchVars[y * 32 + z].Actie = Form1.TouchVars[(y + 1) * 32 + z].Actie;
                    Form1.TouchVars[y * 32 + z].Type = Form1.TouchVars[(y + 1) * 32 + z].Type;
                    Form1.TouchVars[y * 32 + z].Text = Form1.TouchVars[(y + 1) * 32 + z].Text;
                    Form1.TouchVars[y * 32 + z].ItemIcon = Form1.TouchVars[(y + 1) * 32 + z].ItemIcon;
                    Form1.TouchVars[y * 32 + z].MenuGroep = Form1.TouchVars[(y + 1) * 32 + z].MenuGroep;
                    Form1.TouchVars[y * 32 + z].MenuIcon = Form1.TouchVars[(y + 1) * 32 + z].MenuIcon;
                    Form1.TouchVars[y * 32 + z].MenuItem = Form1.TouchVars[(y + 1) * 32 + z].MenuItem;

                    Form1.TouchVars[(y + 1) * 32 + z].Adres = 255;
                    Form1.TouchVars[(y + 1) * 32 + z].Uitgang = 0;
                    Form1.TouchVars[(y + 1) * 32 + z].Actie = 0;
                    Form1.TouchVars[(y + 1) * 32 + z].Type = 99;
                    Form1.TouchVars[(y + 1) * 32 + z].Text = "-";
                    Form1.TouchVars[(y + 1) * 32 + z].ItemIcon = "-";
                    Form1.TouchVars[(y + 1) * 32 + z].MenuGroep = "-";
                    Form1.TouchVars[(y + 1) * 32 + z].MenuIcon = "-";
                    Form1.TouchVars[(y + 1) * 32 + z].MenuItem = "-";
                }
            }
            Close();
        }

        private void picItemIcoon_Click(object sender, EventArgs e)
        {
            Keuze(1);
        }

        private void picKnopIcoon_Click(object sender, EventArgs e)
        {
            Keuze(2);
        }

        /// <summary>
        /// Lets the user pick an icon file, for the item when x is 1 and for the button when x is
        /// 2. It works only after a project is loaded, because the file is copied into the
        /// project's Images folder and only its name is stored.
        /// </summary>
        private void Keuze(int x)
        {
            if (Form1.projectload == 0)
            {
                if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Foto toekennen niet mogelijk.\nEr moet eerst een project worden aangemaakt.", "Foto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("Attribuez une photo n'est pas possible\nIl faut d'abord créer un projet.", "Photo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); //frans
            }
            else
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                if (Form1.SettingsVars[0].TouchPath != "-")
                {
                    openFileDialog1.InitialDirectory = Form1.SettingsVars[0].TouchPath;
                }
                else
                {
                    openFileDialog1.InitialDirectory = Application.StartupPath;
                }
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Multiselect = false;
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The folder is remembered and the settings saved before the image is loaded,
                    // so the folder is kept even when the file then fails to load.
                    Form1.SettingsVars[0].TouchPath = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                    varssaveform.SaveSettingsVars();
                    if (x == 1)
                    {
                        try
                        {
                            // The file is loaded twice, giving the picture box and the explorer
                            // item separate Image objects.
                            picItemIcoon.BackgroundImage = Image.FromFile(openFileDialog1.FileName);
                            dbiExplorerBar.Lists[ListX].Items[ItemX].Image = Image.FromFile(openFileDialog1.FileName);
                            string f = openFileDialog1.SafeFileName;
                            string d = Form1.SettingsVars[0].Path + "\\Images\\";
                            if (!System.IO.Directory.Exists(d)) System.IO.Directory.CreateDirectory(d);
                            // The copy is skipped when a file of that name already exists in
                            // Images, so an existing file with the same name is kept; only the
                            // bare file name goes into the label.
                            if (!System.IO.File.Exists(d + f)) System.IO.File.Copy(openFileDialog1.FileName, Form1.SettingsVars[0].Path + "\\Images\\" + f, true);
                            lblItemIcoonPath.Text = f;
                            chbItemIcoon.Checked = true;
                        }
                        catch (System.IO.IOException ex)
                        {
                            // After an IOException the path label keeps its previous value, and
                            // the loop below writes that value.
                            MessageBox.Show(ex.Message);
                        }
                        catch(Exception ex)
                        {
                            picItemIcoon.BackgroundImage = null;
                            lblItemIcoonPath.Text = "-";
                            dbiExplorerBar.Lists[ListX].Items[ItemX].Image = null;
                            chbItemIcoon.Checked = false;
                        }
                        // The name is written into all eight slots of the item, though
                        // ListBarMaken reads it only from the first.
                        for (int i = 0; i < 8; i++)
                        {
                            Form1.TouchVars[ListX * 32 + ItemX * 8 + i].MenuIcon = lblItemIcoonPath.Text;
                        }

                    }

                    // The button icon is assigned only once a button has been chosen.
                    if (x == 2 && KnopX != 99)
                    {
                        try
                        {
                            picKnopIcoon.BackgroundImage = Image.FromFile(openFileDialog1.FileName);
                            string f = openFileDialog1.SafeFileName;
                            string d = Form1.SettingsVars[0].Path + "\\Images\\";
                            if (!System.IO.Directory.Exists(d)) System.IO.Directory.CreateDirectory(d);
                            if (!System.IO.File.Exists(d + f)) System.IO.File.Copy(openFileDialog1.FileName, Form1.SettingsVars[0].Path + "\\Images\\" + f, true);
                            lblKnopIcoonPath.Text = f;
                            chbKnopIcoon.Checked = true;
                        }                       
                        catch (System.IO.IOException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        catch (Exception ex)
                        {
                            picKnopIcoon.BackgroundImage = null;
                            lblKnopIcoonPath.Text = "-";
                            chbKnopIcoon.Checked = false;
                        }
                        Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].ItemIcon = lblKnopIcoonPath.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Only unchecking has an effect: it removes the item icon from the picture, the bar and
        /// all eight slots. Checking the box alone chooses nothing, since icons are picked by
        /// clicking the picture.
        /// </summary>
        private void chbItemIcoon_Click(object sender, EventArgs e)
        {
            if (!chbItemIcoon.Checked)
            {
                picItemIcoon.BackgroundImage = null;
                lblItemIcoonPath.Text = "-";
                dbiExplorerBar.Lists[ListX].Items[ItemX].Image = null;

                for (int i = 0; i < 8; i++)
                {
                    Form1.TouchVars[ListX * 32 + ItemX * 8 + i].MenuIcon = "-";
                }
            }
        }

        /// <summary>
        /// Unchecking removes the current button's icon; checking does nothing.
        /// </summary>
        private void chbKnopIcoon_Click(object sender, EventArgs e)
        {
            if (!chbKnopIcoon.Checked)
            {
                picKnopIcoon.BackgroundImage = null;
                lblKnopIcoonPath.Text = "-";
                Form1.TouchVars[ListX * 32 + ItemX * 8 + KnopX].ItemIcon = "-";
            }
        }

        /// <summary>
        /// Each colour is stored as text with three 3-digit components at offsets 0, 4 and 8; the
        /// characters at 3 and 7 are skipped. For example "101,147,207" gives (101, 147, 207). Each
        /// part must be 0-255, or Color.FromArgb rejects it.
        /// </summary>
        private void BarKleuren()
        {
            //Enable Backcolor
            dbiExplorerBar.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(8, 3)));
            dbiExplorerBar.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(8, 3)));
            BarBackFillType(Form1.TSVars[0].BarBackFillType);

            //Enable ItemBackColorSelect
            dbiExplorerBar.ItemBackColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(8, 3)));

            //Enable ItemBorderColorSelect
            dbiExplorerBar.ItemBorderColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(8, 3)));
            BarItemBorderTypeSelect(Form1.TSVars[0].BarItemBorderTypeSelect);
            dbiExplorerBar.BorderColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(8, 3)));

            //Enable ListBackColor
            dbiExplorerBar.ListBackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(8, 3)));
            dbiExplorerBar.ListBackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(8, 3)));
            BarListBackFillType(Form1.TSVars[0].BarListBackFillType);

            //Enable ListBackColorSelect
            dbiExplorerBar.ListBackColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(8, 3)));
            dbiExplorerBar.ListBackColorSelectTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(8, 3)));


            //Item op lijst hetzelfde kleuren
            VulItemBackColor();

        }


        /// <summary>
        /// Indexes 0-10 select a fill style; any other value leaves the bar's current style.
        /// </summary>
        private void BarBackFillType(int index)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.BackFillType = Dbi.enumFillType.FillDown; break;
                case 1: dbiExplorerBar.BackFillType = Dbi.enumFillType.FillUp; break;
                case 2: dbiExplorerBar.BackFillType = Dbi.enumFillType.Flat; break;
                case 3: dbiExplorerBar.BackFillType = Dbi.enumFillType.Horizontal; break;
                case 4: dbiExplorerBar.BackFillType = Dbi.enumFillType.Horizontal2; break;
                case 5: dbiExplorerBar.BackFillType = Dbi.enumFillType.Horizontal3; break;
                case 6: dbiExplorerBar.BackFillType = Dbi.enumFillType.Mirrored; break;
                case 7: dbiExplorerBar.BackFillType = Dbi.enumFillType.Vertical; break;
                case 8: dbiExplorerBar.BackFillType = Dbi.enumFillType.Vertical2; break;
                case 9: dbiExplorerBar.BackFillType = Dbi.enumFillType.Vertical3; break;
                case 10: dbiExplorerBar.BackFillType = Dbi.enumFillType.VerticalWave2; break;
            }
        }

        private void BarListBackFillType(int index)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.ListFillType = Dbi.enumFillType.FillDown; break;
                case 1: dbiExplorerBar.ListFillType = Dbi.enumFillType.FillUp; break;
                case 2: dbiExplorerBar.ListFillType = Dbi.enumFillType.Flat; break;
                case 3: dbiExplorerBar.ListFillType = Dbi.enumFillType.Horizontal; break;
                case 4: dbiExplorerBar.ListFillType = Dbi.enumFillType.Horizontal2; break;
                case 5: dbiExplorerBar.ListFillType = Dbi.enumFillType.Horizontal3; break;
                case 6: dbiExplorerBar.ListFillType = Dbi.enumFillType.Mirrored; break;
                case 7: dbiExplorerBar.ListFillType = Dbi.enumFillType.Vertical; break;
                case 8: dbiExplorerBar.ListFillType = Dbi.enumFillType.Vertical2; break;
                case 9: dbiExplorerBar.ListFillType = Dbi.enumFillType.Vertical3; break;
                case 10: dbiExplorerBar.ListFillType = Dbi.enumFillType.VerticalWave2; break;
            }
        }

        /// <summary>
        /// Indexes 0-7 select a border style; any other value leaves the current one.
        /// </summary>
        private void BarItemBorderTypeSelect(int index)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.None; break;
                case 1: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Extend; break;
                case 2: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.ExtendOffset; break;
                case 3: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Flat; break;
                case 4: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Inset; break;
                case 5: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.InsetOffset; break;
                case 6: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Complexe; break;
                case 7: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Raise; break;
            }
        }

        /// <summary>
        /// Applies the same colours and fill to all 16 items; each item has its own try, so a
        /// missing item or a badly formed colour text skips only that item.
        /// </summary>
        private void VulItemBackColor()
        {
            for (int i = 0; i < 4; i++)
            {
                
                for (int z = 0; z < 4; z++)
                {
                    try
                    {
                        dbiExplorerBar.Lists[i].Items[z].BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(8, 3)));
                        dbiExplorerBar.Lists[i].Items[z].BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(8, 3)));
                        BarItemBackFillType(Form1.TSVars[0].BarItemBackFillType, i, z);
                    }
                    catch
                    {
                        //Bestaat niet
                    }
                }
            }
        }

        /// <summary>
        /// Same 0-10 index scheme as BarBackFillType, applied to one item; other values leave its
        /// style unchanged.
        /// </summary>
        private void BarItemBackFillType(int index, int list, int item)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.FillDown; break;
                case 1: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.FillUp; break;
                case 2: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Flat; break;
                case 3: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Horizontal; break;
                case 4: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Horizontal2; break;
                case 5: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Horizontal3; break;
                case 6: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Mirrored; break;
                case 7: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Vertical; break;
                case 8: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Vertical2; break;
                case 9: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.Vertical3; break;
                case 10: dbiExplorerBar.Lists[list].Items[item].FillType = Dbi.enumFillType.VerticalWave2; break;
            }
        }

        /// <summary>
        /// Runs once: it turns the timer off, then gives every button the blank misty-rose look and
        /// forces an immediate repaint with Refresh.
        /// </summary>
        private void tmrRefreshButtons_Tick(object sender, EventArgs e)
        {
            tmrRefreshButtons.Enabled = false;
            foreach (Dbi.WinControl.Button.dbiButton _dbiButton in myButtons)
            {
                _dbiButton.BackColor = Color.MistyRose;
                _dbiButton.Text = "";
                _dbiButton.Refresh();
            }

        }
    }
}
