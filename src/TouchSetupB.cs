/*
 * Lets the user edit the touch-screen appearance settings held in Form1.TSVars[0] and shows them
 * on live previews: dbiButton for buttons, panel1's background for the form, and dbiExplorerBar
 * for the menu bar. On load, BarMaken builds a fixed sample bar. Tonen then parses each stored
 * colour string and index and applies it twice: to the previews, and to the editing controls
 * (swatch labels, combos and checkboxes). Swatch clicks open a ColorDialog, and combo or checkbox
 * changes call small mapping helpers, so the preview follows every edit. btnOK rebuilds the stored
 * strings and indexes from the editing controls only, while btnCancel closes without touching
 * TSVars.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MaxTool
{
    public partial class TouchSetupB : Form
    {
        /// <summary>
        /// Builds the form, then picks the caption texts by the language code
        /// Form1.SettingsVars[0].Taal, which needs at least one entry in SettingsVars.
        /// </summary>
        public TouchSetupB()
        {
            // Must come first, because it creates the group boxes, buttons and dbiButton whose
            // Text the language branches below overwrite.
            InitializeComponent();

            //taalkeuze
            if (Form1.SettingsVars[0].Taal == 1)
            {
                // Code 1 sets the same texts the designer already assigned, so a code other than 1
                // or 2 also ends up with these captions.
                grbBar.Text = "Menubar:";
                btnCancel.Text = "Verlaten";
                btnOK.Text = "Bewaren";
                grbGlobal.Text = "Algemeen:";
                grbButtons.Text = "Knoppen:";
                dbiButton.Text = "Tekst";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                // Code 2 replaces each of these six captions with its French text. The labels
                // inside the group boxes keep their designer texts in every language.
                grbBar.Text = "Bar menu:";
                btnCancel.Text = "Quitter";
                btnOK.Text = "Sauver";
                grbGlobal.Text = "General:";
                grbButtons.Text = "Boutons:";
                dbiButton.Text = "Texte";
            }

        }

        /// <summary>
        /// Runs when the form loads, and the order of its steps matters. First the image lists and
        /// the FirstDraw handler are attached. Next BarMaken creates the sample lists and items.
        /// Only after that may Tonen run, because Tonen, and the combo handlers its SelectedIndex
        /// assignments raise, index dbiExplorerBar.Lists[0].Items[0] to [3].
        /// </summary>
        private void TouchSetupB_Load(object sender, EventArgs e)
        {
            // Hooks the handler that switches on smooth scrolling once the bar draws for the first
            // time.
            dbiExplorerBar.FirstDraw += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventFirstDrawHandler(dbiExplorerBar_FirstDraw);
            dbiExplorerBar.ItemImages = imgItemsLarge;
            dbiExplorerBar.ListImages = imgListSmall;
            // imgListSmall, with three entries, serves as both list image sets; BarMaken's
            // ImageSmallIndex values 0 and 1 stay inside that range.
            dbiExplorerBar.ListSmallImages = imgListSmall;
            dbiExplorerBar.ListIndex = 0;

            // BarMaken clears and rebuilds the lists, so it must run before Tonen colours the
            // items it creates.
            BarMaken();
            Tonen();
        }

        //construeer de balk
        public void BarMaken()
        {
            // Clearing first means a repeated call rebuilds the bar instead of appending a second
            // pair of lists.
            dbiExplorerBar.Lists.Clear();
            Dbi.WinControl.ExplorerBar.dbiExplorerList eblList;
            Dbi.WinControl.ExplorerBar.dbiExplorerItem eblItem;

            // The first list is expanded and gets exactly four items. Every loop and handler that
            // colours items assumes Lists[0] holds at least these four, at indexes 0 to 3.
            eblList = dbiExplorerBar.Lists.Add("List 1");
            eblList.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Expanded;
            eblList.ImageSmallIndex = 0;

            // Items are added in order, so Items[0] is "Item 1" and Items[3] is "Item 4", each
            // passed a number from 1 to 4 as its second argument.
            eblItem = eblList.Items.Add("Item 1", 1);
            eblItem = eblList.Items.Add("Item 2", 2);
            eblItem = eblList.Items.Add("Item 3", 3);
            eblItem = eblList.Items.Add("Item 4", 4);

            // The second list stays collapsed and has no items, so it never receives the item
            // colours or item fill type set elsewhere in this form.
            eblList = dbiExplorerBar.Lists.Add("List 2");
            eblList.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Collapsed;
            eblList.ImageSmallIndex = 1;
        }

        //toon de opgehaalde gegevens
        public void Tonen()
        {
            //kleuren
            this.dbiButton.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(8, 3)));
            // Every stored colour is read by fixed position. Substring(0,3), (4,3) and (8,3) take
            // the red, green and blue digits, so the string needs at least 11 characters, with
            // separators at positions 3 and 7. For example, "255,128,000" gives
            // Color.FromArgb(255, 128, 0), fully opaque. Convert.ToInt16 throws FormatException on
            // non-digits, and FromArgb throws ArgumentException for any part above 255.
            this.dbiButton.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(8, 3)));
            // Passes the stored index to the same mapping the combo handler uses. A value outside
            // 0 to 10 matches no case and leaves the designer fill type in place.
            ButBackFillType(Form1.TSVars[0].ButBackFillType);
            this.dbiButton.BorderColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(8, 3)));
            this.dbiButton.BackColorDown = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(8, 3)));
            this.dbiButton.ForeColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(8, 3)));
            this.dbiButton.ForeColorOver = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(8, 3)));
            // Positions use the 0 to 8 order of the position combos: the Bottom alignments first,
            // then Middle, then Top.
            ButPicPosition(Form1.TSVars[0].ButPicPosition);
            ButTextPosition(Form1.TSVars[0].ButTextPosition);
            Font tekstFont;
            // Any value other than 1 gives regular weight. ButTextSize is used as the point size
            // and replaces the designer's Lucida Sans font; the Font constructor throws
            // ArgumentException if the size is zero or negative.
            if (Form1.TSVars[0].ButTextBold == 1)
            {
                tekstFont = new Font("Microsoft Sans Serif", Form1.TSVars[0].ButTextSize, FontStyle.Bold, GraphicsUnit.Point);
                dbiButton.Font = tekstFont;
            }
            else
            {
                tekstFont = new Font("Microsoft Sans Serif", Form1.TSVars[0].ButTextSize, FontStyle.Regular, GraphicsUnit.Point);
                dbiButton.Font = tekstFont;
            }

            // The form background setting is previewed on panel1 only; this dialog keeps its own
            // WhiteSmoke background.
            this.panel1.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(8, 3)));

            // From here on the bar settings go to dbiExplorerBar. The item loops below rely on the
            // four items BarMaken created.
            this.dbiExplorerBar.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(8, 3)));
            this.dbiExplorerBar.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(8, 3)));
            BarBackFillType(Form1.TSVars[0].BarBackFillType);
            // Item back colours are set per item, on the four items of List 1 only. The select and
            // border colours further down are single properties of the whole bar.
            for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(8, 3)));
            for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(8, 3)));
            // Fill type for the same four items, through BarItemBackFillType's 0 to 10 mapping.
            BarItemBackFillType(Form1.TSVars[0].BarItemBackFillType);
            this.dbiExplorerBar.ItemBackColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(8, 3)));
            this.dbiExplorerBar.ItemBorderColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(8, 3)));
            // Index 0 to 7 for the border drawn around a selected item; other values leave the
            // designer border type.
            BarItemBorderTypeSelect(Form1.TSVars[0].BarItemBorderTypeSelect);
            this.dbiExplorerBar.BorderColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(8, 3)));
            this.dbiExplorerBar.ListBackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(8, 3)));
            this.dbiExplorerBar.ListBackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(8, 3)));
            BarListBackFillType(Form1.TSVars[0].BarListBackFillType);
            // Only the select colours are applied on load. ListBackColorOver and
            // ListBackColorOverTo keep their designer values until the user picks a select colour,
            // because those click handlers set both properties.
            this.dbiExplorerBar.ListBackColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(8, 3)));
            this.dbiExplorerBar.ListBackColorSelectTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(8, 3)));

            //waarden
            this.colorButBackColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(8, 3)));
            // These swatch assignments, like the one above, fill the labels whose BackColor btnOK
            // writes back. Filling them here is what lets a setting the user does not touch be
            // saved with the value it was loaded with.
            this.colorButBackColorTo.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(8, 3)));
            // Assigning SelectedIndex raises SelectedIndexChanged when the index actually changes,
            // so the preview mapping runs again with the same value. A stored value below -1, or
            // at least the item count of 11, throws ArgumentOutOfRangeException.
            this.cmbButBackFillType.SelectedIndex = Form1.TSVars[0].ButBackFillType;
            this.colorButBorderColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(8, 3)));
            this.colorButBackColorDown.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(8, 3)));
            this.colorButForeColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(8, 3)));
            this.colorButForeColorOver.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(8, 3)));
            this.cmbButPicPosition.SelectedIndex = Form1.TSVars[0].ButPicPosition;
            this.cmbButTextPosition.SelectedIndex = Form1.TSVars[0].ButTextPosition;
            // The box is set before the size combo is filled. Checking it raises CheckedChanged
            // while cmbButTextSize.Text is still empty, which is why that handler returns early on
            // an empty text.
            if (Form1.TSVars[0].ButTextBold == 1) this.chbButTextBold.Checked = true; else this.chbButTextBold.Checked = false;
            // The combo is a DropDownList, so assigning Text selects the matching item and fires
            // cmbButTextSize_SelectedIndexChanged, which rebuilds the preview font. Only 8 to 20
            // in steps of 2 exist as items, so a stored size outside that list selects nothing.
            this.cmbButTextSize.Text = Convert.ToString(Form1.TSVars[0].ButTextSize);
            this.colorFormBackColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(8, 3)));
            // The value 1 means checked and anything else unchecked, the same convention btnOK
            // writes back as 1 or 0.
            if (Form1.TSVars[0].ButVisible == 1) this.chbButVisible.Checked = true; else this.chbButVisible.Checked = false;

            this.colorBarBackColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(8, 3)));
            this.colorBarBackColorTo.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(8, 3)));
            // The bar combos follow the same SelectedIndex rule, with 11 fill types each. Every
            // change here re-runs the matching bar preview mapping.
            this.cmbBarBackFillType.SelectedIndex = Form1.TSVars[0].BarBackFillType;
            this.colorBarItemBackColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(8, 3)));
            this.colorBarItemBackColorTo.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(8, 3)));
            this.cmbBarItemBackFillType.SelectedIndex = Form1.TSVars[0].BarItemBackFillType;
            this.colorBarItemBackColorSelect.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(8, 3)));
            this.colorBarItemBorderColorSelect.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(8, 3)));
            // This combo has 8 items, so the stored value must be -1 to 7.
            this.cmbBarItemBorderTypeSelect.SelectedIndex = Form1.TSVars[0].BarItemBorderTypeSelect;
            this.colorBarBorderColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(8, 3)));
            this.colorBarListBackColor.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(8, 3)));
            this.colorBarListBackColorTo.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(8, 3)));
            this.cmbBarListBackFillType.SelectedIndex = Form1.TSVars[0].BarListBackFillType;
            this.colorBarListBackColorSelect.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(8, 3)));
            this.colorBarListBackColorSelectTo.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(8, 3)));

        }

        /// <summary>
        /// Maps a fill-type index to Dbi.enumFillType for the preview button. The case order must
        /// match the item order of cmbButBackFillType and the stored ButBackFillType; for example,
        /// index 4 ("Reverse Diagonal") gives DiagonalReverse. Both -1, which SelectedIndex reports
        /// when nothing is selected, and any other unlisted value fall through without a change.
        /// </summary>
        private void ButBackFillType(int index) // the button
        {
            switch (index)
            {
                case 0:
                    dbiButton.BackFillType = Dbi.enumFillType.Solid;
                    break;
                case 1:
                    dbiButton.BackFillType = Dbi.enumFillType.Horizontal;
                    break;
                case 2:
                    dbiButton.BackFillType = Dbi.enumFillType.Vertical;
                    break;
                case 3:
                    dbiButton.BackFillType = Dbi.enumFillType.Diagonal;
                    break;
                case 4:
                    dbiButton.BackFillType = Dbi.enumFillType.DiagonalReverse;
                    break;
                case 5:
                    dbiButton.BackFillType = Dbi.enumFillType.HorizontalBump;
                    break;
                case 6:
                    dbiButton.BackFillType = Dbi.enumFillType.VerticalBump;
                    break;
                case 7:
                    dbiButton.BackFillType = Dbi.enumFillType.Diamond;
                    break;
                case 8:
                    dbiButton.BackFillType = Dbi.enumFillType.Pyramid;
                    break;
                case 9:
                    dbiButton.BackFillType = Dbi.enumFillType.Circle;
                    break;
                case 10:
                    dbiButton.BackFillType = Dbi.enumFillType.Ellipse;
                    break;
            }
        }

        /// <summary>
        /// Fires both on a user choice and when Tonen assigns SelectedIndex, so the preview follows
        /// either way.
        /// </summary>
        private void cmbButBackFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ButBackFillType(cmbButBackFillType.SelectedIndex);
        }

        /// <summary>
        /// Maps 0 to 8 onto ContentAlignment in the alphabetical order of the cmbButPicPosition
        /// items: 0 BottomCenter, 3 MiddleCenter, 6 TopCenter. The designer text "TopCenter" is
        /// only the initial display; the stored index decides the position once Tonen runs.
        /// </summary>
        private void ButPicPosition(int index) // the button
        {
            switch (index)
            {
                case 0:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.BottomCenter;
                    break;
                case 1:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.BottomLeft;
                    break;
                case 2:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.BottomRight;
                    break;
                case 3:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.MiddleCenter;
                    break;
                case 4:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.MiddleLeft;
                    break;
                case 5:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.MiddleRight;
                    break;
                case 6:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.TopCenter;
                    break;
                case 7:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.TopLeft;
                    break;
                case 8:
                    this.dbiButton.PicPosition = System.Drawing.ContentAlignment.TopRight;
                    break;
            }
        }

        /// <summary>
        /// Passes SelectedIndex unchanged, so the preview and the saved ButPicPosition use the same
        /// number.
        /// </summary>
        private void cmbButPicPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            ButPicPosition(cmbButPicPosition.SelectedIndex);
        }

        /// <summary>
        /// Uses the same 0 to 8 alignment order as ButPicPosition, applied to the button text, so
        /// both combos share one item list and one stored number scheme.
        /// </summary>
        private void ButTextPosition(int index) // the button
        {
            switch (index)
            {
                case 0:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter; 
                    break;
                case 1:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
                    break;
                case 2:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.BottomRight;
                    break;
                case 3:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    break;
                case 4:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    break;
                case 5:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    break;
                case 6:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                    break;
                case 7:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    break;
                case 8:
                    dbiButton.TextAlign = System.Drawing.ContentAlignment.TopRight;
                    break;
            }
        }

        /// <summary>
        /// Keeps the text alignment of the preview in step with the combo, on user choice and on
        /// load.
        /// </summary>
        private void cmbButTextPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            ButTextPosition(cmbButTextPosition.SelectedIndex);
        }


        /// <summary>
        /// Uses the same 0 to 10 fill mapping as ButBackFillType, applied to the whole bar's
        /// BackFillType; BackColor and BackColorTo come from the bar swatches.
        /// </summary>
        private void BarBackFillType(int index)
        {
            switch (index)
            {
                case 0:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Solid;
                    break;
                case 1:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Horizontal;
                    break;
                case 2:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Vertical;
                    break;
                case 3:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Diagonal;
                    break;
                case 4:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.DiagonalReverse;
                    break;
                case 5:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.HorizontalBump;
                    break;
                case 6:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.VerticalBump;
                    break;
                case 7:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Diamond;
                    break;
                case 8:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Pyramid;
                    break;
                case 9:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Circle;
                    break;
                case 10:
                    dbiExplorerBar.BackFillType = Dbi.enumFillType.Ellipse;
                    break;
            }
        }

        /// <summary>
        /// Re-applies the bar fill type whenever the selection changes, including the assignment in
        /// Tonen.
        /// </summary>
        private void cmbBarBackFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarBackFillType(cmbBarBackFillType.SelectedIndex);
        }

        /// <summary>
        /// Applies one fill type to each of the four items of List 1 in turn. Every case loops over
        /// indexes 0 to 3, so Lists[0] must exist and hold at least four items, as BarMaken
        /// guarantees. Items of other lists are left as they are.
        /// </summary>
        private void BarItemBackFillType(int index)
        {
            switch (index)
            {
                case 0:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Solid;
                    break;
                case 1:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Horizontal;
                    break;
                case 2:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Vertical;
                    break;
                case 3:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Diagonal;
                    break;
                case 4:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.DiagonalReverse;
                    break;
                case 5:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.HorizontalBump;
                    break;
                case 6:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.VerticalBump;
                    break;
                case 7:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Diamond;
                    break;
                case 8:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Pyramid;
                    break;
                case 9:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Circle;
                    break;
                case 10:
                    for (int i = 0; i < 4; i++) dbiExplorerBar.Lists[0].Items[i].FillType = Dbi.enumFillType.Ellipse;
                    break;
            }
            
        }

        /// <summary>
        /// Like the other combo handlers, it forwards the raw index, so -1 leaves the item fill
        /// types untouched.
        /// </summary>
        private void cmbBarItemBackFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarItemBackFillType(cmbBarItemBackFillType.SelectedIndex);
        }

        /// <summary>
        /// Maps 0 to 7 onto Dbi.enumBorderType in the order of cmbBarItemBorderTypeSelect: 0
        /// Default, 3 None, 7 RoundedEdge. Only the border of a selected item changes; -1 or other
        /// values keep the current one.
        /// </summary>
        private void BarItemBorderTypeSelect(int index)
        {
            switch (index)
            {
                case 0:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Default;                   
                    break;
                case 1:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Lowered;
                    break;
                case 2:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.LoweredThin;
                    break;
                case 3:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.None;
                    break;
                case 4:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Raised;
                    break;
                case 5:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.RaisedThin;
                    break;
                case 6:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.Regular;
                    break;
                case 7:
                    dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.RoundedEdge;
                    break;
            }
        }

        /// <summary>
        /// Forwards the chosen border index, on user choice and when Tonen sets the stored value.
        /// </summary>
        private void cmbBarItemBorderTypeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarItemBorderTypeSelect(cmbBarItemBorderTypeSelect.SelectedIndex);
        }

        /// <summary>
        /// Uses the same 0 to 10 fill mapping, applied to the list headers through ListFillType.
        /// The designer starts this property at Glass, which has no index in the combo, so Tonen
        /// replaces it whenever the stored index is 0 to 10.
        /// </summary>
        private void BarListBackFillType(int index) // the list
        {
            switch (index)
            {
                case 0:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Solid;
                    break;
                case 1:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Horizontal;
                    break;
                case 2:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Vertical;
                    break;
                case 3:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Diagonal;
                    break;
                case 4:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.DiagonalReverse;
                    break;
                case 5:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.HorizontalBump;
                    break;
                case 6:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.VerticalBump;
                    break;
                case 7:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Diamond;
                    break;
                case 8:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Pyramid;
                    break;
                case 9:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Circle;
                    break;
                case 10:
                    dbiExplorerBar.ListFillType = Dbi.enumFillType.Ellipse;
                    break;
            }
        }

        /// <summary>
        /// Keeps the list header fill in step with the combo selection.
        /// </summary>
        private void cmbBarListBackFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BarListBackFillType(cmbBarListBackFillType.SelectedIndex);
        }
         

        /// <summary>
        /// Writes every editing control back into Form1.TSVars[0], then closes. Colours are read
        /// from the swatch labels, not from the previews. Each is encoded as three zero-padded
        /// three-digit parts joined by commas, the exact layout Tonen parses. Adding 1000 and
        /// dropping the first digit does the padding: R = 7 gives 1007, and Substring(1,3) gives
        /// "007"; R = 255 gives "1255", then "255". Alpha is not stored.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sets File of Form1.EditVars[7] to 1 on every save, whether or not any setting
            // differs from what was loaded.
            Form1.EditVars[7].File = 1;

            //kleuren
            Form1.TSVars[0].ButBackColor = Convert.ToString(colorButBackColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBackColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBackColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].ButBackColorTo = Convert.ToString(colorButBackColorTo.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBackColorTo.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBackColorTo.BackColor.B + 1000).Substring(1, 3);
            // Indexes are stored as the raw SelectedIndex, which is -1 when the combo has no
            // selection.
            Form1.TSVars[0].ButBackFillType = cmbButBackFillType.SelectedIndex;
            Form1.TSVars[0].ButBorderColor = Convert.ToString(colorButBorderColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBorderColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBorderColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].ButBackColorDown = Convert.ToString(colorButBackColorDown.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBackColorDown.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorButBackColorDown.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].ButForeColor = Convert.ToString(colorButForeColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorButForeColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorButForeColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].ButForeColorOver = Convert.ToString(colorButForeColorOver.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorButForeColorOver.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorButForeColorOver.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].ButPicPosition = cmbButPicPosition.SelectedIndex;
            Form1.TSVars[0].ButTextPosition = cmbButTextPosition.SelectedIndex;
            // Bold and visibility are stored as 1 or 0, matching the == 1 tests in Tonen.
            if (chbButTextBold.Checked) Form1.TSVars[0].ButTextBold = 1; else Form1.TSVars[0].ButTextBold = 0;
            // The size is parsed from the combo text with Convert.ToInt16, so the text must be a
            // number such as "12". An empty text throws FormatException; the fields assigned above
            // this line then already hold their new values, and the ones below are not written.
            Form1.TSVars[0].ButTextSize = Convert.ToInt16(cmbButTextSize.Text);
            Form1.TSVars[0].FormBackColor = Convert.ToString(colorFormBackColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorFormBackColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorFormBackColor.BackColor.B + 1000).Substring(1, 3);
            if (chbButVisible.Checked) Form1.TSVars[0].ButVisible = 1; else Form1.TSVars[0].ButVisible = 0;

            // Bar settings use the same colour encoding. Tonen reads them back into dbiExplorerBar
            // and the four List 1 items.
            Form1.TSVars[0].BarBackColor = Convert.ToString(colorBarBackColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarBackColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarBackColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarBackColorTo = Convert.ToString(colorBarBackColorTo.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarBackColorTo.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarBackColorTo.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarBackFillType = cmbBarBackFillType.SelectedIndex;
            Form1.TSVars[0].BarItemBackColor = Convert.ToString(colorBarItemBackColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBackColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBackColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarItemBackColorTo = Convert.ToString(colorBarItemBackColorTo.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBackColorTo.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBackColorTo.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarItemBackFillType = cmbBarItemBackFillType.SelectedIndex;
            Form1.TSVars[0].BarItemBackColorSelect = Convert.ToString(colorBarItemBackColorSelect.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBackColorSelect.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBackColorSelect.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarItemBorderColorSelect = Convert.ToString(colorBarItemBorderColorSelect.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBorderColorSelect.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarItemBorderColorSelect.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarItemBorderTypeSelect = cmbBarItemBorderTypeSelect.SelectedIndex;
            Form1.TSVars[0].BarBorderColor = Convert.ToString(colorBarBorderColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarBorderColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarBorderColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarListBackColor = Convert.ToString(colorBarListBackColor.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColor.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColor.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarListBackColorTo = Convert.ToString(colorBarListBackColorTo.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColorTo.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColorTo.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarListBackFillType = cmbBarListBackFillType.SelectedIndex;
            Form1.TSVars[0].BarListBackColorSelect = Convert.ToString(colorBarListBackColorSelect.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColorSelect.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColorSelect.BackColor.B + 1000).Substring(1, 3);
            Form1.TSVars[0].BarListBackColorSelectTo = Convert.ToString(colorBarListBackColorSelectTo.BackColor.R + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColorSelectTo.BackColor.G + 1000).Substring(1, 3) + "," + Convert.ToString(colorBarListBackColorSelectTo.BackColor.B + 1000).Substring(1, 3);

            // Only the values written to TSVars above carry the result out of this form.
            this.Close();
        }

        /// <summary>
        /// Leaves TSVars untouched, so preview changes made in this session are not kept; only
        /// btnOK writes back.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every swatch handler follows one pattern: a new ColorDialog, and on OK the chosen colour
        /// goes both to the swatch label, which btnOK saves, and to the matching preview property.
        /// Cancelling the dialog changes neither.
        /// </summary>
        private void colorButBackColor_Click(object sender, EventArgs e)
        {
           System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            {
                colorButBackColor.BackColor = dlg.Color;
                // Updating the swatch and the preview together keeps them in the same state Tonen
                // sets up on load.
                this.dbiButton.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// End colour of the button background, saved as ButBackColorTo.
        /// </summary>
        private void colorButBackColorTo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorButBackColorTo.BackColor = dlg.Color;
                this.dbiButton.BackColorTo = dlg.Color;
            }
        }
        
        /// <summary>
        /// Button border colour, saved as ButBorderColor.
        /// </summary>
        private void colorButBorderColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorButBorderColor.BackColor = dlg.Color;
                this.dbiButton.BorderColor = dlg.Color;
            }
        }
        
        /// <summary>
        /// Button colour while pressed, saved as ButBackColorDown.
        /// </summary>
        private void colorButBackColorDown_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorButBackColorDown.BackColor = dlg.Color;
                this.dbiButton.BackColorDown = dlg.Color;
            }
        }
        
        /// <summary>
        /// Button text colour, saved as ButForeColor.
        /// </summary>
        private void colorButForeColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorButForeColor.BackColor = dlg.Color;
                this.dbiButton.ForeColor = dlg.Color;
            }
        }

        /// <summary>
        /// Button text colour for the Over state, saved as ButForeColorOver.
        /// </summary>
        private void colorButForeColorOver_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorButForeColorOver.BackColor = dlg.Color;
                this.dbiButton.ForeColorOver = dlg.Color;
            }
        }

        /// <summary>
        /// The form background swatch previews on panel1, the panel around the sample button,
        /// matching what Tonen does on load.
        /// </summary>
        private void colorFormBackColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorFormBackColor.BackColor = dlg.Color;
                this.panel1.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// Bar background colour, applied to the whole dbiExplorerBar.
        /// </summary>
        private void colorBarBackColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarBackColor.BackColor = dlg.Color;
                this.dbiExplorerBar.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// Second bar background colour, paired with the fill type chosen in cmbBarBackFillType.
        /// </summary>
        private void colorBarBackColorTo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarBackColorTo.BackColor = dlg.Color;
                this.dbiExplorerBar.BackColorTo = dlg.Color;
            } 

        }

        /// <summary>
        /// Raised by the bar on its first draw, and hooked in TouchSetupB_Load; it only switches on
        /// SmoothScroll.
        /// </summary>
        private void dbiExplorerBar_FirstDraw(object sender, Dbi.WinControl.ExplorerBar.FirstDrawEventArgs e)
        {
            dbiExplorerBar.SmoothScroll = true;
        }

        /// <summary>
        /// The item back colour is a property of each item, so all four items of List 1 are set one
        /// by one, at indexes 0 to 3, the same set Tonen's loops cover.
        /// </summary>
        private void colorBarItemBackColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarItemBackColor.BackColor = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[0].BackColor = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[1].BackColor = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[2].BackColor = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[3].BackColor = dlg.Color;
            } 

        }

        /// <summary>
        /// Same per-item rule for the second item colour, again limited to the four items of List
        /// 1.
        /// </summary>
        private void colorBarItemBackColorTo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            { 
                colorBarItemBackColorTo.BackColor = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[0].BackColorTo = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[1].BackColorTo = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[2].BackColorTo = dlg.Color;
                this.dbiExplorerBar.Lists[0].Items[3].BackColorTo = dlg.Color;
            } 
        }

        /// <summary>
        /// Unlike the per-item colours, the selected-item back colour is one property of the whole
        /// bar.
        /// </summary>
        private void colorBarItemBackColorSelect_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarItemBackColorSelect.BackColor = dlg.Color;
                this.dbiExplorerBar.ItemBackColorSelect = dlg.Color;
            }
        }

        /// <summary>
        /// Outer border of the bar, saved as BarBorderColor.
        /// </summary>
        private void colorBarBorderColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarBorderColor.BackColor = dlg.Color;
                this.dbiExplorerBar.BorderColor = dlg.Color;
            }
        }

        /// <summary>
        /// Border colour of a selected item, used together with the border type from
        /// cmbBarItemBorderTypeSelect.
        /// </summary>
        private void colorBarItemBorderColorSelect_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarItemBorderColorSelect.BackColor = dlg.Color;
                this.dbiExplorerBar.ItemBorderColorSelect = dlg.Color;
            }
        }

        /// <summary>
        /// Back colour of the list headers, saved as BarListBackColor.
        /// </summary>
        private void colorBarListBackColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarListBackColor.BackColor = dlg.Color;
                this.dbiExplorerBar.ListBackColor = dlg.Color;
            }
        }

        /// <summary>
        /// Second list header colour, paired with the list fill type.
        /// </summary>
        private void colorBarListBackColorTo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            { 
                colorBarListBackColorTo.BackColor = dlg.Color;
                this.dbiExplorerBar.ListBackColorTo = dlg.Color;
            }
        }

        /// <summary>
        /// Also sets ListBackColorOver, so hovering over a list header shows the same colour as
        /// selecting it. btnOK saves only the select colour.
        /// </summary>
        private void colorBarListBackColorSelect_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                colorBarListBackColorSelect.BackColor = dlg.Color;
                this.dbiExplorerBar.ListBackColorSelect = dlg.Color;
                this.dbiExplorerBar.ListBackColorOver = dlg.Color;
            }
        }

        /// <summary>
        /// Sets the Over end colour to the same value, for the same reason as the select colour
        /// handler above.
        /// </summary>
        private void colorBarListBackColorSelectTo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            { 
                colorBarListBackColorSelectTo.BackColor = dlg.Color;
                this.dbiExplorerBar.ListBackColorSelectTo = dlg.Color;
                this.dbiExplorerBar.ListBackColorOverTo = dlg.Color;
            }

        }

        /// <summary>
        /// Rebuilds the preview font from the current size and the new weight. The empty-text guard
        /// covers Tonen setting Checked before it fills cmbButTextSize; without it,
        /// Convert.ToInt16("") would throw FormatException during load.
        /// </summary>
        private void chbButTextBold_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbButTextSize.Text == "") return;
            Font tekstFont;

            if (chbButTextBold.Checked) 
            {
                // The size is parsed from the combo text each time. For example, "14" with the box
                // checked gives a 14 point bold Microsoft Sans Serif font.
                tekstFont = new Font("Microsoft Sans Serif", Convert.ToInt16(cmbButTextSize.Text), FontStyle.Bold, GraphicsUnit.Point);
                dbiButton.Font = tekstFont;
            }
            else
            {
                tekstFont = new Font("Microsoft Sans Serif", Convert.ToInt16(cmbButTextSize.Text), FontStyle.Regular, GraphicsUnit.Point);
                dbiButton.Font = tekstFont;
            }

        }

        /// <summary>
        /// Runs when a size is chosen and when Tonen assigns the stored size text. It reads the
        /// same checkbox the bold handler changes, so both controls rebuild one font from both
        /// values.
        /// </summary>
        private void cmbButTextSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Font tekstFont;
            if (chbButTextBold.Checked)
            {
                tekstFont = new Font("Microsoft Sans Serif", Convert.ToInt16(cmbButTextSize.Text), FontStyle.Bold, GraphicsUnit.Point);
                dbiButton.Font = tekstFont;
            }
            else
            {
                tekstFont = new Font("Microsoft Sans Serif", Convert.ToInt16(cmbButTextSize.Text), FontStyle.Regular, GraphicsUnit.Point);
                dbiButton.Font = tekstFont;
            }
        }

    }
}
