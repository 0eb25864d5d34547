/*
 * Holds the state of the program's main Windows Forms window. It declares three user32 imports for
 * editing the window's system menu, the controls placed on the form, number and string fields that
 * keep values between event handlers, static fields shared through the type itself, and references
 * to helper objects from the MaxTool namespaces. Because the class is partial, these members merge
 * with the rest of Form1 at compile time into one type. Control and helper references start as
 * null, and number fields start at zero, until something assigns them. Dispose releases the
 * component container and then hands off to the base Form.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Dbi.WinControl.ExplorerBar;
using Dbi.WinControl.List;
using Dbi.WinControl.Tabs;
using MaxTool.ArtSound;
using MaxTool.Dallas;
using MaxTool.MaxTemp;

namespace MaxTool
{
    public partial class Form1 : Form
    {
        #region Windows API based
        /// <summary>
        /// Imports the Win32 RemoveMenu function. It takes an item out of the menu given by hMenu,
        /// and a submenu opened by that item is detached but not destroyed. It returns nonzero on
        /// success and zero on failure. wFlags decides how nPosition is read: as a zero-based
        /// position when MF_BYPOSITION is passed, or as a command identifier when the flag is
        /// absent.
        /// </summary>
        [DllImport("User32", EntryPoint = "RemoveMenu")]
        private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        /// <summary>
        /// Imports GetSystemMenu. With bRevert false it returns a handle to this window's own copy
        /// of the window menu, which can then be changed without affecting other windows. With
        /// bRevert true it resets the menu to the default and returns IntPtr.Zero, so that handle
        /// must not be passed on to RemoveMenu.
        /// </summary>
        [DllImport("User32", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        /// <summary>
        /// Imports GetMenuItemCount. Its argument is a menu handle, such as the one GetSystemMenu
        /// returns, and it returns -1 on failure. By position, a menu of 7 items has its last item
        /// at 6. Positions after a removed item shift down by one, so removing from the end
        /// (count-1, then count-2) keeps the earlier positions valid.
        /// </summary>
        [DllImport("User32", EntryPoint = "GetMenuItemCount")]
        private static extern int GetMenuItemCount(IntPtr hWnd);

        /// <summary>
        /// Win32 flag that makes RemoveMenu treat nPosition as a zero-based index. Passing 0 in its
        /// place would make the same number be looked up as a command identifier, which would
        /// usually match a different item or none.
        /// </summary>
        private const int MF_BYPOSITION = 0x400;
        #endregion

        #region decalreren variabelen & objecten
        /// <summary>
        /// Every control field from here on is a plain reference that stays null until assigned.
        /// Reading a property of one before then throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsMaxTool;
        private System.Windows.Forms.ToolStripStatusLabel Version;
        private System.Windows.Forms.ToolStripStatusLabel Com;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem variabelenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        /// <summary>
        /// A PrintDocument raises PrintPage once per page after Print() is called. The handler sets
        /// HasMorePages to true to get another page; leaving it false ends the job.
        /// </summary>
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
        /// <summary>
        /// The image lists are internal, so other types in the same assembly can read them. The
        /// private fields stay visible only inside Form1.
        /// </summary>
        internal System.Windows.Forms.ImageList imgListSmall;
        internal System.Windows.Forms.ImageList imgListLarge;
        internal System.Windows.Forms.ImageList imgItemsSmall;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuComPort;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Button btnWisReceiveSend;
        /// <summary>
        /// Static, so a single value is shared by every Form1 instance and is reachable as
        /// Form1.code without a form reference. It starts as null, so a reader that runs before any
        /// assignment gets null.
        /// </summary>
        public static string code;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnStopLdrReset;
        private System.Windows.Forms.Button btnStopLdr;
        private System.Windows.Forms.Button btnStartLdr;
        private System.Windows.Forms.Label lblLdrMin;
        private System.Windows.Forms.Label lblLdrMax;
        /// <summary>
        /// These labels are public, so any class holding the form can set their Text directly.
        /// WinForms controls belong to the thread that created them, so such writes must run on the
        /// UI thread or be marshalled there with Invoke.
        /// </summary>
        public System.Windows.Forms.Label lblLdrMaxValue;
        public System.Windows.Forms.Label lblLdrMinValue;
        public System.Windows.Forms.Label lblLdrValue;
        private System.Windows.Forms.Button btnStartButtonTest;
        private System.Windows.Forms.Button btnStopButtonTest;
        public System.Windows.Forms.Label lblDiagButtonScanning;
        private System.Windows.Forms.Button btnEraseButtonList;
        /// <summary>
        /// Public dbiList from Dbi.WinControl.List. Code outside Form1 can fill or read it through
        /// the form reference.
        /// </summary>
        public dbiList dbiListProg;
        public System.Windows.Forms.Panel panelProgDetail;
        public System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label lblProgrammatieGroep;
        public System.Windows.Forms.ComboBox cmbProgGroep;
        public System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.GroupBox grbProgStart;
        public System.Windows.Forms.ComboBox cmbActie1;
        public System.Windows.Forms.ComboBox cmbOmschr1;
        public System.Windows.Forms.ComboBox cmbGroep1;
        private System.Windows.Forms.Label lblActie1;
        private System.Windows.Forms.Label lblOmschr1;
        private System.Windows.Forms.Label lblUur1;
        private System.Windows.Forms.Label lblGroep1;
        public System.Windows.Forms.DateTimePicker dtpUur1;
        public System.Windows.Forms.ComboBox cmbLdr1;
        private System.Windows.Forms.GroupBox grbProgStop;
        public System.Windows.Forms.DateTimePicker dtpUur2;
        public System.Windows.Forms.ComboBox cmbActie2;
        public System.Windows.Forms.ComboBox cmbOmschr2;
        public System.Windows.Forms.ComboBox cmbLdr2;
        public System.Windows.Forms.ComboBox cmbGroep2;
        private System.Windows.Forms.Label lblActie2;
        private System.Windows.Forms.Label lblOmschr2;
        private System.Windows.Forms.Label lblUur2;
        private System.Windows.Forms.Label lblGroep2;
        public System.Windows.Forms.ComboBox cmbDag;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton rbDag;
        public System.Windows.Forms.RadioButton rbDate;
        public System.Windows.Forms.CheckBox chbLdr1;
        public System.Windows.Forms.CheckBox chbLdr2;
        public System.Windows.Forms.RadioButton rbControle1;
        public System.Windows.Forms.RadioButton rbControle2;
        public System.Windows.Forms.RadioButton rbLdr1plus;
        public System.Windows.Forms.RadioButton rbLdr1min;
        public System.Windows.Forms.RadioButton rbLdr2plus;
        public System.Windows.Forms.RadioButton rbLdr2min;
        public System.Windows.Forms.RadioButton rbControle0;
        public System.Windows.Forms.Label lblEinde;
        public System.Windows.Forms.Label lblStart;
        public System.Windows.Forms.CheckBox chbProgOn;
        internal dbiExplorerBar dbiExplorerBar;
        internal System.Windows.Forms.ImageList imgItemsLarge;
        private System.Windows.Forms.Label lblButtonActie;
        private System.Windows.Forms.Label lblButtonOmschrijving;
        private System.Windows.Forms.Label lblButtonGroep;
        public System.Windows.Forms.ListBox lbButtonActie;
        public System.Windows.Forms.ListBox lbButtonOmschrijving;
        public System.Windows.Forms.ListBox lbButtonGroep;
        public System.Windows.Forms.Label lblSfeerKeuze;
        public System.Windows.Forms.ComboBox cmbSfeerkeuze;
        public dbiList dbiListSferenPrint;
        /// <summary>
        /// Grid whose column objects are kept in fields below. This lets code address each column
        /// through its field rather than by index or name in the Columns collection.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDiagDrukknoppen;
        public System.Windows.Forms.Label lblDiagLdrScanning;
        /// <summary>
        /// Column fields of a DataGridView. Each is null until created, and once added to a grid
        /// its index follows its order in that grid's Columns collection.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        public System.Windows.Forms.DataGridView dgvButton;
        public System.Windows.Forms.Label lblDrukknopDetail;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DataGridView dgvConfigModules;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Button btnDiagReadClock;
        private System.Windows.Forms.Button btnDiagWriteClock;
        private System.Windows.Forms.Label lblDiagMaxTime;
        private System.Windows.Forms.Label lblDiagCurrentTime;
        private System.Windows.Forms.DateTimePicker dtpDiagMaxClock;
        public System.Windows.Forms.DateTimePicker dtpDiagCurrentDate;
        private System.Windows.Forms.DateTimePicker dtpDiagMaxDate;
        public System.Windows.Forms.DateTimePicker dtpDiagCurrentClock;
        /// <summary>
        /// Public, so outside code can switch the selected page through SelectedIndex or
        /// SelectedTab. Setting SelectedIndex outside 0 to TabCount-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick through the message loop on the UI thread, so
        /// tick handlers may touch controls without Invoke. Ticks are delayed while the UI thread
        /// is busy, and the timer stays disabled until Enabled is set or Start is called.
        /// </summary>
        private System.Windows.Forms.Timer tmrDiagKlok;
        private System.Windows.Forms.Label lblFirmwareDatum;
        private System.Windows.Forms.Label lblFirmwareVersie;
        private System.Windows.Forms.Label lblFirmwareDatumX;
        private System.Windows.Forms.Label lblFirmwareVersieX;
        private System.Windows.Forms.Label lblFirmwareVersieTitel;
        private System.Windows.Forms.Button btnFirmwareOpvragen;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button btnWriteZallanix;
        private System.Windows.Forms.Button btnReadZallanix;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.GroupBox grbControle1;
        private System.Windows.Forms.Label lblControleDrukknoppen;
        private System.Windows.Forms.Label lblControleConfiguratie;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnControleConfiguratie;
        private System.Windows.Forms.GroupBox grbControle2;
        private System.Windows.Forms.Button btnCtrlBewaarAls;
        private System.Windows.Forms.Button btnCtrlBewaar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStrip tsProg;
        private System.Windows.Forms.ToolStripButton ReadProgTSButton;
        private System.Windows.Forms.ToolStripButton WriteProgTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton CollapsProgTSButton;
        private System.Windows.Forms.ToolStripButton ExpandProgTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton NewProgTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripDropDownButton ProgBenamingButton;
        private System.Windows.Forms.ToolStripMenuItem EditProgBenaming;
        private System.Windows.Forms.ToolStripMenuItem ReadProgBenaming;
        private System.Windows.Forms.ToolStripMenuItem WriteProgBenaming;
        private System.Windows.Forms.ToolStripButton PrintProgTSButton;
        private System.Windows.Forms.ToolStrip tsSferen;
        private System.Windows.Forms.ToolStripButton ReadSferenTSButton;
        private System.Windows.Forms.ToolStripButton WriteSferenTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton CollapsSferenTSButton;
        private System.Windows.Forms.ToolStripButton ExpandSferenTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton CallSferenTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripDropDownButton SferenBenamingButton;
        private System.Windows.Forms.ToolStripMenuItem EditSferenBenaming;
        private System.Windows.Forms.ToolStripMenuItem ReadSferenBenaming;
        private System.Windows.Forms.ToolStripMenuItem WriteSferenBenaming;
        private System.Windows.Forms.ToolStripButton PrintSferenTSButton;
        private System.Windows.Forms.ToolStrip tsProgEdit;
        private System.Windows.Forms.ToolStripButton ExitProgTSButton;
        private System.Windows.Forms.ToolStripButton DeleteProgTSButton;
        private System.Windows.Forms.ToolStripButton SaveProgTSButton;
        private System.Windows.Forms.ToolStrip tsButton;
        private System.Windows.Forms.ToolStripButton ReadButtonTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton PrintButtonTSButton;
        private System.Windows.Forms.ToolStrip tsButtonEdit;
        private System.Windows.Forms.ToolStripButton ExitButtonTSButton;
        private System.Windows.Forms.ToolStrip tsConfig;
        private System.Windows.Forms.ToolStripButton ReadConfigTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton ScanConfigTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton PrintConfigTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton TypeRelais;
        private System.Windows.Forms.ToolStripDropDownButton TypeDimmer;
        private System.Windows.Forms.ToolStripDropDownButton TypeTemp;
        private System.Windows.Forms.ToolStripDropDownButton TypeRelaisDC;
        private System.Windows.Forms.ToolStripDropDownButton TypeAlarm;
        private System.Windows.Forms.ToolStripDropDownButton TypeAudio;
        private System.Windows.Forms.ToolStripDropDownButton TypeSimulatie;
        private System.Windows.Forms.ToolStripDropDownButton TypeIR;
        private System.Windows.Forms.ToolStripDropDownButton TypeAmbiance;
        private System.Windows.Forms.GroupBox grbNaamGroepen;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Public instance fields that keep values across event handlers. Each starts at 0 for
        /// every new form, and other classes holding the form can read or overwrite them.
        /// </summary>
        public int message;
        public int sfeerdoorstuur;
        public int adres;
        public int crc;
        /// <summary>
        /// String field that starts as null. Code that concatenates it gets no text for the null
        /// part, while calling a method on it before assignment throws.
        /// </summary>
        public string ldrdiag;
        public int barposition;
        private System.Windows.Forms.ToolStripButton ResetTimersSferenTSButton;
        private System.Windows.Forms.GroupBox grbClockAfwijking;
        private System.Windows.Forms.Button btnReadClockCor;
        private System.Windows.Forms.ComboBox cmbClockMin;
        private System.Windows.Forms.ComboBox cmbClockPlus;
        private System.Windows.Forms.GroupBox grbClock;
        private System.Windows.Forms.Button btnWriteClockCor;
        private System.Windows.Forms.Label lblClockPlus;
        private System.Windows.Forms.Label lblClockMin;
        private System.Windows.Forms.Label lblClockCor;
        private System.Windows.Forms.ToolStrip tsSferenf;
        private System.Windows.Forms.GroupBox grbLdrScanning;
        private System.Windows.Forms.Label lblLdrActueel;
        /// <summary>
        /// Static int, so one value is shared across all forms and is reachable as
        /// Form1.SfeerVolzet. It is 0 when the type is first used.
        /// </summary>
        public static int SfeerVolzet;
        private System.Windows.Forms.GroupBox grbLdrLog;
        public dbiList dbiListLdrLog;
        private System.Windows.Forms.Button btnReadLdrLog;
        private System.Windows.Forms.Button btnStartButtonModTest;
        private System.Windows.Forms.Label lblDiagButton;
        internal dbiTabs DbiTabsButton;
        private ToolStrip ts1ste2deFunctie;
        public ToolStripButton ts1steFunctie;
        public ToolStripButton ts2deFunctie;
        /// <summary>
        /// Instance int that starts at 0, so a reader that runs before assignment sees 0 rather
        /// than a module value.
        /// </summary>
        public int moduletype;
        private System.Windows.Forms.Label lblDiagButtonPre;
        private System.Windows.Forms.TextBox txbDiagButtonName;
        private System.Windows.Forms.Label lblDiagButtonName;
        private System.Windows.Forms.Label lblDiagKnopAdres;
        private System.Windows.Forms.TabPage tabPage13;
        public System.Windows.Forms.GroupBox grbTemp;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        public System.Windows.Forms.GroupBox grbTempDagen;
        private System.Windows.Forms.ToolStrip tsTemperature;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ToolStrip tsTempsferen;
        private System.Windows.Forms.ToolStripButton ReadTempsfeerTSButton;
        private System.Windows.Forms.ToolStripButton WriteTempsfeerTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton CollapsTempsfeerTSButton;
        private System.Windows.Forms.ToolStripButton ExpandTempsfeerTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton NewTempsfeerTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton TempsfeerBenamingButton;
        private System.Windows.Forms.ToolStripMenuItem EditTempsfeerBenaming;
        private System.Windows.Forms.ToolStripMenuItem ReadTempsfeerBenaming;
        private System.Windows.Forms.ToolStripMenuItem WriteTempsfeerBenaming;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton PrintTempsfeerTSButton;
        public System.Windows.Forms.Panel panelTempsferenDetail;
        private System.Windows.Forms.ToolStrip tsTempsferenEdit;
        private System.Windows.Forms.ToolStripButton ExitTempsfeerTSButton;
        private System.Windows.Forms.ToolStripButton DeleteTempsfeerTSButton;
        private System.Windows.Forms.ToolStripButton SaveTempsfeerTSButton;
        private System.Windows.Forms.Label lblMinuten;
        public System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.ComboBox cmbActie;
        public System.Windows.Forms.ComboBox cmbOmschr;
        public System.Windows.Forms.ComboBox cmbMinuten;
        public System.Windows.Forms.ComboBox cmbTempsferenGroep;
        public System.Windows.Forms.ComboBox cmbGroep;
        internal System.Windows.Forms.Label lblTempsferenGroep;
        private System.Windows.Forms.Label lblActie;
        private System.Windows.Forms.Label lblOmschr;
        private System.Windows.Forms.Label lblGroep;
        public dbiList dbiListTempsferen;
        public System.Windows.Forms.Label lblTempRuimte;
        public System.Windows.Forms.ComboBox cmbTempRuimte;
        public System.Windows.Forms.ToolStripButton ReadTempTSButton;
        public System.Windows.Forms.Label lblAdresTemp;
        public System.Windows.Forms.ToolStripButton WriteTempTSButton;
        public dbiList dbiListSferen1;
        public dbiList dbiListSferen2;
        internal dbiTabs dbiTabsSfeer;
        public dbiList dbiListSferen3;
        public System.Windows.Forms.Label lblTempActueel;
        public System.Windows.Forms.ComboBox cmbTempAfwijking;
        private System.Windows.Forms.Label lblTemp3;
        private System.Windows.Forms.Label lblTemp2;
        private System.Windows.Forms.Label lblTemp1;
        public System.Windows.Forms.Button btnTempBasis;
        private System.Windows.Forms.Button btnArtSoundConfig;
        private System.Windows.Forms.Label lblArtSoundConfig;
        public System.Windows.Forms.GroupBox grbTempActie;
        public System.Windows.Forms.ToolStripStatusLabel StatusText;
        public System.Windows.Forms.ToolStripProgressBar StatusBar;
        public System.Windows.Forms.ToolStripStatusLabel StatusCode;
        /// <summary>
        /// Public, so code outside Form1 can start or stop the status-bar timer. Its Tick still
        /// runs on the UI thread either way.
        /// </summary>
        public System.Windows.Forms.Timer tmrStatusbar;
        public System.Windows.Forms.CheckBox chbTimers;
        private System.Windows.Forms.Timer tmrSferenList1;
        private System.Windows.Forms.ToolStripMenuItem mnuLan;
        private System.Windows.Forms.ToolStripMenuItem mnuSettingsComPort;
        private System.Windows.Forms.ToolStripMenuItem mnuSettingsLan;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuNederlands;
        private System.Windows.Forms.ToolStripMenuItem mnuFrancais;
        private System.Windows.Forms.ToolStripButton tsSfeerDelete;
        public System.Windows.Forms.ToolStripButton WriteConfigTSButton;
        public System.Windows.Forms.ToolStripButton WriteButtonTSButton;
        public System.Windows.Forms.Panel panButtonDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripLabel tslblTijd2Functie;
        public System.Windows.Forms.ToolStripComboBox tscmbTijd2Functie;
        /// <summary>
        /// Static bool that defaults to false. Any class can set it through
        /// Form1.VerstuurDallasKnoppen, and all forms see the change at once.
        /// </summary>
        public static bool VerstuurDallasKnoppen;
        public System.Windows.Forms.Label lblButtonTitel;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        public System.Windows.Forms.ToolStripMenuItem mnuReset;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        /// <summary>
        /// Static int that starts at 0. It is shared by all instances and by any class that refers
        /// to Form1.projectload.
        /// </summary>
        public static int projectload;
        private System.Windows.Forms.Button btnGroepenInlezen;
        private System.Windows.Forms.Button btnGroepenVersturen;
        private System.Windows.Forms.ToolStripMenuItem eepromToolStripMenuItem;
        /// <summary>
        /// Public instance count that starts at 0. It is a plain int, so it does not follow any
        /// collection's size on its own.
        /// </summary>
        public int ModAantal;
        /// <summary>
        /// Four separate static ints, each 0 at start and shared process-wide. Because they are
        /// independent fields, each keeps whatever was last written to it.
        /// </summary>
        public static int PcActieAdres;
        public static int PcActieUitgang;
        public static int PcActieActie;
        public static int PcActieWaarde;
        /// <summary>
        /// Private reference that stays null until an instance is created and assigned.
        /// </summary>
        private DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// Private int that starts at 0. Only Form1's own members can read or change it.
        /// </summary>
        private int afsluiten;
        /// <summary>
        /// One SerialPort object, reachable as Form1.sp from any class and null until assigned.
        /// Read and Write throw InvalidOperationException while the port is closed, and Open throws
        /// if another process holds the port. DataReceived is raised on a secondary thread, so
        /// handlers that update controls must marshal to the UI thread.
        /// </summary>
        public static System.IO.Ports.SerialPort sp;
        /// <summary>
        /// Private references to MaxTool.Com objects. Each is null until created, and because they
        /// are private, other classes reach them only through Form1's own members.
        /// </summary>
        private MaxTool.Com.BenamingProg comBenamingProg;
        private MaxTool.Com.BenamingSferen comBenamingSferen;
        private MaxTool.Com.BenamingTempsferen comBenamingTempsferen;
        private MaxTool.Com.Config comConfig;
        private MaxTool.Com.Diagnose comDiagnose;
        private MaxTool.Com.Drukknoppen comDrukknoppen;
        private MaxTool.Com.Groepen comGroepen;
        private MaxTool.Com.Modgegevens comModgegevens;
        private MaxTool.Com.Prog comProg;
        private MaxTool.Com.SfeerActies comSfeerActies;
        private MaxTool.Com.Sferen comSferen;
        private MaxTool.Com.Tempsferen comTempsferen;
        private MaxTool.Com.ActieTemp comActieTemp;
        private MaxTool.Com.ActiePC comActiePC;
        /// <summary>
        /// Private reference to a Configuratie object. It is null until assigned.
        /// </summary>
        private Configuratie configform;
        /// <summary>
        /// Private references to objects from the module namespaces imported above. Each is null
        /// until created, so using one first throws NullReferenceException.
        /// </summary>
        private MaxTool.Alarmmodule.AlarmUser AlarmUser;
        private MaxTool.Simulatiemodule.SimuUser SimuUser;
        private MaxTool.IRmodule.IrUser IrUser;
        private MaxTool.ArtSound.ArtConfig ArtConfig;
        private MaxTool.ArtSound.ArtUser ArtUser;
        private MaxTool.Dallas.DallasKnoppen DallasKnoppen;
        private MaxTool.MaxTemp.TempUser TempUser;
        private MaxTool.MaxTemp.TempSferen TempSferen;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose() and false from a finalizer. Managed
            // objects are only touched in the first case, because during finalization they may
            // already be finalized. The null check skips the call when no container was ever
            // created, avoiding NullReferenceException.
            if (disposing && (components != null))
            {
                // Disposes the container, which in turn disposes each component that was added to
                // it.
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base Form can release its window
            // handle and child controls. Skipping it would leave the native window allocated.
            base.Dispose(disposing);
        }
    }
}
