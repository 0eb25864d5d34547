/*
 * Holds the project data that all forms share, plus the handlers for the menu and toolbar. Opening
 * a project stores the chosen folder in SettingsVars[0] and saves the settings. It then loads the
 * XML files through varsloadform, rebuilds the controls and enables the write buttons. Switching
 * transport sets SettingsVars[0].Com to 0 (serial) or 1 (LAN), saves it, and clears the cached
 * communication objects so that code creating them on null builds them again for the new
 * transport. Group send and read refuse to start while `code` is non-empty. Language, options,
 * reset and a ClickOnce update check are also handled here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using MaxTool.Com;
using MaxTool.ArtSound;
using System.Deployment.Application;



namespace MaxTool
{
    public partial class Form1 : Form
    {
        // Declarations
        public static List<SettingsVar> SettingsVars = new List<SettingsVar>();
        /// <summary>
        /// These static lists are shared by every form. The handlers below index SettingsVars[0]
        /// and EditVars[11] directly, so those entries must exist before a menu is used, or an
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        public static List<EditVar> EditVars = new List<EditVar>();
        public static List<EditModVar> EditModVars = new List<EditModVar>();
        public static List<ConfigVar> ConfigVars = new List<ConfigVar>();
        public static List<UitgangVar> UitgangVars = new List<UitgangVar>();
        public static List<UitgangKnopVar> UitgangKnopVars = new List<UitgangKnopVar>();
        public static List<GroepTypeVar> GroepTypeVars = new List<GroepTypeVar>();
        public static List<DrukknopVar> DrukknopVars = new List<DrukknopVar>();
        public static List<ConversieVar> ConversieVars = new List<ConversieVar>();
        public static List<SferenVar> SferenVars = new List<SferenVar>();
        public static List<ProgVar> ProgVars = new List<ProgVar>();
        public static List<TempsferenVar> TempsferenVars = new List<TempsferenVar>();
        public static List<DescriptionSferenVar> DescriptionSferenVars = new List<DescriptionSferenVar>();
        public static List<DescriptionTempsferenVar> DescriptionTempsferenVars = new List<DescriptionTempsferenVar>();
        public static List<DescriptionProgVar> DescriptionProgVars = new List<DescriptionProgVar>();
        public static List<DescriptionMaxTempsferenVar> DescriptionMaxTempsferenVars = new List<DescriptionMaxTempsferenVar>();
        public static List<NameButton> NameButtonVars = new List<NameButton>();
        public static List<TouchVar> TouchVars = new List<TouchVar>();
        public static List<TSVar> TSVars = new List<TSVar>();
        public static List<ZallanixVar> ZallanixVars = new List<ZallanixVar>();
        public static List<ArtSoundVar> ArtSoundVars = new List<ArtSoundVar>();
        public static List<DallasButtonVar> DallasButtonVars = new List<DallasButtonVar>();
        public static List<TempIDVar> TempIDVars = new List<TempIDVar>();
        public static List<TempLedIDVar> TempLedIDVars = new List<TempLedIDVar>();
        public static List<TempDivVar> TempDivVars = new List<TempDivVar>();
        public static List<TempKlepVar> TempKlepVars = new List<TempKlepVar>();
        public static List<TempPeriodesVar> TempPeriodesVars = new List<TempPeriodesVar>();
        public static List<TempTempVar> TempTempVars = new List<TempTempVar>();
        public static List<TempOmsVar> TempOmsVars = new List<TempOmsVar>();
        public static List<MaxTempsferenVar> MaxTempsferenVars = new List<MaxTempsferenVar>();
        /// <summary>
        /// Both start at 255, the largest byte value; nothing in this file changes them.
        /// </summary>
        public static byte ClockMin = 255;
        public static byte ClockPlus = 255;
        /// <summary>
        /// An 18 by 1024 byte table, zero-filled at start; this file neither reads nor writes it.
        /// </summary>
        public static byte[,] ModGegevens = new byte[18, 1024];

        /// <summary>
        /// One saver instance is shared by every handler below. It writes the settings on its own
        /// (SaveSettingsVars) or the whole project (Save).
        /// </summary>
        static VarsSave varssaveform = new VarsSave();

        // Menu
        #region  Menu

        // File
        #region  File

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Default settings are loaded first so that SettingsVars[0] exists before its Path is
            // read on the next line.
            varsloadform.LoadDefault();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // A null path means no folder was remembered yet, so the dialog starts in the program
            // folder.
            if (SettingsVars[0].Path != null) { openFileDialog1.InitialDirectory = SettingsVars[0].Path; }
            else { openFileDialog1.InitialDirectory = Application.StartupPath; } 
            openFileDialog1.Filter = "project files (project.xml)|project.xml|xml files (*.xml)|*.xml*";
            
            // FilterIndex is 1-based, so 2 preselects the second filter, "xml files", not
            // project.xml.
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            // Several files may be picked, but FileName gives only the first; just its folder is
            // kept, because a project is opened by folder, not by file.
            openFileDialog1.Multiselect = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Save last open folder
                SettingsVars[0].Path = Path.GetDirectoryName(openFileDialog1.FileName);
                // The folder is saved to the settings before loading, so it is remembered even
                // when loading reports missing files.
                varssaveform.SaveSettingsVars();

                // The stored folder, not the chosen file, is passed on.
                OpenProject(SettingsVars[0].Path);
            }
        }

        private void OpenProject(string path)
        {
            // Refreshes the toolbar colour from the AutoSave setting before anything else, even
            // when the folder turns out not to exist.
            AutoSaveColor();

            // A missing folder returns silently, leaving title, tabs and buttons unchanged.
            if (Directory.Exists(path) == false) return;

            // Marks a project as loaded; the title shows the folder that is being opened.
            projectload = 1;
            this.Text = "Max-Tool " + Version.Text + "   Path: " + path;

            // Load xml project files
            string nietgevonden = varsloadform.Load();
            // Load returns the names of the XML files it could not find, or an empty string when
            // all were found. On a miss the user is warned, but loading of the controls still goes
            // on.
            if (nietgevonden != "")
            {
                MessageBox.Show("Opgelet ! \n\nVolgende XML bestanden zijn niet gevonden: \n\n" + nietgevonden, "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Resets the title to the stored path; when called from the Open menu this equals
                // the folder just opened.
                this.Text = "Max-Tool " + Version.Text + "   Path: " + SettingsVars[0].Path;
            }

            // Selects the tenth tab page (index 9), so the tab control must have at least ten
            // pages.
            tabControl.SelectedTab = tabControl.TabPages[9];

            // User controls
            UserControlsWissen();
            // Old user controls are cleared before the module grid, explore bar and unused
            // addresses are rebuilt from the freshly loaded lists.
            FilldgvConfigModules();
            dbiExploreBarFirstDraw();
            ResetOngebruikteAdressen();

            // Menus
            saveToolStripMenuItem.Enabled = true;
            // The write buttons are only enabled once a project has been loaded here (Save As
            // enables only Save).
            WriteConfigTSButton.Enabled = true;
            WriteButtonTSButton.Enabled = true;
            WriteSferenTSButton.Enabled = true;
            WriteProgTSButton.Enabled = true;
            WriteTempsfeerTSButton.Enabled = true;


            WriteSferenBenaming.Enabled = true;
            WriteProgBenaming.Enabled = true;
            WriteTempsfeerBenaming.Enabled = true;

            btnWriteZallanix.Enabled = true;

            btnGroepenVersturen.Enabled = true;

        }

        /// <summary>
        /// Saves into the folder currently held in SettingsVars[0].Path.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveOnExit();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsOnExit();
        }

        /// <summary>
        /// Called from the Save menu, not only on exit; it writes the whole project through the
        /// shared saver.
        /// </summary>
        private void SaveOnExit()
        {
            varssaveform.Save();
        }

        /// <summary>
        /// Asks for a target folder. The prompt is Dutch when Taal is 1 and French when it is 2;
        /// any other value leaves the dialog's default text.
        /// </summary>
        private void SaveAsOnExit()
        {
	        FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            if (SettingsVars[0].Taal == 1) fileDialog.Description = "Kies de directory waarin u de gegevens wil bewaren.";
            if (SettingsVars[0].Taal == 2) fileDialog.Description = "Choisisez un directory dans lequel vous voulez sauver les données.";
	        
            // Starts in the remembered folder. Without one it starts in a Projects folder under
            // the program folder, creating it if absent.
            if (SettingsVars[0].Path != null && SettingsVars[0].Path != "")
	        {
                fileDialog.SelectedPath = SettingsVars[0].Path;
            }
            else
            {
                string path = Application.StartupPath + "\\Projects\\";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                fileDialog.SelectedPath = path;
            }

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The new folder becomes the project path and is saved to the settings before the
                // project itself is written there, so later Saves go to the same place.
                SettingsVars[0].Path = fileDialog.SelectedPath.ToString();
                projectload = 1;
                varssaveform.SaveSettingsVars();
                this.Text = "Max-Tool " + Version.Text + "   Path: " + SettingsVars[0].Path;
                varssaveform.Save();
                saveToolStripMenuItem.Enabled = true;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the main form, which ends the application's message loop.
            Close();
        }
        #endregion

        #endregion

        // Tijdsynchronisatie
        #region  Tijdsynchronisatie
        private void tmrDiagKlok_Tick(object sender, EventArgs e)
        {
            // The timer shows the current time and date in the two pickers; each line reads the
            // clock separately.
            dtpDiagCurrentClock.Value = DateTime.Now;
            dtpDiagCurrentDate.Value = DateTime.Now;
        }
        #endregion

        // Typebutton
        #region  Typebutton

        private void TypeRelais_Click(object sender, EventArgs e)
        {
            // Relais
            Omschrijving Omschrijvingform = new Omschrijving();
            // Each Type handler opens the description dialog modally in "type" mode with its own
            // index. The indices used are 0, 1, 2, 4, 5, 6, 7, 8 and 11. After the dialog closes,
            // EditVars[11].Max equal to 1 re-enables group sending.
            Omschrijvingform.Tonen("type",0);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeDimmer_Click(object sender, EventArgs e)
        {
            // Dimmer
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 1.
            Omschrijvingform.Tonen("type", 1);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeTemp_Click(object sender, EventArgs e)
        {
            // Temp
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 2.
            Omschrijvingform.Tonen("type", 2);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeRelaisDC_Click(object sender, EventArgs e)
        {
            // RelaisDC
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 4.
            Omschrijvingform.Tonen("type", 4);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeAlarm_Click(object sender, EventArgs e)
        {
            // Alarm
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 5.
            Omschrijvingform.Tonen("type", 5);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeAudio_Click(object sender, EventArgs e)
        {
            // Audio
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 6.
            Omschrijvingform.Tonen("type", 6);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeSimulatie_Click(object sender, EventArgs e)
        {
            // Simulatie
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 7.
            Omschrijvingform.Tonen("type", 7);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeIR_Click(object sender, EventArgs e)
        {
            // IR
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 8.
            Omschrijvingform.Tonen("type", 8);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        private void TypeAmbiance_Click(object sender, EventArgs e)
        {
            // Ambiance
            Omschrijving Omschrijvingform = new Omschrijving();
            // Same pattern with index 11.
            Omschrijvingform.Tonen("type", 11);
            Omschrijvingform.ShowDialog();
            if (EditVars[11].Max == 1) btnGroepenVersturen.Enabled = true;
        }
        #endregion

        // Write and Read
        #region  Write and Read

        private void btnGroepenVersturen_Click(object sender, EventArgs e)
        {
            // Command for sending is running => exit
            if (code != "") return;
            // The project is saved before sending. Setting `code` to "G1" marks a transfer as
            // running, so further clicks on either group button return at once until `code` is
            // empty again.
            SaveProject();
            code = "G1";
            // Com 0 sends over the serial port `sp`, anything else over LAN. The Groepen instance
            // is dropped after the call, so each click builds a fresh one on the current port.
            if (Form1.SettingsVars[0].Com == 0)
            {
                if (comGroepen == null) comGroepen = new MaxTool.Com.Groepen(sp); // Port
                comGroepen.PortSendAll("G1");
                comGroepen = null;
            }
            else
            {
                if (comGroepen == null) comGroepen = new MaxTool.Com.Groepen(); // Lan

                // The LAN path sends the same command with a second argument of 99.
                comGroepen.Lan("G1", 99);

                comGroepen = null;
            }
        }

        private void btnGroepenInlezen_Click(object sender, EventArgs e)
        {
            // Same guard as sending: a running command blocks reading.
            if (code != "") return;
            StatusText.Text = "Zoeken...";
            code = "g1";
            // Sending is enabled as soon as a read starts, so groups read from the installation
            // can be sent back.
            btnGroepenVersturen.Enabled = true;

            if (Form1.SettingsVars[0].Com == 0)
            {
                if (comGroepen == null) comGroepen = new MaxTool.Com.Groepen(sp); // Port
                // The lowercase "g1" command reads the groups; the uppercase "G1" above writes
                // them.
                comGroepen.PortReceiveAll("g1");
                comGroepen = null;
            }
            else
            {
                if (comGroepen == null) comGroepen = new MaxTool.Com.Groepen(); // Lan

                comGroepen.Lan("g1", 99);

                comGroepen = null;
            }
        }
        #endregion

        // Artsound
        #region  Artsound
        // Button
        private void btnArtSoundConfig_Click(object sender, EventArgs e)
        {
            // Each click creates a new configuration control at (106, 25) on the form and brings
            // it in front of the other controls; the field holds only the newest one.
            ArtConfig = new MaxTool.ArtSound.ArtConfig();
            ArtConfig.Location = new Point(106, 25);
            this.Controls.Add(ArtConfig);
            ArtConfig.BringToFront();
        }
        #endregion

        // MaxTool online version
        #region  MaxTool online version

        private void InstallUpdateSyncWithInfo()
        {
            // Stays null when the program is not network-deployed, and then nothing further
            // happens.
            UpdateCheckInfo info = null;

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    // Each of the three failure cases shows its message and returns without
                    // updating.
                    info = ad.CheckForDetailedUpdate();
                }
                catch (DeploymentDownloadException dde)
                {
                    MessageBox.Show("The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                    return;
                }
                catch (InvalidDeploymentException ide)
                {
                    MessageBox.Show("Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message);
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show("This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message);
                    return;
                }

                // The flow continues only when a newer version exists.
                if (info.UpdateAvailable)
                {
                    Boolean doUpdate = true;

                    // An optional update is installed only after the user presses OK. A required
                    // one shows the minimum version and always proceeds.
                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("An update is available. Would you like to update the application now?", "Update Available", MessageBoxButtons.OKCancel);
                        if (!(DialogResult.OK == dr))
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        // Display a message that the app MUST reboot. Display the minimum required version.
                        MessageBox.Show("This application has detected a mandatory update from your current " +
                            "version to version " + info.MinimumRequiredVersion.ToString() +
                            ". The application will now install the update and restart.",
                            "Update Available", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    if (doUpdate)
                    {
                        try
                        {
                            // Update downloads and installs the new version, then Restart
                            // relaunches it. A download failure shows the whole exception text,
                            // not just its message.
                            ad.Update();
                            MessageBox.Show("The application has been upgraded, and will now restart.");
                            Application.Restart();
                        }
                        catch (DeploymentDownloadException dde)
                        {
                            MessageBox.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde);
                            return;
                        }
                    }
                }
            }

        }
          
        #endregion

        // Settings menubar
        #region  Settings menubar

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuSettingsComPort_Click(object sender, EventArgs e)
        {
            // The port dialog edits the settings; only OK rebuilds the serial port from them.
            Compoort Compoortform = new Compoort();
            DialogResult result = Compoortform.ShowDialog();

            if (result == DialogResult.OK)
            {
                SetComPort();
            }
        }

        private void mnuSettingsLan_Click(object sender, EventArgs e)
        {
            // Same for LAN: only OK applies the new LAN settings.
            LanPort LanPortform = new LanPort();
            DialogResult result = LanPortform.ShowDialog();

            if (result == DialogResult.OK)
            {
                SetLanPort();
            }
        }
        #endregion

        // Settings Menu
        #region  Settings Menu
        private void mnuComPort_Click(object sender, EventArgs e)
        {
            // Switches to serial with the stored settings, without a dialog.
            SetComPort();
        }

        private void mnuLan_Click(object sender, EventArgs e)
        {
            // Switches to LAN with the stored settings, without a dialog.
            SetLanPort();
        }

        #endregion

        // Com Poort
        #region  Com Poort

        // Set Compoort
        private void SetComPort()
        {
            // resets standaard COM poort
            sp = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One);

            // Settings voor COM poort
            sp.PortName = "COM" + SettingsVars[0].Poort;
            // A new port is built as COM1, 9600 baud, 8 data bits, no parity, one stop bit. Only
            // its name is then replaced by "COM" plus the stored number (Poort 3 gives COM3). The
            // port is not opened here; the receive and dispose handlers are attached to each new
            // port.
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);

            // MaxTool Onderste Statusbalk
            Com.Text = sp.PortName + " (" + sp.BaudRate + "," + sp.DataBits + "," + sp.Parity.ToString().Substring(0, 1) + "," + sp.StopBits + ")     ";
            // Reads time out after 2000 ms. The status bar reads, for example, "COM3
            // (9600,8,N,One)": the first letter of the parity name, and the stop bits as their
            // enum name.
            sp.ReadTimeout = 2000;

            // Settings menu    
            mnuComPort.Checked = true;
            mnuLan.Checked = false;

            // The transport choice is saved, so the next start uses serial.
            SettingsVars[0].Com = 0;
            varssaveform.SaveSettingsVars();

            // Communication objects built for the old transport are dropped and the user controls
            // cleared, so nothing keeps using the previous connection.
            MakeInstanciesNull();

           UserControlsWissen();
        }


        // Set LAN
        private void SetLanPort()
        {
            // LAN mode shows the stored IP address in the status bar.
            Com.Text = "LAN (" + SettingsVars[0].IPAdres + ")     ";

            // Settings menu
            mnuComPort.Checked = false;
            mnuLan.Checked = true;

            // The transport choice is saved, so the next start uses LAN.
            SettingsVars[0].Com = 1;
            varssaveform.SaveSettingsVars();

            MakeInstanciesNull();

            UserControlsWissen();
        }

        private void MakeInstanciesNull()
        {
            // Each of these fields is set to null, including the configuration form, so their next
            // users must create them again.
            comBenamingProg = null;
            comBenamingSferen = null;
            comBenamingTempsferen = null;
            comConfig = null;
            comDiagnose = null;
            comDrukknoppen = null;
            comGroepen = null;
            comModgegevens = null;
            comProg = null;
            comSfeerActies = null;
            comSferen = null;
            comTempsferen = null;
            comActieTemp = null;
            comActiePC = null;
            configform = null;
        }
        #endregion

        // Taal
        #region  Taal

        private void SetTaalNed()
        {
            // Switches the texts to Dutch, saves Taal = 1 and refills the module grid in the new
            // language.
            mnuNederlands.Checked = true;
            mnuFrancais.Checked = false;
            Taal.TaalNed();

            // Save language to file
            SettingsVars[0].Taal = 1;
            varssaveform.SaveSettingsVars();

            // Display Config ModuleTable
            FilldgvConfigModules();
        }

        private void SetTaalFrans()
        {
            // Same as Dutch, with Taal = 2.
            mnuNederlands.Checked = false;
            mnuFrancais.Checked = true;
            Taal.TaalFrans();

            // Save language to file
            SettingsVars[0].Taal = 2;
            varssaveform.SaveSettingsVars();

            // Display Config ModuleTable
            FilldgvConfigModules();
        }

        private void mnuNederlands_Click(object sender, EventArgs e)
        {
            // On top of switching the language, the menu handler clears the user controls and
            // redraws the explore bar so that they are rebuilt in the new language.
            SetTaalNed();
            UserControlsWissen();
            dbiExploreBarFirstDraw();
        }

        private void mnuFrancais_Click(object sender, EventArgs e)
        {
            // French counterpart: same steps with SetTaalFrans.
            SetTaalFrans();
            UserControlsWissen();
            dbiExploreBarFirstDraw();
        }
        #endregion

        // Options
        #region  Options

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // Settings are saved and the toolbar recoloured only when the options dialog returns
            // OK.
            Options Optionsform = new Options();
            DialogResult result = Optionsform.ShowDialog();
            if (result == DialogResult.OK)
            {
                varssaveform.SaveSettingsVars();
                AutoSaveColor();
            }
        }

        private void AutoSaveColor()
        {
            // AutoSave 0 colours the toolbar tomato and 1 lime green; any other value leaves the
            // previous colour.
            if (SettingsVars[0].AutoSave == 0) tsMaxTool.BackColor = Color.Tomato;
            if (SettingsVars[0].AutoSave == 1) tsMaxTool.BackColor = Color.LimeGreen;
        }
        #endregion

        // Reset
        #region  Reset
        private void mnuReset_Click(object sender, EventArgs e)
        {
            // The reset item hides itself before General.StatusDefault runs.
            mnuReset.Visible = false;
            General.StatusDefault();
        }
        #endregion

        /// <summary>
        /// These delegate types match callbacks of the listed signatures. One can be passed to
        /// Control.Invoke so that a call from another thread, such as the serial port's
        /// DataReceived thread, runs on the UI thread.
        /// </summary>
        private delegate void ViaThread();
        private delegate void ViaThreadString(String x);
        private delegate void ViaThreadIntArray(int[] x);
        private delegate void SetMousePointerCallback(string icoon);
        private delegate void SetStatusBarCallback(int waarde, int max, string tekst);
        private delegate void SetStatusBarCallback2();
        private delegate void SetTextCallback(string text);
        private delegate void SetOneInt(int x);
        private delegate void SetOneString(string tekst);
        private delegate void SetDataGridViewCallback(int text, int x, int y); // Allow changes to work with different threat

        
    }
}
