/*
 * Fills the shared tables kept on Form1 (outputs, buttons, scenes, programs, temperature data,
 * touch-screen layout and more), either with built-in starting rows or from one XML file per table
 * in a project folder. LoadDefault builds the tables from constants and also reads settings.xml,
 * conversion.xml and groupetype.xml from the working directory. Load then reads the project files
 * under SettingsVars[0].Path over those tables, so LoadDefault must have run first. Each project
 * loader parses its file before clearing its table, so a missing file leaves the earlier rows in
 * place and adds its name to the string Load returns. A file that fails to parse shows a Dutch or
 * French warning box instead.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using MaxTool.XML;

namespace MaxTool
{
    /// <summary>
    /// Holds no table data itself; its two fields carry state only through one Load call, and every
    /// table it fills is a static member of Form1.
    /// </summary>
    public class VarsLoad
    {
        /// <summary>
        /// Names of project files that Load could not find. Load empties it, and each loader's
        /// FileNotFoundException branch appends a space and the file name, so a project missing
        /// config.xml and prog.xml yields " config.xml prog.xml".
        /// </summary>
        string retour;
        /// <summary>
        /// Language code copied from SettingsVars[0].Taal when Load starts. The corrupt-file
        /// warnings appear in Dutch when it is 1 and in French when it is 2; for any other value a
        /// parse failure shows nothing at all.
        /// </summary>
        int taal;

        /// <summary>
        /// Builds every table from constants, then the edit tables, the conversion pairs and the
        /// settings. LoadGroepTypeVarsDefault and LoadConversieVars read files from the working
        /// directory and catch nothing. A missing or malformed groupetype.xml or conversion.xml
        /// therefore throws out of this method, and the builders after it do not run.
        /// </summary>
        public void LoadDefault()
        {
            // Each list builder clears its list before adding, so calling LoadDefault a second
            // time gives the same row counts rather than doubled ones.
            LoadConfigVarsDefault();
            LoadUitgangVarsDefault();
            LoadUitgangKnopVarsDefault();
            LoadDrukknopVarsDefault();
            // Overwrites all 18 by 1024 slots of ModGegevens instead of clearing a list, so any
            // MOD data from a previous Load is replaced by 255 everywhere.
            LoadDrukknopModDefault();
            LoadSferenVarsDefault();
            LoadProgVarsDefault();
            LoadTempsferenVarsDefault();
            LoadDescrSferenVarsDefault();
            LoadDescrTempsferenVarsDefault();
            LoadDescrProgVarsDefault();
            LoadDescrMaxTempsferenVarsDefault();
            LoadButtonNamesVarsDefault();
            LoadZallanixVarsDefault();
            LoadArtSoundVarsDefault();
            LoadDallasButtonVarsDefault();
            LoadTouchVarsDefault();
            LoadTSVarsDefault();
            LoadGroepTypeVarsDefault();
            // Must run before Load, which writes File on EditVars rows 0 to 27 by index and needs
            // the 28 rows created here.
            LoadEditVars();
            LoadTempIDVarsDefault();
            LoadTempLedIDVarsDefault();
            LoadTempDivVarsDefault();
            LoadTempKlepVarsDefault();
            LoadTempPeriodesVarsDefault();
            LoadTempTempVarsDefault();
            LoadTempOmsVarsDefault();
            LoadMaxTempsferenVarsDefault();
            LoadConversieVars();
            // Runs last, yet Load reads SettingsVars[0] at its very first step. If settings.xml
            // yields no usable setting element, SettingsVars stays empty and Load has no row 0 to
            // read.
            LoadSettingsVars();
        }

        /// <summary>
        /// Reads every project file over the tables LoadDefault built and returns the missing file
        /// names, each preceded by a space, or an empty string when all were found. Corrupt files
        /// are reported to the user as they occur and do not appear in the result. The settings,
        /// conversion and edit tables are not read here.
        /// </summary>
        public string Load()
        {
            // Taken before any loader runs because every catch branch below reads taal to choose
            // the message language.
            taal = Form1.SettingsVars[0].Taal;
            // Emptied so names from an earlier Load do not carry over into this result.
            retour = "";
            
            
            // Each loader uses only the project path, taal and its own table, so the order here
            // decides only the order of names in the result and of the warning boxes.
            LoadConfigVars();
            LoadUitgangVars();
            LoadUitgangKnopVars();
            LoadDrukknopVars();
            // Unlike the XML loaders, this reads plain-text files outside any try. An exception
            // from it leaves Load at once, so the loaders after it do not run and no result is
            // returned.
            LoadDrukknopMod();
            LoadSferenVars();
            LoadProgVars();
            LoadTempsferenVars();
            LoadDescrSferenVars();
            LoadDescrTempsferenVars();
            LoadDescrProgVars();
            LoadDescrMaxTempsferenVars();
            LoadButtonNamesVars();
            LoadZallanixVars();
            LoadArtSoundVars();
            LoadDallasButtonVars();
            LoadTouchVars();
            LoadTSVars();
            LoadGroepTypeVars();
            LoadTempIDVars();
            LoadTempLedIDVars();
            LoadTempDivVars();
            LoadTempKlepVars();
            LoadTempPeriodesVars();
            LoadTempTempVars();
            LoadTempOmsVars();
            LoadMaxTempsferenVars();
            
            // Sets File to 0 on all 28 edit rows after loading, indexing EditVars directly.
            for (int a = 0; a < 28; a++)
            {
                Form1.EditVars[a].File = 0;
            }
            
            return retour;
        }

        /// <summary>
        /// Reads groupetype.xml from the working directory, not the project folder, and adds one
        /// GroepTypeVar per line element, taking the text of its first groupe descendant. Nothing
        /// is caught: a missing file, or a line without groupe, throws to LoadDefault after the
        /// list has already been cleared.
        /// </summary>
        void LoadGroepTypeVarsDefault()
        {
            Form1.GroepTypeVars.Clear();
            XElement file = XElement.Load("groupetype.xml");
            // First() throws when the root has no version attribute. The test is an exact string
            // match, so any version text other than "1.0" leaves the list empty without an error.
            string version = file.Attributes("version").First().Value;
            if (version.Equals("1.0"))
            {
                foreach (XElement node in file.Descendants("line"))
                {
                    GroepTypeVar temp = new GroepTypeVar
                    {
                        Groep = Convert.ToString(node.Descendants("groupe").First().Value)
                    };
                    Form1.GroepTypeVars.Add(temp);
                }
            }
        }

        /// <summary>
        /// Reads settings.xml with a streaming reader that takes each setting's children by
        /// position, not by name: Poort, Taal and Delay as integers, then Path and TouchPath as
        /// strings, then three optional groups. When a group cannot be read, it and every later
        /// group get fixed values, the row is added, the reader is closed, one of
        /// Settings.CreateSettingsXml1, 2 or 3 runs, and the method returns. In that case no
        /// further setting elements are read.
        /// </summary>
        public void LoadSettingsVars()
        {
            Form1.SettingsVars.Clear();
            // Skipping whitespace and comments lets each ReadElementContentAs call land directly
            // on the next child element, with no text nodes in between.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            XmlReader reader = XmlReader.Create("settings.xml", settings);
            // Exceptions not handled by the inner fallbacks, such as a bad Poort, Taal, Delay,
            // Path or TouchPath, reach the empty catch at the end and are dropped. The current row
            // is then not added, and rows from earlier setting elements stay in the list.
            try
            {
                // False when the document has no setting element; SettingsVars then stays empty
                // and the method ends quietly.
                if (reader.ReadToDescendant("setting"))
                {
                    do
                    {
                        SettingsVar temp = new SettingsVar();
                        {
                            // Steps inside the setting element so the first
                            // ReadElementContentAsInt reads its first child; the reads that follow
                            // advance one sibling each.
                            reader.ReadStartElement("setting");
                            temp.Poort = reader.ReadElementContentAsInt();
                            temp.Taal = reader.ReadElementContentAsInt();
                            temp.Delay = reader.ReadElementContentAsInt();
                            temp.Path = reader.ReadElementContentAsString();
                            temp.TouchPath = reader.ReadElementContentAsString();
                            // First optional group: IPAdres, IPPort and Com. Any failure here, for
                            // instance when the setting ends right after TouchPath, switches to
                            // the fallback below.
                            try
                            {
                                temp.IPAdres = reader.ReadElementContentAsString();
                                temp.IPPort = reader.ReadElementContentAsInt();
                                temp.Com = reader.ReadElementContentAsInt();
                            }
                            catch
                            {
                                // Fixed values for this group and both later groups are set
                                // together; AutoSave is not assigned on this path.
                                temp.IPAdres = "0";
                                temp.IPPort = 1001;
                                temp.Com = 0;
                                temp.StartProject = 0;
                                temp.StartTouch = 0;
                                // Added before closing and returning, so when this is the first
                                // setting, Load still finds it at index 0.
                                Form1.SettingsVars.Add(temp);
                                reader.Close();
                                // Runs only after reader.Close(), with the partly filled row
                                // already stored in SettingsVars.
                                Settings.CreateSettingsXml1();
                                return;
                            }
                            // Second optional group: StartProject and StartTouch. When they cannot
                            // be read, both become 0 and CreateSettingsXml2 runs instead of the
                            // first variant.
                            try
                            {
                                temp.StartProject = reader.ReadElementContentAsInt();
                                temp.StartTouch = reader.ReadElementContentAsInt();
                            }
                            catch
                            {
                                temp.StartProject = 0;
                                temp.StartTouch = 0;
                                Form1.SettingsVars.Add(temp);
                                reader.Close();
                                Settings.CreateSettingsXml2();
                                return;
                            }
                            // Last optional group: an unreadable AutoSave becomes 0 and
                            // CreateSettingsXml3 runs.
                            try
                            {
                                temp.AutoSave = reader.ReadElementContentAsInt();
                            }
                            catch
                            {
                                temp.AutoSave = 0;
                                Form1.SettingsVars.Add(temp);
                                reader.Close();
                                Settings.CreateSettingsXml3();
                                return;
                            }
                        }
                        // Reached only when all eleven values were read; the do-while then repeats
                        // for each following setting sibling, and Load uses only the row at index
                        // 0.
                        Form1.SettingsVars.Add(temp);
                    } while (reader.ReadToNextSibling("setting"));
                }
                // Skipped when an exception jumps to the outer catch, which does not close the
                // reader.
                reader.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds ConversieVars from conversion.xml in the working directory, one Of/To pair per
        /// conv element, both parsed as Int16. Nothing is caught, so a missing file, a conv without
        /// of or to, or a value outside -32768 to 32767 throws to LoadDefault. Load never calls
        /// this, so the pairs persist across project loads.
        /// </summary>
        void LoadConversieVars()
        {
            Form1.ConversieVars.Clear();
            XElement file = XElement.Load("conversion.xml");
            string version = file.Attributes("version").First().Value;
            if (version.Equals("1.0"))
            {
                // Descendants walks the whole tree, so conv elements at any depth under the root
                // each become a pair, in document order.
                foreach (XElement node in file.Descendants("conv"))
                {
                    ConversieVar temp = new ConversieVar
                    {
                        Of = Convert.ToInt16(node.Descendants("of").First().Value),
                        To = Convert.ToInt16(node.Descendants("to").First().Value)
                    };
                    Form1.ConversieVars.Add(temp);
                }
            }
        }

        /// <summary>
        /// Creates 28 EditVars rows with an empty NaamN, Max 0 and File 0, then names 16 of them in
        /// Dutch (NaamN) and French (NaamF). Rows 2 and 12 to 22 keep the empty NaamN and never get
        /// a NaamF. It also creates 18 EditModVars rows with all three counters at 0, clearing both
        /// lists first.
        /// </summary>
        void LoadEditVars()
        {
            string empty = "";
            Form1.EditVars.Clear();
            for (int a = 0; a < 28; a++)
            {
                EditVar temp = new EditVar
                {
                    NaamN = empty,
                    Max = 0,
                    File = 0
                };
                Form1.EditVars.Add(temp);
            }
            // These indexes assume the 28 rows just added, and the French block below names
            // exactly the same 16 indexes.
            Form1.EditVars[0].NaamN = "Configuratie";
            Form1.EditVars[1].NaamN = "Uitgangen";
            Form1.EditVars[3].NaamN = "Drukknoppen / MOD";
            Form1.EditVars[4].NaamN = "Sferen";
            Form1.EditVars[5].NaamN = "Programmaties";
            Form1.EditVars[6].NaamN = "Tempsferen";
            Form1.EditVars[7].NaamN = "Touch";
            Form1.EditVars[8].NaamN = "Benaming sferen";
            Form1.EditVars[9].NaamN = "Benaming programmaties";
            Form1.EditVars[10].NaamN = "Benaming tempsferen";
            Form1.EditVars[11].NaamN = "Groepen";
            Form1.EditVars[23].NaamN = "Benaming Knoppen";
            Form1.EditVars[24].NaamN = "Digitale Knoppen";
            Form1.EditVars[25].NaamN = "Temperatuur";
            Form1.EditVars[26].NaamN = "Benaming maxtempsferen";
            Form1.EditVars[27].NaamN = "Max Tempsferen";

            Form1.EditVars[0].NaamF = "Configuration";
            Form1.EditVars[1].NaamF = "Sorties";
            Form1.EditVars[3].NaamF = "Boutons / MOD";
            Form1.EditVars[4].NaamF = "Contextes";
            Form1.EditVars[5].NaamF = "Programmations";
            Form1.EditVars[6].NaamF = "Contextes temp";
            Form1.EditVars[7].NaamF = "Touch";
            Form1.EditVars[8].NaamF = "Descr contextes";
            Form1.EditVars[9].NaamF = "Descr progr.";
            Form1.EditVars[10].NaamF = "Descr contextes temp";
            Form1.EditVars[11].NaamF = "Groupes";
            Form1.EditVars[23].NaamF = "Descr Boutons";
            Form1.EditVars[24].NaamF = "Boutons digitales";
            Form1.EditVars[25].NaamF = "Température";
            Form1.EditVars[26].NaamF = "Descr contextes temp max";
            Form1.EditVars[27].NaamF = "Contextes temp max";

            Form1.EditModVars.Clear();
            // Eighteen rows, the same count as ConfigVars and as the letters A to R used by the
            // output and MOD tables.
            for (int a = 0; a < 18; a++)
            {
                EditModVar temp = new EditModVar
                {
                    OmsUitgangen = 0,
                    Commentaar = 0,
                    ModKnoppen = 0
                };
                Form1.EditModVars.Add(temp);
            }
        }

        #region Default loads
        /// <summary>
        /// Eighteen rows, each with Adres set to the single character '*' and Type 42. A config.xml
        /// loaded later replaces the whole list.
        /// </summary>
        void LoadConfigVarsDefault()
        {
            Form1.ConfigVars.Clear();
            for (int a = 0; a < 18; a++)
            {
                ConfigVar temp = new ConfigVar
                {
                    Adres = Convert.ToChar("*"),
                    Type = 42
                };
                Form1.ConfigVars.Add(temp);
            }
        }

        /// <summary>
        /// Builds 216 rows in letter-major order, so a row's index is a*12 + b. Omschrijving is the
        /// character a+65 followed by b+1: a=0, b=0 gives "A1"; a=2, b=4 gives row 28, "C5"; a=17,
        /// b=11 gives row 215, "R12". Groep starts at 255 on every row.
        /// </summary>
        void LoadUitgangVarsDefault()
        {
            Form1.UitgangVars.Clear();
            for (int a = 0; a < 18; a++)
            {
                for (int b = 0; b < 12; b++)
                {
                    UitgangVar temp = new UitgangVar
                    {
                        Omschrijving = Convert.ToChar(a + 65) + Convert.ToString(b + 1),
                        Groep = 255
                    };
                    Form1.UitgangVars.Add(temp);
                }
            }
        }

        /// <summary>
        /// Same 216-row layout as UitgangVars, with index a*12 + b, and "-" in all three button
        /// texts.
        /// </summary>
        void LoadUitgangKnopVarsDefault()
        {
            Form1.UitgangKnopVars.Clear();
            for (int a = 0; a < 18; a++)
            {
                for (int b = 0; b < 12; b++)
                {
                    UitgangKnopVar temp = new UitgangKnopVar
                    {
                        Een = "-",
                        Twee = "-",
                        Drie = "-"
                    };
                    Form1.UitgangKnopVars.Add(temp);
                }
            }
        }

        /// <summary>
        /// Creates 40 rows with Adres and _4 to _8 at 42 and Uitgang and Actie at 0, then one extra
        /// row, so the list holds 41.
        /// </summary>
        void LoadDrukknopVarsDefault()
        {
            Form1.DrukknopVars.Clear();
            for (int a = 0; a < 40; a++)
            {
                DrukknopVar temp = new DrukknopVar
                {
                    Adres = 42,
                    Uitgang = 0,
                    Actie = 0,
                    _4 = 42,
                    _5 = 42,
                    _6 = 42,
                    _7 = 42,
                    _8 = 42
                };
                Form1.DrukknopVars.Add(temp);
            }
            // The 41st row, at index 40, has every field at 23. A loaded buttons.xml replaces the
            // whole list, this row included.
            DrukknopVar temp2 = new DrukknopVar
            {
                Adres = 23,
                Uitgang = 23,
                Actie = 23,
                _4 = 23,
                _5 = 23,
                _6 = 23,
                _7 = 23,
                _8 = 23
            };
            Form1.DrukknopVars.Add(temp2);
        }

        /// <summary>
        /// Sets every ModGegevens slot for a from 0 to 17 and b from 0 to 1023 to 255. The array
        /// must already exist with at least that size, because nothing here creates it.
        /// </summary>
        void LoadDrukknopModDefault()
        {
            for (int a = 0; a < 18; a++)
            {
                int b = 0;
                while (b < 1024)
                {
                    Form1.ModGegevens[a, b] = 255;
                    b++;
                }
            }
        }

        /// <summary>
        /// The 511 rows here match SferenVarsControle, which checks rows 0..510.
        /// </summary>
        void LoadSferenVarsDefault()
        {
            // Every row gets Nr 255, so SferenVarsControle skips each one and the _16 of 0 given
            // here stays as it is.
            Form1.SferenVars.Clear();
            for (int a = 0; a < 511; a++)
            {
                SferenVar temp = new SferenVar
                {
                    Nr = 255,
                    Adres = 255,
                    Uitgang = 0,
                    Actie = 0,
                    Mon = 0,
                    Moff = 0,
                    Son = 0,
                    Soff = 0,
                    Ldr = 0,
                    _10 = 255,
                    _11 = 255,
                    _12 = 255,
                    _13 = 255,
                    _14 = 255,
                    _15 = 255,
                    _16 = 0
                };
                Form1.SferenVars.Add(temp);
            }
        }

        /// <summary>
        /// The 255 rows here match ProgVarsControle, which checks rows 0..254. Both
        /// hour fields start at 25.
        /// </summary>
        void LoadProgVarsDefault()
        {
            Form1.ProgVars.Clear();
            // All 255 rows start with Nr 255, so ProgVarsControle leaves every one unchanged until
            // prog.xml supplies used rows.
            for (int a = 0; a < 255; a++)
            {
                ProgVar temp = new ProgVar
                {
                    Nr = 255,
                    Adres_S = 255,
                    Uitgang_S = 0,
                    Actie_S = 0,
                    H_S = 25,
                    M_S = 0,
                    Lm_S = 0,
                    Lp_S = 0,
                    Tot = 0,
                    Day = 0,
                    Mo = 0,
                    Year = 0,

                    Adres_P = 255,
                    Uitgang_P = 0,
                    Actie_P = 0,
                    H_P = 25,
                    M_P = 0,
                    Lm_P = 0,
                    Lp_P = 0,
                    DW = 0,
                    On = 0,

                    _22 = 255,
                    _23 = 255,
                    _24 = 255,
                    _25 = 255,
                    _26 = 255,
                    _27 = 255,
                    _28 = 255,
                    _29 = 255,
                    _30 = 255,
                    _31 = 255,
                    _32 = 0
                };
                Form1.ProgVars.Add(temp);
            }
        }

        /// <summary>
        /// The 40 rows here match TempsferenVarsControle.
        /// </summary>
        void LoadTempsferenVarsDefault()
        {
            // Nr 255 on all 40 rows means TempsferenVarsControle skips each of them.
            Form1.TempsferenVars.Clear();
            for (int a = 0; a < 40; a++)
            {
                TempsferenVar temp = new TempsferenVar
                {
                    Nr = 255,
                    Adres = 255,
                    Uitgang = 0,
                    Actie = 0,
                    Min = 0,
                    _6 = 0
                };
                Form1.TempsferenVars.Add(temp);
            }
        }

        /// <summary>
        /// 100 rows named "-". A loaded descriptionsferen.xml replaces the whole list, so the row
        /// count afterwards is whatever that file holds.
        /// </summary>
        void LoadDescrSferenVarsDefault()
        {
            Form1.DescriptionSferenVars.Clear();
            for (int a = 0; a < 100; a++)
            {
                DescriptionSferenVar temp = new DescriptionSferenVar
                {
                    Name = "-"
                };
                Form1.DescriptionSferenVars.Add(temp);
            }
        }

        /// <summary>
        /// 40 rows, the same count as the TempsferenVars starting rows.
        /// </summary>
        void LoadDescrTempsferenVarsDefault()
        {
            Form1.DescriptionTempsferenVars.Clear();
            for (int a = 0; a < 40; a++)
            {
                DescriptionTempsferenVar temp = new DescriptionTempsferenVar
                {
                    Name = "-"
                };
                Form1.DescriptionTempsferenVars.Add(temp);
            }
        }

        /// <summary>
        /// 100 rows, fewer than the 255 starting rows of ProgVars.
        /// </summary>
        void LoadDescrProgVarsDefault()
        {
            Form1.DescriptionProgVars.Clear();
            for (int a = 0; a < 100; a++)
            {
                DescriptionProgVar temp = new DescriptionProgVar
                {
                    Name = "-"
                };
                Form1.DescriptionProgVars.Add(temp);
            }
        }

        /// <summary>
        /// 96 rows, the same count as the MaxTempsferenVars starting rows.
        /// </summary>
        void LoadDescrMaxTempsferenVarsDefault()
        {
            Form1.DescriptionMaxTempsferenVars.Clear();
            for (int a = 0; a < 96; a++)
            {
                DescriptionMaxTempsferenVar temp = new DescriptionMaxTempsferenVar
                {
                    Name = "-"
                };
                Form1.DescriptionMaxTempsferenVars.Add(temp);
            }
        }

        /// <summary>
        /// 20 rows, each with Max and the eighteen letter fields A to R set to "-".
        /// </summary>
        void LoadButtonNamesVarsDefault()
        {
            Form1.NameButtonVars.Clear();
            for (int a = 0; a < 20; a++)
            {
                NameButton temp = new NameButton
                {
                    Max = "-",
                    A = "-",
                    B = "-",
                    C = "-",
                    D = "-",
                    E = "-",
                    F = "-",
                    G = "-",
                    H = "-",
                    I = "-",
                    J = "-",
                    K = "-",
                    L = "-",
                    M = "-",
                    N = "-",
                    O = "-",
                    P = "-",
                    Q = "-",
                    R = "-"
                };
                Form1.NameButtonVars.Add(temp);
            }
        }

        /// <summary>
        /// 128 rows, each with every text field "-", Adres 255, Uitgang and Actie 0, and Type 99.
        /// </summary>
        void LoadTouchVarsDefault()
        {
            Form1.TouchVars.Clear();
            for (int a = 0; a < 128; a++)
            {
                TouchVar temp = new TouchVar
                {
                    MenuGroep = "-",
                    MenuItem = "-",
                    MenuIcon = "-",
                    Adres = 255,
                    Uitgang = 0,
                    Actie = 0,
                    Text = "-",
                    ItemIcon = "-",
                    Type = 99,
                };
                Form1.TouchVars.Add(temp);
            }
        }

        /// <summary>
        /// Builds a single TSVar row. Its colour fields are strings of three comma-separated
        /// numbers, each written with three digits from 000 to 255, such as "255,128,064". Its
        /// fill, position, bold, size and visible fields are small numbers written here in hex, so
        /// 0x0a is 10.
        /// </summary>
        void LoadTSVarsDefault()
        {
            Form1.TSVars.Clear();
            TSVar temp = new TSVar
            {
                ButBackColor = "255,255,255",
                ButBackColorTo = "192,192,192",
                ButBackFillType = 0x08,
                ButBorderColor = "000,000,000",
                ButBackColorDown = "255,128,064",
                ButForeColor = "000,000,000",
                ButForeColorOver = "255,000,000",
                ButPicPosition = 0x05,
                ButTextPosition = 0x04,
                ButTextBold = 0x01,
                ButTextSize = 0x0a,
                ButVisible = 0x00,
                FormBackColor = "192,192,192",
                BarBackColor = "192,192,192",
                BarBackColorTo = "255,255,255",
                BarBackFillType = 0x07,
                BarItemBackColor = "192,192,192",
                BarItemBackColorTo = "255,255,255",
                BarItemBackFillType = 0x05,
                BarItemBackColorSelect = "128,128,128",
                BarItemBorderColorSelect = "255,255,255",
                BarItemBorderTypeSelect = 0x02,
                BarBorderColor = "255,255,255",
                BarListBackColor = "255,128,064",
                BarListBackColorTo = "255,255,255",
                BarListBackFillType = 0x06,
                BarListBackColorSelect = "068,068,068",
                BarListBackColorSelectTo = "255,255,255"
            };
            Form1.TSVars.Add(temp);
        }

        /// <summary>
        /// 64 rows, each with Code 255, Adres 42, and Uitgang and Actie 0.
        /// </summary>
        void LoadZallanixVarsDefault()
        {
            Form1.ZallanixVars.Clear();
            for (int a = 0; a < 64; a++)
            {
                ZallanixVar temp = new ZallanixVar
                {
                    Code = 255,
                    Adres = 42,
                    Uitgang = 0,
                    Actie = 0
                };
                Form1.ZallanixVars.Add(temp);
            }
        }

        /// <summary>
        /// 19 rows named "-"; LoadArtSoundVars pads a file of exactly 11 names up to this same
        /// count.
        /// </summary>
        void LoadArtSoundVarsDefault()
        {
            Form1.ArtSoundVars.Clear();
            for (int a = 0; a < 19; a++)
            {
                ArtSoundVar temp = new ArtSoundVar
                {
                    Name = "-"
                };
                Form1.ArtSoundVars.Add(temp);
            }
        }

        /// <summary>
        /// 256 rows. Each has an ID of sixteen F characters; Adres1, Adres2, _41 to _81 and _42 to
        /// _82 at 42; both output and action pairs at 0; and Name "-".
        /// </summary>
        void LoadDallasButtonVarsDefault()
        {
            Form1.DallasButtonVars.Clear();
            for (int a = 0; a < 256; a++)
            {
                DallasButtonVar temp = new DallasButtonVar
                {
                    ID = "FFFFFFFFFFFFFFFF",
                    Adres1 = 42,
                    Uitgang1 = 0,
                    Actie1 = 0,
                    _41 = 42,
                    _51 = 42,
                    _61 = 42,
                    _71 = 42,
                    _81 = 42,
                    Adres2 = 42,
                    Uitgang2 = 0,
                    Actie2 = 0,
                    _42 = 42,
                    _52 = 42,
                    _62 = 42,
                    _72 = 42,
                    _82 = 42,
                    Name = "-"
                };
                Form1.DallasButtonVars.Add(temp);
            }
        }

        /// <summary>
        /// 24 rows with all eight ID bytes and Ch at 255.
        /// </summary>
        void LoadTempIDVarsDefault()
        {
            Form1.TempIDVars.Clear();
            for (int a = 0; a < 24; a++)
            {
                TempIDVar temp = new TempIDVar
                {
                    ID1 = 255,
                    ID2 = 255,
                    ID3 = 255,
                    ID4 = 255,
                    ID5 = 255,
                    ID6 = 255,
                    ID7 = 255,
                    ID8 = 255,
                    Ch = 255
                };
                Form1.TempIDVars.Add(temp);
            }
        }

        /// <summary>
        /// Same 24 rows and values as TempIDVars, in a separate list.
        /// </summary>
        void LoadTempLedIDVarsDefault()
        {
            Form1.TempLedIDVars.Clear();
            for (int a = 0; a < 24; a++)
            {
                TempLedIDVar temp = new TempLedIDVar
                {
                    ID1 = 255,
                    ID2 = 255,
                    ID3 = 255,
                    ID4 = 255,
                    ID5 = 255,
                    ID6 = 255,
                    ID7 = 255,
                    ID8 = 255,
                    Ch = 255
                };
                Form1.TempLedIDVars.Add(temp);
            }

        }

        /// <summary>
        /// 24 rows, each with Pomp 0 and Afw 30.
        /// </summary>
        void LoadTempDivVarsDefault()
        {
            Form1.TempDivVars.Clear();
            for (int a = 0; a < 24; a++)
            {
                TempDivVar temp = new TempDivVar
                {
                    Pomp = 0,
                    Afw = 30
                };
                Form1.TempDivVars.Add(temp);
            }
        }

        /// <summary>
        /// Builds 32 rows. Indexes 0 to 26 have Adres 255 and Uitgang 0, index 27 has both at 5,
        /// and indexes 28 to 31 go back to 255 and 0.
        /// </summary>
        void LoadTempKlepVarsDefault()
        {
            Form1.TempKlepVars.Clear();
            for (int a = 0; a < 27; a++)
            {
                TempKlepVar temp = new TempKlepVar
                {
                    Adres = 255,
                    Uitgang = 0,
                };
                Form1.TempKlepVars.Add(temp);
            }
            TempKlepVar temp2 = new TempKlepVar
            {
                Adres = 5,
                Uitgang = 5,
            };
            Form1.TempKlepVars.Add(temp2);

            for (int a = 0; a < 4; a++)
            {
                TempKlepVar temp3 = new TempKlepVar
                {
                    Adres = 255,
                    Uitgang = 0,
                };
                Form1.TempKlepVars.Add(temp3);
            }
        }

        void LoadTempPeriodesVarsDefault()
        {
            Form1.TempPeriodesVars.Clear();
            // 168 rows that all hold the same six hour/minute pairs, in rising order: 8:00, 9:00,
            // 12:00, 13:00, 18:00 and 22:00.
            for (int a = 0; a < 168; a++)
            {
                TempPeriodesVar temp = new TempPeriodesVar
                {
                    P1h = 8,
                    P1m = 0,
                    P2h = 9,
                    P2m = 0,
                    P3h = 12,
                    P3m = 0,
                    P4h = 13,
                    P4m = 0,
                    P5h = 18,
                    P5m = 0,
                    P6h = 22,
                    P6m = 0
                };
                Form1.TempPeriodesVars.Add(temp);
            }
        }

        void LoadTempTempVarsDefault()
        {
            Form1.TempTempVars.Clear();
            // 168 rows, the same count as TempPeriodesVars, with T1 to T6 all at 100.
            for (int a = 0; a < 168; a++)
            {
                TempTempVar temp = new TempTempVar
                {
                    T1 = 100,
                    T2 = 100,
                    T3 = 100,
                    T4 = 100,
                    T5 = 100,
                    T6 = 100
                };
                Form1.TempTempVars.Add(temp);
            }
        }

        void LoadTempOmsVarsDefault()
        {
            Form1.TempOmsVars.Clear();
            // 24 rows, the same count as TempIDVars, each with Name "-" and Group 255.
            for (int a = 0; a < 24; a++)
            {
                TempOmsVar temp = new TempOmsVar
                {
                    Name = "-",
                    Group = 255
                };
                Form1.TempOmsVars.Add(temp);
            }

        }

        /// <summary>
        /// The 96 rows here match MaxTempsferenVarsControle.
        /// </summary>
        void LoadMaxTempsferenVarsDefault()
        {
            Form1.MaxTempsferenVars.Clear();
            // Nr and Ruimte are 255 on all 96 rows, so MaxTempsferenVarsControle skips each one.
            for (int a = 0; a < 96; a++)
            {
                MaxTempsferenVar temp = new MaxTempsferenVar
                {
                    Nr = 255,
                    Ruimte = 255,
                    Actie = 0,
                    Min = 0,
                    _5 = 0,
                    _6 = 0,
                    _7 = 0,
                    _8 = 0
                };
                Form1.MaxTempsferenVars.Add(temp);
            }
        }
        #endregion

        #region Loads
        /// <summary>
        /// Does the same parse as LoadGroepTypeVarsDefault, but from the project folder and inside
        /// a try. A missing file keeps the working-directory rows and records " groupetype.xml".
        /// </summary>
        void LoadGroepTypeVars()
        {
            try
            {
                // Loaded before Clear, so a missing file leaves the list untouched. A missing
                // folder raises DirectoryNotFoundException, which is not a FileNotFoundException,
                // so it reaches the general catch and shows the corrupt warning rather than being
                // listed in retour.
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "groupetype.xml");
                Form1.GroepTypeVars.Clear();
                // Read after Clear. A file with no version attribute leaves the list empty and
                // shows the warning; a version other than "1.0" leaves it empty without any
                // message.
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("line"))
                    {
                        GroepTypeVar temp = new GroepTypeVar
                        {
                            Groep = Convert.ToString(node.Descendants("groupe").First().Value)
                        };
                        // Rows are added one by one, so a failure partway through keeps the lines
                        // read before the bad one.
                        Form1.GroepTypeVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // Appends a leading space and the name; files that were found leave no trace in
                // retour.
                retour += " groupetype.xml";
            }
            catch
            {
                // Only taal values 1 and 2 produce a box. Both boxes use the same title, an OK
                // button and a warning icon.
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'groupetype.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'groupetype.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds one row per module element. Its adres text must be exactly one character for
        /// Convert.ToChar, and its type must be a whole number from 0 to 255. Otherwise the warning
        /// shows, and only the modules before the bad one stay in the list.
        /// </summary>
        void LoadConfigVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "config.xml");
                Form1.ConfigVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("module"))
                    {
                        ConfigVar temp = new ConfigVar
                        {
                            Adres = Convert.ToChar(node.Descendants("adres").First().Value),
                            Type = Convert.ToByte(node.Descendants("type").First().Value)
                        };
                        Form1.ConfigVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // The project's config.xml was not found, so the 18 starting rows built by
                // LoadConfigVarsDefault remain in ConfigVars.
                retour += " config.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'config.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'config.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds one row per output element, keeping description as text; groupe must fit a byte.
        /// Rows take the file's order as is, and nothing here checks them against the 216-row
        /// letter layout of the starting rows.
        /// </summary>
        void LoadUitgangVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "outputnames.xml");
                Form1.UitgangVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("output"))
                    {
                        UitgangVar temp = new UitgangVar
                        {
                            Omschrijving = Convert.ToString(node.Descendants("description").First().Value),
                            Groep = Convert.ToByte(node.Descendants("groupe").First().Value)
                        };
                        Form1.UitgangVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " outputnames.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'outputnames.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'outputnames.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies button1, button2 and button3 of each output element into Een, Twee and Drie as
        /// plain text. An output missing any of the three makes First() throw, which shows the
        /// warning.
        /// </summary>
        void LoadUitgangKnopVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "outputbuttonnames.xml");
                Form1.UitgangKnopVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("output"))
                    {
                        UitgangKnopVar temp = new UitgangKnopVar
                        {
                            Een = Convert.ToString(node.Descendants("button1").First().Value),
                            Twee = Convert.ToString(node.Descendants("button2").First().Value),
                            Drie = Convert.ToString(node.Descendants("button3").First().Value)
                        };
                        Form1.UitgangKnopVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " outputbuttonnames.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'outputbuttonnames.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'outputbuttonnames.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// All eight children of each button element must be whole numbers from 0 to 255. A value
        /// such as 256 or -1 makes Convert.ToByte throw and stops the load at that button. The list
        /// then holds exactly the file's buttons, so the 41-row starting shape stays only if the
        /// file has it.
        /// </summary>
        void LoadDrukknopVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "buttons.xml");
                Form1.DrukknopVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("button"))
                    {
                        DrukknopVar temp = new DrukknopVar
                        {
                            Adres = Convert.ToByte(node.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(node.Descendants("output").First().Value),
                            Actie = Convert.ToByte(node.Descendants("action").First().Value),
                            _4 = Convert.ToByte(node.Descendants("_4").First().Value),
                            _5 = Convert.ToByte(node.Descendants("_5").First().Value),
                            _6 = Convert.ToByte(node.Descendants("_6").First().Value),
                            _7 = Convert.ToByte(node.Descendants("_7").First().Value),
                            _8 = Convert.ToByte(node.Descendants("_8").First().Value)
                        };
                        Form1.DrukknopVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " buttons.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'buttons.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'buttons.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// For each letter A to R, reads &lt;Path&gt;\&lt;letter&gt;.MOD when it exists, one byte
        /// value per line, into ModGegevens[a, 0], [a, 1], and so on. It then stores the line count
        /// b in slots 1022 and 1023 as b / 255 and b % 255; for 600 lines, slot 1022 gets 2 and
        /// slot 1023 gets 90. A letter with no file keeps all its earlier slots.
        /// </summary>
        void LoadDrukknopMod()
        {
            StreamReader sr = null;
            string test = "";
            for (int a = 0; a < 18; a++)
            {
                // Maps a from 0 to 17 onto the strings "A" to "R", the same letters
                // LoadUitgangVarsDefault builds with a + 65.
                if (a == 0) test = "A";
                if (a == 1) test = "B";
                if (a == 2) test = "C";
                if (a == 3) test = "D";
                if (a == 4) test = "E";
                if (a == 5) test = "F";
                if (a == 6) test = "G";
                if (a == 7) test = "H";
                if (a == 8) test = "I";
                if (a == 9) test = "J";
                if (a == 10) test = "K";
                if (a == 11) test = "L";
                if (a == 12) test = "M";
                if (a == 13) test = "N";
                if (a == 14) test = "O";
                if (a == 15) test = "P";
                if (a == 16) test = "Q";
                if (a == 17) test = "R";
                // File.Exists returns false, rather than throwing, for a missing file or folder,
                // so such letters are simply skipped.
                if (File.Exists(Form1.SettingsVars[0].Path + @"\" + test + ".MOD"))
                {
                    // b counts lines from 0 for each file and doubles as the next slot index.
                    int b = 0;
                    sr = new StreamReader(Form1.SettingsVars[0].Path + @"\" + test + ".MOD");
                    // An empty .MOD file reads nothing, so b stays 0 and both count slots become
                    // 0, while slots 0 to 1021 keep their earlier values.
                    while (!sr.EndOfStream)
                    {
                        // Each line must be a whole number from 0 to 255. An empty line or a
                        // larger value throws here, outside any try, and ends Load. A file longer
                        // than 1022 lines writes into slots 1022 and 1023 before the count
                        // replaces them.
                        Form1.ModGegevens[a, b] = Convert.ToByte(sr.ReadLine());
                        b++;
                    }
                    sr.Close();
                    // The divisor is 255, so 255 lines give 1 in slot 1022 and 0 in slot 1023, and
                    // 254 lines give 0 and 254. Convert.ToByte throws once b / 255 passes 255.
                    Form1.ModGegevens[a, 1022] = Convert.ToByte(b / 255);
                    Form1.ModGegevens[a, 1023] = Convert.ToByte(b % 255);
                }
            }
        }

        /// <summary>
        /// Each sfeer element must hold all sixteen children, from nr through _16, as numbers from
        /// 0 to 255. The first missing or out-of-range child shows the warning and keeps the scenes
        /// read before it.
        /// </summary>
        void LoadSferenVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "sferen.xml");
                Form1.SferenVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("sfeer"))
                    {
                        SferenVar temp = new SferenVar
                        {
                            Nr = Convert.ToByte(node.Descendants("nr").First().Value),
                            Adres = Convert.ToByte(node.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(node.Descendants("output").First().Value),
                            Actie = Convert.ToByte(node.Descendants("action").First().Value),
                            Mon = Convert.ToByte(node.Descendants("mon").First().Value),
                            Moff = Convert.ToByte(node.Descendants("moff").First().Value),
                            Son = Convert.ToByte(node.Descendants("son").First().Value),
                            Soff = Convert.ToByte(node.Descendants("soff").First().Value),
                            Ldr = Convert.ToByte(node.Descendants("ldr").First().Value),
                            _10 = Convert.ToByte(node.Descendants("_10").First().Value),
                            _11 = Convert.ToByte(node.Descendants("_11").First().Value),
                            _12 = Convert.ToByte(node.Descendants("_12").First().Value),
                            _13 = Convert.ToByte(node.Descendants("_13").First().Value),
                            _14 = Convert.ToByte(node.Descendants("_14").First().Value),
                            _15 = Convert.ToByte(node.Descendants("_15").First().Value),
                            _16 = Convert.ToByte(node.Descendants("_16").First().Value)
                        };
                        Form1.SferenVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " sferen.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'sferen.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'sferen.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // Runs even when the file was missing or corrupt. It checks at most the first 511
            // rows that SferenVars holds.
            SferenVarsControle();
        }

        /// <summary>
        /// Each prog element must carry all 32 byte children: nr, the group with suffix _s, tot,
        /// day, mo and year, the group with suffix _p, dw, on, and _22 to _32. Element names are
        /// matched exactly, so "H_S" in a file does not match "h_s".
        /// </summary>
        void LoadProgVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "prog.xml");
                Form1.ProgVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("prog"))
                    {
                        ProgVar temp = new ProgVar
                        {
                            Nr = Convert.ToByte(node.Descendants("nr").First().Value),
                            Adres_S = Convert.ToByte(node.Descendants("adres_s").First().Value),
                            Uitgang_S = Convert.ToByte(node.Descendants("output_s").First().Value),
                            Actie_S = Convert.ToByte(node.Descendants("action_s").First().Value),
                            H_S = Convert.ToByte(node.Descendants("h_s").First().Value),
                            M_S = Convert.ToByte(node.Descendants("m_s").First().Value),
                            Lm_S = Convert.ToByte(node.Descendants("lm_s").First().Value),
                            Lp_S = Convert.ToByte(node.Descendants("lp_s").First().Value),
                            Tot = Convert.ToByte(node.Descendants("tot").First().Value),
                            Day = Convert.ToByte(node.Descendants("day").First().Value),
                            Mo = Convert.ToByte(node.Descendants("mo").First().Value),
                            Year = Convert.ToByte(node.Descendants("year").First().Value),
                            Adres_P = Convert.ToByte(node.Descendants("adres_p").First().Value),
                            Uitgang_P = Convert.ToByte(node.Descendants("output_p").First().Value),
                            Actie_P = Convert.ToByte(node.Descendants("action_p").First().Value),
                            H_P = Convert.ToByte(node.Descendants("h_p").First().Value),
                            M_P = Convert.ToByte(node.Descendants("m_p").First().Value),
                            Lm_P = Convert.ToByte(node.Descendants("lm_p").First().Value),
                            Lp_P = Convert.ToByte(node.Descendants("lp_p").First().Value),
                            DW = Convert.ToByte(node.Descendants("dw").First().Value),
                            On = Convert.ToByte(node.Descendants("on").First().Value),
                            _22 = Convert.ToByte(node.Descendants("_22").First().Value),
                            _23 = Convert.ToByte(node.Descendants("_23").First().Value),
                            _24 = Convert.ToByte(node.Descendants("_24").First().Value),
                            _25 = Convert.ToByte(node.Descendants("_25").First().Value),
                            _26 = Convert.ToByte(node.Descendants("_26").First().Value),
                            _27 = Convert.ToByte(node.Descendants("_27").First().Value),
                            _28 = Convert.ToByte(node.Descendants("_28").First().Value),
                            _29 = Convert.ToByte(node.Descendants("_29").First().Value),
                            _30 = Convert.ToByte(node.Descendants("_30").First().Value),
                            _31 = Convert.ToByte(node.Descendants("_31").First().Value),
                            _32 = Convert.ToByte(node.Descendants("_32").First().Value)
                        };
                        Form1.ProgVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " prog.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'prog.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'prog.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // Checks at most the first 255 rows that ProgVars holds.
            ProgVarsControle();
        }

        /// <summary>
        /// Six byte children per tempsfeer element. As with the scene and program tables, the check
        /// below runs on whatever rows the list holds after this try, whether the parse finished,
        /// failed or never started.
        /// </summary>
        void LoadTempsferenVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "tempsferen.xml");
                Form1.TempsferenVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("tempsfeer"))
                    {
                        TempsferenVar temp = new TempsferenVar
                        {
                            Nr = Convert.ToByte(node.Descendants("nr").First().Value),
                            Adres = Convert.ToByte(node.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(node.Descendants("output").First().Value),
                            Actie = Convert.ToByte(node.Descendants("action").First().Value),
                            Min = Convert.ToByte(node.Descendants("min").First().Value),
                            _6 = Convert.ToByte(node.Descendants("_6").First().Value)
                        };
                        Form1.TempsferenVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " tempsferen.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'tempsferen.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'tempsferen.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // Checks at most the first 40 rows that TempsferenVars holds.
            TempsferenVarsControle();
        }

        /// <summary>
        /// Takes the first name under each nr element as text, with no conversion, so any text is
        /// accepted and only an nr without a name fails. Descendants searches all depths, so an nr
        /// nested inside another nr becomes a row of its own.
        /// </summary>
        void LoadDescrSferenVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "descriptionsferen.xml");
                Form1.DescriptionSferenVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("nr"))
                    {
                        DescriptionSferenVar temp = new DescriptionSferenVar
                        {
                            Name = node.Descendants("name").First().Value
                        };
                        Form1.DescriptionSferenVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " descriptionsferen.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'descriptionsferen.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'descriptionsferen.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same nr/name layout as descriptionsferen.xml. The resulting count comes from the file,
        /// not from the 40 starting rows.
        /// </summary>
        void LoadDescrTempsferenVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "descriptiontempsferen.xml");
                Form1.DescriptionTempsferenVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("nr"))
                    {
                        DescriptionTempsferenVar temp = new DescriptionTempsferenVar
                        {
                            Name = node.Descendants("name").First().Value
                        };
                        Form1.DescriptionTempsferenVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " descriptiontempsferen.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'descriptiontempsferen.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'descriptiontempsferen.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same nr/name layout again, read from descriptionprog.xml into DescriptionProgVars.
        /// </summary>
        void LoadDescrProgVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "descriptionprog.xml");
                Form1.DescriptionProgVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("nr"))
                    {
                        DescriptionProgVar temp = new DescriptionProgVar
                        {
                            Name = node.Descendants("name").First().Value
                        };
                        Form1.DescriptionProgVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " descriptionprog.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'descriptionprog.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'descriptionprog.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same nr/name layout, read from descriptionmaxtempsferen.xml; the file may hold more or
        /// fewer than the 96 starting rows.
        /// </summary>
        void LoadDescrMaxTempsferenVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "descriptionmaxtempsferen.xml");
                Form1.DescriptionMaxTempsferenVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("nr"))
                    {
                        DescriptionMaxTempsferenVar temp = new DescriptionMaxTempsferenVar
                        {
                            Name = node.Descendants("name").First().Value
                        };
                        Form1.DescriptionMaxTempsferenVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " descriptionmaxtempsferen.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'descriptionmaxtempsferen.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'descriptionmaxtempsferen.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Each button element needs a max child and one child per lower-case letter a to r. They
        /// are read as plain text into Max and A to R, so no value can fail conversion, only a
        /// missing child.
        /// </summary>
        void LoadButtonNamesVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "descriptionbutton.xml");
                Form1.NameButtonVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("button"))
                    {
                        NameButton temp = new NameButton
                        {
                            Max = node.Descendants("max").First().Value,
                            A = node.Descendants("a").First().Value,
                            B = node.Descendants("b").First().Value,
                            C = node.Descendants("c").First().Value,
                            D = node.Descendants("d").First().Value,
                            E = node.Descendants("e").First().Value,
                            F = node.Descendants("f").First().Value,
                            G = node.Descendants("g").First().Value,
                            H = node.Descendants("h").First().Value,
                            I = node.Descendants("i").First().Value,
                            J = node.Descendants("j").First().Value,
                            K = node.Descendants("k").First().Value,
                            L = node.Descendants("l").First().Value,
                            M = node.Descendants("m").First().Value,
                            N = node.Descendants("n").First().Value,
                            O = node.Descendants("o").First().Value,
                            P = node.Descendants("p").First().Value,
                            Q = node.Descendants("q").First().Value,
                            R = node.Descendants("r").First().Value
                        };
                        Form1.NameButtonVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " descriptionbutton.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'descriptionbutton.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'descriptionbutton.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// adres, output and action must fit a byte, while type is read as Int16. So a value of 300
        /// loads for type but makes the warning appear when it is in adres. The five text children
        /// are copied as they are.
        /// </summary>
        void LoadTouchVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "touchitems.xml");
                Form1.TouchVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("item"))
                    {
                        TouchVar temp = new TouchVar
                        {
                            MenuGroep = node.Descendants("menugroep").First().Value,
                            MenuItem = node.Descendants("menuitem").First().Value,
                            MenuIcon = node.Descendants("menuicon").First().Value,
                            Adres = Convert.ToByte(node.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(node.Descendants("output").First().Value),
                            Actie = Convert.ToByte(node.Descendants("action").First().Value),
                            Text = node.Descendants("text").First().Value,
                            ItemIcon = node.Descendants("itemicon").First().Value,
                            Type = Convert.ToInt16(node.Descendants("type").First().Value)
                           };
                        Form1.TouchVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " touchitems.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'touchitems.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'touchitems.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Every config element becomes one row, although the starting table has only one. Colour
        /// strings are copied as text without checking their format. The eight numeric children go
        /// through Convert.ToInt16 and must be written in decimal, "10" and not "0x0a".
        /// </summary>
        void LoadTSVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "touchconfig.xml");
                Form1.TSVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("config"))
                    {
                        TSVar temp = new TSVar
                        {
                            ButBackColor = node.Descendants("butbackcolor").First().Value,
                            ButBackColorTo = node.Descendants("butbackcolorto").First().Value,
                            ButBackFillType = Convert.ToInt16(node.Descendants("butbackfilltype").First().Value),
                            ButBorderColor = node.Descendants("butbordercolor").First().Value,
                            ButBackColorDown = node.Descendants("butbackcolordown").First().Value,
                            ButForeColor = node.Descendants("butforecolor").First().Value,
                            ButForeColorOver = node.Descendants("butforecolorover").First().Value,
                            ButPicPosition = Convert.ToInt16(node.Descendants("butpicposition").First().Value),
                            ButTextPosition = Convert.ToInt16(node.Descendants("buttextposition").First().Value),
                            ButTextBold = Convert.ToInt16(node.Descendants("buttextbold").First().Value),
                            ButTextSize = Convert.ToInt16(node.Descendants("buttextsize").First().Value),
                            ButVisible = Convert.ToInt16(node.Descendants("butvisible").First().Value),
                            FormBackColor = node.Descendants("formbackcolor").First().Value,
                            BarBackColor = node.Descendants("barbackcolor").First().Value,
                            BarBackColorTo = node.Descendants("barbackcolorto").First().Value,
                            BarBackFillType = Convert.ToInt16(node.Descendants("barbackfilltype").First().Value),
                            BarItemBackColor = node.Descendants("baritembackcolor").First().Value,
                            BarItemBackColorTo = node.Descendants("baritembackcolorto").First().Value,
                            BarItemBackFillType = Convert.ToInt16(node.Descendants("baritembackfilltype").First().Value),
                            BarItemBackColorSelect = node.Descendants("baritembackcolorselect").First().Value,
                            BarItemBorderColorSelect = node.Descendants("baritembordercolorselect").First().Value,
                            BarItemBorderTypeSelect = Convert.ToInt16(node.Descendants("baritembordertypeselect").First().Value),
                            BarBorderColor = node.Descendants("barbordercolor").First().Value,
                            BarListBackColor = node.Descendants("barlistbackcolor").First().Value,
                            BarListBackColorTo = node.Descendants("barlistbackcolorto").First().Value,
                            BarListBackFillType = Convert.ToInt16(node.Descendants("barlistbackfilltype").First().Value),
                            BarListBackColorSelect = node.Descendants("barlistbackcolorselect").First().Value,
                            BarListBackColorSelectTo = node.Descendants("barlistbackcolorselectto").First().Value,
                        };
                        Form1.TSVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " touchconfig.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'touchconfig.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'touchconfig.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Four byte children per zallanix element: code, adres, output and action.
        /// </summary>
        void LoadZallanixVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "zallanix.xml");
                Form1.ZallanixVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("zallanix"))
                    {
                        ZallanixVar temp = new ZallanixVar
                        {
                            Code = Convert.ToByte(node.Descendants("code").First().Value),
                            Adres = Convert.ToByte(node.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(node.Descendants("output").First().Value),
                            Actie = Convert.ToByte(node.Descendants("action").First().Value)
                        };
                        Form1.ZallanixVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " zallanix.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'zallanix.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'zallanix.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the name texts under nr elements, then pads the list to 19 rows only when it holds
        /// exactly 11. A file with fewer than 11, or with 12 to 18, keeps its own count.
        /// </summary>
        void LoadArtSoundVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "artsound.xml");
                Form1.ArtSoundVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("nr"))
                    {
                        ArtSoundVar temp = new ArtSoundVar
                        {
                            Name = node.Descendants("name").First().Value
                        };
                        Form1.ArtSoundVars.Add(temp);
                    }
                }
                // Evaluated after the version test, inside the try. A list left empty by another
                // version therefore has count 0 and is not padded, and a parse failure skips this
                // step entirely.
                if (Form1.ArtSoundVars.Count == 11)
                {
                    // i only counts the eight pad rows; they land at indexes 11 to 18 because the
                    // list held 11.
                    for (int i = 11; i < 19; i++)
                    {
                        var artsoundvar = new ArtSoundVar();
                        artsoundvar.Name = "-";
                        Form1.ArtSoundVars.Add(artsoundvar);
                    }
                }

            }
            catch (FileNotFoundException)
            {
                retour += " artsound.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'artsound.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'artsound.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// id and name are kept as text. The sixteen other children, two sets of adres, output,
        /// action and _4x to _8x, must each fit a byte.
        /// </summary>
        void LoadDallasButtonVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "dallasbutton.xml");
                Form1.DallasButtonVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("button"))
                    {
                        DallasButtonVar temp = new DallasButtonVar
                        {
                            ID = node.Descendants("id").First().Value,
                            Adres1 = Convert.ToByte(node.Descendants("adres1").First().Value),
                            Uitgang1 = Convert.ToByte(node.Descendants("output1").First().Value),
                            Actie1 = Convert.ToByte(node.Descendants("action1").First().Value),
                            _41 = Convert.ToByte(node.Descendants("_41").First().Value),
                            _51 = Convert.ToByte(node.Descendants("_51").First().Value),
                            _61 = Convert.ToByte(node.Descendants("_61").First().Value),
                            _71 = Convert.ToByte(node.Descendants("_71").First().Value),
                            _81 = Convert.ToByte(node.Descendants("_81").First().Value),
                            Adres2 = Convert.ToByte(node.Descendants("adres2").First().Value),
                            Uitgang2 = Convert.ToByte(node.Descendants("output2").First().Value),
                            Actie2 = Convert.ToByte(node.Descendants("action2").First().Value),
                            _42 = Convert.ToByte(node.Descendants("_42").First().Value),
                            _52 = Convert.ToByte(node.Descendants("_52").First().Value),
                            _62 = Convert.ToByte(node.Descendants("_62").First().Value),
                            _72 = Convert.ToByte(node.Descendants("_72").First().Value),
                            _82 = Convert.ToByte(node.Descendants("_82").First().Value),
                            Name = node.Descendants("name").First().Value
                        };
                        Form1.DallasButtonVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " dallasbutton.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'dallasbutton.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'dallasbutton.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds one row per id element, with children id1 to id8 and ch as bytes. Those child names
        /// differ from id, so Descendants("id") does not pick them up as extra rows.
        /// </summary>
        void LoadTempIDVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "tempID.xml");
                Form1.TempIDVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("id"))
                    {
                        TempIDVar temp = new TempIDVar
                        {
                            ID1 = Convert.ToByte(node.Descendants("id1").First().Value),
                            ID2 = Convert.ToByte(node.Descendants("id2").First().Value),
                            ID3 = Convert.ToByte(node.Descendants("id3").First().Value),
                            ID4 = Convert.ToByte(node.Descendants("id4").First().Value),
                            ID5 = Convert.ToByte(node.Descendants("id5").First().Value),
                            ID6 = Convert.ToByte(node.Descendants("id6").First().Value),
                            ID7 = Convert.ToByte(node.Descendants("id7").First().Value),
                            ID8 = Convert.ToByte(node.Descendants("id8").First().Value),
                            Ch = Convert.ToByte(node.Descendants("ch").First().Value)
                        };
                        Form1.TempIDVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " tempID.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'tempID.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'tempID.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same layout as tempID.xml, read from templedID.xml into the separate TempLedIDVars list.
        /// </summary>
        void LoadTempLedIDVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "templedID.xml");
                Form1.TempLedIDVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("id"))
                    {
                        TempLedIDVar temp = new TempLedIDVar
                        {
                            ID1 = Convert.ToByte(node.Descendants("id1").First().Value),
                            ID2 = Convert.ToByte(node.Descendants("id2").First().Value),
                            ID3 = Convert.ToByte(node.Descendants("id3").First().Value),
                            ID4 = Convert.ToByte(node.Descendants("id4").First().Value),
                            ID5 = Convert.ToByte(node.Descendants("id5").First().Value),
                            ID6 = Convert.ToByte(node.Descendants("id6").First().Value),
                            ID7 = Convert.ToByte(node.Descendants("id7").First().Value),
                            ID8 = Convert.ToByte(node.Descendants("id8").First().Value),
                            Ch = Convert.ToByte(node.Descendants("ch").First().Value)
                        };
                        Form1.TempLedIDVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " templedID.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'templedID.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'templedID.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// tempdiv.xml also uses id elements, here with pomp and afw children. When the file is
        /// missing, every Afw stays at its starting value of 30.
        /// </summary>
        void LoadTempDivVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "tempdiv.xml");
                Form1.TempDivVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("id"))
                    {
                        TempDivVar temp = new TempDivVar
                        {
                            Pomp = Convert.ToByte(node.Descendants("pomp").First().Value),
                            Afw = Convert.ToByte(node.Descendants("afw").First().Value)
                        };
                        Form1.TempDivVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " tempdiv.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'tempdiv.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'tempdiv.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Unlike most loaders, this one reads its output value from a child named uitgang instead
        /// of output. The file's row count replaces the 32 starting rows.
        /// </summary>
        void LoadTempKlepVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "tempklep.xml");
                Form1.TempKlepVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("klep"))
                    {
                        TempKlepVar temp = new TempKlepVar
                        {
                            Adres = Convert.ToByte(node.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(node.Descendants("uitgang").First().Value)
                        };
                        Form1.TempKlepVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " tempklep.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'tempklep.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'tempklep.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Twelve byte children, p1h to p6m, per periodes element. Hours and minutes are checked
        /// only for fitting a byte, so 25 or 99 load as given.
        /// </summary>
        void LoadTempPeriodesVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "tempperiodes.xml");
                Form1.TempPeriodesVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("periodes"))
                    {
                        TempPeriodesVar temp = new TempPeriodesVar
                        {
                            P1h = Convert.ToByte(node.Descendants("p1h").First().Value),
                            P1m = Convert.ToByte(node.Descendants("p1m").First().Value),
                            P2h = Convert.ToByte(node.Descendants("p2h").First().Value),
                            P2m = Convert.ToByte(node.Descendants("p2m").First().Value),
                            P3h = Convert.ToByte(node.Descendants("p3h").First().Value),
                            P3m = Convert.ToByte(node.Descendants("p3m").First().Value),
                            P4h = Convert.ToByte(node.Descendants("p4h").First().Value),
                            P4m = Convert.ToByte(node.Descendants("p4m").First().Value),
                            P5h = Convert.ToByte(node.Descendants("p5h").First().Value),
                            P5m = Convert.ToByte(node.Descendants("p5m").First().Value),
                            P6h = Convert.ToByte(node.Descendants("p6h").First().Value),
                            P6m = Convert.ToByte(node.Descendants("p6m").First().Value)
                        };
                        Form1.TempPeriodesVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " tempperiodes.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'tempperiodes.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'tempperiodes.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Six byte children, t1 to t6, per temp element, each limited to 0 to 255 by the byte
        /// conversion.
        /// </summary>
        void LoadTempTempVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "temptemp.xml");
                Form1.TempTempVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("temp"))
                    {
                        TempTempVar temp = new TempTempVar
                        {
                            T1 = Convert.ToByte(node.Descendants("t1").First().Value),
                            T2 = Convert.ToByte(node.Descendants("t2").First().Value),
                            T3 = Convert.ToByte(node.Descendants("t3").First().Value),
                            T4 = Convert.ToByte(node.Descendants("t4").First().Value),
                            T5 = Convert.ToByte(node.Descendants("t5").First().Value),
                            T6 = Convert.ToByte(node.Descendants("t6").First().Value)
                        };
                        Form1.TempTempVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " temptemp.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'temptemp.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'temptemp.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Reads naam elements, each with a text name and a byte group child.
        /// </summary>
        void LoadTempOmsVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "tempoms.xml");
                Form1.TempOmsVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("naam"))
                    {
                        TempOmsVar temp = new TempOmsVar
                        {
                            Name = node.Descendants("name").First().Value,
                            Group = Convert.ToByte(node.Descendants("group").First().Value)
                        };
                        Form1.TempOmsVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " tempoms.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'tempoms.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'tempoms.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Eight byte children per maxtempsfeer element, with ruimte in the place where the scene
        /// tables have adres.
        /// </summary>
        void LoadMaxTempsferenVars()
        {
            try
            {
                XElement file = XElement.Load(Form1.SettingsVars[0].Path + @"\" + "maxtempsferen.xml");
                Form1.MaxTempsferenVars.Clear();
                string version = file.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement node in file.Descendants("maxtempsfeer"))
                    {
                        MaxTempsferenVar temp = new MaxTempsferenVar
                        {
                            Nr = Convert.ToByte(node.Descendants("nr").First().Value),
                            Ruimte = Convert.ToByte(node.Descendants("ruimte").First().Value),
                            Actie = Convert.ToByte(node.Descendants("action").First().Value),
                            Min = Convert.ToByte(node.Descendants("min").First().Value),
                            _5 = Convert.ToByte(node.Descendants("_5").First().Value),
                            _6 = Convert.ToByte(node.Descendants("_6").First().Value),
                            _7 = Convert.ToByte(node.Descendants("_7").First().Value),
                            _8 = Convert.ToByte(node.Descendants("_8").First().Value)
                        };
                        Form1.MaxTempsferenVars.Add(temp);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                retour += " maxtempsferen.xml";
            }
            catch
            {
                if (taal == 1) System.Windows.Forms.MessageBox.Show("Bestand 'maxtempsferen.xml' is corrupt !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                if (taal == 2) System.Windows.Forms.MessageBox.Show("Fichier 'maxtempsferen.xml' est corrupte !", "Max-Tool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // Checks at most the first 96 rows that MaxTempsferenVars holds.
            MaxTempsferenVarsControle();
        }
        #endregion

        /// <summary>
        /// For every used scene (Nr not 255), resets field _16 to 0. Rows with Nr 255 keep their
        /// _16 value. Checks rows 0 to 510, stopping early when the table holds fewer rows.
        /// </summary>
        public void SferenVarsControle()
        {
            // When the list is empty, the loop runs no iterations. Rows from index 511 on keep
            // their _16 whatever their Nr.
            for (int i = 0; i < 511 && i < Form1.SferenVars.Count; i++)
            {
                // Example: a row with Nr 3 and _16 7 leaves with _16 0, while a row with Nr 255
                // and _16 7 keeps 7.
                if (Form1.SferenVars[i].Nr != 255)Form1.SferenVars[i]._16 = 0;
            }
        }

        /// <summary>
        /// For every used temperature scene (Nr not 255), resets _6 to 0. Checks rows 0 to 39
        /// that exist.
        /// </summary>
        public void TempsferenVarsControle()
        {
            // A list longer than 40 rows keeps _6 unchanged on every row from index 40 on.
            for (int i = 0; i < 40 && i < Form1.TempsferenVars.Count; i++)
            {
                // Example: a row with Nr 12 and _6 9 ends with _6 0; a row with Nr 255 keeps its
                // _6.
                if (Form1.TempsferenVars[i].Nr != 255) Form1.TempsferenVars[i]._6 = 0;
            }
        }

        /// <summary>
        /// For every used row (Nr not 255), resets _8 to 0. Checks rows 0 to 95 that exist.
        /// </summary>
        public void MaxTempsferenVarsControle()
        {
            // Rows from index 96 on are never reached, whatever their Nr.
            for (int i = 0; i < 96 && i < Form1.MaxTempsferenVars.Count; i++)
            {
                // Example: a row with Nr 0 counts as used, so its _8 of 4 becomes 0; only Nr 255
                // exempts a row.
                if (Form1.MaxTempsferenVars[i].Nr != 255) Form1.MaxTempsferenVars[i]._8 = 0;
            }
        }

        /// <summary>
        /// For every used program (Nr not 255), resets _32 to 0. Checks rows 0 to 254 that exist.
        /// </summary>
        public void ProgVarsControle()
        {
            // An empty ProgVars list runs no iterations, and rows from index 255 on keep _32.
            for (int i = 0; i < 255 && i < Form1.ProgVars.Count; i++)
            {
                // Example: a program with Nr 1 and _32 200 ends with _32 0; a program with Nr 255
                // and _32 200 keeps 200.
                if (Form1.ProgVars[i].Nr != 255) Form1.ProgVars[i]._32 = 0;
            }
        }
    }
}
