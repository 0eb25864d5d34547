using System.Windows.Forms;

namespace MaxTool
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem4 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem5 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem6 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem7 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem8 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem9 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem10 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem11 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem12 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings1 = new Dbi.WinControl.List.dbiPageSettings();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.Com = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsMaxTool = new System.Windows.Forms.ToolStripStatusLabel();
            this.Version = new System.Windows.Forms.ToolStripStatusLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelProgDetail = new System.Windows.Forms.Panel();
            this.tsProgEdit = new System.Windows.Forms.ToolStrip();
            this.ExitProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.SaveProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.chbProgOn = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbControle0 = new System.Windows.Forms.RadioButton();
            this.rbControle1 = new System.Windows.Forms.RadioButton();
            this.rbControle2 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.cmbDag = new System.Windows.Forms.ComboBox();
            this.rbDate = new System.Windows.Forms.RadioButton();
            this.rbDag = new System.Windows.Forms.RadioButton();
            this.grbProgStop = new System.Windows.Forms.GroupBox();
            this.lblEinde = new System.Windows.Forms.Label();
            this.chbLdr2 = new System.Windows.Forms.CheckBox();
            this.rbLdr2plus = new System.Windows.Forms.RadioButton();
            this.rbLdr2min = new System.Windows.Forms.RadioButton();
            this.dtpUur2 = new System.Windows.Forms.DateTimePicker();
            this.cmbActie2 = new System.Windows.Forms.ComboBox();
            this.cmbOmschr2 = new System.Windows.Forms.ComboBox();
            this.cmbLdr2 = new System.Windows.Forms.ComboBox();
            this.cmbGroep2 = new System.Windows.Forms.ComboBox();
            this.lblActie2 = new System.Windows.Forms.Label();
            this.lblOmschr2 = new System.Windows.Forms.Label();
            this.lblUur2 = new System.Windows.Forms.Label();
            this.lblGroep2 = new System.Windows.Forms.Label();
            this.grbProgStart = new System.Windows.Forms.GroupBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.chbLdr1 = new System.Windows.Forms.CheckBox();
            this.rbLdr1plus = new System.Windows.Forms.RadioButton();
            this.rbLdr1min = new System.Windows.Forms.RadioButton();
            this.dtpUur1 = new System.Windows.Forms.DateTimePicker();
            this.cmbActie1 = new System.Windows.Forms.ComboBox();
            this.cmbOmschr1 = new System.Windows.Forms.ComboBox();
            this.cmbLdr1 = new System.Windows.Forms.ComboBox();
            this.cmbGroep1 = new System.Windows.Forms.ComboBox();
            this.lblActie1 = new System.Windows.Forms.Label();
            this.lblOmschr1 = new System.Windows.Forms.Label();
            this.lblUur1 = new System.Windows.Forms.Label();
            this.lblGroep1 = new System.Windows.Forms.Label();
            this.cmbProgGroep = new System.Windows.Forms.ComboBox();
            this.lblProgrammatieGroep = new System.Windows.Forms.Label();
            this.dbiListProg = new Dbi.WinControl.List.dbiList();
            this.imgItemsSmall = new System.Windows.Forms.ImageList(this.components);
            this.btnEraseButtonList = new System.Windows.Forms.Button();
            this.btnStopButtonTest = new System.Windows.Forms.Button();
            this.lblDiagButtonScanning = new System.Windows.Forms.Label();
            this.btnStartButtonTest = new System.Windows.Forms.Button();
            this.lblLdrMax = new System.Windows.Forms.Label();
            this.lblLdrMin = new System.Windows.Forms.Label();
            this.lblLdrMaxValue = new System.Windows.Forms.Label();
            this.lblLdrMinValue = new System.Windows.Forms.Label();
            this.lblLdrValue = new System.Windows.Forms.Label();
            this.btnStopLdrReset = new System.Windows.Forms.Button();
            this.btnStopLdr = new System.Windows.Forms.Button();
            this.btnStartLdr = new System.Windows.Forms.Button();
            this.dbiListSferenPrint = new Dbi.WinControl.List.dbiList();
            this.lblSfeerKeuze = new System.Windows.Forms.Label();
            this.cmbSfeerkeuze = new System.Windows.Forms.ComboBox();
            this.dgvConfigModules = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.variabelenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComPort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsComPort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsLan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNederlands = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrancais = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReset = new System.Windows.Forms.ToolStripMenuItem();
            this.MyPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.imgListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgListLarge = new System.Windows.Forms.ImageList(this.components);
            this.txtSend = new System.Windows.Forms.TextBox();
            this.btnWisReceiveSend = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dbiExplorerBar = new Dbi.WinControl.ExplorerBar.dbiExplorerBar();
            this.imgItemsLarge = new System.Windows.Forms.ImageList(this.components);
            this.tsButtonEdit = new System.Windows.Forms.ToolStrip();
            this.ExitButtonTSButton = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDrukknopDetail = new System.Windows.Forms.Label();
            this.lblButtonActie = new System.Windows.Forms.Label();
            this.lblButtonOmschrijving = new System.Windows.Forms.Label();
            this.lblButtonGroep = new System.Windows.Forms.Label();
            this.lbButtonActie = new System.Windows.Forms.ListBox();
            this.lbButtonOmschrijving = new System.Windows.Forms.ListBox();
            this.lbButtonGroep = new System.Windows.Forms.ListBox();
            this.dgvButton = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDiagLdrScanning = new System.Windows.Forms.Label();
            this.dgvDiagDrukknoppen = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmrStatusbar = new System.Windows.Forms.Timer(this.components);
            this.dtpDiagMaxDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDiagCurrentDate = new System.Windows.Forms.DateTimePicker();
            this.btnDiagReadClock = new System.Windows.Forms.Button();
            this.btnDiagWriteClock = new System.Windows.Forms.Button();
            this.lblDiagMaxTime = new System.Windows.Forms.Label();
            this.lblDiagCurrentTime = new System.Windows.Forms.Label();
            this.dtpDiagMaxClock = new System.Windows.Forms.DateTimePicker();
            this.dtpDiagCurrentClock = new System.Windows.Forms.DateTimePicker();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnArtSoundConfig = new System.Windows.Forms.Button();
            this.lblArtSoundConfig = new System.Windows.Forms.Label();
            this.grbNaamGroepen = new System.Windows.Forms.GroupBox();
            this.btnGroepenInlezen = new System.Windows.Forms.Button();
            this.btnGroepenVersturen = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TypeRelais = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeDimmer = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeTemp = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeRelaisDC = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeAlarm = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeAudio = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeSimulatie = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeIR = new System.Windows.Forms.ToolStripDropDownButton();
            this.TypeAmbiance = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsConfig = new System.Windows.Forms.ToolStrip();
            this.ReadConfigTSButton = new System.Windows.Forms.ToolStripButton();
            this.WriteConfigTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanConfigTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintConfigTSButton = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblButtonTitel = new System.Windows.Forms.Label();
            this.panButtonDetail = new System.Windows.Forms.Panel();
            this.ts1ste2deFunctie = new System.Windows.Forms.ToolStrip();
            this.ts1steFunctie = new System.Windows.Forms.ToolStripButton();
            this.ts2deFunctie = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblTijd2Functie = new System.Windows.Forms.ToolStripLabel();
            this.tscmbTijd2Functie = new System.Windows.Forms.ToolStripComboBox();
            this.DbiTabsButton = new Dbi.WinControl.Tabs.dbiTabs();
            this.tsButton = new System.Windows.Forms.ToolStrip();
            this.ReadButtonTSButton = new System.Windows.Forms.ToolStripButton();
            this.WriteButtonTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintButtonTSButton = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dbiListSferen1 = new Dbi.WinControl.List.dbiList();
            this.chbTimers = new System.Windows.Forms.CheckBox();
            this.dbiListSferen3 = new Dbi.WinControl.List.dbiList();
            this.dbiTabsSfeer = new Dbi.WinControl.Tabs.dbiTabs();
            this.dbiListSferen2 = new Dbi.WinControl.List.dbiList();
            this.tsSferenf = new System.Windows.Forms.ToolStrip();
            this.tsSfeerDelete = new System.Windows.Forms.ToolStripButton();
            this.tsSferen = new System.Windows.Forms.ToolStrip();
            this.ReadSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.WriteSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.CollapsSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.ExpandSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.CallSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.ResetTimersSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.SferenBenamingButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.EditSferenBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadSferenBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteSferenBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintSferenTSButton = new System.Windows.Forms.ToolStripButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tsProg = new System.Windows.Forms.ToolStrip();
            this.ReadProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.WriteProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.CollapsProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.ExpandProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.NewProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ProgBenamingButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.EditProgBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadProgBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteProgBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tsTempsferen = new System.Windows.Forms.ToolStrip();
            this.ReadTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.WriteTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CollapsTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.ExpandTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.NewTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TempsfeerBenamingButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.EditTempsfeerBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadTempsfeerBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteTempsfeerBenaming = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.panelTempsferenDetail = new System.Windows.Forms.Panel();
            this.tsTempsferenEdit = new System.Windows.Forms.ToolStrip();
            this.ExitTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.SaveTempsfeerTSButton = new System.Windows.Forms.ToolStripButton();
            this.lblMinuten = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmbActie = new System.Windows.Forms.ComboBox();
            this.cmbOmschr = new System.Windows.Forms.ComboBox();
            this.cmbMinuten = new System.Windows.Forms.ComboBox();
            this.cmbTempsferenGroep = new System.Windows.Forms.ComboBox();
            this.cmbGroep = new System.Windows.Forms.ComboBox();
            this.lblTempsferenGroep = new System.Windows.Forms.Label();
            this.lblActie = new System.Windows.Forms.Label();
            this.lblOmschr = new System.Windows.Forms.Label();
            this.lblGroep = new System.Windows.Forms.Label();
            this.dbiListTempsferen = new Dbi.WinControl.List.dbiList();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lblDiagKnopAdres = new System.Windows.Forms.Label();
            this.lblDiagButtonName = new System.Windows.Forms.Label();
            this.lblDiagButtonPre = new System.Windows.Forms.Label();
            this.txbDiagButtonName = new System.Windows.Forms.TextBox();
            this.lblDiagButton = new System.Windows.Forms.Label();
            this.btnStartButtonModTest = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.grbLdrLog = new System.Windows.Forms.GroupBox();
            this.btnReadLdrLog = new System.Windows.Forms.Button();
            this.dbiListLdrLog = new Dbi.WinControl.List.dbiList();
            this.grbLdrScanning = new System.Windows.Forms.GroupBox();
            this.lblLdrActueel = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.grbClockAfwijking = new System.Windows.Forms.GroupBox();
            this.lblClockCor = new System.Windows.Forms.Label();
            this.lblClockPlus = new System.Windows.Forms.Label();
            this.lblClockMin = new System.Windows.Forms.Label();
            this.btnWriteClockCor = new System.Windows.Forms.Button();
            this.btnReadClockCor = new System.Windows.Forms.Button();
            this.cmbClockMin = new System.Windows.Forms.ComboBox();
            this.cmbClockPlus = new System.Windows.Forms.ComboBox();
            this.grbClock = new System.Windows.Forms.GroupBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnFirmwareOpvragen = new System.Windows.Forms.Button();
            this.lblFirmwareDatum = new System.Windows.Forms.Label();
            this.lblFirmwareVersie = new System.Windows.Forms.Label();
            this.lblFirmwareDatumX = new System.Windows.Forms.Label();
            this.lblFirmwareVersieX = new System.Windows.Forms.Label();
            this.lblFirmwareVersieTitel = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnWriteZallanix = new System.Windows.Forms.Button();
            this.btnReadZallanix = new System.Windows.Forms.Button();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.grbControle2 = new System.Windows.Forms.GroupBox();
            this.btnCtrlBewaarAls = new System.Windows.Forms.Button();
            this.btnCtrlBewaar = new System.Windows.Forms.Button();
            this.grbControle1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.btnControleConfiguratie = new System.Windows.Forms.Button();
            this.lblControleDrukknoppen = new System.Windows.Forms.Label();
            this.lblControleConfiguratie = new System.Windows.Forms.Label();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.grbTempActie = new System.Windows.Forms.GroupBox();
            this.lblTemp2 = new System.Windows.Forms.Label();
            this.lblTemp3 = new System.Windows.Forms.Label();
            this.btnTempBasis = new System.Windows.Forms.Button();
            this.lblTempActueel = new System.Windows.Forms.Label();
            this.lblTemp1 = new System.Windows.Forms.Label();
            this.cmbTempAfwijking = new System.Windows.Forms.ComboBox();
            this.lblAdresTemp = new System.Windows.Forms.Label();
            this.lblTempRuimte = new System.Windows.Forms.Label();
            this.cmbTempRuimte = new System.Windows.Forms.ComboBox();
            this.tsTemperature = new System.Windows.Forms.ToolStrip();
            this.ReadTempTSButton = new System.Windows.Forms.ToolStripButton();
            this.WriteTempTSButton = new System.Windows.Forms.ToolStripButton();
            this.grbTempDagen = new System.Windows.Forms.GroupBox();
            this.grbTemp = new System.Windows.Forms.GroupBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tmrDiagKlok = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.tmrSferenList1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip.SuspendLayout();
            this.panelProgDetail.SuspendLayout();
            this.tsProgEdit.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbProgStop.SuspendLayout();
            this.grbProgStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModules)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.tsButtonEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagDrukknoppen)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grbNaamGroepen.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tsConfig.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panButtonDetail.SuspendLayout();
            this.ts1ste2deFunctie.SuspendLayout();
            this.tsButton.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tsSferenf.SuspendLayout();
            this.tsSferen.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tsProg.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tsTempsferen.SuspendLayout();
            this.panelTempsferenDetail.SuspendLayout();
            this.tsTempsferenEdit.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.grbLdrLog.SuspendLayout();
            this.grbLdrScanning.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.grbClockAfwijking.SuspendLayout();
            this.grbClock.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage12.SuspendLayout();
            this.grbControle2.SuspendLayout();
            this.grbControle1.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.grbTempActie.SuspendLayout();
            this.tsTemperature.SuspendLayout();
            this.grbTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtReceive
            // 
            this.txtReceive.AccessibleDescription = "TextBox to display information and status.";
            this.txtReceive.AccessibleName = "Status TextBox";
            this.txtReceive.Location = new System.Drawing.Point(12, 287);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReceive.Size = new System.Drawing.Size(93, 197);
            this.txtReceive.TabIndex = 2;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1,
            this.StatusText,
            this.StatusBar,
            this.StatusCode,
            this.Com,
            this.tsMaxTool,
            this.Version});
            this.statusStrip.Location = new System.Drawing.Point(0, 546);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(790, 24);
            this.statusStrip.TabIndex = 12;
            this.statusStrip.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(42, 19);
            this.StatusLabel1.Text = "Status:";
            // 
            // StatusText
            // 
            this.StatusText.AutoSize = false;
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(100, 19);
            this.StatusText.Text = "StatusText";
            // 
            // StatusBar
            // 
            this.StatusBar.AutoToolTip = true;
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(300, 18);
            // 
            // StatusCode
            // 
            this.StatusCode.AutoSize = false;
            this.StatusCode.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.StatusCode.Name = "StatusCode";
            this.StatusCode.Size = new System.Drawing.Size(70, 19);
            this.StatusCode.Text = "Code N0";
            // 
            // Com
            // 
            this.Com.Name = "Com";
            this.Com.Size = new System.Drawing.Size(137, 19);
            this.Com.Text = "COM4 (9600,8,N,One)     ";
            // 
            // tsMaxTool
            // 
            this.tsMaxTool.BackColor = System.Drawing.Color.LimeGreen;
            this.tsMaxTool.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.tsMaxTool.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsMaxTool.ActiveLinkColor = System.Drawing.Color.Tomato;
            this.tsMaxTool.ForeColor = System.Drawing.Color.White;
            this.tsMaxTool.Name = "tsMaxTool";
            this.tsMaxTool.Size = new System.Drawing.Size(60, 19);
            this.tsMaxTool.Text = "Max-Tool";
            // 
            // Version
            // 
            this.Version.AutoSize = false;
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(60, 19);
            this.Version.Text = "Version";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 478);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "label3";
            this.label3.Visible = false;
            // 
            // panelProgDetail
            // 
            this.panelProgDetail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelProgDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgDetail.Controls.Add(this.tsProgEdit);
            this.panelProgDetail.Controls.Add(this.chbProgOn);
            this.panelProgDetail.Controls.Add(this.panel2);
            this.panelProgDetail.Controls.Add(this.panel1);
            this.panelProgDetail.Controls.Add(this.grbProgStop);
            this.panelProgDetail.Controls.Add(this.grbProgStart);
            this.panelProgDetail.Controls.Add(this.cmbProgGroep);
            this.panelProgDetail.Controls.Add(this.lblProgrammatieGroep);
            this.panelProgDetail.Location = new System.Drawing.Point(2, 3);
            this.panelProgDetail.Name = "panelProgDetail";
            this.panelProgDetail.Size = new System.Drawing.Size(673, 241);
            this.panelProgDetail.TabIndex = 21;
            // 
            // tsProgEdit
            // 
            this.tsProgEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsProgEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tsProgEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProgEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitProgTSButton,
            this.DeleteProgTSButton,
            this.SaveProgTSButton});
            this.tsProgEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsProgEdit.Location = new System.Drawing.Point(583, 162);
            this.tsProgEdit.Name = "tsProgEdit";
            this.tsProgEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsProgEdit.Size = new System.Drawing.Size(77, 71);
            this.tsProgEdit.TabIndex = 38;
            this.tsProgEdit.Text = "toolStrip1";
            // 
            // ExitProgTSButton
            // 
            this.ExitProgTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitProgTSButton.Image")));
            this.ExitProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitProgTSButton.Name = "ExitProgTSButton";
            this.ExitProgTSButton.Size = new System.Drawing.Size(75, 20);
            this.ExitProgTSButton.Text = "Verlaten";
            this.ExitProgTSButton.Click += new System.EventHandler(this.ExitProgTSButton_Click);
            // 
            // DeleteProgTSButton
            // 
            this.DeleteProgTSButton.Image = global::MaxTool.Properties.Resources.Vuilbak;
            this.DeleteProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteProgTSButton.Name = "DeleteProgTSButton";
            this.DeleteProgTSButton.Size = new System.Drawing.Size(75, 20);
            this.DeleteProgTSButton.Text = "Verwijder";
            this.DeleteProgTSButton.Click += new System.EventHandler(this.DeleteProgTSButton_Click);
            // 
            // SaveProgTSButton
            // 
            this.SaveProgTSButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveProgTSButton.Image")));
            this.SaveProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveProgTSButton.Name = "SaveProgTSButton";
            this.SaveProgTSButton.Size = new System.Drawing.Size(75, 20);
            this.SaveProgTSButton.Text = "Bewaar";
            this.SaveProgTSButton.Click += new System.EventHandler(this.SaveProgTSButton_Click);
            // 
            // chbProgOn
            // 
            this.chbProgOn.AutoSize = true;
            this.chbProgOn.Location = new System.Drawing.Point(314, 11);
            this.chbProgOn.Name = "chbProgOn";
            this.chbProgOn.Size = new System.Drawing.Size(48, 17);
            this.chbProgOn.TabIndex = 33;
            this.chbProgOn.Text = "AAN";
            this.chbProgOn.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbControle0);
            this.panel2.Controls.Add(this.rbControle1);
            this.panel2.Controls.Add(this.rbControle2);
            this.panel2.Location = new System.Drawing.Point(247, 161);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(331, 69);
            this.panel2.TabIndex = 32;
            // 
            // rbControle0
            // 
            this.rbControle0.AutoSize = true;
            this.rbControle0.Location = new System.Drawing.Point(13, 6);
            this.rbControle0.Name = "rbControle0";
            this.rbControle0.Size = new System.Drawing.Size(155, 17);
            this.rbControle0.TabIndex = 31;
            this.rbControle0.TabStop = true;
            this.rbControle0.Text = "Controle enkel bij startactie.";
            this.rbControle0.UseVisualStyleBackColor = true;
            // 
            // rbControle1
            // 
            this.rbControle1.AutoSize = true;
            this.rbControle1.Location = new System.Drawing.Point(13, 28);
            this.rbControle1.Name = "rbControle1";
            this.rbControle1.Size = new System.Drawing.Size(304, 17);
            this.rbControle1.TabIndex = 30;
            this.rbControle1.TabStop = true;
            this.rbControle1.Text = "Controle tot einduur. Elke minuut wordt actie gecontroleerd.";
            this.rbControle1.UseVisualStyleBackColor = true;
            // 
            // rbControle2
            // 
            this.rbControle2.AutoSize = true;
            this.rbControle2.Location = new System.Drawing.Point(13, 51);
            this.rbControle2.Name = "rbControle2";
            this.rbControle2.Size = new System.Drawing.Size(261, 17);
            this.rbControle2.TabIndex = 30;
            this.rbControle2.TabStop = true;
            this.rbControle2.Text = "Controle tot einduur. Actie slechts éénmaal sturen.";
            this.rbControle2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtpDatum);
            this.panel1.Controls.Add(this.cmbDag);
            this.panel1.Controls.Add(this.rbDate);
            this.panel1.Controls.Add(this.rbDag);
            this.panel1.Location = new System.Drawing.Point(10, 161);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 53);
            this.panel1.TabIndex = 32;
            // 
            // dtpDatum
            // 
            this.dtpDatum.CustomFormat = "dd/MM/yy";
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDatum.Location = new System.Drawing.Point(82, 6);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(131, 20);
            this.dtpDatum.TabIndex = 25;
            // 
            // cmbDag
            // 
            this.cmbDag.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDag.FormattingEnabled = true;
            this.cmbDag.Location = new System.Drawing.Point(82, 29);
            this.cmbDag.MaxDropDownItems = 24;
            this.cmbDag.Name = "cmbDag";
            this.cmbDag.Size = new System.Drawing.Size(131, 21);
            this.cmbDag.TabIndex = 31;
            // 
            // rbDate
            // 
            this.rbDate.AutoSize = true;
            this.rbDate.Location = new System.Drawing.Point(10, 6);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new System.Drawing.Size(59, 17);
            this.rbDate.TabIndex = 30;
            this.rbDate.TabStop = true;
            this.rbDate.Text = "Datum:";
            this.rbDate.UseVisualStyleBackColor = true;
            // 
            // rbDag
            // 
            this.rbDag.AutoSize = true;
            this.rbDag.Location = new System.Drawing.Point(10, 29);
            this.rbDag.Name = "rbDag";
            this.rbDag.Size = new System.Drawing.Size(66, 17);
            this.rbDag.TabIndex = 30;
            this.rbDag.TabStop = true;
            this.rbDag.Text = "Dag(en):";
            this.rbDag.UseVisualStyleBackColor = true;
            // 
            // grbProgStop
            // 
            this.grbProgStop.Controls.Add(this.lblEinde);
            this.grbProgStop.Controls.Add(this.chbLdr2);
            this.grbProgStop.Controls.Add(this.rbLdr2plus);
            this.grbProgStop.Controls.Add(this.rbLdr2min);
            this.grbProgStop.Controls.Add(this.dtpUur2);
            this.grbProgStop.Controls.Add(this.cmbActie2);
            this.grbProgStop.Controls.Add(this.cmbOmschr2);
            this.grbProgStop.Controls.Add(this.cmbLdr2);
            this.grbProgStop.Controls.Add(this.cmbGroep2);
            this.grbProgStop.Controls.Add(this.lblActie2);
            this.grbProgStop.Controls.Add(this.lblOmschr2);
            this.grbProgStop.Controls.Add(this.lblUur2);
            this.grbProgStop.Controls.Add(this.lblGroep2);
            this.grbProgStop.Location = new System.Drawing.Point(342, 33);
            this.grbProgStop.Name = "grbProgStop";
            this.grbProgStop.Size = new System.Drawing.Size(326, 126);
            this.grbProgStop.TabIndex = 29;
            this.grbProgStop.TabStop = false;
            this.grbProgStop.Text = "Einde actie:";
            // 
            // lblEinde
            // 
            this.lblEinde.AutoSize = true;
            this.lblEinde.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblEinde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEinde.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblEinde.Location = new System.Drawing.Point(52, 107);
            this.lblEinde.Name = "lblEinde";
            this.lblEinde.Size = new System.Drawing.Size(46, 15);
            this.lblEinde.TabIndex = 35;
            this.lblEinde.Text = "lblEinde";
            this.lblEinde.Visible = false;
            // 
            // chbLdr2
            // 
            this.chbLdr2.AutoSize = true;
            this.chbLdr2.Location = new System.Drawing.Point(205, 65);
            this.chbLdr2.Name = "chbLdr2";
            this.chbLdr2.Size = new System.Drawing.Size(15, 14);
            this.chbLdr2.TabIndex = 35;
            this.chbLdr2.UseVisualStyleBackColor = true;
            // 
            // rbLdr2plus
            // 
            this.rbLdr2plus.AutoSize = true;
            this.rbLdr2plus.Location = new System.Drawing.Point(224, 75);
            this.rbLdr2plus.Name = "rbLdr2plus";
            this.rbLdr2plus.Size = new System.Drawing.Size(84, 17);
            this.rbLdr2plus.TabIndex = 33;
            this.rbLdr2plus.TabStop = true;
            this.rbLdr2plus.Text = "klaarder dan";
            this.rbLdr2plus.UseVisualStyleBackColor = true;
            // 
            // rbLdr2min
            // 
            this.rbLdr2min.AutoSize = true;
            this.rbLdr2min.Location = new System.Drawing.Point(224, 54);
            this.rbLdr2min.Name = "rbLdr2min";
            this.rbLdr2min.Size = new System.Drawing.Size(94, 17);
            this.rbLdr2min.TabIndex = 33;
            this.rbLdr2min.TabStop = true;
            this.rbLdr2min.Text = "donkerder dan";
            this.rbLdr2min.UseVisualStyleBackColor = true;
            // 
            // dtpUur2
            // 
            this.dtpUur2.CustomFormat = "HH:mm";
            this.dtpUur2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUur2.Location = new System.Drawing.Point(236, 22);
            this.dtpUur2.Name = "dtpUur2";
            this.dtpUur2.ShowCheckBox = true;
            this.dtpUur2.ShowUpDown = true;
            this.dtpUur2.Size = new System.Drawing.Size(82, 20);
            this.dtpUur2.TabIndex = 32;
            // 
            // cmbActie2
            // 
            this.cmbActie2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActie2.FormattingEnabled = true;
            this.cmbActie2.Location = new System.Drawing.Point(48, 82);
            this.cmbActie2.MaxDropDownItems = 24;
            this.cmbActie2.Name = "cmbActie2";
            this.cmbActie2.Size = new System.Drawing.Size(137, 21);
            this.cmbActie2.TabIndex = 31;
            // 
            // cmbOmschr2
            // 
            this.cmbOmschr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschr2.FormattingEnabled = true;
            this.cmbOmschr2.Location = new System.Drawing.Point(48, 52);
            this.cmbOmschr2.MaxDropDownItems = 24;
            this.cmbOmschr2.Name = "cmbOmschr2";
            this.cmbOmschr2.Size = new System.Drawing.Size(137, 21);
            this.cmbOmschr2.Sorted = true;
            this.cmbOmschr2.TabIndex = 30;
            // 
            // cmbLdr2
            // 
            this.cmbLdr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLdr2.FormattingEnabled = true;
            this.cmbLdr2.Location = new System.Drawing.Point(220, 99);
            this.cmbLdr2.MaxDropDownItems = 24;
            this.cmbLdr2.Name = "cmbLdr2";
            this.cmbLdr2.Size = new System.Drawing.Size(67, 21);
            this.cmbLdr2.TabIndex = 29;
            // 
            // cmbGroep2
            // 
            this.cmbGroep2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep2.FormattingEnabled = true;
            this.cmbGroep2.Location = new System.Drawing.Point(48, 22);
            this.cmbGroep2.MaxDropDownItems = 24;
            this.cmbGroep2.Name = "cmbGroep2";
            this.cmbGroep2.Size = new System.Drawing.Size(137, 21);
            this.cmbGroep2.Sorted = true;
            this.cmbGroep2.TabIndex = 29;
            // 
            // lblActie2
            // 
            this.lblActie2.Location = new System.Drawing.Point(0, 85);
            this.lblActie2.Name = "lblActie2";
            this.lblActie2.Size = new System.Drawing.Size(49, 13);
            this.lblActie2.TabIndex = 2;
            this.lblActie2.Text = "Actie:";
            this.lblActie2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOmschr2
            // 
            this.lblOmschr2.Location = new System.Drawing.Point(3, 55);
            this.lblOmschr2.Name = "lblOmschr2";
            this.lblOmschr2.Size = new System.Drawing.Size(46, 13);
            this.lblOmschr2.TabIndex = 1;
            this.lblOmschr2.Text = "Omschr:";
            this.lblOmschr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUur2
            // 
            this.lblUur2.AutoSize = true;
            this.lblUur2.Location = new System.Drawing.Point(197, 25);
            this.lblUur2.Name = "lblUur2";
            this.lblUur2.Size = new System.Drawing.Size(27, 13);
            this.lblUur2.TabIndex = 0;
            this.lblUur2.Text = "Uur:";
            // 
            // lblGroep2
            // 
            this.lblGroep2.Location = new System.Drawing.Point(3, 25);
            this.lblGroep2.Name = "lblGroep2";
            this.lblGroep2.Size = new System.Drawing.Size(46, 13);
            this.lblGroep2.TabIndex = 0;
            this.lblGroep2.Text = "Groep:";
            this.lblGroep2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbProgStart
            // 
            this.grbProgStart.Controls.Add(this.lblStart);
            this.grbProgStart.Controls.Add(this.chbLdr1);
            this.grbProgStart.Controls.Add(this.rbLdr1plus);
            this.grbProgStart.Controls.Add(this.rbLdr1min);
            this.grbProgStart.Controls.Add(this.dtpUur1);
            this.grbProgStart.Controls.Add(this.cmbActie1);
            this.grbProgStart.Controls.Add(this.cmbOmschr1);
            this.grbProgStart.Controls.Add(this.cmbLdr1);
            this.grbProgStart.Controls.Add(this.cmbGroep1);
            this.grbProgStart.Controls.Add(this.lblActie1);
            this.grbProgStart.Controls.Add(this.lblOmschr1);
            this.grbProgStart.Controls.Add(this.lblUur1);
            this.grbProgStart.Controls.Add(this.lblGroep1);
            this.grbProgStart.Location = new System.Drawing.Point(10, 33);
            this.grbProgStart.Name = "grbProgStart";
            this.grbProgStart.Size = new System.Drawing.Size(326, 126);
            this.grbProgStart.TabIndex = 29;
            this.grbProgStart.TabStop = false;
            this.grbProgStart.Text = "Start actie:";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStart.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblStart.Location = new System.Drawing.Point(50, 106);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(41, 15);
            this.lblStart.TabIndex = 35;
            this.lblStart.Text = "lblStart";
            this.lblStart.Visible = false;
            // 
            // chbLdr1
            // 
            this.chbLdr1.AutoSize = true;
            this.chbLdr1.Location = new System.Drawing.Point(204, 65);
            this.chbLdr1.Name = "chbLdr1";
            this.chbLdr1.Size = new System.Drawing.Size(15, 14);
            this.chbLdr1.TabIndex = 34;
            this.chbLdr1.UseVisualStyleBackColor = true;
            // 
            // rbLdr1plus
            // 
            this.rbLdr1plus.AutoSize = true;
            this.rbLdr1plus.Location = new System.Drawing.Point(223, 75);
            this.rbLdr1plus.Name = "rbLdr1plus";
            this.rbLdr1plus.Size = new System.Drawing.Size(84, 17);
            this.rbLdr1plus.TabIndex = 33;
            this.rbLdr1plus.TabStop = true;
            this.rbLdr1plus.Text = "klaarder dan";
            this.rbLdr1plus.UseVisualStyleBackColor = true;
            // 
            // rbLdr1min
            // 
            this.rbLdr1min.AutoSize = true;
            this.rbLdr1min.Location = new System.Drawing.Point(223, 54);
            this.rbLdr1min.Name = "rbLdr1min";
            this.rbLdr1min.Size = new System.Drawing.Size(94, 17);
            this.rbLdr1min.TabIndex = 33;
            this.rbLdr1min.TabStop = true;
            this.rbLdr1min.Text = "donkerder dan";
            this.rbLdr1min.UseVisualStyleBackColor = true;
            // 
            // dtpUur1
            // 
            this.dtpUur1.CustomFormat = "HH:mm";
            this.dtpUur1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUur1.Location = new System.Drawing.Point(236, 22);
            this.dtpUur1.Name = "dtpUur1";
            this.dtpUur1.ShowCheckBox = true;
            this.dtpUur1.ShowUpDown = true;
            this.dtpUur1.Size = new System.Drawing.Size(82, 20);
            this.dtpUur1.TabIndex = 32;
            // 
            // cmbActie1
            // 
            this.cmbActie1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActie1.FormattingEnabled = true;
            this.cmbActie1.Location = new System.Drawing.Point(47, 82);
            this.cmbActie1.MaxDropDownItems = 24;
            this.cmbActie1.Name = "cmbActie1";
            this.cmbActie1.Size = new System.Drawing.Size(137, 21);
            this.cmbActie1.TabIndex = 31;
            // 
            // cmbOmschr1
            // 
            this.cmbOmschr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschr1.FormattingEnabled = true;
            this.cmbOmschr1.Location = new System.Drawing.Point(47, 52);
            this.cmbOmschr1.MaxDropDownItems = 24;
            this.cmbOmschr1.Name = "cmbOmschr1";
            this.cmbOmschr1.Size = new System.Drawing.Size(137, 21);
            this.cmbOmschr1.Sorted = true;
            this.cmbOmschr1.TabIndex = 30;
            // 
            // cmbLdr1
            // 
            this.cmbLdr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLdr1.FormattingEnabled = true;
            this.cmbLdr1.Location = new System.Drawing.Point(219, 99);
            this.cmbLdr1.MaxDropDownItems = 24;
            this.cmbLdr1.Name = "cmbLdr1";
            this.cmbLdr1.Size = new System.Drawing.Size(67, 21);
            this.cmbLdr1.TabIndex = 29;
            // 
            // cmbGroep1
            // 
            this.cmbGroep1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep1.FormattingEnabled = true;
            this.cmbGroep1.Location = new System.Drawing.Point(47, 22);
            this.cmbGroep1.MaxDropDownItems = 24;
            this.cmbGroep1.Name = "cmbGroep1";
            this.cmbGroep1.Size = new System.Drawing.Size(137, 21);
            this.cmbGroep1.Sorted = true;
            this.cmbGroep1.TabIndex = 29;
            // 
            // lblActie1
            // 
            this.lblActie1.Location = new System.Drawing.Point(5, 85);
            this.lblActie1.Name = "lblActie1";
            this.lblActie1.Size = new System.Drawing.Size(43, 13);
            this.lblActie1.TabIndex = 2;
            this.lblActie1.Text = "Actie:";
            this.lblActie1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOmschr1
            // 
            this.lblOmschr1.Location = new System.Drawing.Point(2, 55);
            this.lblOmschr1.Name = "lblOmschr1";
            this.lblOmschr1.Size = new System.Drawing.Size(46, 13);
            this.lblOmschr1.TabIndex = 1;
            this.lblOmschr1.Text = "Omschr:";
            this.lblOmschr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUur1
            // 
            this.lblUur1.AutoSize = true;
            this.lblUur1.Location = new System.Drawing.Point(197, 25);
            this.lblUur1.Name = "lblUur1";
            this.lblUur1.Size = new System.Drawing.Size(27, 13);
            this.lblUur1.TabIndex = 0;
            this.lblUur1.Text = "Uur:";
            // 
            // lblGroep1
            // 
            this.lblGroep1.Location = new System.Drawing.Point(0, 25);
            this.lblGroep1.Name = "lblGroep1";
            this.lblGroep1.Size = new System.Drawing.Size(48, 13);
            this.lblGroep1.TabIndex = 0;
            this.lblGroep1.Text = "Groep:";
            this.lblGroep1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbProgGroep
            // 
            this.cmbProgGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgGroep.FormattingEnabled = true;
            this.cmbProgGroep.Location = new System.Drawing.Point(129, 8);
            this.cmbProgGroep.MaxDropDownItems = 24;
            this.cmbProgGroep.Name = "cmbProgGroep";
            this.cmbProgGroep.Size = new System.Drawing.Size(172, 21);
            this.cmbProgGroep.TabIndex = 28;
            // 
            // lblProgrammatieGroep
            // 
            this.lblProgrammatieGroep.AutoSize = true;
            this.lblProgrammatieGroep.Location = new System.Drawing.Point(12, 12);
            this.lblProgrammatieGroep.Name = "lblProgrammatieGroep";
            this.lblProgrammatieGroep.Size = new System.Drawing.Size(104, 13);
            this.lblProgrammatieGroep.TabIndex = 26;
            this.lblProgrammatieGroep.Text = "Programmatie groep:";
            // 
            // dbiListProg
            // 
            this.dbiListProg.BackColor = System.Drawing.Color.White;
            this.dbiListProg.BodyColumnEnd = 10;
            this.dbiListProg.BodyColumnStart = 1;
            this.dbiListProg.BodyForeColor = System.Drawing.Color.Firebrick;
            this.dbiListProg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListProg.BorderType = Dbi.enumBorderType.UnderLine;
            dbiColumnItem1.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Text = "Groep";
            dbiColumnItem1.Width = 150;
            dbiColumnItem2.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.CheckBox = Dbi.enumCheckBox.CheckBox;
            dbiColumnItem2.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Text = "Omschrijving";
            dbiColumnItem3.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.CheckBox = Dbi.enumCheckBox.CheckBox;
            dbiColumnItem3.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Text = "Actie";
            dbiColumnItem4.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.CheckBox = Dbi.enumCheckBox.CheckBox;
            dbiColumnItem4.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Text = "Uur";
            dbiColumnItem5.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem5.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem5.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Text = "Lichtsterkte";
            dbiColumnItem6.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.CheckBox = Dbi.enumCheckBox.CheckBox;
            dbiColumnItem6.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Text = "Dag / Datum";
            dbiColumnItem7.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Text = "Groep";
            dbiColumnItem8.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.CheckBox = Dbi.enumCheckBox.CheckBox;
            dbiColumnItem8.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Text = "Omschrijving";
            dbiColumnItem9.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem9.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem9.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Text = "Actie";
            dbiColumnItem10.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem10.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem10.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.CheckBox = Dbi.enumCheckBox.CheckBox;
            dbiColumnItem10.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Text = "Uur";
            dbiColumnItem11.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem11.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem11.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Text = "Lichtsterkte";
            dbiColumnItem12.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem12.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem12.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Text = "On";
            this.dbiListProg.Columns.Add(dbiColumnItem1);
            this.dbiListProg.Columns.Add(dbiColumnItem2);
            this.dbiListProg.Columns.Add(dbiColumnItem3);
            this.dbiListProg.Columns.Add(dbiColumnItem4);
            this.dbiListProg.Columns.Add(dbiColumnItem5);
            this.dbiListProg.Columns.Add(dbiColumnItem6);
            this.dbiListProg.Columns.Add(dbiColumnItem7);
            this.dbiListProg.Columns.Add(dbiColumnItem8);
            this.dbiListProg.Columns.Add(dbiColumnItem9);
            this.dbiListProg.Columns.Add(dbiColumnItem10);
            this.dbiListProg.Columns.Add(dbiColumnItem11);
            this.dbiListProg.Columns.Add(dbiColumnItem12);
            this.dbiListProg.DisplayTitle = true;
            this.dbiListProg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListProg.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListProg.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListProg.HeaderBorder = Dbi.enumBorderType.UnderLine;
            this.dbiListProg.HeaderFillType = Dbi.enumFillType.SolidTop_GradientTo_Bottom;
            this.dbiListProg.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListProg.HeaderHeight = 25;
            this.dbiListProg.HeaderStyle = Dbi.WinControl.enumStyle.Down;
            this.dbiListProg.ImageList = this.imgItemsSmall;
            this.dbiListProg.Location = new System.Drawing.Point(2, 3);
            this.dbiListProg.Name = "dbiListProg";
            this.dbiListProg.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dbiPageSettings1.Color = true;
            dbiPageSettings1.Landscape = false;
            dbiPageSettings1.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
            dbiPageSettings1.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            dbiPageSettings1.PaperName = "Letter";
            dbiPageSettings1.PaperSize = new System.Drawing.Size(850, 1100);
            this.dbiListProg.PrintPageSettings = dbiPageSettings1;
            this.dbiListProg.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListProg.SelectedBorder = Dbi.enumBorderType.UnderLine;
            this.dbiListProg.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListProg.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListProg.Size = new System.Drawing.Size(673, 488);
            this.dbiListProg.SortColumn = 1;
            this.dbiListProg.TabIndex = 20;
            this.dbiListProg.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiListProg.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(181)))));
            this.dbiListProg.TitleBackColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(125)))), ((int)(((byte)(103)))));
            this.dbiListProg.TitleFillType = Dbi.enumFillType.GradientVertical;
            this.dbiListProg.TitleFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.TitleHeight = 25;
            this.dbiListProg.TitleText = "Overzicht programmaties";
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
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
        #endregion
    }
}
