/*
 * Runs the form's transfers to and from the controller. Each handler first checks the shared code
 * field, which must be empty, or hold a scan state for the stop handlers. It then stores a command
 * string in code and passes that string to a Com helper. SettingsVars[0].Com picks the route: 0
 * builds the helper on the shared serial port Form1.sp and calls a Port method, and any other
 * value builds it without a port and calls Lan. Write handlers call SaveProject first. Module-data
 * transfers pack an address and byte count into ModStart, using GetType to look up the module type
 * in ConfigVars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using Dbi.WinControl.Tabs;
using MaxTool.Com;


namespace MaxTool
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Rebuilds the module configuration grid from scratch: number, module type, address and a
        /// button column, all fixed in width and unsortable, then 18 rows whose button cell reads
        /// "config" on a blue background. Calling it again discards the earlier columns and
        /// everything that was in their cells.
        /// </summary>
        private void MakedgvConfigModulesGo()
        {
            var dgvConfigModules = this.dgvConfigModules;
            // Mono's Columns.Clear lets a pressed "config" cell repaint after its column is gone,
            // which throws; the current cell is left first.
            dgvConfigModules.CurrentCell = null;
            dgvConfigModules.Columns.Clear();
            // Columns 0 to 2 are text columns. Column 3 is a button column, so its cells show as
            // buttons rather than editable text.
            dgvConfigModules.Columns.Add(new DataGridViewTextBoxColumn());
            dgvConfigModules.Columns.Add(new DataGridViewTextBoxColumn());
            dgvConfigModules.Columns.Add(new DataGridViewTextBoxColumn()); 
            dgvConfigModules.Columns.Add(new DataGridViewButtonColumn());   
            for (var col = 0; col < 4; col++)
            {
                dgvConfigModules.Columns[col].Resizable = DataGridViewTriState.False;
                dgvConfigModules.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The cast holds because column 0 was just added as a text box column. Only the number
            // column is made read-only; the type and address columns stay editable.
            var dgvcol = (DataGridViewTextBoxColumn)dgvConfigModules.Columns[0];
            dgvcol.ReadOnly = true;
            // The four widths add up to 280 pixels.
            dgvConfigModules.Columns[0].Width = 30;
            dgvConfigModules.Columns[1].Width = 140;
            dgvConfigModules.Columns[2].Width = 50;
            dgvConfigModules.Columns[3].Width = 60;

            // Headers follow SettingsVars[0].Taal: 1 gives the Dutch texts and 2 the French ones.
            // Any other value leaves these three headers as they were when the columns were
            // created. The button column header is always empty.
            if (SettingsVars[0].Taal == 1 ) dgvConfigModules.Columns[0].HeaderText = "Nr";
            if (SettingsVars[0].Taal == 2) dgvConfigModules.Columns[0].HeaderText = "N°";

            if (SettingsVars[0].Taal == 1) dgvConfigModules.Columns[1].HeaderText = "Type module";
            if (SettingsVars[0].Taal == 2) dgvConfigModules.Columns[1].HeaderText = "Type de module";

            if (SettingsVars[0].Taal == 1) dgvConfigModules.Columns[2].HeaderText = "Adres";
            if (SettingsVars[0].Taal == 2) dgvConfigModules.Columns[2].HeaderText = "Adresse";

            dgvConfigModules.Columns[3].HeaderText = "";
            for (var col = 0; col < 4; col++) dgvConfigModules.Columns[col].Resizable = DataGridViewTriState.False;
            // Exactly 18 rows, the same count that GetType scans in ConfigVars. AllowUserToAddRows
            // is switched off after adding them, so no blank new-row line is appended below the
            // 18.
            dgvConfigModules.Rows.Add(18);
            dgvConfigModules.AllowUserToAddRows = false;
            dgvConfigModules.RowsDefaultCellStyle.BackColor = Color.White;
            dgvConfigModules.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
            // Only column 3 gets a value here; the number, type and address cells stay empty at
            // this point.
            for (var i = 0; i < 18; i++)
            {
                dgvConfigModules.Rows[i].Cells[3].Value = "config";
                dgvConfigModules.Rows[i].Cells[3].Style.BackColor = Color.CornflowerBlue;
            }
        }     

        /// <summary>
        /// Saves the project through varssaveform only when SettingsVars[0].Path is set (neither
        /// empty nor "-") and SettingsVars[0].AutoSave is 1; otherwise it does nothing. The write
        /// handlers call it after their busy check and before any command is sent. The read
        /// handlers do not call it.
        /// </summary>
        public static void SaveProject()
        {
          
            if (SettingsVars[0].Path != "" && SettingsVars[0].Path != "-" && SettingsVars[0].AutoSave == 1) varssaveform.Save();
        }
        /// <summary>
        /// Delegates to btnWriteConfigClick so the same write can be started from more than one
        /// place.
        /// </summary>
        private void WriteConfigTSButton_Click(object sender, EventArgs e)
        {
            btnWriteConfigClick();
        }

        /// <summary>
        /// Sends the module configuration with command A0 through Com.Config. A non-empty code
        /// means another transfer is in progress, so the click is ignored. The helper is created on
        /// demand for the chosen route.
        /// </summary>
        private void btnWriteConfigClick()
        {
            if (code != "") return;
            SaveProject();
            // code is set before the helper is built, so any click handled while it holds A0 fails
            // its own busy check.
            code = "A0";
            // Com 0 selects the serial route built on Form1.sp; any other value selects the LAN
            // route, whose helper is created without a port.
            if (SettingsVars[0].Com == 0)
            {
                if (comConfig == null)
                {
                    comConfig = new Com.Config(Form1.sp);
                }
                comConfig.PortSend("A0");
                // The field is set back to null right after the call, so the next click builds a
                // fresh helper.
                comConfig = null;
            }
            else
            {
                if (comConfig == null)
                {
                    comConfig = new Com.Config();
                }
                comConfig.Lan("A0");
                comConfig = null;
            }
        }

        /// <summary>
        /// Reads the configuration with the lowercase a0 and PortReceive, the counterpart of the A0
        /// write. It does not save the project first.
        /// </summary>
        private void ReadConfigTSButton_Click(object sender, EventArgs e)
        {
            if (code != "") return;

            code = "a0";
            if (SettingsVars[0].Com == 0)
            {
               if (comConfig == null)
               {
                  comConfig = new Com.Config(Form1.sp);
               }                         
               comConfig.PortReceive("a0");                           
               comConfig = null;
            }
            else
            {
               if (comConfig == null)
               {
                  comConfig = new Com.Config();
               }             
               comConfig.Lan("a0");
               comConfig = null;
            }
        }

       /// <summary>
       /// Calls dgvConfigsWissen before setting z0 and starting the scan, which uses PortScan on
       /// the serial route and Lan otherwise.
       /// </summary>
       private void ScanConfigTSButton_Click(object sender, EventArgs e)
       {
           if (code != "") return;

           dgvConfigsWissen();
           code = "z0";
           if (SettingsVars[0].Com == 0)
           {
              if (comConfig == null)
              {
                 comConfig = new Com.Config(Form1.sp);
              }               
              comConfig.PortScan("z0");
              comConfig = null;
           }
           else
           {
              if (comConfig == null)
              {
                 comConfig = new Com.Config();
              }             
              comConfig.Lan("z0");
              comConfig = null;
           }
       }

       /// <summary>
       /// Tab 1 of DbiTabsButton writes the push-button table (D0) through btnWriteButtonClick. Any
       /// other tab writes one module's data with M0, taking the module address from the Tag of the
       /// tab at SelectedIndex - 1. The module write stops when ModGegevens holds 255 in column 0
       /// for that address.
       /// </summary>
       private void WriteButtonTSButton_Click(object sender, EventArgs e)
        {
            if (DbiTabsButton.SelectedIndex == 1)
            {
                btnWriteButtonClick();
            }
            // A separate if rather than else: after tab 1 is handled this condition is false, so
            // only one branch runs per click.
            if (DbiTabsButton.SelectedIndex != 1)
            {
                if (code != "") return;
                SaveProject();
                // geen module?
                if (ModGegevens[Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag), 0] == 255) return;

                // module vanaf adres opgeven. Eerst het type module ophalen. Moet bekend zijn uit configuratie
                switch (GetType((Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag))))
                {
                    // Every listed type writes 120 bytes. GetType returns 99 for an address not
                    // found in ConfigVars. For that value, or any type not listed, no case
                    // matches, and ModAantal keeps the value left by the previous transfer.
                    case 0: ModAantal = 120; break;
                    case 1: ModAantal = 120; break;
                    case 4: ModAantal = 120; break;
                    case 5: ModAantal = 120; break;
                    case 6: ModAantal = 120; break;
                    case 7: ModAantal = 120; break;
                    case 8: ModAantal = 120; break;
                    case 11: ModAantal = 120; break;
                }
                
                // ModStart holds three bytes: the address plus 65, then ModAantal split into the
                // quotient and remainder of division by 255. Example: tag 2 with 120 bytes gives
                // 67, 0 and 120.
                ModStart[0] = Convert.ToByte(Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) + 65);
                ModStart[1] = Convert.ToByte(ModAantal / 255);
                ModStart[2] = Convert.ToByte(ModAantal % 255);
                code = "M0";
                if (SettingsVars[0].Com == 0)
                {
                   if (comModgegevens == null)
                   {
                      comModgegevens = new Com.Modgegevens(Form1.sp);
                   }              
                   // The byte count goes to the helper twice, packed inside ModStart and as the
                   // separate ModAantal argument.
                   comModgegevens.PortSend("M0", ModStart, ModAantal);
                    comModgegevens = null;
                }
                else
                {
                   if (comModgegevens == null)
                   {
                      comModgegevens = new Com.Modgegevens();
                   }               
                   comModgegevens.Lan("M0", ModStart, ModAantal);
                  comModgegevens = null;
               }

            }
        }


       /// <summary>
       /// Writes the push-button table with D0 through Com.Drukknoppen, after the busy check and
       /// SaveProject.
       /// </summary>
       private void btnWriteButtonClick()
        {                
            if (code != "") return;
            SaveProject();
            code = "D0";
            if (SettingsVars[0].Com == 0)
            {
               if (comDrukknoppen == null)
               {
                  comDrukknoppen = new Com.Drukknoppen(Form1.sp);
               }             
               comDrukknoppen.PortSend("D0");
               comDrukknoppen = null;
            }
            else
            {
               if (comDrukknoppen == null)
               {
                  comDrukknoppen = new Com.Drukknoppen();
               }             
               comDrukknoppen.Lan("D0");
               comDrukknoppen = null;
            }
        }

        /// <summary>
        /// One busy check covers both branches. Tab 1 reads the push-button table with d0 and
        /// enables WriteButtonTSButton as the read starts. Other tabs read one module's data with
        /// m0, taking the address from the tab's Tag in the same way as the write handler.
        /// </summary>
        private void ReadButtonTSButton_Click(object sender, EventArgs e)
        {
            if (code != "") return;

            if (DbiTabsButton.SelectedIndex == 1)
            {
                code = "d0";
                WriteButtonTSButton.Enabled = true;
                if (SettingsVars[0].Com == 0)
                {
                   if (comDrukknoppen == null)
                   {
                      comDrukknoppen = new Com.Drukknoppen(Form1.sp);
                   }                
                   comDrukknoppen.PortReceive("d0");
                   comDrukknoppen = null;
                }
                else
                {
                   if (comDrukknoppen == null)
                   {
                      comDrukknoppen = new Com.Drukknoppen();
                   }                 
                   comDrukknoppen.Lan("d0");
                   comDrukknoppen = null;
                }
            }
            // m0 commando ophalen
            if (DbiTabsButton.SelectedIndex != 1)
            {
                 switch (GetType((Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag))))
                 {
                     // Read counts depend on the module type, unlike the fixed 120 used for
                     // writes. Example: type 5 reads 293 bytes, so ModStart[1] = 293 / 255 = 1 and
                     // ModStart[2] = 293 % 255 = 38. Type 8 reads 509 bytes, giving 1 and 254. An
                     // unmatched type, including 99 from GetType, leaves ModAantal unchanged.
                     case 0: ModAantal = 164; break;
                     case 1: ModAantal = 164; break;
                     case 4: ModAantal = 164; break;  
                     case 5: ModAantal = 293; break;
                     case 6: ModAantal = 213; break;
                     case 7: ModAantal = 185; break;
                     case 8: ModAantal = 509; break;  
                     case 11: ModAantal = 164; break;
                 }
                ModStart[0] =Convert.ToByte( Convert.ToInt16(DbiTabsButton.Tabs[DbiTabsButton.SelectedIndex - 1].Tag) + 65);
                ModStart[1] = Convert.ToByte(ModAantal / 255);
                ModStart[2] = Convert.ToByte(ModAantal % 255);
                code = "m0";
                if (SettingsVars[0].Com == 0)
                {
                   if (comModgegevens == null)
                   {
                      comModgegevens = new Com.Modgegevens(Form1.sp);
                   }          
                   comModgegevens.PortReceive("m0", ModStart, ModAantal);
                   comModgegevens = null;
                }
                else
                {
                   if (comModgegevens == null)
                   {
                      comModgegevens = new Com.Modgegevens();
                   }                  
                   comModgegevens.Lan("m0", ModStart, ModAantal);
                   comModgegevens = null;
                }
            }
        }

        /// <summary>
        /// Writes the temperature module's data for the address shown in lblAdresTemp.
        /// Convert.ToInt16 throws a FormatException on label text that is not a number, before
        /// anything is sent.
        /// </summary>
        private void WriteTempTSButton_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          SaveProject();
          // geen module?
          if (ModGegevens[Convert.ToInt16(lblAdresTemp.Text), 0] == 255) return;

          // 1008 bytes. The two bytes set below are that count already split: 1008 / 255 = 3 and
          // 1008 % 255 = 243, the same result the other handlers compute from ModAantal.
          ModAantal = 1008;
         
                 
          ModStart[0] = Convert.ToByte(Convert.ToInt16(lblAdresTemp.Text) + 65);
          ModStart[1] = Convert.ToByte(3);
          ModStart[2] = Convert.ToByte(243);
          code = "M0";
          if (SettingsVars[0].Com == 0)
          {
             if (comModgegevens == null)
             {
                comModgegevens = new Com.Modgegevens(Form1.sp);
             }       
             comModgegevens.PortSend("M0", ModStart, ModAantal);
              comModgegevens = null;
          }
          else
          {
             if (comModgegevens == null)
             {
                comModgegevens = new Com.Modgegevens();
             }              
             comModgegevens.Lan("M0", ModStart, ModAantal);
             comModgegevens = null;
          }
         
        }

        /// <summary>
        /// Hides the three temperature group boxes, then reads 1008 bytes with m0 for the address
        /// in lblAdresTemp. ModStart is packed the same way as in the temperature write.
        /// </summary>
        private void ReadTempTSButton_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          Globals.glForm1.grbTemp.Visible = false;
          Globals.glForm1.grbTempDagen.Visible = false;
          Globals.glForm1.grbTempActie.Visible = false;

          ModAantal = 1008;  

          ModStart[0] = Convert.ToByte(Convert.ToInt16(lblAdresTemp.Text) + 65);
          ModStart[1] = Convert.ToByte(3);
          ModStart[2] = Convert.ToByte(243);
          code = "m0";
          if (SettingsVars[0].Com == 0)
          {
             if (comModgegevens == null)
             {
                comModgegevens = new Com.Modgegevens(Form1.sp);
             }     
             comModgegevens.PortReceive("m0", ModStart, ModAantal);
             comModgegevens = null;
          }
          else
          {
             if (comModgegevens == null)
             {
                comModgegevens = new Com.Modgegevens();
             }         
             comModgegevens.Lan("m0", ModStart, ModAantal);
             comModgegevens = null;
          }
          
        }

        /// <summary>
        /// Finds a module's type by scanning the 18 ConfigVars entries for one whose Adres equals
        /// adres + 65. The first match wins, and 99 comes back when none matches. Example: adres 3
        /// matches an entry with Adres 68. The int parameter makes this an overload beside
        /// object.GetType(), not a replacement for it.
        /// </summary>
        private int GetType(int adres)
        {
            // type module ophalen
            for (int i = 0; i < 18; i++)
            {
                if (ConfigVars[i].Adres == adres + 65) return Convert.ToInt16(ConfigVars[i].Type);
            }
            return 99;
        }

        /// <summary>
        /// Delegates to btnWriteSferenClick.
        /// </summary>
        private void WriteSferenTSButton_Click(object sender, EventArgs e)
        {        
            btnWriteSferenClick();
        }

        /// <summary>
        /// Calls SaveProject, then sferenform.MakeSferenVars, and only after both returns starts
        /// the S0 transfer through Com.Sferen.
        /// </summary>
        private void btnWriteSferenClick()
        {
            if (code != "") return;
            SaveProject();
            sferenform.MakeSferenVars();
            code = "S0";
            if (SettingsVars[0].Com == 0)
            {
               if (comSferen == null)
               {
                  comSferen = new Com.Sferen(Form1.sp);
               }              
               comSferen.PortSend("S0");
               comSferen = null;
            }
            else
            {
               if (comSferen == null)
               {
                  comSferen = new Com.Sferen();
               }            
               comSferen.Lan("S0");
               comSferen = null;
            }
        }

        /// <summary>
        /// Enables WriteSferenTSButton when the s0 read is started, before any data has come back.
        /// </summary>
        private void ReadSferenTSButton_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            WriteSferenTSButton.Enabled = true;
            code = "s0";
            if (SettingsVars[0].Com == 0)
            {
               if (comSferen == null)
               {
                  comSferen = new Com.Sferen(Form1.sp);
               }              
               comSferen.PortReceive("s0");
               comSferen = null;
            }
            else
            {
               if (comSferen == null)
               {
                  comSferen = new Com.Sferen();
               }            
               comSferen.Lan("s0");
               comSferen = null;
            }
        }

        /// <summary>
        /// Delegates to btnWriteSferenBenamingClick.
        /// </summary>
        private void WriteSferenBenaming_Click(object sender, EventArgs e)
        {
            btnWriteSferenBenamingClick();
        }

        /// <summary>
        /// Writes with N0 through Com.BenamingSferen. N1 and N2 further down use the same letter,
        /// but each digit goes to a different Com helper.
        /// </summary>
        private void btnWriteSferenBenamingClick()
        {
            if (code != "") return;
            SaveProject();
            code = "N0";
            if (SettingsVars[0].Com == 0)
            {
               if (comBenamingSferen == null)
               {
                  comBenamingSferen = new Com.BenamingSferen(Form1.sp);
               }                  
               comBenamingSferen.PortSend("N0");
               comBenamingSferen = null;
            }
            else
            {
               if (comBenamingSferen == null)
               {
                  comBenamingSferen = new Com.BenamingSferen();
               }                 
               comBenamingSferen.Lan("N0");
               comBenamingSferen = null;
            }
        }

        /// <summary>
        /// Reads with n0 and enables WriteSferenBenaming as the read starts.
        /// </summary>
        private void ReadSferenBenaming_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            WriteSferenBenaming.Enabled = true;
            code = "n0";
            if (SettingsVars[0].Com == 0)
            {
               if (comBenamingSferen == null)
               {
                  comBenamingSferen = new Com.BenamingSferen(Form1.sp);
               }                   
               comBenamingSferen.PortReceive("n0");
               comBenamingSferen = null;
            }
            else
            {
               if (comBenamingSferen == null)
               {
                  comBenamingSferen = new Com.BenamingSferen();
               }               
               comBenamingSferen.Lan("n0");
               comBenamingSferen = null;
            }
        }

        /// <summary>
        /// Delegates to btnWriteProgClick.
        /// </summary>
        private void WriteProgTSButton_Click(object sender, EventArgs e)
        {
            btnWriteProgClick();
        }

        /// <summary>
        /// Writes with P0 through Com.Prog after the busy check and SaveProject.
        /// </summary>
        private void btnWriteProgClick()
        {
            if (code != "") return;
            SaveProject();
            code = "P0";
            if (SettingsVars[0].Com == 0)
            {
               if (comProg == null)
               {
                  comProg = new Com.Prog(Form1.sp);
               }                 
               comProg.PortSend("P0");

               comProg = null;
            }
            else
            {
               if (comProg == null)
               {
                  comProg = new Com.Prog();
               }             
               comProg.Lan("P0");
               comProg = null;
            }
        }

        /// <summary>
        /// Reads with p0 and enables WriteProgTSButton; here code is set before the button is
        /// enabled, the reverse of the s0 read, with no effect on the result.
        /// </summary>
        private void ReadProgTSButton_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            code = "p0";
            WriteProgTSButton.Enabled = true;
            if (SettingsVars[0].Com == 0)
            {
               if (comProg == null)
               {
                  comProg = new Com.Prog(Form1.sp);
               }
               comProg.PortReceive("p0");
               comProg = null;
            }
            else
            {
               if (comProg == null)
               {
                  comProg = new Com.Prog();
               }
               comProg.Lan("p0");
               comProg = null;
            }
        }

        /// <summary>
        /// Delegates to btnWriteProgBenamingClick.
        /// </summary>
        private void WriteProgBenaming_Click(object sender, EventArgs e)
        {
            btnWriteProgBenamingClick();
        }


        /// <summary>
        /// Writes with N1 through Com.BenamingProg after the busy check and SaveProject.
        /// </summary>
        private void btnWriteProgBenamingClick()
        {
            if (code != "") return;
            SaveProject();
            code = "N1";
            if (SettingsVars[0].Com == 0)
            {
               if (comBenamingProg == null)
               {
                  comBenamingProg = new Com.BenamingProg(Form1.sp);
               }
                comBenamingProg.PortSend("N1");
                comBenamingProg = null;
            }
            else
            {
               if (comBenamingProg == null)
               {
                  comBenamingProg = new Com.BenamingProg();
               }              
               comBenamingProg.Lan(("N1"));
                comBenamingProg = null;
            }
        }

        /// <summary>
        /// Reads with n1 and enables WriteProgBenaming.
        /// </summary>
        private void ReadProgBenaming_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            code = "n1";
            WriteProgBenaming.Enabled = true;
            if (SettingsVars[0].Com == 0)
            {
               if (comBenamingProg == null)
               {
                  comBenamingProg = new Com.BenamingProg(Form1.sp);
               }              
               comBenamingProg.PortReceive("n1");
                comBenamingProg = null;
            }
            else
            {
               if (comBenamingProg == null)
               {
                  comBenamingProg = new Com.BenamingProg();
               }               
               comBenamingProg.Lan("n1");
                comBenamingProg = null;
            }
        }

        /// <summary>
        /// Delegates to btnWriteTempsferenClick.
        /// </summary>
        private void WriteTempsfeerTSButton_Click(object sender, EventArgs e)
        {
            btnWriteTempsferenClick();
        }

        /// <summary>
        /// Writes with T0 through Com.Tempsferen after the busy check and SaveProject.
        /// </summary>
        private void btnWriteTempsferenClick()
        {
            if (code != "") return;
            SaveProject();
            code = "T0";
            if (SettingsVars[0].Com == 0)
            {
               if (comTempsferen == null)
               {
                  comTempsferen = new Com.Tempsferen(Form1.sp);
               }            
               comTempsferen.PortSend("T0");
               comTempsferen = null;
            }
            else
            {
               if (comTempsferen == null)
               {
                  comTempsferen = new Com.Tempsferen();
               }           
               comTempsferen.Lan("T0");
               comTempsferen = null;
            }
        }

        /// <summary>
        /// Reads with t0 and enables WriteTempsfeerTSButton.
        /// </summary>
        private void ReadTempsfeerTSButton_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            code = "t0";
            WriteTempsfeerTSButton.Enabled = true;
            if (SettingsVars[0].Com == 0)
            {
               if (comTempsferen == null)
               {
                  comTempsferen = new Com.Tempsferen(Form1.sp);
               }    
               comTempsferen.PortReceive("t0");
               comTempsferen = null;
            }
            else
            {
               if (comTempsferen == null)
               {
                  comTempsferen = new Com.Tempsferen();
               }                 
               comTempsferen.Lan("t0");
               comTempsferen = null;
            }
        }

        /// <summary>
        /// Delegates to btnWriteTempsfeerBenamingClick.
        /// </summary>
        private void WriteTempsfeerBenaming_Click(object sender, EventArgs e)
        {
            btnWriteTempsfeerBenamingClick();
        }

        /// <summary>
        /// Writes with N2 through Com.BenamingTempsferen after the busy check and SaveProject.
        /// </summary>
        private void btnWriteTempsfeerBenamingClick()
        {
            if (code != "") return;
            SaveProject();
            code = "N2";
            if (SettingsVars[0].Com == 0)
            {
               if (comBenamingTempsferen == null)
               {
                  comBenamingTempsferen = new Com.BenamingTempsferen(Form1.sp);
               }              
               comBenamingTempsferen.PortSend("N2");
               comBenamingTempsferen = null;
            }
            else
            {
               if (comBenamingTempsferen == null)
               {
                  comBenamingTempsferen = new Com.BenamingTempsferen();
               }               
               comBenamingTempsferen.Lan("N2");
               comBenamingTempsferen = null;
            }
        }

        /// <summary>
        /// Reads with n2 and enables WriteTempsfeerBenaming.
        /// </summary>
        private void ReadTempsfeerBenaming_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            code = "n2";
            WriteTempsfeerBenaming.Enabled = true;
            if (SettingsVars[0].Com == 0)
            {
               if (comBenamingTempsferen == null)
               {
                  comBenamingTempsferen = new Com.BenamingTempsferen(Form1.sp);
               }               
               comBenamingTempsferen.PortReceive("n2");
               comBenamingTempsferen = null;
            }
            else
            {
               if (comBenamingTempsferen == null)
               {
                  comBenamingTempsferen = new Com.BenamingTempsferen();
               }               
               comBenamingTempsferen.Lan("n2");
               comBenamingTempsferen = null;
            }
        }

        /// <summary>
        /// Starts l1 with PortSendLdr on the serial route. The two stop handlers below act only
        /// while code holds "LdrScan", a value this handler does not set itself.
        /// </summary>
        private void btnStartLdr_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            code = "l1";
            if (SettingsVars[0].Com == 0)
            {
               if (comDiagnose == null)
               {
                  comDiagnose = new Com.Diagnose(Form1.sp);
               }
               comDiagnose.PortSendLdr("l1");
               comDiagnose = null;
            }
            else
            {
               if (comDiagnose == null)
               {
                  comDiagnose = new Com.Diagnose();
               }              
               comDiagnose.Lan("l1");
               comDiagnose = null;
            }
        }

        /// <summary>
        /// Acts only while code is "LdrScan". It then replaces that state with l2 and calls
        /// PortSendStopLdr, so a second stop click fails the check.
        /// </summary>
        private void btnStopLdr_Click(object sender, EventArgs e)
        {
          if (code != "LdrScan") return;
          code = "l2";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortSendStopLdr("l2");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("l2");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Same guard as the plain stop, but sends l3 through PortSendStopLdrEnReset.
        /// </summary>
        private void btnStopLdrReset_Click(object sender, EventArgs e)
        {
          if (code != "LdrScan") return;
          code = "l3";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortSendStopLdrEnReset("l3");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("l3");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Reads the log with l4 through PortReadLdrLog; it needs code to be empty, so it cannot
        /// start while code holds "LdrScan".
        /// </summary>
        private void btnReadLdrLog_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "l4";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortReadLdrLog("l4");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("l4");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Starts the d1 test through PortSendMaxButton. The stop handler accepts the
        /// "ButtonScanMax" state.
        /// </summary>
        private void btnStartButtonTest_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "d1";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortSendMaxButton("d1");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("d1");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Starts the d3 test through PortSendModButton.
        /// </summary>
        private void btnStartButtonModTest_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "d3";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
            comDiagnose.PortSendModButton("d3");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("d3");
             comDiagnose = null;
          }
        }

       /// <summary>
       /// Accepts either "ButtonScanMax" or "ButtonScanSX", so one d2 stop serves both button
       /// tests.
       /// </summary>
       private void btnStopButtonTest_Click(object sender, EventArgs e)
        {
          if (code != "ButtonScanMax" && code != "ButtonScanSX") return;
          code = "d2";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortSendStopButton("d2");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("d2");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Writes the clock with K0 through PortSendKlok.
        /// </summary>
        private void btnDiagWriteClock_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "K0";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortSendKlok("K0");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("K0");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Reads the clock with k0 through PortReadKlok.
        /// </summary>
        private void btnDiagReadClock_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "k0";
          // Both date pickers get a regular 8-point Microsoft Sans Serif font before the read
          // starts; a new Font object is created on every click.
          dtpDiagMaxClock.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular);
          dtpDiagMaxDate.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular);
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortReadKlok("k0");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("k0");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Writes the clock correction with K1 through PortSendKlokCorrectie.
        /// </summary>
        private void btnWriteClockCor_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "K1";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortSendKlokCorrectie("K1");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("K1");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Reads the clock correction with k1 through PortReadKlokCorrectie.
        /// </summary>
        private void btnReadClockCor_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "k1";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortReadKlokCorrectie("k1");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
             }
             comDiagnose.Lan("k1");
             comDiagnose = null;
          }
        }

        /// <summary>
        /// Requests the firmware with v0 through PortReadFirmware.
        /// </summary>
        private void btnFirmwareOpvragen_Click(object sender, EventArgs e)
        {
          if (code != "") return;
          code = "v0";
          if (SettingsVars[0].Com == 0)
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose(Form1.sp);
             }
             comDiagnose.PortReadFirmware("v0");
             comDiagnose = null;
          }
          else
          {
             if (comDiagnose == null)
             {
                comDiagnose = new Com.Diagnose();
            }
             comDiagnose.Lan("v0");
             comDiagnose = null;
          }
        }


       /// <summary>
       /// Talks to sp directly instead of through a Com helper, and uses the serial port whatever
       /// SettingsVars[0].Com says. It clears both log text boxes, opens the port and discards
       /// buffered input. It then waits for one byte from the device, and only after that sets code
       /// to D9 and sends D9.
       /// </summary>
       private void btnWriteZallanix_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            txtReceive.Text = "";
            txtSend.Text = "";
            code = "";
            try
            {
                // An IOException shows its message and returns. An UnauthorizedAccessException
                // also closes the port before returning. In both cases code stays empty.
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                code = "";
                return;
            }
            catch (UnauthorizedAccessException e1)
            {
                MessageBox.Show(e1.Message);
                sp.Close();
                code = "";
                return;
            }
            // Discarding first makes ReadByte wait for a byte that arrives after this point, not
            // one already waiting in the buffer.
            sp.DiscardInBuffer();
            try
            {
                // ReadByte blocks until a byte arrives or the port's ReadTimeout passes. On a
                // timeout code is cleared and the port closed, so nothing is written.
                int first_byte = sp.ReadByte();
                code = "D9";
                sp.Write("D9");
            }
            catch (TimeoutException)
            {
                code = "";
                sp.Close();
            }
        }
      
       /// <summary>
       /// Same handshake as btnWriteZallanix_Click, but the command sent after the first byte is
       /// d9.
       /// </summary>
       private void btnReadZallanix_Click(object sender, EventArgs e)
        {
            if (code != "") return;
            txtReceive.Text = "";
            txtSend.Text = "";
            code = "";
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                code = "";
                return;
            }
            catch (UnauthorizedAccessException e1)
            {
                MessageBox.Show(e1.Message);
                sp.Close();
                code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                int first_byte = sp.ReadByte();
                code = "d9";
                sp.Write("d9");
            }
            catch (TimeoutException)
            {
                code = "";
                sp.Close();
            }
        }

        /// <summary>
        /// Stores the module address plus 65 and the output number in PcActieAdres and
        /// PcActieUitgang, then starts t1 through Com.ActieTemp. Example: adres 1 with output 3
        /// gives PcActieAdres 66 and PcActieUitgang 3. While busy it returns before touching either
        /// field.
        /// </summary>
        public void TempActueelOpvragen(int adres, int output)
        {
            if (code != "") return;
            PcActieAdres = adres + 65;
            PcActieUitgang = output;
            code = "t1";
            if (SettingsVars[0].Com == 0)
            {
               if (comActieTemp == null)
               {
                  comActieTemp = new Com.ActieTemp(Form1.sp);
               }          
               comActieTemp.PortOpvragen("t1");
               comActieTemp = null;
            }
            else
            {
               if (comActieTemp == null)
               {
                  comActieTemp = new Com.ActieTemp();
               }  
               comActieTemp.Lan("t1");
               comActieTemp = null;
            }
        }

        /// <summary>
        /// Works like TempActueelOpvragen and also stores the action in PcActieActie, then sends C1
        /// through Com.ActiePC. While busy none of the three fields is changed.
        /// </summary>
        public void TempAfwijkOpvragen(int adres,int output, int actie)
        {
            if (code != "") return;
            PcActieAdres = adres + 65;
            PcActieUitgang = output;
            PcActieActie = actie;
            code = "C1";
            if (SettingsVars[0].Com == 0)
            {
               if (comActiePC == null)
               {
                  comActiePC = new Com.ActiePC(Form1.sp);
               }        
               comActiePC.PortOpvragen("C1");
               comActiePC = null;
            }
            else
            {
               if (comActiePC == null)
               {
                  comActiePC = new Com.ActiePC();
               }         
               comActiePC.Lan("C1");
               comActiePC = null;
            }
        }
    }
}
