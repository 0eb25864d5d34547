using System.Collections.Generic;

namespace MaxTool.Classes
{
    /// <summary>
    /// The outputs of one group, taken from the full list that OutputAll builds. Every call of
    /// MaakUitgangen or MaakUitgangenBepaaldType rebuilds OutputAll.Uitgangen first and then
    /// refills UitgangenGroep, so the lookups below always see the current tables.
    /// </summary>
    public class Output
    {
        public static List<Output> UitgangenGroep = new List<Output>();

        private string _naam;
        private bool _sort;

        public string Naam
        {
            get { return _naam; }
            set { _naam = value; }
        }
        /// <summary>
        /// True for ordinary outputs, which are listed alphabetically. The numbered groups
        /// (sferen, tempsferen, programmaties, Max tempsferen) are false, so they keep their
        /// numeric order "1 - ...", "2 - ...".
        /// </summary>
        public bool Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        /// <summary>
        /// Fills UitgangenGroep with every output of the group, in the order of OutputAll.
        /// </summary>
        public static void MaakUitgangen(string groep)
        {
            OutputAll.MaakUitgangen();
            UitgangenGroep.Clear();
            foreach (OutputAll uitgang in OutputAll.Uitgangen)
            {
                if (uitgang.Groep == groep) Toevoegen(uitgang);
            }
        }

        /// <summary>
        /// Same as MaakUitgangen, but keeps only outputs of the given type whose output number on
        /// the module lies between van and tot. van and tot count from 1 (output 1 to 12 of a relay
        /// module, 1 to 4 of a dimmer), while Nr counts from 0.
        /// </summary>
        public static void MaakUitgangenBepaaldType(string groep, int type, int van, int tot)
        {
            OutputAll.MaakUitgangen();
            UitgangenGroep.Clear();
            foreach (OutputAll uitgang in OutputAll.Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Type == type) && (uitgang.Nr + 1 >= van) && (uitgang.Nr + 1 <= tot)) Toevoegen(uitgang);
            }
        }

        /// <summary>
        /// Same lookup as OutputAll.GetType: 99 when group and name match nothing.
        /// </summary>
        public static int GetType(string groep, string naam)
        {
            return OutputAll.GetType(groep, naam);
        }
        /// <summary>
        /// Same lookup as OutputAll.GetAdres: 99 when group and name match nothing.
        /// </summary>
        public static int GetAdres(string groep, string naam)
        {
            return OutputAll.GetAdres(groep, naam);
        }
        /// <summary>
        /// Same lookup as OutputAll.GetNr: 99 when group and name match nothing.
        /// </summary>
        public static int GetNr(string groep, string naam)
        {
            return OutputAll.GetNr(groep, naam);
        }

        private static void Toevoegen(OutputAll uitgang)
        {
            bool sort = true;
            // Genummerde groepen blijven in volgorde van hun nummer
            if ((uitgang.Groep == Taal.Sferen) || (uitgang.Groep == Taal.Tempsferen) || (uitgang.Groep == Taal.Programmaties) || (uitgang.Groep == Taal.MaxTempsferen)) sort = false;
            UitgangenGroep.Add(new Output { Naam = uitgang.Naam, Sort = sort });
        }
    }
}
