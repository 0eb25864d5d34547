/*
 * Builds the list of actions that can be chosen for a group and output, and turns an action code
 * back into its label. MaakActies clears and refills the shared static Acties list. For the named
 * special groups it adds a fixed set; for any other group it finds the board and output that carry
 * the given description and adds the actions for that board's config type. GetActie then searches
 * that same list, so its answer depends on the last MaakActies call.
 */
using System;
using System.Collections.Generic;

namespace MaxTool.Classes
{
   public class Actions
   {
        private string _Actie;
        private int _Code;
        public string Actie { get { return _Actie; } set { _Actie = value; } }
        public int Code { get { return _Code; } set { _Code = value; } }

        /// <summary>
        /// Shared by every caller, and MaakActies replaces its contents on each call, so a
        /// reference held elsewhere sees the new set.
        /// </summary>
        public static List<Actions> Acties = new List<Actions>();

        /// <summary>
        /// Returns the label of the first entry whose code matches, or an empty string when none
        /// does, including when the list is empty.
        /// </summary>
        public static string GetActie(int code)
        {
            foreach(Actions actie in Acties)
            {
                if (actie.Code == code) return actie.Actie;
            }
            return "";
        }

        /// <summary>
        /// Scratch reference reused for each new entry; every entry is a fresh object, so
        /// reassigning it does not alter items already added.
        /// </summary>
        static Actions actie;

        public static void MaakActies(string groep, string omschr)
        {
            Acties.Clear();

            int[] groepArray = new int[4];
            int Board = 0;
            int Nummer = 0;

            // Group names are compared with the Taal strings by value, so a special group is
            // recognised only when its name matches exactly.
            if (groep == Taal.ArtSound)
            {
                actie = new Actions(); actie.Actie = "Toggle"; actie.Code = 2;
                Acties.Add(actie);
                actie = new Actions(); actie.Actie = "Volume+"; actie.Code = 3;
                Acties.Add(actie);
                actie = new Actions(); actie.Actie = "Volume-"; actie.Code = 4;
                Acties.Add(actie);
                actie = new Actions(); actie.Actie = "Source+"; actie.Code = 5;
                Acties.Add(actie);
            }
            else if (groep == Taal.Sferen)
            {
                actie = new Actions(); actie.Actie = Taal.Oproepen; actie.Code = 2;
                Acties.Add(actie);
            }
            else if (groep == Taal.Tempsferen || groep == Taal.Programmaties || groep == Taal.MaxTempsferen)
            {
                actie = new Actions(); actie.Actie = Taal.Uit; actie.Code = 0;
                Acties.Add(actie);
                actie = new Actions(); actie.Actie = Taal.Aan; actie.Code = 1;
                Acties.Add(actie);
                actie = new Actions(); actie.Actie = "Toggle"; actie.Code = 2;
                Acties.Add(actie);
            }
            else
            {
                // An empty description leaves the list empty, since no output can be identified.
                if (omschr == "") return;

                // Takes the first group index whose name matches. Below 20, four related indexes
                // count as the same group: index 5 gives 5, 25, 85 and 225. Any other index is
                // used alone, and with no match all four stay 0.
                for (int i = 0; i < 240; i++)
                {
                    if (Form1.GroepTypeVars[i].Groep == groep)
                    {
                        if (i < 20)
                        {
                            groepArray[0] = i;
                            groepArray[1] = i + 20;
                            groepArray[2] = i + 80;
                            groepArray[3] = i + 220;
                        }
                        else
                        {
                            groepArray[0] = i;
                            groepArray[1] = i;
                            groepArray[2] = i;
                            groepArray[3] = i;
                        }
                        break;
                    }
                }

                // Scans all 216 outputs, 12 per board, and the last output matching the
                // description and one of the group indexes wins. Output 29 gives board 2 and
                // number 5. With no match, board and number stay 0.
                for (int i = 0; i < 216; i++)
                {
                    if (Form1.UitgangVars[i].Omschrijving == omschr &&
                        (Form1.UitgangVars[i].Groep == groepArray[0] ||
                        Form1.UitgangVars[i].Groep == groepArray[1] ||
                        Form1.UitgangVars[i].Groep == groepArray[2] ||
                        Form1.UitgangVars[i].Groep == groepArray[3]))
                    {
                        Board = i / 12;
                        Nummer = i - (Board * 12);
                    }
                }

                for (int i = 0; i < 18; i++)
                {
                    // The config address, converted to a number minus 65, selects the board, so a
                    // value of 66 matches board 1; each matching entry appends its own set of
                    // actions.
                    if (System.Convert.ToInt16(Form1.ConfigVars[i].Adres) - 65 == Board)
                    {
                        switch (Form1.ConfigVars[i].Type)
                        {
                            case (0):
                            case (4):
                            case (5):
                            case (6):
                            case (7):
                                {
                                    actie = new Actions(); actie.Actie = Taal.Uit; actie.Code = 0;
                                    Acties.Add(actie);
                                    actie = new Actions(); actie.Actie = Taal.Aan; actie.Code = 1;
                                    Acties.Add(actie);
                                    actie = new Actions(); actie.Actie = "Toggle"; actie.Code = 2;
                                    Acties.Add(actie);
                                    break;
                                }
                            case (1):
                            case (11):
                                {
                                    actie = new Actions(); actie.Actie = Taal.Uit; actie.Code = 0;
                                    Acties.Add(actie);
                                    actie = new Actions(); actie.Actie = Taal.Aan; actie.Code = 1;
                                    Acties.Add(actie);
                                    actie = new Actions(); actie.Actie = "Toggle"; actie.Code = 2;
                                    Acties.Add(actie);
                                    // Dim steps are offered only for outputs 0 to 3 of the board.
                                    if (Nummer > 3)
                                    {
                                        break;
                                    }
                                    // Adds codes 10 to 90 in steps of 10, each labelled with the
                                    // same percentage.
                                    for (int j = 1; j < 10; j++)
                                    {
                                        actie = new Actions(); actie.Actie = "Dim " + (j * 10) + "%"; actie.Code = j * 10;
                                        Acties.Add(actie);
                                    }
                                    break;
                                }
                            case (2):
                                {
                                    // Setpoints 5 to 40 °C use the temperature as their code,
                                    // followed by the basis entry with code 99.
                                    for (int j = 5; j < 41; j++)
                                    {
                                        actie = new Actions(); actie.Actie = "Set " + System.Convert.ToString(j) + "°C"; actie.Code = j;
                                        Acties.Add(actie);
                                    }
                                    actie = new Actions(); actie.Actie = Taal.Basis; actie.Code = 99;
                                    Acties.Add(actie);
                                    break;
                                }
                            // Types 3 and 8, like any type not listed, add no actions.
                            case (3):
                                {
                                    break;
                                }
                            case (8):
                                {
                                    break;
                                }
                        }
                    }
                }
            }
        }
    }

}
