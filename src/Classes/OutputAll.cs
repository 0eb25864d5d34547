/*
 * Builds and searches one shared, static list of selectable outputs, Uitgangen, drawn from the
 * configuration arrays on Form1. MaakUitgangen must run first: it clears the list and refills it
 * group by group, in this order: ArtSound, Sferen, Tempsferen, Programmaties, MaxTempsferen, the
 * per-address outputs, and last a "-" entry for no action. Every lookup walks the list in that
 * order and returns its first match, so a pair found twice resolves to the earlier group.
 */
using MaxTool.Properties;
using System.Collections.Generic;

namespace MaxTool.Classes
{
    public class OutputAll
    {
        static OutputAll _outputall;
        /// <summary>
        /// Shared by every caller and rebuilt from scratch on each MaakUitgangen call; until the
        /// first call it is empty and every lookup returns its default.
        /// </summary>
        public static List<OutputAll> Uitgangen = new List<OutputAll>();

        private string _naam;
        private string _groep;
        private int _nr;
        private int _type;
        private int _adres;

        public string Naam
        {
            get { return _naam; }
            set { _naam = value; }
        }
        public string Groep
        {
            get { return _groep; }
            set { _groep = value; }
        }
        public int Nr
        {
            get { return _nr; }
            set { _nr = value; }
        }
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public int Adres
        {
            get { return _adres; }
            set { _adres = value; }
        }

