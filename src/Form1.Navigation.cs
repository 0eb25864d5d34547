/*
 * Sets up the main window and routes clicks in the left-hand explorer bar to tab pages and module
 * panels. Form1_Load loads defaults, closes itself if another copy is running, applies the
 * language and port settings, can open the last project and a Touch dialog, and only then wires
 * the control events. dbiExploreBarFirstDraw builds four lists in a fixed order, and
 * dbiExplorerBar_ItemClick relies on that order. In three of those lists, the list and item
 * indexes pick a tab page or create a user control; the extras list is matched by item text
 * instead. UserControlsWissen and a list-header click take the window back to tab page 9.
 * Form1_FormClosing offers to save when any Max, File, OmsUitgangen or ModKnoppen value in
 * EditVars or EditModVars is non-zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Xml.Linq;
using System.Deployment.Application;

using MaxTool.GK7000;
using MaxTool.Exit;
using MaxTool.MaxTemp;
using MaxTool.ArtSound;
using MaxTool.Simulatiemodule;
using MaxTool.Alarmmodule;
using MaxTool.IRmodule;
using MaxTool.Dallas;



namespace MaxTool
{
    public partial class Form1 : Form
    {
        private IContainer components = null;


        /// <summary>
        /// Public buffer of three bytes, all zero until something writes to it.
        /// </summary>
        public byte[] ModStart = new byte[3];


        /// <summary>
        /// These helpers are created once with the form and reused by every handler below, so any
        /// state inside them lasts across page switches and repeated clicks.
        /// </summary>
        VarsLoad varsloadform = new VarsLoad();
        XMLViewer xmlviewform = new XMLViewer();
        Drukknoppen drukknopform = new Drukknoppen();
        Edit Editform = new Edit();
        Sferen sferenform = new Sferen();
        Prog progform = new Prog();
        Tempsferen tempsferenform = new Tempsferen();
        Diagnose diagform = new Diagnose();
        Temperature tempform = new Temperature();



        /// <summary>
        /// Builds the designer controls. Everything in Form1_Load, including the event wiring,
        /// expects them to exist already.
        /// </summary>
        public Form1()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Returns true after warning the user and requesting Close in two cases. The first is
        /// program "MaxTool" with more than one process of that name; this process counts, so a
        /// count of 2 means another copy is running. The second is program "Max-Touch" with exactly
        /// one such process. Every other name or count returns false. Close is only requested here,
        /// so the caller must return at once to stop Load from continuing.
        /// </summary>
        bool IsApplicationAlreadyRunning(String program)
        {
            // The lookup is by process name without the .exe extension, so "MaxTool" matches
            // processes started from MaxTool.exe.
            System.Diagnostics.Process[] localByName = System.Diagnostics.Process.GetProcessesByName(program);
            if (localByName.Length > 1 && program == "MaxTool")
            {
                MessageBox.Show("Max-Tool already running ! \n\n Max-Tool will be closed.", "Max-Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();

                return true;
            }

            
            else if (localByName.Length == 1 && program == "Max-Touch")
            {
                MessageBox.Show("Max-Touch is running ! \n\n Max-Tool will be closed.", "Max-Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();

                return true;
            }
             else 
                return false;
            
        }

        /// <summary>
        /// The order here matters. Defaults are loaded, duplicate instances are checked, then
        /// language and port are set and write actions are disabled. Next comes the optional
        /// start-up project and Touch dialog. Only after all that are the event handlers attached.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

            // The window is sized to 800 by 600. StartPosition ends up Manual after the second
            // assignment a few lines down.
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Width = 800;
            this.Height = 600;

            // Puts tabControl behind the other controls, so the explorer bar and any overlapping
            // controls are drawn above it.
            tabControl.SendToBack();

            
            this.StartPosition = FormStartPosition.Manual;

            // Zeroed before any project can be opened. The Touch check and the button-tab check
            // both treat 1 as "a project is loaded".
            projectload = 0;

            // Runs before the duplicate-instance checks, so it also runs in a copy that is about
            // to close itself.
            varsloadform.LoadDefault();


            // Load stops here when either check requests Close. The rest of this handler then
            // does not execute.
            if (IsApplicationAlreadyRunning("MaxTool")) return;
            if (IsApplicationAlreadyRunning("Max-Touch")) return;
            // Builds the configuration module grid before the settings-dependent steps below.
            MakedgvConfigModules();

            AutoSaveColor();

            // Taal 1 selects the Dutch texts; any other value goes to SetTaalFrans. The explorer
            // bar and page-text methods only handle the values 1 and 2.
            if (SettingsVars[0].Taal == 1)
            {
                SetTaalNed();
            }
            else
            {
                SetTaalFrans();
            }

           

            // Com 0 means the serial port sp is used, and any other value means the LAN path. The
            // same test later decides whether Touch and each module control receive sp in their
            // constructor.
            if (SettingsVars[0].Com == 0)
            {
                SetComPort();
            }
            else
            {
                SetLanPort();
            }

                                              
            // Clears the status bar and builds the title "Max-Tool  v3.00 beta5" with two spaces,
            // because the version text begins with one. code is emptied here, and both
            // explorer-bar handlers ignore clicks while code is non-empty.
            StatusText.Text = "";
            StatusCode.Text = "       ";
            Version.Text = " v3.00 beta5";
            this.Text = "Max-Tool " + Version.Text;
            code = "";


            // Every write and save action starts disabled and stays so until other code enables
            // it.
            WriteConfigTSButton.Enabled = false;
            WriteButtonTSButton.Enabled = false;
            WriteSferenTSButton.Enabled = false;
            WriteProgTSButton.Enabled = false;
            WriteTempsfeerTSButton.Enabled = false;
            WriteSferenBenaming.Enabled = false;
            WriteProgBenaming.Enabled = false;
            WriteTempsfeerBenaming.Enabled = false;
            btnWriteZallanix.Enabled = false;
            btnGroepenVersturen.Enabled = false;
            saveToolStripMenuItem.Enabled = false;

            // When the settings ask for a start-up project and a path is stored, the settings are
            // reloaded and that project is opened before the window is used.
            if (SettingsVars[0].StartProject == 1 && SettingsVars[0].Path != null)
            {
                varsloadform.LoadSettingsVars();
                OpenProject(SettingsVars[0].Path);
            }

            // projectload was zeroed above, so this only holds if something since then, such as
            // the OpenProject call, set it to 1.
            if (SettingsVars[0].StartTouch == 1 && projectload == 1)
            {
                Touch newTouch;

                // In serial mode the dialog shares sp. ShowDialog blocks, so Load resumes only
                // when the Touch window closes, and the handlers below are not yet attached while
                // it is open.
                if (SettingsVars[0].Com == 0)
                {
                    newTouch = new Touch(sp);
                    newTouch.ShowDialog();
                }
                else
                {
                    newTouch = new Touch();
                    newTouch.ShowDialog();
                }
            }

            // Handlers are attached only after the start-up project and Touch dialog. Changes
            // those make to the grids and lists therefore raise none of these handlers, and each
            // handler is added once per form.
            this.dgvConfigModules.CellClick += new DataGridViewCellEventHandler(this.dgvConfigModules_CellClick);
            this.dgvButton.CellClick += new DataGridViewCellEventHandler(this.dgvButton_CellClick);

            lbButtonGroep.SelectedIndexChanged += new System.EventHandler(lbButtonGroep_SelectedIndexChanged);
            lbButtonOmschrijving.SelectedIndexChanged += new System.EventHandler(lbButtonOmschrijving_SelectedIndexChanged);
            lbButtonActie.SelectedIndexChanged += new System.EventHandler(lbButtonActie_SelectedIndexChanged);



            tscmbTijd2Functie.DropDownClosed += new System.EventHandler(tscmbTijd2Functie_DropDownClosed);
            // DbiTabsButton_TabChange fills the button grid for whichever Max or module tab is
            // chosen.
            DbiTabsButton.TabChange += new Dbi.WinControl.Tabs.dbiTabs.EventTabChangeHandle(DbiTabsButton_TabChange);
            this.dgvButton.CellEndEdit += new DataGridViewCellEventHandler(this.dgvButton_CellEndEdit);
            txbDiagButtonName.TextChanged += new System.EventHandler(txbDiagButtonName_TextChanged);
            // FirstDraw builds the explorer lists; ItemClick and ListClick act on the indexes of
            // those lists.
            this.dbiExplorerBar.FirstDraw += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventFirstDrawHandler(this.dbiExplorerBar_FirstDraw);
            this.dbiExplorerBar.ItemClick += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventItemClickHandle(this.dbiExplorerBar_ItemClick);
            this.dbiExplorerBar.ListClick += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventListClickHandle(this.dbiExplorerBar_ListClick);

            dbiListSferen1.FirstDraw += new EventHandler(this.dbiListSferen1_FirstDraw);
            dbiListSferen2.FirstDraw += new EventHandler(this.dbiListSferen2_FirstDraw);
            dbiListSferen3.FirstDraw += new EventHandler(this.dbiListSferen3_FirstDraw);
            dbiListSferenPrint.FirstDraw += new EventHandler(this.dbiListSferenPrint_FirstDraw);
            dbiListSferen1.CheckClick += new Dbi.WinControl.DbiListControl.EventCheckClickEventHandler(this.dbiListSferen1_CheckClick);
            dbiListSferen2.CheckClick += new Dbi.WinControl.DbiListControl.EventCheckClickEventHandler(this.dbiListSferen2_CheckClick);
            dbiListSferen1.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListSferen1_NodeDoubleClick);
            dbiListSferen2.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListSferen2_NodeDoubleClick);
            cmbSfeerkeuze.SelectedIndexChanged += new System.EventHandler(this.cmbSfeerkeuze_SelectedIndexChanged);
            cmbSfeerkeuze.DropDown += new System.EventHandler(this.cmbSfeerkeuze_DropDown);
            dbiListSferen1.NodeClick += new Dbi.WinControl.DbiListControl.EventNodeClickEventHandler(this.dbiListSferen1_NodeClick);
            dbiListSferen2.NodeClick += new Dbi.WinControl.DbiListControl.EventNodeClickEventHandler(this.dbiListSferen2_NodeClick);
            dbiListSferen1.HeaderDoubleClick += new Dbi.WinControl.DbiListControl.EventHeaderDoubleClickEventHandler(this.dbiListSferen1_HeaderDoubleClick);


            dbiListProg.FirstDraw += new EventHandler(this.dbiListProg_FirstDraw);
            this.panelProgDetail.VisibleChanged += new System.EventHandler(this.panelProgDetail_VisibleChanged);
            dbiListProg.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListProg_NodeDoubleClick);
            cmbGroep1.SelectedIndexChanged += new System.EventHandler(this.cmbGroep1_SelectedIndexChanged);
            cmbGroep2.SelectedIndexChanged += new System.EventHandler(this.cmbGroep2_SelectedIndexChanged);
            cmbOmschr1.SelectedIndexChanged += new System.EventHandler(this.cmbOmschr1_SelectedIndexChanged);
            cmbOmschr2.SelectedIndexChanged += new System.EventHandler(this.cmbOmschr2_SelectedIndexChanged);
            chbLdr1.Click += new System.EventHandler(this.chbLdr1_Click);
            chbLdr2.Click += new System.EventHandler(this.chbLdr2_Click);
            rbLdr1min.Click += new System.EventHandler(this.rbLdr1min_Click);
            rbLdr1plus.Click += new System.EventHandler(this.rbLdr1plus_Click);
            rbLdr2min.Click += new System.EventHandler(this.rbLdr2min_Click);
            rbLdr2plus.Click += new System.EventHandler(this.rbLdr2plus_Click);
            cmbActie1.SelectedIndexChanged += new System.EventHandler(this.cmbActie1_SelectedIndexChanged);
            cmbActie2.SelectedIndexChanged += new System.EventHandler(this.cmbActie2_SelectedIndexChanged);
            dtpUur2.ValueChanged += new System.EventHandler(this.dtpUur2_ValueChanged);
            cmbDag.SelectionChangeCommitted += new System.EventHandler(this.cmbDag_SelectionChangeCommitted);
            dtpDatum.Enter += new System.EventHandler(this.dtpDatum_Enter);
          


            dbiListTempsferen.FirstDraw += new EventHandler(this.dbiListTempsferen_FirstDraw);
            this.panelTempsferenDetail.VisibleChanged += new System.EventHandler(this.panelTempsferenDetail_VisibleChanged);
            dbiListTempsferen.NodeDoubleClick += new Dbi.WinControl.DbiListControl.EventNodeDoubleClickEventHandler(this.dbiListTempsferen_NodeDoubleClick);
            cmbGroep.SelectedIndexChanged += new System.EventHandler(this.cmbGroep_SelectedIndexChanged);
            cmbOmschr.SelectedIndexChanged += new System.EventHandler(this.cmbOmschr_SelectedIndexChanged);
            cmbActie.SelectedIndexChanged += new System.EventHandler(this.cmbActie_SelectedIndexChanged);
            cmbClockMin.SelectedIndexChanged += new System.EventHandler(this.cmbClockMin_SelectedIndexChanged);
            cmbClockPlus.SelectedIndexChanged += new System.EventHandler(this.cmbClockPlus_SelectedIndexChanged);
            dbiListLdrLog.FirstDraw += new EventHandler(this.dbiListLdrLog_FirstDraw);

            // The temperature table and sferenform.StartSferen run last, after settings and events
            // are in place.
            tempform.MakeTempTabel();
            
            sferenform.StartSferen();



            // Tab page 9 is the neutral page; UserControlsWissen and the list-header click return
            // to it as well.
            tabControl.SelectedTab = tabControl.TabPages[9];


        }


        /// <summary>
        /// Asks about saving only when some edit value is non-zero; otherwise the close goes ahead
        /// without a prompt.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            int niks = 1;

            // Four scans run in turn: Max and File over the 26 EditVars entries, then OmsUitgangen
            // and ModKnoppen over the 18 EditModVars entries. Each scan stops at its first
            // non-zero value, and niks stays 1 only if all of them are zero. Example:
            // EditVars[5].File = 2 sets niks to 0, so the Exit dialog appears.
            for (int i = 0; i < 26; i++)
            {
                if (EditVars[i].Max != 0)
                {
                    niks = 0;
                    break;
                }

            }

            for (int i = 0; i < 26; i++)
            {
                if (EditVars[i].File != 0)
                {
                    niks = 0;
                    break;
                }

            }

            for (int i = 0; i < 18; i++)
            {
                if (EditModVars[i].OmsUitgangen != 0)
                {
                    niks = 0;
                    break;
                }

            }

            for (int i = 0; i < 18; i++)
            {
                if (EditModVars[i].ModKnoppen != 0)
                {
                    niks = 0;
                    break;
                }

            }


            if (niks == 0)
            {

                // Cancel, Yes and No all cancel this close. Yes hands over to SaveOnExit and No to
                // SaveAsOnExit. Any other result leaves e.Cancel false, so the window closes.
                Exit.Exit newExit = new MaxTool.Exit.Exit();
                DialogResult result = newExit.ShowDialog();

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }

                if (result == DialogResult.Yes)
                {
                    e.Cancel = true;
                    SaveOnExit();
                }

                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    SaveAsOnExit();
                }
            }
        }



        /// <summary>
        /// Forwards to the public dbiExploreBarFirstDraw, which can also be called directly,
        /// outside the FirstDraw event.
        /// </summary>
        private void dbiExplorerBar_FirstDraw(object sender, Dbi.WinControl.ExplorerBar.FirstDrawEventArgs e)
        {
            this.dbiExploreBarFirstDraw();
        }

        /// <summary>
        /// Rebuilds every list from scratch. Clear comes first so repeated calls do not stack
        /// items. Lists are added in a fixed order: settings (0), SX Extra's (1), diagnostics (2)
        /// and User (3). Inside lists 0, 2 and 3, each item's position is the ItemIndex that
        /// dbiExplorerBar_ItemClick tests, so moving an Add changes what a click opens. The number
        /// passed with each item is its image index.
        /// </summary>
        public void dbiExploreBarFirstDraw()
        {
            this.dbiExplorerBar.ItemImages = this.imgItemsLarge;
            this.dbiExplorerBar.ListImages = this.imgListSmall;
            this.dbiExplorerBar.ListSmallImages = this.imgListSmall;

            this.dbiExplorerBar.Lists.Clear();

            Dbi.WinControl.ExplorerBar.dbiExplorerList dbiExplorerList = null;
            // The settings list title is Dutch for Taal 1 and French for Taal 2; this list opens
            // expanded, while the others open collapsed.
            if (SettingsVars[0].Taal == 1) dbiExplorerList = this.dbiExplorerBar.Lists.Add("Instellingen");
            if (SettingsVars[0].Taal == 2) dbiExplorerList = this.dbiExplorerBar.Lists.Add("Paramètres");
            
            dbiExplorerList.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Expanded;
            dbiExplorerList.ImageSmallIndex = 0;



            Dbi.WinControl.ExplorerBar.dbiExplorerItem item;

            // The positions here become ItemIndex 0 to 6: Configuratie, Drukknoppen, Knoppen
            // digitaal, Sferen, Programmaties, Temperatuur, Tempsferen. The French block keeps the
            // same order.
            if (SettingsVars[0].Taal == 1)
            {
                item = dbiExplorerList.Items.Add("Configuratie", 0);
                item = dbiExplorerList.Items.Add("Drukknoppen", 1);
                item = dbiExplorerList.Items.Add("Knoppen digitaal", 18);
                item = dbiExplorerList.Items.Add("Sferen", 2);
                item = dbiExplorerList.Items.Add("Programmaties", 3);
                item = dbiExplorerList.Items.Add("Temperatuur", 12);
                item = dbiExplorerList.Items.Add("Tempsferen", 4);
            }

            if (SettingsVars[0].Taal == 2)
            {
                item = dbiExplorerList.Items.Add("Configuration", 0);
                item = dbiExplorerList.Items.Add("Boutons", 1);
                item = dbiExplorerList.Items.Add("Boutons digital", 18);
                item = dbiExplorerList.Items.Add("Contextes", 2);
                item = dbiExplorerList.Items.Add("Programmations", 3);
                item = dbiExplorerList.Items.Add("Température", 12);
                item = dbiExplorerList.Items.Add("Contextes temp", 4);
            }


             // Items in SX Extra's depend on ConfigVars[0..17].Type, so their positions vary. The
             // click handler therefore matches this list by item text in either language.
             dbiExplorerList = this.dbiExplorerBar.Lists.Add("SX Extra's");
             dbiExplorerList.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Collapsed;
             dbiExplorerList.ImageSmallIndex = 1;
             
             // A Type 2 in any of the 18 entries adds Tempsferen and then Temperatuur. The break
             // stops a second Type 2 entry from adding them again.
             for (int i = 0; i < 18; i++)
             {
                 if (ConfigVars[i].Type == 2)
                 {
                     if (SettingsVars[0].Taal == 1)
                     {
                         item = dbiExplorerList.Items.Add("Tempsferen", 4);
                         item = dbiExplorerList.Items.Add("Temperatuur", 12);
                     }

                     if (SettingsVars[0].Taal == 2)
                     {
                         item = dbiExplorerList.Items.Add("Contextes temp", 4);
                         item = dbiExplorerList.Items.Add("Température", 12);
                     }

                    break;
                 }
             }

             // Each further type check adds its item at most once. Example: with Type 5 in entry
             // 3, Type 8 in entry 10 and no Type 2 or 7, the list holds Detectoren at index 0 and
             // I.R. at index 1.
             for (int i = 0; i < 18; i++)
             {
                 if (ConfigVars[i].Type == 5)
                 {
                     if (SettingsVars[0].Taal == 1)
                     {
                         item = dbiExplorerList.Items.Add("Detectoren", 15);
                     }

                     if (SettingsVars[0].Taal == 2)
                     {
                         item = dbiExplorerList.Items.Add("Détecteurs", 15);
                     }
                     break;
                 }
             }

             for (int i = 0; i < 18; i++)
             {
                 if (ConfigVars[i].Type == 7)
                 {
                     if (SettingsVars[0].Taal == 1)
                     {
                         item = dbiExplorerList.Items.Add("Simulatie", 16);
                     }
                     if (SettingsVars[0].Taal == 2)
                     {
                         item = dbiExplorerList.Items.Add("Simulation", 16);
                     }
                     break;
                 }
             }

             // I.R. uses the same text in both languages, so it needs no Taal test.
             for (int i = 0; i < 18; i++)
             {
                 if (ConfigVars[i].Type == 8)
                 {
                     item = dbiExplorerList.Items.Add("I.R.", 17);
                     break;
                 }
             }

            // Positions here become ItemIndex 0 to 3, which the click handler maps to tab pages 6,
            // 5, 7 and 8.
            if (SettingsVars[0].Taal == 1) dbiExplorerList = this.dbiExplorerBar.Lists.Add("Diagnose");
            if (SettingsVars[0].Taal == 2) dbiExplorerList = this.dbiExplorerBar.Lists.Add("Diagnostic");
           
            dbiExplorerList.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Collapsed;
            dbiExplorerList.ImageSmallIndex = 1;

            if (SettingsVars[0].Taal == 1)
            {
                item = dbiExplorerList.Items.Add("Lichtcel", 5);
                item = dbiExplorerList.Items.Add("Drukknoppen", 6);
                item = dbiExplorerList.Items.Add("Klok", 7);
                item = dbiExplorerList.Items.Add("Versie", 8);
            }

            if (SettingsVars[0].Taal == 2)
            {
                item = dbiExplorerList.Items.Add("Luminosité", 5);
                item = dbiExplorerList.Items.Add("Boutons", 6);
                item = dbiExplorerList.Items.Add("Horloge", 7);
                item = dbiExplorerList.Items.Add("Version", 8);
            }

        
            // User items have the same texts in both languages: ItemIndex 0 Touch, 1 Audio, 2
            // Setup Touchscreen.
            dbiExplorerList = this.dbiExplorerBar.Lists.Add("User");
            dbiExplorerList.State = Dbi.WinControl.ExplorerBar.dbiExplorerList.enumState.Collapsed;
            dbiExplorerList.ImageSmallIndex = 2;
            
            item = dbiExplorerList.Items.Add("Touch",9);
            item = dbiExplorerList.Items.Add("Audio", 11);
            item = dbiExplorerList.Items.Add("Setup Touchscreen", 19);
           

            // ListIndex 0 makes the settings list the current one after every rebuild.
            this.dbiExplorerBar.SmoothScroll = true;
            dbiExplorerBar.ListIndex = 0;
            
        }



        /// <summary>
        /// Does nothing while code is non-empty. Otherwise it resets the window first: the clock
        /// timer stops, any module control is removed and page 9 is selected. It then re-enables
        /// the menus and opens whatever the list and item indexes pick.
        /// </summary>
        private void dbiExplorerBar_ItemClick(object sender, Dbi.WinControl.ExplorerBar.ItemClickEventArgs e)
        {

            if (code != "") return;

            // The Klok diagnostic item enables tmrDiagKlok, so clicking any item stops the timer
            // first.
            tmrDiagKlok.Enabled = false;
            UserControlsWissen();


            fileToolStripMenuItem.Enabled = true;
            viewToolStripMenuItem.Enabled = true;
            mnuSettings.Enabled = true;
            mnuReset.Visible = false;


            // In the settings list, items 0, 1, 3 and 4 switch to tab pages 0 to 3 and set that
            // page's texts. Items 2, 5 and 6 create module controls instead.
            if (e.ListIndex == 0)
            {

                if (e.ItemIndex == 0)
                {
                    tabControl.SelectedTab = tabControl.TabPages[0];
                    ConfigTaal();
                }

                if (e.ItemIndex == 1)
                {
                    tabControl.SelectedTab = tabControl.TabPages[1];
                    DrukknoppenTaal();
                    // Rebuilds the module tabs and marks first-function view with the blue button.
                    // It then shows the grid with the Tijd 2de functie label and list visible and
                    // fills that list.
                    drukknopform.FlapsMaken();

                    ts1steFunctie.BackColor = Color.DodgerBlue;
                    ts2deFunctie.BackColor = Color.Gainsboro;
                    panButtonDetail.Visible = false;

                    tslblTijd2Functie.Visible = true;
                    tscmbTijd2Functie.Visible = true;
                    drukknopform.ButtonGrid(0);
                    drukknopform.Tijd2FunctieVullen();
                }

                if (e.ItemIndex == 2)
                {
                    // A new DallasKnoppen is created on every click, placed at (106, 25) in
                    // Form1's own Controls and brought to the front; UserControlsWissen removes it
                    // on the next click. Com 0 passes the serial port sp to the constructor.
                    if (SettingsVars[0].Com == 0)
                    {
                        DallasKnoppen = new MaxTool.Dallas.DallasKnoppen(sp);
                        DallasKnoppen.Show();                        
                        DallasKnoppen.Location = new System.Drawing.Point(106, 25);                        
                        this.Controls.Add(DallasKnoppen);                        
                        DallasKnoppen.BringToFront();
                    }
                    else
                    {
                        DallasKnoppen = new MaxTool.Dallas.DallasKnoppen();
                        DallasKnoppen.Show();                        
                        DallasKnoppen.Location = new System.Drawing.Point(106, 25);                       
                        this.Controls.Add(DallasKnoppen);                        
                        DallasKnoppen.BringToFront();
                    }
                }

                if (e.ItemIndex == 3)
                {
                    tabControl.SelectedTab = tabControl.TabPages[2];
                    SferenTaal();
                    sferenform.FlapsMaken();

                    sferenform.SfeerKeuzeVullen();
                    // The wait cursor covers the three list fills, which run one after another
                    // before the handler returns.
                    this.Cursor = Cursors.WaitCursor;
                    sferenform.ListSferen1Fill();
                    sferenform.ListSferen2Fill();
                    sferenform.ListSferen3Fill();
                    this.Cursor = Cursors.Default;
                }

                if (e.ItemIndex == 4)
                {
                    tabControl.SelectedTab = tabControl.TabPages[3];
                    ProgrammatiesTaal();
                    progform.ProgVullen();
                }

                // This item opens the TempUser control, while the Temperatuur item in list 1 opens
                // tab page 12 instead.
                if (e.ItemIndex == 5)
                {
                    if (SettingsVars[0].Com == 0)
                    {
                        TempUser = new MaxTool.MaxTemp.TempUser(sp);
                        TempUser.Show();                        
                        TempUser.Location = new System.Drawing.Point(106, 25);                        
                        this.Controls.Add(TempUser);                       
                        TempUser.BringToFront();
                    }
                    else
                    {
                        TempUser = new MaxTool.MaxTemp.TempUser();
                        TempUser.Show();
                        TempUser.Location = new System.Drawing.Point(106, 25);
                        this.Controls.Add(TempUser);                        
                        TempUser.BringToFront();
                    }
                }

                // This item opens the TempSferen control, while the Tempsferen item in list 1
                // opens tab page 4 instead.
                if (e.ItemIndex == 6)
                {

                    if (SettingsVars[0].Com == 0)
                    {
                        TempSferen = new MaxTool.MaxTemp.TempSferen(sp);
                        TempSferen.Show();
                        TempSferen.Location = new System.Drawing.Point(106, 25);                        
                        this.Controls.Add(TempSferen);                        
                        TempSferen.BringToFront();
                    }
                    else
                    {
                        TempSferen = new MaxTool.MaxTemp.TempSferen();
                        TempSferen.Show();
                        TempSferen.Location = new System.Drawing.Point(106, 25);                        
                        this.Controls.Add(TempSferen);                       
                        TempSferen.BringToFront();
                    }

                }

            }



            if (e.ListIndex == 1)
            {


                // ItemIndex -1 means the click hit no item, and indexing Items with it would fail.
                if (e.ItemIndex == -1) return;
                // Each test accepts both the Dutch and the French title, because this list is
                // matched by text rather than position.
                if (dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Tempsferen" || dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Contextes temp")
                {
                    tabControl.SelectedTab = tabControl.TabPages[4];
                    TempsferenTaal();
                    tempsferenform.TempsferenVullen();
                }

                if (dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Temperatuur" || dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Température")
                {
                    tabControl.SelectedTab = tabControl.TabPages[12];
                    TemperatuurTaal();
                    // The three temperature group boxes are hidden before VulRuimtes fills the
                    // page.
                    Globals.glForm1.grbTemp.Visible = false;
                    Globals.glForm1.grbTempDagen.Visible = false;
                    Globals.glForm1.grbTempActie.Visible = false;
                    tempform.VulRuimtes();
                }


                if (dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Detectoren" || dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Détecteurs")
                {

                    if (SettingsVars[0].Com == 0)
                    {
                        AlarmUser = new MaxTool.Alarmmodule.AlarmUser(sp);
                        AlarmUser.Show();                        
                        AlarmUser.Location = new System.Drawing.Point(106, 25);                        
                        this.Controls.Add(AlarmUser);
                        AlarmUser.BringToFront();
                    }
                    else
                    {
                        AlarmUser = new MaxTool.Alarmmodule.AlarmUser();
                        AlarmUser.Show();
                        AlarmUser.Location = new System.Drawing.Point(106, 25);
                        this.Controls.Add(AlarmUser);
                        AlarmUser.BringToFront();
                    }

                 

                }


                if (dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Simulatie" || dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "Simulation")
                {
                    if (SettingsVars[0].Com == 0)
                    {
                        SimuUser = new MaxTool.Simulatiemodule.SimuUser(sp);
                        SimuUser.Show();
                        SimuUser.Location = new System.Drawing.Point(106, 25);
                        this.Controls.Add(SimuUser);
                        SimuUser.BringToFront();
                    }
                    else
                    {
                        SimuUser = new MaxTool.Simulatiemodule.SimuUser();
                        SimuUser.Show();
                        SimuUser.Location = new System.Drawing.Point(106, 25);
                        this.Controls.Add(SimuUser);
                        SimuUser.BringToFront();
                    }
                    
                }

                if (dbiExplorerBar.Lists[1].Items[e.ItemIndex].Text == "I.R.")
                {
                    if (SettingsVars[0].Com == 0)
                    {
                        IrUser = new MaxTool.IRmodule.IrUser(sp);
                        IrUser.Show();
                        IrUser.Location = new System.Drawing.Point(106, 25);
                        this.Controls.Add(IrUser);
                        IrUser.BringToFront();
                    }
                    else
                    {
                        IrUser = new MaxTool.IRmodule.IrUser();
                        IrUser.Show();
                        IrUser.Location = new System.Drawing.Point(106, 25);
                        this.Controls.Add(IrUser);
                        IrUser.BringToFront();
                    }
                    
                }

            }




            // While a diagnostic page is open, File, View and Settings are disabled; the next
            // explorer click enables them again.
            if (e.ListIndex == 2)
            {

                fileToolStripMenuItem.Enabled = false;
                viewToolStripMenuItem.Enabled = false;
                mnuSettings.Enabled = false;

                if (e.ItemIndex == 0)
                {
                    tabControl.SelectedTab = tabControl.TabPages[6];
                    DiagLdrTaal();
                    lblDiagLdrScanning.Text = "";
                    diagform.SchermLoad();
                }


                if (e.ItemIndex == 1)
                {
                    tabControl.SelectedTab = tabControl.TabPages[5];
                    DiagDrukknoppenTaal();
                    lblDiagButtonScanning.Text = "";
                    lblDiagButton.Text = "";
                    lblDiagKnopAdres.Text = "";
                    txbDiagButtonName.Text = "";
                    diagform.SchermLoad();
                }

                if (e.ItemIndex == 2)
                {
                    tabControl.SelectedTab = tabControl.TabPages[7];
                    DiagKlokTaal();
                    dtpDiagCurrentClock.Value = DateTime.Now;
                    dtpDiagCurrentDate.Value = DateTime.Now;
                    // Both Max clock pickers are shown in strikeout, while the current-clock
                    // pickers show the PC's present time.
                    dtpDiagMaxClock.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Strikeout);
                    dtpDiagMaxDate.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Strikeout);
                    tmrDiagKlok.Enabled = true;

                    // Appends the values 0 to 90, 91 in all, to both lists each time this item is
                    // opened.
                    for (int i = 0; i < 91; i++)
                    {
                        cmbClockMin.Items.Add(i);
                        cmbClockPlus.Items.Add(i);
                    }
                    
                }

                if (e.ItemIndex == 3)
                {
                    tabControl.SelectedTab = tabControl.TabPages[8];
                    DiagVersieTaal();
                }

            }

            //User
            if (e.ListIndex == 3)
            {
                
                if (e.ItemIndex == 0)
                {
                    Touch newTouch;


                    if (SettingsVars[0].Com == 0)
                    {
                        // Form1's DataReceived and Disposed handlers are detached while the modal
                        // Touch dialog uses sp, so Form1 does not process the port's data during
                        // that time. Detach and reattach must stay paired; without the reattach
                        // below, Form1 would stop handling the port for good.
                        sp.DataReceived -= new SerialDataReceivedEventHandler(this.sp_DataReceived);
                        sp.Disposed -= new EventHandler(this.sp_Disposed);


                        newTouch = new Touch(sp);
                        newTouch.ShowDialog();

                        // In serial mode the Touch and TS data are saved only when a project path
                        // is set and AutoSave is 1. The LAN branch saves whenever a path is set.
                        if (SettingsVars[0].Path != "" && SettingsVars[0].AutoSave == 1)
                        {
                            varssaveform.SaveTouchVars();
                            varssaveform.SaveTSVars();
                        }


                        sp.DataReceived += new SerialDataReceivedEventHandler(this.sp_DataReceived);
                        sp.Disposed += new EventHandler(this.sp_Disposed);
                    }
                    else
                    {
                        newTouch = new Touch();
                        newTouch.ShowDialog();
                        if (SettingsVars[0].Path != "")
                        {
                            varssaveform.SaveTouchVars();
                            varssaveform.SaveTSVars();
                        }
                    }
                }


                    if (e.ItemIndex == 1)
                    {
                        if (SettingsVars[0].Com == 0)
                        {
                            ArtUser = new MaxTool.ArtSound.ArtUser(sp);
                            ArtUser.Show();                            
                            ArtUser.Location = new System.Drawing.Point(106, 25);                            
                            this.Controls.Add(ArtUser);
                            ArtUser.BringToFront();
                        }
                        else
                        {
                            ArtUser = new MaxTool.ArtSound.ArtUser();
                            ArtUser.Show();
                            ArtUser.Location = new System.Drawing.Point(106, 25);
                            this.Controls.Add(ArtUser);
                            ArtUser.BringToFront();
                        }
                    }

                    // GK7000.Config runs as a modal dialog, and nothing is saved here after it
                    // closes.
                    if (e.ItemIndex == 2)
                    {
                        
                        MaxTool.GK7000.Config newConfig = new MaxTool.GK7000.Config();
                        newConfig.ShowDialog();
                    }
                    



            }
        }



        /// <summary>
        /// A click on a list header returns to the neutral page and removes module controls. Like
        /// ItemClick, it is ignored while code is non-empty.
        /// </summary>
        private void dbiExplorerBar_ListClick(object sender, Dbi.WinControl.ExplorerBar.ListClickEventArgs e)
        {
            if (code != "") return;

            fileToolStripMenuItem.Enabled = true;
            viewToolStripMenuItem.Enabled = true;
            mnuSettings.Enabled = true;
            mnuReset.Visible = false;
            tabControl.SelectedTab = tabControl.TabPages[9];
            UserControlsWissen();
            menuStrip1.Enabled = true;
        }



        /// <summary>
        /// Detaches each module control from the form and returns to page 9. The fields keep their
        /// references, so the next ItemClick for a module replaces them with a new control.
        /// </summary>
        private void UserControlsWissen()
        {


            this.Controls.Remove(ArtConfig);
            this.Controls.Remove(ArtUser);
            this.Controls.Remove(AlarmUser);
            this.Controls.Remove(SimuUser);
            this.Controls.Remove(IrUser);
            this.Controls.Remove(DallasKnoppen);
            this.Controls.Remove(TempUser);
            this.Controls.Remove(TempSferen);
            tabControl.SelectedTab = tabControl.TabPages[9];

        }



        /// <summary>
        /// Sets the button page texts for Taal 1 (Dutch) or Taal 2 (French); any other value leaves
        /// them as they were.
        /// </summary>
        private void DrukknoppenTaal()
        {

            if (SettingsVars[0].Taal == 1)
            {
                
                lblButtonGroep.Text = "Groep";
                lblButtonOmschrijving.Text = "Omschrijving";
                lblButtonActie.Text = "Actie";
                label4.Text = "Instelling voor:";

                ExitButtonTSButton.Text = "Verlaten";
                tslblTijd2Functie.Text = "Tijd 2de functie";
                ReadButtonTSButton.Text = "Inlezen";
                WriteButtonTSButton.Text = "Versturen";

                ts1steFunctie.Text = "Eerste functie";
                ts2deFunctie.Text = "Tweede functie";

               
            }

            if (SettingsVars[0].Taal == 2)
            {
                
                lblButtonGroep.Text = "Groupe";
                lblButtonOmschrijving.Text = "Description";
                lblButtonActie.Text = "Action";
                label4.Text = "Paramètre pour:";

                ExitButtonTSButton.Text = "Quitter";
                tslblTijd2Functie.Text = "Temps 2ème fonction";
                ReadButtonTSButton.Text = "Lecture";
                WriteButtonTSButton.Text = "Envoyer";

                ts1steFunctie.Text = "Premier fonction";
                ts2deFunctie.Text = "Deuxième fonction";
            }
        }



        /// <summary>
        /// Only the final colour reset runs when the old tab value is 0. Any tab other than 1 shows
        /// a module, and the tab at SelectedIndex - 1 carries the module number in its Tag.
        /// Example: SelectedIndex 3 with Tabs[2].Tag 4 fills the grid for module 4 and hides the
        /// Tijd 2de functie controls.
        /// </summary>
        private void DbiTabsButton_TabChange(object sender, Dbi.WinControl.Tabs.TabChangeEventArgs e)
        {
            
            if (e.OldValue != 0 && e.NewValue != 1)
            {
                drukknopform.ButtonGridFillMod(0, Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag));
                tslblTijd2Functie.Visible = false;
                tscmbTijd2Functie.Visible = false;

                // A value of 255 in ModGegevens[module, 0] disables writing to that module; any
                // other value enables it.
                if (ModGegevens[Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag), 0] == 255) WriteButtonTSButton.Enabled = false;
                else WriteButtonTSButton.Enabled = true;
                
                if (SettingsVars[0].Taal == 1) Globals.glForm1.lblButtonTitel.Text = "Overzicht " + DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Title + " knoppen";
                if (SettingsVars[0].Taal == 2) Globals.glForm1.lblButtonTitel.Text = "Présentation boutons " + DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Title;
            }



            // Tab 1 is the Max grid. Writing is enabled when EditVars[3].Max is 1 or a project is
            // loaded.
            if (e.OldValue != 0 && e.NewValue == 1)
            {
                drukknopform.ButtonGridFillMax(0);
                tslblTijd2Functie.Visible = true;
                tscmbTijd2Functie.Visible = true;

                if (EditVars[3].Max == 1 || projectload == 1) WriteButtonTSButton.Enabled = true;
                else WriteButtonTSButton.Enabled = false;

                if (SettingsVars[0].Taal == 1) Globals.glForm1.lblButtonTitel.Text = "Overzicht Max knoppen";
                if (SettingsVars[0].Taal == 2) Globals.glForm1.lblButtonTitel.Text = "Présentation boutons Max";
            }

            // Every tab change returns the two function buttons to first-function colours.
            ts1steFunctie.BackColor = Color.DodgerBlue;
            ts2deFunctie.BackColor = Color.Gainsboro;
        }
        
       
    }
}
