/*
 * Writes the tool's in-memory configuration, held in static arrays on Form1, to a set of files in
 * the project folder given by Form1.SettingsVars[0].Path. Save is the entry point: it clears the
 * File field of the first 28 EditVars entries, then calls the per-section writers one after
 * another. Most writers build a whole XML tree in memory, with a version attribute of "1.0" on its
 * root, and save it under a fixed file name, replacing any earlier file. SaveDrukknopMod instead
 * writes one plain-text .MOD file per configured module. The writers share only the Form1 arrays
 * and the path and do not read each other's output, but an exception in one stops all the writers
 * after it. SaveGroepTypeVarsRoot, SaveConversieVars and SaveSettingsVars are not part of that
 * sequence and write to bare file names.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Xml;
using System.Xml.Linq;

namespace MaxTool
{
    /// <summary>
    /// Holds no state of its own. Every method reads Form1's static arrays by fixed index ranges,
    /// so each array must already exist and hold at least as many entries as the matching loop
    /// visits. Otherwise an IndexOutOfRangeException stops the save part way through.
    /// </summary>
    public class VarsSave
    {
        /// <summary>
        /// Runs a full project save. Each XML writer reads all its values before it calls Save. A
        /// writer that throws while reading the arrays leaves its own file untouched, but every
        /// file written earlier in the sequence has already been replaced.
        /// </summary>
        public void Save()
        {
            //filemarker nullen
            for (int i = 0; i < 28;i++ )
            {
                // Resets the File field of EditVars entries 0 to 27 before anything is written.
                // The bound is fixed at 28 and does not follow the array's length, so EditVars
                // needs at least 28 entries.
                Form1.EditVars[i].File = 0;
            }
            // The order of these calls decides which files are already replaced when a later call
            // throws. For example, a failure in SaveSferenVars leaves config.xml, outputnames.xml,
            // outputbuttonnames.xml and buttons.xml rewritten, and every later file as it was.
            SaveConfigVars();                       //direct opssembly config
            SaveUitgangVars();                      //directe uitgangen
            SaveUitgangKnopVars();                  //uitgangen drukknopen
            SaveDrukknopVars();                     //drukknopen
            SaveSferenVars();                       //sferen
            SaveProgVars();                         //progman
            SaveTempsferenVars();                   //tempsferen
            SaveDescrSferenVars();                  //Omschrijving Sferen
            SaveDescrProgVars();                    //Omschrijving Progman
            SaveDescrTempsferenVars();              //Omschrijving Tempsferen
            SaveDescrMaxTempsferenVars();           // Omschrijving maxtempsferen
            SaveTouchVars();                        //touchscreen settings
            SaveTSVars();                           //verder touchscreen settings
            SaveZallanixVars();                       //Demmelinstellingen
            SaveArtSoundVars();                     //Artsound omschrijving
            SaveGroepTypeVars();                    //Groepentypen
            SaveButtonNamesVars();                  //Knoppen omschrijving
            SaveDallasButtonVars();                 //Idbuttons
            SaveTempIDVars();                       //tempsensor ID
            SaveTempLedIDVars();                    //tempsensor ledID
            SaveTempDivVars();                      //temp overig
            SaveTempKlepVars();                       //temp klep gegevens
            SaveTempPeriodesVars();                 //temp periodes
            SaveTempTempVars();                     // temp in groepen 
            SaveTempOmsVars();                      //temp omschrijvingen
            SaveMaxTempsferenVars();                //max-temp
            // The .MOD files come last, so they are written only when every XML writer before them
            // has finished without an exception.
            SaveDrukknopMod();                      //mod-files voor drukknopmodules 
        }

        
        /// <summary>
        /// Writes 18 module records to config.xml, each with the adres and type of ConfigVars
        /// entries 0 to 17 in index order. The position of a module element in the file is its only
        /// link to its array index, because no index is stored.
        /// </summary>
        public void SaveConfigVars()
        {
            //config
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("config.xml");
            // Every XML writer in this class sets the same version attribute of "1.0" on its root.
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 18; i++)
            {
                XElement element = new XElement("module");
                // Each value is stored as the text Convert.ToString gives for it, so the file
                // carries no type information, only text.
                XElement outputElementSave = new XElement("adres") { Value = Convert.ToString(Form1.ConfigVars[i].Adres) };
                XElement groupeElementSave = new XElement("type") { Value = Convert.ToString(Form1.ConfigVars[i].Type) };
                element.Add(outputElementSave);
                element.Add(groupeElementSave);

                // Records are appended in loop order, so module i is always the (i + 1)th module
                // element under the root.
                RootElementSave.Add(element);
            }
            // The folder and file name are joined with a literal backslash, so Path is expected to
            // have no trailing separator. XElement.Save replaces an existing config.xml.
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\config.xml");
        }
        /// <summary>
        /// Writes the description and group of every output to outputnames.xml. There are 18
        /// modules lettered A to R with 12 outputs each, 216 UitgangVars entries in total.
        /// </summary>
        public void SaveUitgangVars()
        {
            //uitgangen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("modules");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            // j runs over the character codes 65 to 82, which Convert.ToChar turns into the
            // letters A to R for the module comment. Subtracting 65 gives the module index 0 to 17
            // used in the array arithmetic.
            for (int j = 65; j < 83; j++)
            {
                // The XComment is placed before that module's 12 output elements, so it appears
                // once per module group in the file.
                RootElementSave.Add(new XComment("module " + Convert.ToChar(j)));
                for (int i = 0; i < 12; i++)
                {
                    XElement element = new XElement("output");
                    // The flat index is module times 12 plus output. For module C (j = 67) and
                    // output 5, this gives (67 - 65) * 12 + 5 = 29. Omschrijving is assigned to
                    // Value directly, and XElement rejects a null Value with an
                    // ArgumentNullException, so every description must be at least an empty
                    // string.
                    XElement nameElementSave = new XElement("description") { Value = Form1.UitgangVars[(j - 65) * 12 + i].Omschrijving };
                    XElement groupeElementSave = new XElement("groupe") { Value = Convert.ToString(Form1.UitgangVars[(j - 65) * 12 + i].Groep) };
                    element.Add(nameElementSave);
                    element.Add(groupeElementSave);
                    RootElementSave.Add(element);
                }
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\outputnames.xml");
        }
        /// <summary>
        /// Uses the same 18 by 12 layout as SaveUitgangVars, but stores the three values Een, Twee
        /// and Drie of each UitgangKnopVars entry as button1, button2 and button3 in
        /// outputbuttonnames.xml.
        /// </summary>
        public void SaveUitgangKnopVars()
        {
            //uitgang-knoppen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("modules");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int j = 65; j < 83; j++)
            {
                RootElementSave.Add(new XComment("module " + Convert.ToChar(j)));
                for (int i = 0; i < 12; i++)
                {
                    XElement element = new XElement("output");
                    // The index arithmetic is the same as for the outputs. The last entry, module
                    // R output 11, is (82 - 65) * 12 + 11 = 215, so UitgangKnopVars needs 216
                    // entries.
                    XElement nameElementSave1 = new XElement("button1") { Value = Convert.ToString(Form1.UitgangKnopVars[(j - 65) * 12 + i].Een) };
                    XElement nameElementSave2 = new XElement("button2") { Value = Convert.ToString(Form1.UitgangKnopVars[(j - 65) * 12 + i].Twee) };
                    XElement nameElementSave3 = new XElement("button3") { Value = Convert.ToString(Form1.UitgangKnopVars[(j - 65) * 12 + i].Drie) };
                    element.Add(nameElementSave1);
                    element.Add(nameElementSave2);
                    element.Add(nameElementSave3);
                    RootElementSave.Add(element);
                }
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\outputbuttonnames.xml");
        }
        /// <summary>
        /// Writes the push-button table to buttons.xml in three sections: 20 buttons for the first
        /// function, 20 for the second, then a single entry for the time of the second function.
        /// That makes 41 button elements in all, each with adres, output, action and the fields _4
        /// to _8.
        /// </summary>
        public void SaveDrukknopVars()
        {
            //drukknoppen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output

            XElement RootElementSave = new XElement("buttons");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            // Each of the three passes of j is one section. The checks inside the loop choose the
            // comment and the number of records for the current pass.
            for (int j = 0; j < 3; j++)
            {
                if (j == 0) RootElementSave.Add(new XComment("First Function"));
                if (j == 1) RootElementSave.Add(new XComment("Second Funtion"));
                // The first two passes write 20 full records each.
                if ((j == 0)||(j==1))
                {
                    for (int i = 0; i < 20; i++)
                    {
                        XElement element = new XElement("button");
                        // j * 20 + i places the first function at indices 0 to 19 and the second
                        // at 20 to 39. For example, the fourth button of the second function is 1
                        // * 20 + 3 = 23.
                        XElement adresSave = new XElement("adres") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i].Adres) };
                        XElement uitgangSave = new XElement("output") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i].Uitgang) };
                        XElement actieSave = new XElement("action") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i].Actie) };
                        XElement _4Save = new XElement("_4") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i]._4) };
                        XElement _5Save = new XElement("_5") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i]._5) };
                        XElement _6Save = new XElement("_6") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i]._6) };
                        XElement _7Save = new XElement("_7") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i]._7) };
                        XElement _8Save = new XElement("_8") { Value = Convert.ToString(Form1.DrukknopVars[j * 20 + i]._8) };
                        element.Add(adresSave);
                        element.Add(uitgangSave);
                        element.Add(actieSave);
                        element.Add(_4Save);
                        element.Add(_5Save);
                        element.Add(_6Save);
                        element.Add(_7Save);
                        element.Add(_8Save);
                        RootElementSave.Add(element);
                    }
                }
                // On the third pass only index j * 20 = 40 is written, so DrukknopVars must hold
                // at least 41 entries. Entries from index 41 on are not saved.
                if (j == 2)
                {
                    // This section's comment is added inside the j == 2 branch, while the comments
                    // for the first two sections are added at the top of the loop.
                    RootElementSave.Add(new XComment("Time Second Function"));
                    XElement element = new XElement("button");
                    XElement adresSave = new XElement("adres") { Value = Convert.ToString(Form1.DrukknopVars[j * 20].Adres) };
                    XElement uitgangSave = new XElement("output") { Value = Convert.ToString(Form1.DrukknopVars[j * 20].Uitgang) };
                    XElement actieSave = new XElement("action") { Value = Convert.ToString(Form1.DrukknopVars[j * 20].Actie) };
                    XElement _4Save = new XElement("_4") { Value = Convert.ToString(Form1.DrukknopVars[j * 20]._4) };
                    XElement _5Save = new XElement("_5") { Value = Convert.ToString(Form1.DrukknopVars[j * 20]._5) };
                    XElement _6Save = new XElement("_6") { Value = Convert.ToString(Form1.DrukknopVars[j * 20]._6) };
                    XElement _7Save = new XElement("_7") { Value = Convert.ToString(Form1.DrukknopVars[j * 20]._7) };
                    XElement _8Save = new XElement("_8") { Value = Convert.ToString(Form1.DrukknopVars[j * 20]._8) };
                    element.Add(adresSave);
                    element.Add(uitgangSave);
                    element.Add(actieSave);
                    element.Add(_4Save);
                    element.Add(_5Save);
                    element.Add(_6Save);
                    element.Add(_7Save);
                    element.Add(_8Save);
                    RootElementSave.Add(element);
                }
            }

            // All three sections share one root and one file, so buttons.xml is replaced as a
            // whole.
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\buttons.xml");
        }
        /// <summary>
        /// Writes one text file per configured module. Each file is named after the module letter
        /// with a .MOD extension and holds the first totaal values of that module's row in
        /// ModGegevens, one decimal number per line.
        /// </summary>
        public void SaveDrukknopMod()
        {
            //drukknop-ONZ-modules
            //All modules create root element
            //create and add attributes
            //create elements
            //create values
            //name and output

            int totaal;

            //variabele voor de file extention
            string ext="";
            // Rows 0 to 17 of ModGegevens stand for modules A to R. A row whose first cell is 255
            // is skipped: it gets no file, and an existing .MOD file of that name is left as it
            // is.
            for (int i = 0; i < 18; i++)
            {
                if (Form1.ModGegevens[i, 0] != 255) // module geconfigureerd op adres
                {
                    //aanmaken streaming file
                    System.IO.StreamWriter file = null;
                    //Filenaam gaan we dynamisch bepalen op basis van de configuratie
                    if (i == 0) ext = "A";
                    // Together with the line above, this chain maps i = 0 to 17 onto the letters A
                    // to R, the same letters the XML writers build from codes 65 to 82. It covers
                    // every value of the loop, so ext is always set for the current module.
                    if (i == 1) ext = "B";
                    if (i == 2) ext = "C";
                    if (i == 3) ext = "D";
                    if (i == 4) ext = "E";
                    if (i == 5) ext = "F";
                    if (i == 6) ext = "G";
                    if (i == 7) ext = "H";
                    if (i == 8) ext = "I";
                    if (i == 9) ext = "J";
                    if (i == 10) ext = "K";
                    if (i == 11) ext = "L";
                    if (i == 12) ext = "M";
                    if (i == 13) ext = "N";
                    if (i == 14) ext = "O";
                    if (i == 15) ext = "P";
                    if (i == 16) ext = "Q";
                    if (i == 17) ext = "R";
                    // FileMode.Create truncates an existing file of the same name, so the new
                    // numbers replace the old content completely rather than overwriting only its
                    // start.
                    System.IO.FileStream fileStream = System.IO.File.Open(Form1.SettingsVars[0].Path + "\\" + ext + ".MOD", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    // Encoding.UTF8 makes the StreamWriter emit a UTF-8 byte order mark at the
                    // start of the file, ahead of the first number.
                    file = new System.IO.StreamWriter(fileStream, System.Text.Encoding.UTF8);
                    //berekening van de totale hoeveelheid bytes die in het bestand moeten
                    totaal = (Convert.ToInt16(Form1.ModGegevens[i, 1022] * 255) + Convert.ToInt16(Form1.ModGegevens[i, 1023]));
                    // totaal is taken from cells 1022 and 1023 of the row: the first is multiplied
                    // by 255 and the second added. For example, cells holding 2 and 10 give 2 *
                    // 255 + 10 = 520 lines, written from cells 0 to 519. A count of 0 gives an
                    // empty file apart from the byte order mark.
                    for (int j = 0; j < totaal; j++)
                    {
                        // Casting to int writes the value as a decimal number such as 42 rather
                        // than as a character, followed by the writer's line ending.
                        file.WriteLine((int)Form1.ModGegevens[i, j]);
                    }
                    // Close flushes the buffered text and closes the underlying FileStream, so the
                    // file is complete and released before the next module is handled.
                    file.Close();
                    file = null;
                }

            }
        }
        /// <summary>
        /// Writes 511 records from SferenVars indices 0 to 510 to sferen.xml. Each sfeer element
        /// carries nr, adres, output, action, mon, moff, son, soff, ldr and the fields _10 to _16,
        /// in the order the Add calls below give.
        /// </summary>
        public void SaveSferenVars()
        {
            //sferen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("Sferen");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            // The loop stops at 510, so SferenVars needs at least 511 entries. Any entries beyond
            // that are not saved.
            for (int i = 0; i < 511; i++)
            {
                XElement element = new XElement("sfeer");
                XElement nrElementSave = new XElement("nr") { Value = Convert.ToString(Form1.SferenVars[i].Nr) };
                XElement adresElementSave = new XElement("adres") { Value = Convert.ToString(Form1.SferenVars[i].Adres) };
                XElement uitgangElementSave = new XElement("output") { Value = Convert.ToString(Form1.SferenVars[i].Uitgang) };
                XElement actieElementSave = new XElement("action") { Value = Convert.ToString(Form1.SferenVars[i].Actie) };
                XElement msElementSave = new XElement("mon") { Value = Convert.ToString(Form1.SferenVars[i].Mon) };
                XElement mrElementSave = new XElement("moff") { Value = Convert.ToString(Form1.SferenVars[i].Moff) };
                XElement ssElementSave = new XElement("son") { Value = Convert.ToString(Form1.SferenVars[i].Son) };
                XElement srElementSave = new XElement("soff") { Value = Convert.ToString(Form1.SferenVars[i].Soff) };
                XElement rsElementSave = new XElement("ldr") { Value = Convert.ToString(Form1.SferenVars[i].Ldr) };
                XElement _10Save = new XElement("_10") { Value = Convert.ToString(Form1.SferenVars[i]._10) };
                XElement _11Save = new XElement("_11") { Value = Convert.ToString(Form1.SferenVars[i]._11) };
                XElement _12Save = new XElement("_12") { Value = Convert.ToString(Form1.SferenVars[i]._12) };
                XElement _13Save = new XElement("_13") { Value = Convert.ToString(Form1.SferenVars[i]._13) };
                XElement _14Save = new XElement("_14") { Value = Convert.ToString(Form1.SferenVars[i]._14) };
                XElement _15Save = new XElement("_15") { Value = Convert.ToString(Form1.SferenVars[i]._15) };
                XElement _16Save = new XElement("_16") { Value = Convert.ToString(Form1.SferenVars[i]._16) };
                // Child order in the file follows these Add calls, not the order in which the
                // elements were created above.
                element.Add(nrElementSave);
                element.Add(adresElementSave);
                element.Add(uitgangElementSave);
                element.Add(actieElementSave);
                element.Add(msElementSave);
                element.Add(mrElementSave);
                element.Add(ssElementSave);
                element.Add(msElementSave);
                element.Add(srElementSave);
                element.Add(rsElementSave);
                element.Add(_10Save);
                element.Add(_11Save);
                element.Add(_12Save);
                element.Add(_13Save);
                element.Add(_14Save);
                element.Add(_15Save);
                element.Add(_16Save);
                RootElementSave.Add(element);
            }


            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\sferen.xml");
        }
        /// <summary>
        /// Writes 255 records from ProgVars to prog.xml. Each record has nr; a group of fields with
        /// the _s suffix (adres, output, action, h, m, lm, lp); tot, day, mo and year; the same
        /// group with the _p suffix; then dw, on and the fields _22 to _32.
        /// </summary>
        public void SaveProgVars()
        {
            //progN.MAN
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("Prog");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            // i runs from 0 to 254, so ProgVars needs at least 255 entries.
            for (int i = 0; i < 255; i++)
            {
                XElement element = new XElement("prog");
                XElement nrElementSave = new XElement("nr") { Value = Convert.ToString(Form1.ProgVars[i].Nr) };
                XElement adres_sElementSave = new XElement("adres_s") { Value = Convert.ToString(Form1.ProgVars[i].Adres_S) };
                XElement uitgang_sElementSave = new XElement("output_s") { Value = Convert.ToString(Form1.ProgVars[i].Uitgang_S) };
                XElement actie_sElementSave = new XElement("action_s") { Value = Convert.ToString(Form1.ProgVars[i].Actie_S) };
                XElement h_sElementSave = new XElement("h_s") { Value = Convert.ToString(Form1.ProgVars[i].H_S) };
                XElement m_sElementSave = new XElement("m_s") { Value = Convert.ToString(Form1.ProgVars[i].M_S) };
                XElement lm_sElementSave = new XElement("lm_s") { Value = Convert.ToString(Form1.ProgVars[i].Lm_S) };
                XElement lp_sElementSave = new XElement("lp_s") { Value = Convert.ToString(Form1.ProgVars[i].Lp_S) };
                XElement totElementSave = new XElement("tot") { Value = Convert.ToString(Form1.ProgVars[i].Tot) };
                XElement dayElementSave = new XElement("day") { Value = Convert.ToString(Form1.ProgVars[i].Day) };
                XElement moElementSave = new XElement("mo") { Value = Convert.ToString(Form1.ProgVars[i].Mo) };
                XElement yearElementSave = new XElement("year") { Value = Convert.ToString(Form1.ProgVars[i].Year) };
                XElement adres_pElementSave = new XElement("adres_p") { Value = Convert.ToString(Form1.ProgVars[i].Adres_P) };
                XElement uitgang_pElementSave = new XElement("output_p") { Value = Convert.ToString(Form1.ProgVars[i].Uitgang_P) };
                XElement actie_pElementSave = new XElement("action_p") { Value = Convert.ToString(Form1.ProgVars[i].Actie_P) };
                XElement h_pElementSave = new XElement("h_p") { Value = Convert.ToString(Form1.ProgVars[i].H_P) };
                XElement m_pElementSave = new XElement("m_p") { Value = Convert.ToString(Form1.ProgVars[i].M_P) };
                XElement lm_pElementSave = new XElement("lm_p") { Value = Convert.ToString(Form1.ProgVars[i].Lm_P) };
                XElement lp_pElementSave = new XElement("lp_p") { Value = Convert.ToString(Form1.ProgVars[i].Lp_P) };
                XElement dwElementSave = new XElement("dw") { Value = Convert.ToString(Form1.ProgVars[i].DW) };
                XElement onElementSave = new XElement("on") { Value = Convert.ToString(Form1.ProgVars[i].On) };
                // Element names are lowercase forms of the property names, except that Uitgang and
                // Actie become output and action.
                XElement _22ElementSave = new XElement("_22") { Value = Convert.ToString(Form1.ProgVars[i]._22)  };
                XElement _23ElementSave = new XElement("_23") { Value = Convert.ToString(Form1.ProgVars[i]._23) };
                XElement _24ElementSave = new XElement("_24") { Value = Convert.ToString(Form1.ProgVars[i]._24) };
                XElement _25ElementSave = new XElement("_25") { Value = Convert.ToString(Form1.ProgVars[i]._25) };
                XElement _26ElementSave = new XElement("_26") { Value = Convert.ToString(Form1.ProgVars[i]._26) };
                XElement _27ElementSave = new XElement("_27") { Value = Convert.ToString(Form1.ProgVars[i]._27) };
                XElement _28ElementSave = new XElement("_28") { Value = Convert.ToString(Form1.ProgVars[i]._28) };
                XElement _29ElementSave = new XElement("_29") { Value = Convert.ToString(Form1.ProgVars[i]._29) };
                XElement _30ElementSave = new XElement("_30") { Value = Convert.ToString(Form1.ProgVars[i]._30) };
                XElement _31ElementSave = new XElement("_31") { Value = Convert.ToString(Form1.ProgVars[i]._31) };
                XElement _32ElementSave = new XElement("_32") { Value = Convert.ToString(Form1.ProgVars[i]._32) };
                // The children are added in the order they were created, so the s group comes
                // before tot, day, mo and year, which come before the p group.
                element.Add(nrElementSave);
                element.Add(adres_sElementSave);
                element.Add(uitgang_sElementSave);
                element.Add(actie_sElementSave);
                element.Add(h_sElementSave);
                element.Add(m_sElementSave);
                element.Add(lm_sElementSave);
                element.Add(lp_sElementSave);
                element.Add(totElementSave);
                element.Add(dayElementSave);
                element.Add(moElementSave);
                element.Add(yearElementSave);
                element.Add(adres_pElementSave);
                element.Add(uitgang_pElementSave);
                element.Add(actie_pElementSave);
                element.Add(h_pElementSave);
                element.Add(m_pElementSave);
                element.Add(lm_pElementSave);
                element.Add(lp_pElementSave);
                element.Add(dwElementSave);
                element.Add(onElementSave);
                element.Add(_22ElementSave);
                element.Add(_23ElementSave);
                element.Add(_24ElementSave);
                element.Add(_25ElementSave);
                element.Add(_26ElementSave);
                element.Add(_27ElementSave);
                element.Add(_28ElementSave);
                element.Add(_29ElementSave);
                element.Add(_30ElementSave);
                element.Add(_31ElementSave);
                element.Add(_32ElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\prog.xml");
        }
        /// <summary>
        /// Writes 40 records from TempsferenVars to tempsferen.xml, each with nr, adres, output,
        /// action, min and _6.
        /// </summary>
        public void SaveTempsferenVars()
        {
            //tempsferen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("Tempsferen");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            // TempsferenVars needs at least 40 entries. The count matches the 40 names written by
            // SaveDescrTempsferenVars.
            for (int i = 0; i < 40; i++)
            {
                XElement element = new XElement("tempsfeer");
                XElement nrElementSave = new XElement("nr") { Value = Convert.ToString(Form1.TempsferenVars[i].Nr) };
                XElement adresElementSave = new XElement("adres") { Value = Convert.ToString(Form1.TempsferenVars[i].Adres) };
                XElement uitgangElementSave = new XElement("output") { Value = Convert.ToString(Form1.TempsferenVars[i].Uitgang) };
                XElement actieElementSave = new XElement("action") { Value = Convert.ToString(Form1.TempsferenVars[i].Actie) };
                XElement minElementSave = new XElement("min") { Value = Convert.ToString(Form1.TempsferenVars[i].Min) };
                XElement _6ElementSave = new XElement("_6") { Value = Convert.ToString(Form1.TempsferenVars[i]._6) };
                element.Add(nrElementSave);
                element.Add(adresElementSave);
                element.Add(uitgangElementSave);
                element.Add(actieElementSave);
                element.Add(minElementSave);
                element.Add(_6ElementSave);
                RootElementSave.Add(element);
            }

            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\tempsferen.xml");
        }
        /// <summary>
        /// Writes 100 names from DescriptionSferenVars to descriptionsferen.xml. Each name sits in
        /// a name element inside an element called nr that carries no number, so a name's position
        /// in the file is its only link to its index.
        /// </summary>
        public void SaveDescrSferenVars()
        {
            //Omschrijving sfeer
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("descriptionsferen");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 100; i++)
            {
                XElement element = new XElement("nr");
                // Convert.ToString is used here, so a null Name is stored as text rather than
                // passed to Value as null.
                XElement ombElementSave = new XElement("name") { Value = Convert.ToString(Form1.DescriptionSferenVars[i].Name) };
                element.Add(ombElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\descriptionsferen.xml");
        }
        /// <summary>
        /// Has the same shape as SaveDescrSferenVars, with 40 names from DescriptionTempsferenVars
        /// written to descriptiontempsferen.xml.
        /// </summary>
        public void SaveDescrTempsferenVars()
        {
            //Omschrijving tempsferen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("descriptiontempsferen");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 40; i++)
            {
                XElement element = new XElement("nr");
                XElement ombElementSave = new XElement("name") { Value = Convert.ToString(Form1.DescriptionTempsferenVars[i].Name) };
                element.Add(ombElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\descriptiontempsferen.xml");
        }
        /// <summary>
        /// Has the same shape as SaveDescrSferenVars, with 100 names from DescriptionProgVars
        /// written to descriptionprog.xml. The count is fixed here and is set separately from the
        /// 255 records of SaveProgVars.
        /// </summary>
        public void SaveDescrProgVars()
        {
            //Omschrijving progman
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("descriptionprog");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 100; i++)
            {
                XElement element = new XElement("nr");
                XElement ombElementSave = new XElement("name") { Value = Convert.ToString(Form1.DescriptionProgVars[i].Name) };
                element.Add(ombElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\descriptionprog.xml");
        }
        /// <summary>
        /// Has the same shape as SaveDescrSferenVars, with 96 names from
        /// DescriptionMaxTempsferenVars. This is the same count SaveMaxTempsferenVars uses for its
        /// records.
        /// </summary>
        public void SaveDescrMaxTempsferenVars()
        {
            //Omschrijving maxtempsferen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("descriptionmaxtempsferen");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 96; i++)
            {
                XElement element = new XElement("nr");
                XElement ombElementSave = new XElement("name") { Value = Convert.ToString(Form1.DescriptionMaxTempsferenVars[i].Name) };
                element.Add(ombElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\descriptionmaxtempsferen.xml");
        }
        /// <summary>
        /// Writes 20 button entries from NameButtonVars to descriptionbutton.xml, each with 19
        /// child elements.
        /// </summary>
        public void SaveButtonNamesVars()
        {
            //knop-namen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("descriptionbutton");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 20; i++)
            {
                XElement element = new XElement("button");
                // The local names run one letter ahead of the element names: aElementSave holds
                // max, bElementSave holds a, and so on up to sElementSave, which holds r. The Add
                // calls below use the same order, so the file lists max first, then a to r.
                XElement aElementSave = new XElement("max") { Value = Convert.ToString(Form1.NameButtonVars[i].Max) };
                XElement bElementSave = new XElement("a") { Value = Convert.ToString(Form1.NameButtonVars[i].A) };
                XElement cElementSave = new XElement("b") { Value = Convert.ToString(Form1.NameButtonVars[i].B) };
                XElement dElementSave = new XElement("c") { Value = Convert.ToString(Form1.NameButtonVars[i].C) };
                XElement eElementSave = new XElement("d") { Value = Convert.ToString(Form1.NameButtonVars[i].D) };
                XElement fElementSave = new XElement("e") { Value = Convert.ToString(Form1.NameButtonVars[i].E) };
                XElement gElementSave = new XElement("f") { Value = Convert.ToString(Form1.NameButtonVars[i].F) };
                XElement hElementSave = new XElement("g") { Value = Convert.ToString(Form1.NameButtonVars[i].G) };
                XElement iElementSave = new XElement("h") { Value = Convert.ToString(Form1.NameButtonVars[i].H) };
                XElement jElementSave = new XElement("i") { Value = Convert.ToString(Form1.NameButtonVars[i].I) };
                XElement kElementSave = new XElement("j") { Value = Convert.ToString(Form1.NameButtonVars[i].J) };
                XElement lElementSave = new XElement("k") { Value = Convert.ToString(Form1.NameButtonVars[i].K) };
                XElement mElementSave = new XElement("l") { Value = Convert.ToString(Form1.NameButtonVars[i].L) };
                XElement nElementSave = new XElement("m") { Value = Convert.ToString(Form1.NameButtonVars[i].M) };
                XElement oElementSave = new XElement("n") { Value = Convert.ToString(Form1.NameButtonVars[i].N) };
                XElement pElementSave = new XElement("o") { Value = Convert.ToString(Form1.NameButtonVars[i].O) };
                XElement qElementSave = new XElement("p") { Value = Convert.ToString(Form1.NameButtonVars[i].P) };
                XElement rElementSave = new XElement("q") { Value = Convert.ToString(Form1.NameButtonVars[i].Q) };
                XElement sElementSave = new XElement("r") { Value = Convert.ToString(Form1.NameButtonVars[i].R) };
                element.Add(aElementSave);
                element.Add(bElementSave);
                element.Add(cElementSave);
                element.Add(dElementSave);
                element.Add(eElementSave);
                element.Add(fElementSave);
                element.Add(gElementSave);
                element.Add(hElementSave);
                element.Add(iElementSave);
                element.Add(jElementSave);
                element.Add(kElementSave);
                element.Add(lElementSave);
                element.Add(mElementSave);
                element.Add(nElementSave);
                element.Add(oElementSave);
                element.Add(pElementSave);
                element.Add(qElementSave);
                element.Add(rElementSave);
                element.Add(sElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\descriptionbutton.xml");
        }
        /// <summary>
        /// Writes 128 touchscreen items from TouchVars to touchitems.xml, each with menugroep,
        /// menuitem, menuicon, adres, output, action, text, itemicon and type.
        /// </summary>
        public void SaveTouchVars()
        {
            //touchscreen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("touchitems");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 128; i++)
            {

                XElement element = new XElement("item");
                // MenuGroep, MenuItem, MenuIcon, Text and ItemIcon are passed to Value without
                // Convert.ToString. None of them may be null, because XElement throws
                // ArgumentNullException for a null Value and the save stops there.
                XElement MenuGroepElement = new XElement("menugroep") { Value = Form1.TouchVars[i].MenuGroep };
                XElement MenuItemElement = new XElement("menuitem") { Value = Form1.TouchVars[i].MenuItem };
                XElement MenuIconElement = new XElement("menuicon") { Value = Form1.TouchVars[i].MenuIcon };
                XElement adresElementSave = new XElement("adres") { Value = Convert.ToString(Form1.TouchVars[i].Adres) };
                XElement uitgangElementSave = new XElement("output") { Value = Convert.ToString(Form1.TouchVars[i].Uitgang) };
                XElement actieElementSave = new XElement("action") { Value = Convert.ToString(Form1.TouchVars[i].Actie) };
                XElement textElement = new XElement("text") { Value = Form1.TouchVars[i].Text };
                XElement itemIconElement = new XElement("itemicon") { Value = Form1.TouchVars[i].ItemIcon };
                XElement typeElement = new XElement("type") { Value = Convert.ToString(Form1.TouchVars[i].Type) };

                element.Add(MenuGroepElement);
                element.Add(MenuItemElement);
                element.Add(MenuIconElement);
                element.Add(adresElementSave);
                element.Add(uitgangElementSave);
                element.Add(actieElementSave);
                element.Add(textElement);
                element.Add(itemIconElement);
                element.Add(typeElement);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\touchitems.xml");
        }
        /// <summary>
        /// Writes a single config element built from TSVars[0] to touchconfig.xml. Other TSVars
        /// entries are not read. The element holds the button, form and bar colour settings, fill
        /// types, positions and text settings as one flat list of children.
        /// </summary>
        public void SaveTSVars()
        {
            //touchscreen algemeen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("touchconfig");
            RootElementSave.Add(new XAttribute("version", "1.0"));

            XElement element = new XElement("config");
            // The colour fields are assigned to Value directly and must be non-null. The fill
            // types, positions, bold flag, size and visibility go through Convert.ToString
            // instead.
            XElement butbackcolorElement = new XElement("butbackcolor") { Value = Form1.TSVars[0].ButBackColor };
            XElement butbackcolorToElement = new XElement("butbackcolorto") { Value = Form1.TSVars[0].ButBackColorTo };
            XElement butbackfilltypeElement = new XElement("butbackfilltype") { Value = Convert.ToString(Form1.TSVars[0].ButBackFillType) };
            XElement butbordercolorElement = new XElement("butbordercolor") { Value = Form1.TSVars[0].ButBorderColor };
            XElement butbackcolordownElement = new XElement("butbackcolordown") { Value = Form1.TSVars[0].ButBackColorDown };
            XElement butforecolorElement = new XElement("butforecolor") { Value = Form1.TSVars[0].ButForeColor };
            XElement butforecolorooverElement = new XElement("butforecolorover") { Value = Form1.TSVars[0].ButForeColorOver };
            XElement butpicpositionElement = new XElement("butpicposition") { Value = Convert.ToString(Form1.TSVars[0].ButPicPosition) };
            XElement buttextpositionElement = new XElement("buttextposition") { Value = Convert.ToString(Form1.TSVars[0].ButTextPosition) };
            XElement buttextboldElement = new XElement("buttextbold") { Value = Convert.ToString(Form1.TSVars[0].ButTextBold) };
            XElement buttextsizeElement = new XElement("buttextsize") { Value = Convert.ToString(Form1.TSVars[0].ButTextSize) };
            XElement butvisibleElement = new XElement("butvisible") { Value = Convert.ToString(Form1.TSVars[0].ButVisible) };
            XElement formbackcolorElement = new XElement("formbackcolor") { Value = Form1.TSVars[0].FormBackColor };
            XElement barbackcolorElement = new XElement("barbackcolor") { Value = Form1.TSVars[0].BarBackColor };
            XElement barbackcolortoElement = new XElement("barbackcolorto") { Value = Form1.TSVars[0].BarBackColorTo };
            XElement barbackfilltypeElement = new XElement("barbackfilltype") { Value = Convert.ToString(Form1.TSVars[0].BarBackFillType) };
            XElement baritembackcolorElement = new XElement("baritembackcolor") { Value = Form1.TSVars[0].BarItemBackColor };
            XElement baritembackcolortoElement = new XElement("baritembackcolorto") { Value = Form1.TSVars[0].BarItemBackColorTo };
            XElement baritembackfilltypeElement = new XElement("baritembackfilltype") { Value = Convert.ToString(Form1.TSVars[0].BarItemBackFillType) };
            XElement baritembackcolorselectElement = new XElement("baritembackcolorselect") { Value = Form1.TSVars[0].BarItemBackColorSelect };
            XElement baritembordercolorselectElement = new XElement("baritembordercolorselect") { Value = Form1.TSVars[0].BarItemBorderColorSelect };
            XElement baritembordertypeselectElement = new XElement("baritembordertypeselect") { Value = Convert.ToString(Form1.TSVars[0].BarItemBorderTypeSelect) };
            XElement barbordercolorElement = new XElement("barbordercolor") { Value = Form1.TSVars[0].BarBorderColor };
            XElement barlistbackcolorElement = new XElement("barlistbackcolor") { Value = Form1.TSVars[0].BarListBackColor };
            XElement barlistbackcolortoElement = new XElement("barlistbackcolorto") { Value = Form1.TSVars[0].BarListBackColorTo };
            XElement barlistbackfilltypeElement = new XElement("barlistbackfilltype") { Value = Convert.ToString(Form1.TSVars[0].BarListBackFillType) };
            XElement barlistbackcolorselectElement = new XElement("barlistbackcolorselect") { Value = Form1.TSVars[0].BarListBackColorSelect };
            XElement barlistbackcolorselecttoElement = new XElement("barlistbackcolorselectto") { Value = Form1.TSVars[0].BarListBackColorSelectTo };


            // The Add order matches the creation order above. butforecolorooverElement is the
            // element named butforecolorover.
            element.Add(butbackcolorElement);
            element.Add(butbackcolorToElement);
            element.Add(butbackfilltypeElement);
            element.Add(butbordercolorElement);
            element.Add(butbackcolordownElement);
            element.Add(butforecolorElement);
            element.Add(butforecolorooverElement);
            element.Add(butpicpositionElement);
            element.Add(buttextpositionElement);
            element.Add(buttextboldElement);
            element.Add(buttextsizeElement);
            element.Add(butvisibleElement);
            element.Add(formbackcolorElement);
            element.Add(barbackcolorElement);
            element.Add(barbackcolortoElement);
            element.Add(barbackfilltypeElement);
            element.Add(baritembackcolorElement);
            element.Add(baritembackcolortoElement);
            element.Add(baritembackfilltypeElement);
            element.Add(baritembackcolorselectElement);
            element.Add(baritembordercolorselectElement);
            element.Add(baritembordertypeselectElement);
            element.Add(barbordercolorElement);
            element.Add(barlistbackcolorElement);
            element.Add(barlistbackcolortoElement);
            element.Add(barlistbackfilltypeElement);
            element.Add(barlistbackcolorselectElement);
            element.Add(barlistbackcolorselecttoElement);
            // The root holds exactly one config child. Any reader of this file has only that one
            // element to look at.
            RootElementSave.Add(element);
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\touchconfig.xml");
        }
        /// <summary>
        /// Writes zallanix.xml. The root element and each record both use the element name
        /// zallanix, so records are found as children of the root rather than by a distinct name.
        /// </summary>
        public void SaveZallanixVars()
        {
            //zallanix
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("zallanix");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            // Writes 64 records of code, address, output and action. ZallanixVars must hold at least
            // 64 entries.
            for (int i = 0; i < 64; i++)
            {
                XElement element = new XElement("zallanix");
                XElement codeElementSave = new XElement("code") { Value = Convert.ToString(Form1.ZallanixVars[i].Code) };
                XElement adresElementSave = new XElement("adres") { Value = Convert.ToString(Form1.ZallanixVars[i].Adres) };
                XElement uitgangElementSave = new XElement("output") { Value = Convert.ToString(Form1.ZallanixVars[i].Uitgang) };
                XElement actieElementSave = new XElement("action") { Value = Convert.ToString(Form1.ZallanixVars[i].Actie) };
                element.Add(codeElementSave);
                element.Add(adresElementSave);
                element.Add(uitgangElementSave);
                element.Add(actieElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\zallanix.xml");
        }
        /// <summary>
        /// Writes 240 group names from GroepTypeVars to groupetype.xml in the project folder. They
        /// are grouped as 12 module types of 20 lines, and each group is preceded by a comment with
        /// its type number counted from 0.
        /// </summary>
        public void SaveGroepTypeVars()
        {
            //groupestypen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("groupes");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int j = 0; j < 12; j++)
            {
                RootElementSave.Add(new XComment("type module:" + j));
                for (int i = 0; i < 20; i++)
                {
                    XElement element = new XElement("line");
                    XElement nameElementSave = new XElement("groupe") { Value = Form1.GroepTypeVars[(j * 20) + i].Groep };
                    element.Add(nameElementSave);
                    RootElementSave.Add(element);
                }
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\groupetype.xml");
        }
        /// <summary>
        /// Writes 19 names from ArtSoundVars to artsound.xml, in the same nr and name shape as the
        /// description files.
        /// </summary>
        public void SaveArtSoundVars()
        {
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("artsound");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 19; i++)
            {
                XElement element = new XElement("nr");
                XElement ombElementSave = new XElement("name") { Value = Convert.ToString(Form1.ArtSoundVars[i].Name) };
                element.Add(ombElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\artsound.xml");
        }
        /// <summary>
        /// Writes 256 records from DallasButtonVars to dallasbutton.xml. Each record holds an id,
        /// two action sets with suffixes 1 and 2 (adres, output, action and the fields _41 to _81
        /// or _42 to _82), and a name.
        /// </summary>
        public void SaveDallasButtonVars()
        {
            //ID-buttons
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("dallasbutton");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 256; i++)
            {
                // The comments count from 1 while the array counts from 0, so the comment "ID 1"
                // belongs to DallasButtonVars[0] and "ID 256" to entry 255.
                RootElementSave.Add(new XComment("ID " + (i + 1)));
                XElement element = new XElement("button");
                XElement idElementSave = new XElement("id") { Value = Convert.ToString(Form1.DallasButtonVars[i].ID) };
                XElement adres1ElementSave = new XElement("adres1") { Value = Convert.ToString(Form1.DallasButtonVars[i].Adres1) };
                XElement uitgang1ElementSave = new XElement("output1") { Value = Convert.ToString(Form1.DallasButtonVars[i].Uitgang1) };
                XElement actie1ElementSave = new XElement("action1") { Value = Convert.ToString(Form1.DallasButtonVars[i].Actie1) };
                XElement _41ElementSave = new XElement("_41") { Value = Convert.ToString(Form1.DallasButtonVars[i]._41) };
                XElement _51ElementSave = new XElement("_51") { Value = Convert.ToString(Form1.DallasButtonVars[i]._51) };
                XElement _61ElementSave = new XElement("_61") { Value = Convert.ToString(Form1.DallasButtonVars[i]._61) };
                XElement _71ElementSave = new XElement("_71") { Value = Convert.ToString(Form1.DallasButtonVars[i]._71) };
                XElement _81ElementSave = new XElement("_81") { Value = Convert.ToString(Form1.DallasButtonVars[i]._81) };
                XElement adres2ElementSave = new XElement("adres2") { Value = Convert.ToString(Form1.DallasButtonVars[i].Adres2) };
                XElement uitgang2ElementSave = new XElement("output2") { Value = Convert.ToString(Form1.DallasButtonVars[i].Uitgang2) };
                XElement actie2ElementSave = new XElement("action2") { Value = Convert.ToString(Form1.DallasButtonVars[i].Actie2) };
                XElement _42ElementSave = new XElement("_42") { Value = Convert.ToString(Form1.DallasButtonVars[i]._42) };
                XElement _52ElementSave = new XElement("_52") { Value = Convert.ToString(Form1.DallasButtonVars[i]._52) };
                XElement _62ElementSave = new XElement("_62") { Value = Convert.ToString(Form1.DallasButtonVars[i]._62) };
                XElement _72ElementSave = new XElement("_72") { Value = Convert.ToString(Form1.DallasButtonVars[i]._72) };
                XElement _82ElementSave = new XElement("_82") { Value = Convert.ToString(Form1.DallasButtonVars[i]._82) };
                XElement nameElementSave = new XElement("name") { Value = Convert.ToString(Form1.DallasButtonVars[i].Name) };
                element.Add(idElementSave);
                element.Add(adres1ElementSave);
                element.Add(uitgang1ElementSave);
                element.Add(actie1ElementSave);
                element.Add(_41ElementSave);
                element.Add(_51ElementSave);
                element.Add(_61ElementSave);
                element.Add(_71ElementSave);
                element.Add(_81ElementSave);
                element.Add(adres2ElementSave);
                element.Add(uitgang2ElementSave);
                element.Add(actie2ElementSave);
                element.Add(_42ElementSave);
                element.Add(_52ElementSave);
                element.Add(_62ElementSave);
                element.Add(_72ElementSave);
                element.Add(_82ElementSave);
                element.Add(nameElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\dallasbutton.xml");
        }
        /// <summary>
        /// Writes 24 records of eight id values plus ch from TempIDVars to tempID.xml. Each record
        /// is preceded by a Ruimte comment numbered from 1, so "Ruimte 1" is entry 0.
        /// </summary>
        public void SaveTempIDVars()
        {
            //TempSensor Id
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("tempID");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {
                RootElementSave.Add(new XComment("Ruimte " + (i + 1)));
                XElement element = new XElement("id");
                XElement id1ElementSave = new XElement("id1") { Value = Convert.ToString(Form1.TempIDVars[i].ID1) };
                XElement id2ElementSave = new XElement("id2") { Value = Convert.ToString(Form1.TempIDVars[i].ID2) };
                XElement id3ElementSave = new XElement("id3") { Value = Convert.ToString(Form1.TempIDVars[i].ID3) };
                XElement id4ElementSave = new XElement("id4") { Value = Convert.ToString(Form1.TempIDVars[i].ID4) };
                XElement id5ElementSave = new XElement("id5") { Value = Convert.ToString(Form1.TempIDVars[i].ID5) };
                XElement id6ElementSave = new XElement("id6") { Value = Convert.ToString(Form1.TempIDVars[i].ID6) };
                XElement id7ElementSave = new XElement("id7") { Value = Convert.ToString(Form1.TempIDVars[i].ID7) };
                XElement id8ElementSave = new XElement("id8") { Value = Convert.ToString(Form1.TempIDVars[i].ID8) };
                XElement chElementSave = new XElement("ch") { Value = Convert.ToString(Form1.TempIDVars[i].Ch) };
                element.Add(id1ElementSave);
                element.Add(id2ElementSave);
                element.Add(id3ElementSave);
                element.Add(id4ElementSave);
                element.Add(id5ElementSave);
                element.Add(id6ElementSave);
                element.Add(id7ElementSave);
                element.Add(id8ElementSave);
                element.Add(chElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\tempID.xml");
        }
        /// <summary>
        /// Has the same layout as SaveTempIDVars, but reads TempLedIDVars and writes templedID.xml.
        /// </summary>
        public void SaveTempLedIDVars()
        {
            //templedRF
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("templedID");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {

                RootElementSave.Add(new XComment("Ruimte " + (i + 1)));
                XElement element = new XElement("id");
                XElement id1ElementSave = new XElement("id1") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID1) };
                XElement id2ElementSave = new XElement("id2") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID2) };
                XElement id3ElementSave = new XElement("id3") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID3) };
                XElement id4ElementSave = new XElement("id4") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID4) };
                XElement id5ElementSave = new XElement("id5") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID5) };
                XElement id6ElementSave = new XElement("id6") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID6) };
                XElement id7ElementSave = new XElement("id7") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID7) };
                XElement id8ElementSave = new XElement("id8") { Value = Convert.ToString(Form1.TempLedIDVars[i].ID8) };
                XElement chElementSave = new XElement("ch") { Value = Convert.ToString(Form1.TempLedIDVars[i].Ch) };
                element.Add(id1ElementSave);
                element.Add(id2ElementSave);
                element.Add(id3ElementSave);
                element.Add(id4ElementSave);
                element.Add(id5ElementSave);
                element.Add(id6ElementSave);
                element.Add(id7ElementSave);
                element.Add(id8ElementSave);
                element.Add(chElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\templedID.xml");

        }
        /// <summary>
        /// Writes pomp and afw for each of 24 TempDivVars entries to tempdiv.xml. Each value pair
        /// sits in an element named id, after a Ruimte comment numbered from 1.
        /// </summary>
        public void SaveTempDivVars()
        {
            //tempdiv
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("tempdiv");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {

                RootElementSave.Add(new XComment("Ruimte " + (i + 1)));
                XElement element = new XElement("id");
                XElement pompElementSave = new XElement("pomp") { Value = Convert.ToString(Form1.TempDivVars[i].Pomp) };
                XElement afwElementSave = new XElement("afw") { Value = Convert.ToString(Form1.TempDivVars[i].Afw) };
                element.Add(pompElementSave);
                element.Add(afwElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\tempdiv.xml");
        }
        /// <summary>
        /// Writes 32 adres and uitgang pairs from TempKlepVars to tempklep.xml. This loop runs to
        /// 32 rather than 24, so its Ruimte comments go up to 32. The child is named uitgang, where
        /// the other writers use output.
        /// </summary>
        public void SaveTempKlepVars()
        {
            //tempklep
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("tempklep");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 32; i++)
            {
                RootElementSave.Add(new XComment("Ruimte " + (i + 1)));
                XElement element = new XElement("klep");
                XElement adresElementSave = new XElement("adres") { Value = Convert.ToString(Form1.TempKlepVars[i].Adres) };
                XElement uitgangElementSave = new XElement("uitgang") { Value = Convert.ToString(Form1.TempKlepVars[i].Uitgang) };

                element.Add(adresElementSave);
                element.Add(uitgangElementSave);
                RootElementSave.Add(element);
            }

            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\tempklep.xml");
        }
        /// <summary>
        /// Writes 168 entries from TempPeriodesVars to tempperiodes.xml, each with six hour and
        /// minute pairs, p1h and p1m through p6h and p6m. 168 is 24 blocks of 7.
        /// </summary>
        public void SaveTempPeriodesVars()
        {
            //temppwriodes
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("tempperiodes");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 168; i++)
            {
                // The comment splits i into a Ruimte number (i / 7) + 1 and a Dag number i - (i /
                // 7) * 7 + 1, which is i modulo 7 plus 1. For i = 10 this gives Ruimte 2 Dag 4,
                // and i = 167 gives Ruimte 24 Dag 7.
                RootElementSave.Add(new XComment("Ruimte " + ((i/7) + 1) + " Dag " + (i-((i/7) * 7)+1)));
                XElement element = new XElement("periodes");
                XElement p1hElementSave = new XElement("p1h") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P1h) };
                XElement p1mElementSave = new XElement("p1m") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P1m) };
                XElement p2hElementSave = new XElement("p2h") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P2h) };
                XElement p2mElementSave = new XElement("p2m") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P2m) };
                XElement p3hElementSave = new XElement("p3h") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P3h) };
                XElement p3mElementSave = new XElement("p3m") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P3m) };
                XElement p4hElementSave = new XElement("p4h") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P4h) };
                XElement p4mElementSave = new XElement("p4m") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P4m) };
                XElement p5hElementSave = new XElement("p5h") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P5h) };
                XElement p5mElementSave = new XElement("p5m") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P5m) };
                XElement p6hElementSave = new XElement("p6h") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P6h) };
                XElement p6mElementSave = new XElement("p6m") { Value = Convert.ToString(Form1.TempPeriodesVars[i].P6m) };
                element.Add(p1hElementSave);
                element.Add(p1mElementSave);
                element.Add(p2hElementSave);
                element.Add(p2mElementSave);
                element.Add(p3hElementSave);
                element.Add(p3mElementSave);
                element.Add(p4hElementSave);
                element.Add(p4mElementSave);
                element.Add(p5hElementSave);
                element.Add(p5mElementSave);
                element.Add(p6hElementSave);
                element.Add(p6mElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\tempperiodes.xml");
        }
        /// <summary>
        /// Writes the six values t1 to t6 for each of 168 TempTempVars entries to temptemp.xml. It
        /// uses the same index i and the same Ruimte and Dag comment as SaveTempPeriodesVars, so
        /// entry i has the same label in both files.
        /// </summary>
        public void SaveTempTempVars()
        {
            //temppwriodesTemp
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("temptemp");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 168; i++)
            {
                // This is the same integer arithmetic as in SaveTempPeriodesVars; for example, i =
                // 7 starts Ruimte 2 at Dag 1.
                RootElementSave.Add(new XComment("Ruimte " + ((i / 7) + 1) + " Dag " + (i - ((i / 7) * 7) + 1)));
                XElement element = new XElement("temp");
                XElement t1ElementSave = new XElement("t1") { Value = Convert.ToString(Form1.TempTempVars[i].T1) };
                XElement t2ElementSave = new XElement("t2") { Value = Convert.ToString(Form1.TempTempVars[i].T2) };
                XElement t3ElementSave = new XElement("t3") { Value = Convert.ToString(Form1.TempTempVars[i].T3) };
                XElement t4ElementSave = new XElement("t4") { Value = Convert.ToString(Form1.TempTempVars[i].T4) };
                XElement t5ElementSave = new XElement("t5") { Value = Convert.ToString(Form1.TempTempVars[i].T5) };
                XElement t6ElementSave = new XElement("t6") { Value = Convert.ToString(Form1.TempTempVars[i].T6) };
                element.Add(t1ElementSave);
                element.Add(t2ElementSave);
                element.Add(t3ElementSave);
                element.Add(t4ElementSave);
                element.Add(t5ElementSave);
                element.Add(t6ElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\temptemp.xml");
        }
        /// <summary>
        /// Writes a name and a group for each of 24 TempOmsVars entries to tempoms.xml, each inside
        /// an element called naam after a Ruimte comment.
        /// </summary>
        public void SaveTempOmsVars()
        {
            //creaet root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("tempoms");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {

                RootElementSave.Add(new XComment("Ruimte " + (i + 1)));
                XElement element = new XElement("naam");
                XElement b1ElementSave = new XElement("name") { Value = Convert.ToString(Form1.TempOmsVars[i].Name) };
                XElement b2ElementSave = new XElement("group") { Value = Convert.ToString(Form1.TempOmsVars[i].Group) };
                element.Add(b1ElementSave);
                element.Add(b2ElementSave);
                RootElementSave.Add(element);
            }

            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\tempoms.xml");
        }
        /// <summary>
        /// Writes 96 records from MaxTempsferenVars to maxtempsferen.xml, each with nr, ruimte,
        /// action, min and _5 to _8.
        /// </summary>
        public void SaveMaxTempsferenVars()
        {
            //maxtempsferen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("MaxTempsferen");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 96; i++)
            {
                XElement element = new XElement("maxtempsfeer");
                XElement nrElementSave = new XElement("nr") { Value = Convert.ToString(Form1.MaxTempsferenVars[i].Nr) };
                XElement roimteElementSave = new XElement("ruimte") { Value = Convert.ToString(Form1.MaxTempsferenVars[i].Ruimte) };
                XElement actieElementSave = new XElement("action") { Value = Convert.ToString(Form1.MaxTempsferenVars[i].Actie) };
                XElement minElementSave = new XElement("min") { Value = Convert.ToString(Form1.MaxTempsferenVars[i].Min) };
                XElement _5ElementSave = new XElement("_5") { Value = Convert.ToString(Form1.MaxTempsferenVars[i]._5) };
                XElement _6ElementSave = new XElement("_6") { Value = Convert.ToString(Form1.MaxTempsferenVars[i]._6) };
                XElement _7ElementSave = new XElement("_7") { Value = Convert.ToString(Form1.MaxTempsferenVars[i]._7) };
                XElement _8ElementSave = new XElement("_8") { Value = Convert.ToString(Form1.MaxTempsferenVars[i]._8) };

                element.Add(nrElementSave);
                element.Add(roimteElementSave);
                element.Add(actieElementSave);
                element.Add(minElementSave);
                element.Add(_5ElementSave);
                element.Add(_6ElementSave);
                element.Add(_7ElementSave);
                element.Add(_8ElementSave);
                RootElementSave.Add(element);
            }

            RootElementSave.Save(Form1.SettingsVars[0].Path + "\\maxtempsferen.xml");
        }
        /// <summary>
        /// Builds the same 240 group lines as SaveGroepTypeVars, with the same j * 20 + i index. It
        /// saves to a bare file name instead of the project folder, and Save does not call it.
        /// </summary>
        public void SaveGroepTypeVarsRoot()
        {
            //groupestypen
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("groupes");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int j = 0; j < 12; j++)
            {
                RootElementSave.Add(new XComment("type module:" + j));
                for (int i = 0; i < 20; i++)
                {
                    XElement element = new XElement("line");
                    XElement nameElementSave = new XElement("groupe") { Value = Form1.GroepTypeVars[(j * 20) + i].Groep };
                    element.Add(nameElementSave);
                    RootElementSave.Add(element);
                }
            }
            // A relative file name resolves against the process's current directory, so the target
            // follows Environment.CurrentDirectory and not SettingsVars[0].Path.
            RootElementSave.Save("groupetype.xml");
        }
        /// <summary>
        /// Writes 100 of and to pairs from ConversieVars to conversion.xml in the current
        /// directory. Save does not call it.
        /// </summary>
        public void SaveConversieVars()
        {
            //Omrekening datafile
            //create root element
            //create and add attributes
            //create elements
            //create values
            //name and output
            XElement RootElementSave = new XElement("conversie");
            RootElementSave.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 100; i++)
            {
                XElement element = new XElement("conv");
                XElement ofElementSave = new XElement("of") { Value = Convert.ToString(Form1.ConversieVars[i].Of) };
                XElement toElementSave = new XElement("to") { Value = Convert.ToString(Form1.ConversieVars[i].To) };
                element.Add(ofElementSave);
                element.Add(toElementSave);
                RootElementSave.Add(element);
            }
            RootElementSave.Save("conversion.xml");
        }
        /// <summary>
        /// Writes the general settings from SettingsVars[0] to settings.xml in the current
        /// directory, including Path, the folder all the project writers above save into. It uses
        /// an XmlWriter directly rather than building an XElement tree.
        /// </summary>
        public void SaveSettingsVars()
        {
            
            //create XML Writer for output settings 
            //create settings
            //write all elements with values
            XmlWriterSettings settings = new XmlWriterSettings();
            // Indent with four spaces per level puts each element on its own line, nested under
            // its parent.
            settings.Indent = true;
            settings.IndentChars = ("    ");
            // XmlWriter.Create with a file name creates settings.xml, or overwrites it if it
            // exists, relative to the current directory.
            XmlWriter xmlSet = XmlWriter.Create("settings.xml", settings);
            // WriteStartDocument emits the XML declaration. The comment follows it, ahead of the
            // settings root.
            xmlSet.WriteStartDocument();
            xmlSet.WriteComment("Algemene instellingen van max-tool");
            xmlSet.WriteStartElement("settings");
            // The loop runs exactly once and reads index 0 rather than i, so only the first
            // SettingsVars entry is written.
            for (int i = 0; i < 1; i++)
            {
                xmlSet.WriteStartElement("setting");
                // ToString is called on each field. Any field that holds a null reference throws a
                // NullReferenceException here, and the document is left unfinished.
                xmlSet.WriteElementString("poort", Form1.SettingsVars[0].Poort.ToString());
                xmlSet.WriteElementString("taal", Form1.SettingsVars[0].Taal.ToString());
                xmlSet.WriteElementString("delay", Form1.SettingsVars[0].Delay.ToString());
                xmlSet.WriteElementString("path", Form1.SettingsVars[0].Path.ToString());
                xmlSet.WriteElementString("touchpath", Form1.SettingsVars[0].TouchPath.ToString());
                xmlSet.WriteElementString("ipadres", Form1.SettingsVars[0].IPAdres.ToString());
                xmlSet.WriteElementString("ipport", Form1.SettingsVars[0].IPPort.ToString());
                xmlSet.WriteElementString("com", Form1.SettingsVars[0].Com.ToString());
                xmlSet.WriteElementString("startproject", Form1.SettingsVars[0].StartProject.ToString());
                xmlSet.WriteElementString("starttouch", Form1.SettingsVars[0].StartTouch.ToString());
                xmlSet.WriteElementString("autosave", Form1.SettingsVars[0].AutoSave.ToString());
                // Ends the single setting element. The WriteEndElement after the loop then ends
                // the settings root.
                xmlSet.WriteEndElement();
            }
            xmlSet.WriteEndElement();
            // Close flushes the writer and releases settings.xml. Both open elements were already
            // ended by the two WriteEndElement calls.
            xmlSet.Close();

        }

        
    }

}
