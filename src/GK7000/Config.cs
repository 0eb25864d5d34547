/*
 * Edits a tree of touchscreen menus, their items and each item's actions through three linked list
 * boxes. Choosing a row sets off a chain: MenusVullen selects a menu, its handler runs MenuTonen,
 * which runs ItemsVullen, then ItemTonen, and finally ActiesVullen. Text boxes and the template
 * combo write straight into the selected model object and then redraw only that row. The vullen
 * flag is raised around every programmatic change so these handlers don't feed the model's own
 * values back into it or restart the chain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTool.GK7000
{
    /// <summary>
    /// Set-up of the touchscreen: its menus, the items of each menu (template, room, photo) and the
    /// actions of each item. An action is edited in Edit, which reads and writes the static aktie;
    /// this form copies the chosen action into aktie before Edit opens and takes it back on OK.
    /// The menus are kept for as long as the program runs.
    /// </summary>
    public class Config : Form
    {
        /// <summary>
        /// The action Edit works on. Never null: Edit reads it in its constructor.
        /// </summary>
        public static action aktie = new action();

        /// <summary>
        /// Row n of lbMenu is always menus[n]. The same one-to-one order holds between lbItem and
        /// the menu's items and between lbActie and the item's actions, and GekozenMenu and
        /// GekozenItem rely on it.
        /// </summary>
        private static List<menu> menus = new List<menu>();

        /// <summary>
        /// The templates Edit knows; any other number gives an empty Edit dialog.
        /// </summary>
        private static int[] templates = new int[] { 0, 1, 2, 3, 10, 11, 12, 13 };

        /// <summary>
        /// 1 while the lists and boxes are filled from the model; the change handlers then do
        /// nothing.
        /// </summary>
        private int vullen = 0;

        private GroupBox grbMenu;
        private ListBox lbMenu;
        private Label lblMenuTekst;
        private TextBox txbMenuTekst;
        private Button btnMenuToevoegen;
        private Button btnMenuWissen;
        private GroupBox grbItem;
        private ListBox lbItem;
        private Label lblTemplate;
        private ComboBox cmbTemplate;
        private Label lblRuimte;
        private TextBox txbRuimte;
        private Label lblFoto;
        private TextBox txbFoto;
        private Button btnItemToevoegen;
        private Button btnItemWissen;
        private GroupBox grbActie;
        private ListBox lbActie;
        private Button btnActieToevoegen;
        private Button btnActieWissen;
        private Button btnActieEdit;
        private Button btnSluiten;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A double-click on lbActie runs the same handler as btnActieEdit. btnSluiten is both
        /// AcceptButton and CancelButton and returns OK, so Enter, Esc and the button all close the
        /// form the same way.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMenu = new GroupBox();
            this.lbMenu = new ListBox();
            this.lblMenuTekst = new Label();
            this.txbMenuTekst = new TextBox();
            this.btnMenuToevoegen = new Button();
            this.btnMenuWissen = new Button();
            this.grbItem = new GroupBox();
            this.lbItem = new ListBox();
            this.lblTemplate = new Label();
            this.cmbTemplate = new ComboBox();
            this.lblRuimte = new Label();
            this.txbRuimte = new TextBox();
            this.lblFoto = new Label();
            this.txbFoto = new TextBox();
            this.btnItemToevoegen = new Button();
            this.btnItemWissen = new Button();
            this.grbActie = new GroupBox();
            this.lbActie = new ListBox();
            this.btnActieToevoegen = new Button();
            this.btnActieWissen = new Button();
            this.btnActieEdit = new Button();
            this.btnSluiten = new Button();
            this.grbMenu.SuspendLayout();
            this.grbItem.SuspendLayout();
            this.grbActie.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbMenu
            // 
            this.grbMenu.Controls.Add(this.lbMenu);
            this.grbMenu.Controls.Add(this.lblMenuTekst);
            this.grbMenu.Controls.Add(this.txbMenuTekst);
            this.grbMenu.Controls.Add(this.btnMenuToevoegen);
            this.grbMenu.Controls.Add(this.btnMenuWissen);
            this.grbMenu.Location = new Point(12, 12);
            this.grbMenu.Name = "grbMenu";
            this.grbMenu.Size = new Size(200, 330);
            this.grbMenu.TabIndex = 0;
            this.grbMenu.TabStop = false;
            this.grbMenu.Text = "Menu's";
            // 
            // lbMenu
            // 
            this.lbMenu.FormattingEnabled = true;
            this.lbMenu.IntegralHeight = false;
            this.lbMenu.Location = new Point(12, 20);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new Size(176, 180);
            this.lbMenu.TabIndex = 0;
            this.lbMenu.SelectedIndexChanged += new EventHandler(this.lbMenu_SelectedIndexChanged);
            // 
            // lblMenuTekst
            // 
            this.lblMenuTekst.AutoSize = true;
            this.lblMenuTekst.Location = new Point(12, 210);
            this.lblMenuTekst.Name = "lblMenuTekst";
            this.lblMenuTekst.Size = new Size(37, 13);
            this.lblMenuTekst.TabIndex = 1;
            this.lblMenuTekst.Text = "Tekst:";
            // 
            // txbMenuTekst
            // 
            this.txbMenuTekst.Location = new Point(12, 226);
            this.txbMenuTekst.Name = "txbMenuTekst";
            this.txbMenuTekst.Size = new Size(176, 20);
            this.txbMenuTekst.TabIndex = 2;
            this.txbMenuTekst.TextChanged += new EventHandler(this.txbMenuTekst_TextChanged);
            // 
            // btnMenuToevoegen
            // 
            this.btnMenuToevoegen.Location = new Point(12, 292);
            this.btnMenuToevoegen.Name = "btnMenuToevoegen";
            this.btnMenuToevoegen.Size = new Size(85, 23);
            this.btnMenuToevoegen.TabIndex = 3;
            this.btnMenuToevoegen.Text = "Toevoegen";
            this.btnMenuToevoegen.UseVisualStyleBackColor = true;
            this.btnMenuToevoegen.Click += new EventHandler(this.btnMenuToevoegen_Click);
            // 
            // btnMenuWissen
            // 
            this.btnMenuWissen.Location = new Point(103, 292);
            this.btnMenuWissen.Name = "btnMenuWissen";
            this.btnMenuWissen.Size = new Size(85, 23);
            this.btnMenuWissen.TabIndex = 4;
            this.btnMenuWissen.Text = "Wissen";
            this.btnMenuWissen.UseVisualStyleBackColor = true;
            this.btnMenuWissen.Click += new EventHandler(this.btnMenuWissen_Click);
            // 
            // grbItem
            // 
            this.grbItem.Controls.Add(this.lbItem);
            this.grbItem.Controls.Add(this.lblTemplate);
            this.grbItem.Controls.Add(this.cmbTemplate);
            this.grbItem.Controls.Add(this.lblRuimte);
            this.grbItem.Controls.Add(this.txbRuimte);
            this.grbItem.Controls.Add(this.lblFoto);
            this.grbItem.Controls.Add(this.txbFoto);
            this.grbItem.Controls.Add(this.btnItemToevoegen);
            this.grbItem.Controls.Add(this.btnItemWissen);
            this.grbItem.Location = new Point(218, 12);
            this.grbItem.Name = "grbItem";
            this.grbItem.Size = new Size(200, 330);
            this.grbItem.TabIndex = 1;
            this.grbItem.TabStop = false;
            this.grbItem.Text = "Items";
            // 
            // lbItem
            // 
            this.lbItem.FormattingEnabled = true;
            this.lbItem.IntegralHeight = false;
            this.lbItem.Location = new Point(12, 20);
            this.lbItem.Name = "lbItem";
            this.lbItem.Size = new Size(176, 140);
            this.lbItem.TabIndex = 0;
            this.lbItem.SelectedIndexChanged += new EventHandler(this.lbItem_SelectedIndexChanged);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new Point(12, 166);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new Size(54, 13);
            this.lblTemplate.TabIndex = 1;
            this.lblTemplate.Text = "Template:";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new Point(100, 163);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new Size(88, 21);
            this.cmbTemplate.TabIndex = 2;
            this.cmbTemplate.SelectedIndexChanged += new EventHandler(this.cmbTemplate_SelectedIndexChanged);
            // 
            // lblRuimte
            // 
            this.lblRuimte.AutoSize = true;
            this.lblRuimte.Location = new Point(12, 190);
            this.lblRuimte.Name = "lblRuimte";
            this.lblRuimte.Size = new Size(43, 13);
            this.lblRuimte.TabIndex = 3;
            this.lblRuimte.Text = "Ruimte:";
            // 
            // txbRuimte
            // 
            this.txbRuimte.Location = new Point(12, 206);
            this.txbRuimte.Name = "txbRuimte";
            this.txbRuimte.Size = new Size(176, 20);
            this.txbRuimte.TabIndex = 4;
            this.txbRuimte.TextChanged += new EventHandler(this.txbRuimte_TextChanged);
            // 
            // lblFoto
            // 
            this.lblFoto.AutoSize = true;
            this.lblFoto.Location = new Point(12, 232);
            this.lblFoto.Name = "lblFoto";
            this.lblFoto.Size = new Size(31, 13);
            this.lblFoto.TabIndex = 5;
            this.lblFoto.Text = "Foto:";
            // 
            // txbFoto
            // 
            this.txbFoto.Location = new Point(12, 248);
            this.txbFoto.Name = "txbFoto";
            this.txbFoto.Size = new Size(176, 20);
            this.txbFoto.TabIndex = 6;
            this.txbFoto.TextChanged += new EventHandler(this.txbFoto_TextChanged);
            // 
            // btnItemToevoegen
            // 
            this.btnItemToevoegen.Location = new Point(12, 292);
            this.btnItemToevoegen.Name = "btnItemToevoegen";
            this.btnItemToevoegen.Size = new Size(85, 23);
            this.btnItemToevoegen.TabIndex = 7;
            this.btnItemToevoegen.Text = "Toevoegen";
            this.btnItemToevoegen.UseVisualStyleBackColor = true;
            this.btnItemToevoegen.Click += new EventHandler(this.btnItemToevoegen_Click);
            // 
            // btnItemWissen
            // 
            this.btnItemWissen.Location = new Point(103, 292);
            this.btnItemWissen.Name = "btnItemWissen";
            this.btnItemWissen.Size = new Size(85, 23);
            this.btnItemWissen.TabIndex = 8;
            this.btnItemWissen.Text = "Wissen";
            this.btnItemWissen.UseVisualStyleBackColor = true;
            this.btnItemWissen.Click += new EventHandler(this.btnItemWissen_Click);
            // 
            // grbActie
            // 
            this.grbActie.Controls.Add(this.lbActie);
            this.grbActie.Controls.Add(this.btnActieEdit);
            this.grbActie.Controls.Add(this.btnActieToevoegen);
            this.grbActie.Controls.Add(this.btnActieWissen);
            this.grbActie.Location = new Point(424, 12);
            this.grbActie.Name = "grbActie";
            this.grbActie.Size = new Size(200, 330);
            this.grbActie.TabIndex = 2;
            this.grbActie.TabStop = false;
            this.grbActie.Text = "Acties";
            // 
            // lbActie
            // 
            this.lbActie.FormattingEnabled = true;
            this.lbActie.IntegralHeight = false;
            this.lbActie.Location = new Point(12, 20);
            this.lbActie.Name = "lbActie";
            this.lbActie.Size = new Size(176, 226);
            this.lbActie.TabIndex = 0;
            this.lbActie.SelectedIndexChanged += new EventHandler(this.lbActie_SelectedIndexChanged);
            this.lbActie.DoubleClick += new EventHandler(this.btnActieEdit_Click);
            // 
            // btnActieEdit
            // 
            this.btnActieEdit.Location = new Point(12, 256);
            this.btnActieEdit.Name = "btnActieEdit";
            this.btnActieEdit.Size = new Size(176, 23);
            this.btnActieEdit.TabIndex = 1;
            this.btnActieEdit.Text = "Actie wijzigen";
            this.btnActieEdit.UseVisualStyleBackColor = true;
            this.btnActieEdit.Click += new EventHandler(this.btnActieEdit_Click);
            // 
            // btnActieToevoegen
            // 
            this.btnActieToevoegen.Location = new Point(12, 292);
            this.btnActieToevoegen.Name = "btnActieToevoegen";
            this.btnActieToevoegen.Size = new Size(85, 23);
            this.btnActieToevoegen.TabIndex = 2;
            this.btnActieToevoegen.Text = "Toevoegen";
            this.btnActieToevoegen.UseVisualStyleBackColor = true;
            this.btnActieToevoegen.Click += new EventHandler(this.btnActieToevoegen_Click);
            // 
            // btnActieWissen
            // 
            this.btnActieWissen.Location = new Point(103, 292);
            this.btnActieWissen.Name = "btnActieWissen";
            this.btnActieWissen.Size = new Size(85, 23);
            this.btnActieWissen.TabIndex = 3;
            this.btnActieWissen.Text = "Wissen";
            this.btnActieWissen.UseVisualStyleBackColor = true;
            this.btnActieWissen.Click += new EventHandler(this.btnActieWissen_Click);
            // 
            // btnSluiten
            // 
            this.btnSluiten.DialogResult = DialogResult.OK;
            this.btnSluiten.Location = new Point(543, 352);
            this.btnSluiten.Name = "btnSluiten";
            this.btnSluiten.Size = new Size(81, 23);
            this.btnSluiten.TabIndex = 3;
            this.btnSluiten.Text = "Sluiten";
            this.btnSluiten.UseVisualStyleBackColor = true;
            // 
            // Config
            // 
            this.AcceptButton = this.btnSluiten;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.CancelButton = this.btnSluiten;
            this.ClientSize = new Size(636, 385);
            this.Controls.Add(this.btnSluiten);
            this.Controls.Add(this.grbActie);
            this.Controls.Add(this.grbItem);
            this.Controls.Add(this.grbMenu);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Setup Touchscreen";
            this.grbMenu.ResumeLayout(false);
            this.grbMenu.PerformLayout();
            this.grbItem.ResumeLayout(false);
            this.grbItem.PerformLayout();
            this.grbActie.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Config()
        {
            InitializeComponent();
            // Combo entries are added in the order of templates, so combo index k stands for
            // templates[k]; ItemTonen and cmbTemplate_SelectedIndexChanged map between them by
            // index.
            foreach (int t in templates) cmbTemplate.Items.Add(t.ToString());
            SetTaal();
            // Selects the first menu, or none when the list is empty.
            MenusVullen(0);
        }

        private void SetTaal()
        {
            // Taal 1 is Dutch and 2 French. Any other value keeps the designer texts.
            if (Form1.SettingsVars[0].Taal == 1)
            {
                grbMenu.Text = "Menu's";
                grbItem.Text = "Items";
                grbActie.Text = "Acties";
                lblMenuTekst.Text = "Tekst:";
                lblTemplate.Text = "Template:";
                lblRuimte.Text = "Ruimte:";
                lblFoto.Text = "Foto:";
                btnMenuToevoegen.Text = "Toevoegen";
                btnItemToevoegen.Text = "Toevoegen";
                btnActieToevoegen.Text = "Toevoegen";
                btnMenuWissen.Text = "Wissen";
                btnItemWissen.Text = "Wissen";
                btnActieWissen.Text = "Wissen";
                btnActieEdit.Text = "Actie wijzigen";
                btnSluiten.Text = "Sluiten";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                grbMenu.Text = "Menus";
                grbItem.Text = "Items";
                grbActie.Text = "Actions";
                lblMenuTekst.Text = "Texte:";
                lblTemplate.Text = "Modèle:";
                lblRuimte.Text = "Pièce:";
                lblFoto.Text = "Photo:";
                btnMenuToevoegen.Text = "Ajouter";
                btnItemToevoegen.Text = "Ajouter";
                btnActieToevoegen.Text = "Ajouter";
                btnMenuWissen.Text = "Effacer";
                btnItemWissen.Text = "Effacer";
                btnActieWissen.Text = "Effacer";
                btnActieEdit.Text = "Modifier action";
                btnSluiten.Text = "Fermer";
            }
        }

        private string GeenActie()
        {
            // Every Taal value except 2 gets the Dutch text, not only 1.
            if (Form1.SettingsVars[0].Taal == 2) return "Pas d'action";
            return "Geen actie";
        }

        private menu GekozenMenu()
        {
            // -1 means no menu is selected; any other index is in range because the rows are built
            // from menus.
            if (lbMenu.SelectedIndex == -1) return null;
            return menus[lbMenu.SelectedIndex];
        }

        private item GekozenItem()
        {
            menu m = GekozenMenu();
            if ((m == null) || (lbItem.SelectedIndex == -1)) return null;
            return m.item[lbItem.SelectedIndex];
        }

        private string MenuTekst(menu m)
        {
            // A menu with no text still gets a visible row.
            return (m.tekst == null || m.tekst == "") ? "-" : m.tekst;
        }

        private string ItemTekst(item i)
        {
            // Example: room "Hall" with template 10 gives "Hall (10)"; an empty room gives "-
            // (10)".
            return ((i.ruimte == null || i.ruimte == "") ? "-" : i.ruimte) + " (" + i.template.ToString() + ")";
        }

        /// <summary>
        /// An address of 0 is "no action", the way Edit stores it.
        /// </summary>
        private string ActieTekst(action a)
        {
            if (a.adres == 0) return GeenActie();
            // An action with an address but no name shows "-".
            return (a.naam == null || a.naam == "") ? "-" : a.naam;
        }

        /// <summary>
        /// Fills the menu list and selects menu nr (none when the list is empty). The item and action
        /// lists follow through the selection handlers.
        /// </summary>
        private void MenusVullen(int nr)
        {
            // Clear would otherwise fire lbMenu_SelectedIndexChanged while the list is only partly
            // built.
            vullen = 1;
            lbMenu.Items.Clear();
            foreach (menu m in menus) lbMenu.Items.Add(MenuTekst(m));
            // The flag is lowered before the selection is set so that the handler runs MenuTonen
            // for the new menu.
            vullen = 0;
            // Keeps nr in range. For example, after the last of three menus is deleted, nr 2
            // becomes 1; with no menus it becomes -1.
            if (nr >= menus.Count) nr = menus.Count - 1;
            lbMenu.SelectedIndex = nr;
            // The list was just cleared, so setting -1 changes nothing and no event follows; the
            // panel is refreshed here instead.
            if (nr == -1) MenuTonen();
        }

        private void MenuTonen()
        {
            menu m = GekozenMenu();
            vullen = 1;
            // With vullen raised, this assignment doesn't reach txbMenuTekst_TextChanged and so
            // isn't written back into the menu.
            txbMenuTekst.Text = (m == null) ? "" : m.tekst;
            txbMenuTekst.Enabled = (m != null);
            btnMenuWissen.Enabled = (m != null);
            btnItemToevoegen.Enabled = (m != null);
            vullen = 0;
            // Opening a menu always selects its first item.
            ItemsVullen(0);
        }

        private void ItemsVullen(int nr)
        {
            menu m = GekozenMenu();
            vullen = 1;
            lbItem.Items.Clear();
            if (m != null)
                foreach (item i in m.item) lbItem.Items.Add(ItemTekst(i));
            vullen = 0;
            if (nr >= lbItem.Items.Count) nr = lbItem.Items.Count - 1;
            lbItem.SelectedIndex = nr;
            // Same case as in MenusVullen: with no item, no selection event fires, so ItemTonen is
            // called directly.
            if (nr == -1) ItemTonen();
        }

        private void ItemTonen()
        {
            item i = GekozenItem();
            vullen = 1;
            // Maps the stored template to its combo index; for example, 11 gives 5. A value not in
            // templates gives -1 and leaves the combo blank.
            cmbTemplate.SelectedIndex = (i == null) ? -1 : Array.IndexOf(templates, i.template);
            txbRuimte.Text = (i == null) ? "" : i.ruimte;
            txbFoto.Text = (i == null) ? "" : i.foto;
            cmbTemplate.Enabled = (i != null);
            txbRuimte.Enabled = (i != null);
            txbFoto.Enabled = (i != null);
            btnItemWissen.Enabled = (i != null);
            btnActieToevoegen.Enabled = (i != null);
            vullen = 0;
            // Opening an item always selects its first action.
            ActiesVullen(0);
        }

        private void ActiesVullen(int nr)
        {
            item i = GekozenItem();
            vullen = 1;
            lbActie.Items.Clear();
            if (i != null)
                foreach (action a in i.action) lbActie.Items.Add(ActieTekst(a));
            vullen = 0;
            if (nr >= lbActie.Items.Count) nr = lbActie.Items.Count - 1;
            lbActie.SelectedIndex = nr;
            // Called directly because selecting -1 on an emptied list fires no event.
            ActieKnoppen();
        }

        private void ActieKnoppen()
        {
            btnActieEdit.Enabled = (lbActie.SelectedIndex != -1);
            btnActieWissen.Enabled = (lbActie.SelectedIndex != -1);
        }

        private void lbMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vullen == 1) return;
            MenuTonen();
        }

        private void lbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vullen == 1) return;
            ItemTonen();
        }

        private void lbActie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vullen == 1) return;
            ActieKnoppen();
        }

        private void txbMenuTekst_TextChanged(object sender, EventArgs e)
        {
            menu m = GekozenMenu();
            // The selected menu is looked up before the flag check, but nothing is written while
            // the boxes are being filled.
            if ((vullen == 1) || (m == null)) return;
            m.tekst = txbMenuTekst.Text;
            int nr = lbMenu.SelectedIndex;
            vullen = 1;
            // Replacing the row text can disturb the selection. It is set again under vullen so
            // MenuTonen does not run and reassign the text box while the user is typing.
            lbMenu.Items[nr] = MenuTekst(m);
            lbMenu.SelectedIndex = nr;
            vullen = 0;
        }

        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            item i = GekozenItem();
            if ((vullen == 1) || (i == null) || (cmbTemplate.SelectedIndex == -1)) return;
            // Converts the combo index back to the template number through templates.
            i.template = templates[cmbTemplate.SelectedIndex];
            // The row shows the template, so it is redrawn.
            ItemTekstVernieuwen(i);
        }

        private void txbRuimte_TextChanged(object sender, EventArgs e)
        {
            item i = GekozenItem();
            if ((vullen == 1) || (i == null)) return;
            i.ruimte = txbRuimte.Text;
            ItemTekstVernieuwen(i);
        }

        private void txbFoto_TextChanged(object sender, EventArgs e)
        {
            item i = GekozenItem();
            if ((vullen == 1) || (i == null)) return;
            // The photo is not part of the row text, so no row needs redrawing.
            i.foto = txbFoto.Text;
        }

        private void ItemTekstVernieuwen(item i)
        {
            int nr = lbItem.SelectedIndex;
            vullen = 1;
            lbItem.Items[nr] = ItemTekst(i);
            lbItem.SelectedIndex = nr;
            vullen = 0;
        }

        private void btnMenuToevoegen_Click(object sender, EventArgs e)
        {
            // The default name counts the menus. With two menus the new one is "Menu 3", so after
            // deletions two menus can share a name.
            menus.Add(new menu { tekst = "Menu " + (menus.Count + 1).ToString() });
            MenusVullen(menus.Count - 1);
            txbMenuTekst.Focus();
            // Selecting the default name lets the first keystroke replace it.
            txbMenuTekst.SelectAll();
        }

        private void btnMenuWissen_Click(object sender, EventArgs e)
        {
            int nr = lbMenu.SelectedIndex;
            if (nr == -1) return;
            menus.RemoveAt(nr);
            // Reselects the same position, which now holds the next menu, or the new last menu if
            // the last was deleted.
            MenusVullen(nr);
        }

        /// <summary>
        /// A new item gets template 0, no room and no photo.
        /// </summary>
        private void btnItemToevoegen_Click(object sender, EventArgs e)
        {
            menu m = GekozenMenu();
            if (m == null) return;
            // Template 0 is templates[0], so the combo shows its first entry.
            m.item.Add(new item { template = 0, ruimte = "", foto = "" });
            ItemsVullen(m.item.Count - 1);
            txbRuimte.Focus();
        }

        private void btnItemWissen_Click(object sender, EventArgs e)
        {
            menu m = GekozenMenu();
            int nr = lbItem.SelectedIndex;
            if ((m == null) || (nr == -1)) return;
            m.item.RemoveAt(nr);
            ItemsVullen(nr);
        }

        /// <summary>
        /// A new action is "no action" (address 0, type 99), the same values Edit stores for it.
        /// </summary>
        private void btnActieToevoegen_Click(object sender, EventArgs e)
        {
            item i = GekozenItem();
            if (i == null) return;
            // Fields besides address and type are set to zero and empty.
            i.action.Add(new action { adres = 0, uitgang = 0, actie = 0, naam = "", type = 99 });
            ActiesVullen(i.action.Count - 1);
        }

        private void btnActieWissen_Click(object sender, EventArgs e)
        {
            item i = GekozenItem();
            int nr = lbActie.SelectedIndex;
            if ((i == null) || (nr == -1)) return;
            i.action.RemoveAt(nr);
            // Like menu deletion, this selects the action that moved into the freed slot, or the
            // new last action.
            ActiesVullen(nr);
        }

        /// <summary>
        /// Edit works on a copy in aktie, so Cancel leaves the item unchanged. On OK the copy
        /// replaces the action of the item.
        /// </summary>
        private void btnActieEdit_Click(object sender, EventArgs e)
        {
            item i = GekozenItem();
            int nr = lbActie.SelectedIndex;
            if ((i == null) || (nr == -1)) return;
            action a = i.action[nr];
            // Copies the fields one by one so Edit's changes don't touch the stored action before
            // OK.
            aktie = new action { adres = a.adres, uitgang = a.uitgang, actie = a.actie, naam = a.naam, type = a.type };
            // The item's template tells Edit which fields to show.
            Edit editform = new Edit(i.template);
            if (editform.ShowDialog() == DialogResult.OK)
            {
                // From here on the item holds the same object as aktie.
                i.action[nr] = aktie;
                // A fresh aktie keeps a later Edit from changing the action just stored through
                // the shared reference.
                aktie = new action();
                // Redraws the rows so a changed name or address shows, and keeps the edited action
                // selected.
                ActiesVullen(nr);
            }
        }
    }
}
