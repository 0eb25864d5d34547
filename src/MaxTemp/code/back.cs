/*
 * Answers group and room queries for the 24 temperature rooms in Form1.TempOmsVars. It skips rooms
 * whose group is 255 and turns a group index into its name through Form1.GroepTypeVars.
 */
using System.Collections.Generic;

namespace MaxTool.MaxTemp.code
{
    class back
    {
        /// <summary>
        /// Returns distinct group names, in the order in which each first appears among the rooms.
        /// </summary>
        public static List<string> GetGroepen()
        {
            List<string> groepenLijst = new List<string>();

            for (int i = 0; i < 24; i++)
            {
                if (Form1.TempOmsVars[i].Group != 255)
                {
                    string groepNaam = Form1.GroepTypeVars[Form1.TempOmsVars[i].Group].Groep;
                    if (!groepenLijst.Exists(x => x == groepNaam)) groepenLijst.Add(groepNaam);
                }
            }
            return groepenLijst;
        }

        /// <summary>
        /// Returns the room names of the given group in index order; duplicate names are kept.
        /// </summary>
        public static List<string> GetRuimtes(string groepNaam)
        {
            List<string> ruimteLijst = new List<string>();

            for (int i = 0; i < 24; i++)
            {
                if (Form1.TempOmsVars[i].Group != 255)
                {
                    string temp = Form1.GroepTypeVars[Form1.TempOmsVars[i].Group].Groep;
                    if (temp == groepNaam)
                    {
                        ruimteLijst.Add(Form1.TempOmsVars[i].Name);
                    }

                }
            }
            return ruimteLijst;
        }

        /// <summary>
        /// Returns the index of the first room matching both the group and the room name, or -1
        /// when none does.
        /// </summary>
        public static int GetRuimte(string groepNaam, string ruimteNaam)
        {
            for (int i = 0; i < 24; i++)
            {
                if (Form1.TempOmsVars[i].Group != 255)
                {
                    string temp = Form1.GroepTypeVars[Form1.TempOmsVars[i].Group].Groep;
                    if (temp == groepNaam && Form1.TempOmsVars[i].Name == ruimteNaam)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