        /// <summary>
        /// Linear search on the exact, case-sensitive pair of group and name; a miss returns 99,
        /// the same Type the closing "-" entry carries.
        /// </summary>
        public static int GetType(string groep, string naam)
        {
            foreach (OutputAll uitgang in OutputAll.Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Naam == naam)) return uitgang.Type;
            }
            return 99;
        }
        public static int GetAdres(string groep, string naam)
        {
            foreach (OutputAll uitgang in OutputAll.Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Naam == naam)) return uitgang.Adres;
            }
            return 99;
        }
        /// <summary>
        /// Same search as GetType; a miss returns 99, while the "-" entry itself has Nr 0 and Adres
        /// 255.
        /// </summary>
        public static int GetNr(string groep, string naam)
        {
            foreach (OutputAll uitgang in OutputAll.Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Naam == naam)) return uitgang.Nr;
            }
            return 99;
        }

        public static string GetGroep(int adres, int nr)
        {
            // Addresses 160 to 163 hold only ArtSound entries, at most one each, so the address
            // alone decides and nr is ignored; adres 162 finds the entry built from
            // ArtSoundVars[2] whatever nr is passed.
            if ((adres >= 160) && (adres < 164))
            {
                foreach (OutputAll uitgang in OutputAll.Uitgangen)
                {
                    if (uitgang.Adres == adres) return uitgang.Groep;
                }
            }
            else
            {
                // Other addresses carry many entries, such as every Sferen number at 83 or twelve
                // outputs at 65, so address and number must both match.
                foreach (OutputAll uitgang in OutputAll.Uitgangen)
                {
                    if ((uitgang.Adres == adres) && (uitgang.Nr == nr)) return uitgang.Groep;
                }
            }
            return Taal.GroepGeenActie;
        }
        public static string GetNaam(int adres, int nr)
        {
            if ((adres >= 160) && (adres < 164))
            {
                foreach (OutputAll uitgang in OutputAll.Uitgangen)
                {
                    if (uitgang.Adres == adres) return uitgang.Naam;
                }
            }
            else
            {
                foreach (OutputAll uitgang in OutputAll.Uitgangen)
                {
                    if ((uitgang.Adres == adres) && (uitgang.Nr == nr)) return uitgang.Naam;
                }
            }
            // A miss returns the empty string, where GetGroep returns the no-action group.
            return "";
        }

        public static void MaakUitgangen()
        {
            int i;
            // Clearing first keeps repeated calls from stacking duplicates; the fixed order of the
            // groups that follow decides which entry a lookup finds first.
            OutputAll.Uitgangen.Clear();
            for (i = 0; i < 4; i++)
            {
                if (Form1.ArtSoundVars[i].Name != "-")
                {
                    _outputall = new OutputAll { Naam = Form1.ArtSoundVars[i].Name, Nr = i, Groep = Taal.ArtSound, Type = 15, Adres = (160 + i) };
                    OutputAll.Uitgangen.Add(_outputall);
                }
            }
            for (i = 0; i < 100; i++)
            {
                int j;
                for (j = 0; j < 511; j++)
                {
                    // One entry per Sferen number in use: the scan over the first 511 records
                    // stops at the first record whose Nr equals i, so three records with Nr 4
                    // still yield one entry, "5 - " plus DescriptionSferenVars[4].Name, at Adres
                    // 83 with Nr 4.
                    if (Form1.SferenVars[j].Nr == i)
                    {
                        _outputall = new OutputAll { Naam = (i + 1) + " - " + Form1.DescriptionSferenVars[i].Name, Nr = i, Groep = Taal.Sferen, Type = 12, Adres = 83 };
                        OutputAll.Uitgangen.Add(_outputall);
                        break;
                    }
                }
            }
            for (i = 0; i < 40; i++)
            {
                int j;
                for (j = 0; j < 40; j++)
                {
                    if (Form1.TempsferenVars[j].Nr == i)
                    {
                        _outputall = new OutputAll { Naam = (i + 1) + " - " + Form1.DescriptionTempsferenVars[i].Name, Nr = i, Groep = Taal.Tempsferen, Type = 13, Adres = 84 };
                        OutputAll.Uitgangen.Add(_outputall);
                        break;
                    }
                }
            }
            for (i = 0; i < 100; i++)
            {
                int j;
                for (j = 0; j < 255; j++)
                {
                    // Same rule for programs, numbers 0 to 99 against the first 255 ProgVars, at
                    // Adres 87; a Nr of 100 or more never yields an entry.
                    if (Form1.ProgVars[j].Nr == i)
                    {
                        _outputall = new OutputAll { Naam = (i + 1) + " - " + Form1.DescriptionProgVars[i].Name, Nr = i, Groep = Taal.Programmaties, Type = 14, Adres = 87 };
                        OutputAll.Uitgangen.Add(_outputall);
                        break;
                    }
                }
            }
            // Same rule over 96 numbers and 96 records; Type 16, the type GroupAll gives this group.
            for (i = 0; i < 96; i++)
            {
                int j;
                for (j = 0; j < 96; j++)
                {
                    if (Form1.MaxTempsferenVars[j].Nr == i)
                    {
                        _outputall = new OutputAll { Naam = (i + 1) + " - " + Form1.DescriptionMaxTempsferenVars[i].Name, Nr = i, Groep = Taal.MaxTempsferen, Type = 16, Adres = 85 };
                        OutputAll.Uitgangen.Add(_outputall);
                        break;
                    }
                }
            }
            for (i = 0; i < 216; i++)
            {
                if (Form1.UitgangVars[i].Groep != 255)
                {
                    // The 216 slots form 18 blocks of 12: Nr is i modulo 12 and Adres is 65 plus
                    // the block, so slot 25 becomes Nr 1 at Adres 67 and slot 215 Nr 11 at Adres
                    // 82. Groep indexes GroepTypeVars for the group name, and integer division by
                    // 20 gives Type, so Groep 45 gives Type 2.
                    _outputall = new OutputAll { Naam = Form1.UitgangVars[i].Omschrijving, Nr = (i - (i / 12) * 12), Groep = Form1.GroepTypeVars[Form1.UitgangVars[i].Groep].Groep, Type = Form1.UitgangVars[i].Groep / 20, Adres = 65 + (i / 12) };
                    OutputAll.Uitgangen.Add(_outputall);
                }
            }
            // Appended last, so GetGroep and GetNaam map Adres 255 with Nr 0 to the no-action
            // group and "-".
            _outputall = new OutputAll { Naam = "-", Nr = 0, Groep = Taal.GroepGeenActie, Type = 99, Adres = 255 };
            OutputAll.Uitgangen.Add(_outputall);
        }
    }
}
