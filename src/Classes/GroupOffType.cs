/*
 * Builds a static list of outputs whose group index lies in a given range and answers lookups by
 * output name. MaakGroepen must run first, because GetAdres, GetNr and SorteerGroepen all read the
 * shared Groepen list that it clears and refills. SorteerGroepen then collects each distinct group
 * name once, in first-seen order.
 */
using System.Collections.Generic;

namespace MaxTool.Classes
{
    public class GroupOffType
    {
        static public List<GroupOffType> Groepen = new List<GroupOffType>();
        static public List<string> GroepenSort = new List<string>();

        static private GroupOffType gr;

        public string Naam { get; set; }
        public int Adres { get; set; }
        public int Nummer { get; set; }
        public string Groep { get; set; }

        static public int GetAdres(string naam)
        {
            foreach (GroupOffType Groep in Groepen)
            {
                if (Groep.Naam == naam)
                    return Groep.Adres;
            }
            // 99 is returned when no entry has exactly this name; GetNr below does the same.
            return 99;
        }

        static public int GetNr(string naam)
        {
            foreach (GroupOffType Groep in Groepen)
            {
                if (Groep.Naam == naam)
                    return Groep.Nummer;
            }
            return 99;
        }

        static public void MaakGroepen(int min, int max)
        {
            Groepen.Clear();

            for (int n = 0; n < 216; n++)
            {
                // The range is half-open: min is included and max is not.
                if (Form1.UitgangVars[n].Groep >= min && Form1.UitgangVars[n].Groep < max)
                {
                    gr = new GroupOffType();
                    gr.Naam = Form1.UitgangVars[n].Omschrijving;
                    // The 216 outputs form blocks of 12 per character code from 'A' onward; for n
                    // = 25, Adres is 'A' + 2 = 67 ('C') and Nummer is 25 - 24 = 1.
                    gr.Adres = 'A' + (n / 12);
                    gr.Nummer = n - ((n / 12) * 12);
                    gr.Groep = Form1.GroepTypeVars[Form1.UitgangVars[n].Groep].Groep;
                    Groepen.Add(gr);
                }
            }
        }

        static public void SorteerGroepen()
        {
            GroepenSort.Clear();

            int teller = 0;

            while (teller < Groepen.Count)
            {
                // Contains keeps duplicates out, so a group name shared by many outputs appears
                // once.
                if (!GroepenSort.Contains(Groepen[teller].Groep))
                {
                    //toevoegen
                    GroepenSort.Add(Groepen[teller].Groep);
                }
                teller += 1;
            }
        }

    }
}
