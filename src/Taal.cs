/*
 * Holds the program's shared interface labels as static strings and fills them in Dutch or French.
 * The labels stay null until TaalNed or TaalFrans has run, and whichever ran last wins.
 */
namespace MaxTool
{
    class Taal
    {
        /// <summary>
        /// The rest of the program reads these public static fields. Each of the two methods below
        /// assigns all 21 of them, so switching language leaves no label behind from the earlier
        /// one.
        /// </summary>
        public static string Sferen;
        public static string Programmaties;
        public static string Tempsferen;
        public static string ArtSound;
        public static string MaxTempsferen;
        public static string GroepGeenActie;
        public static string Aan;
	    public static string Uit;
	    public static string Basis;
	    public static string Oproepen;
	    public static string Maandag;
	    public static string Dinsdag;
	    public static string Woensdag;
	    public static string Donderdag;
	    public static string Vrijdag;
	    public static string Zaterdag;
	    public static string Zondag;
	    public static string Elkedag;
	    public static string Weekdagen;
	    public static string Weekend;
	    public static string Alleruimtesvanmodule;

        /// <summary>
        /// Sets the Dutch labels; calling it again at any time switches back from French.
        /// </summary>
        public static void TaalNed()
        {
            Sferen = "Sferen";
            Tempsferen = "Tempsferen";
            Programmaties = "Programmaties";
            ArtSound = "ArtSound Audio";
            MaxTempsferen = "Max Tempsferen";
            GroepGeenActie = "<< Geen actie >>";
            Aan = "Aan";
            Uit = "Uit";
            Basis = "Basis";
            Oproepen = "Oproepen";
            Maandag = "Maandag";
            Dinsdag = "Dinsdag";
            Woensdag = "Woensdag";
            Donderdag = "Donderdag";
            Vrijdag = "Vrijdag";
            Zaterdag = "Zaterdag";
            Zondag = "Zondag";
            Elkedag = "Elke dag";
            Weekdagen = "Weekdagen";
            Weekend = "Weekend";
            Alleruimtesvanmodule = "Alle ruimtes van module";
        }

        /// <summary>
        /// Sets the French labels, overwriting every field that TaalNed sets.
        /// </summary>
        public static void TaalFrans()
        {
            Sferen = "Contextes";
            Tempsferen = "Contextes température";
            Programmaties = "Programmations";
            ArtSound = "Audio ArtSound";
            MaxTempsferen = "Contextes température Max";
            GroepGeenActie = "<< Pas d'action >>";
            Aan = "On";
            Uit = "Off";
            Basis = "Base";
            Oproepen = "Activer";
            Maandag = "Lundi";
            Dinsdag = "Mardi";
            Woensdag = "Mercredi";
            Donderdag = "Jeudi";
            Vrijdag = "Vendredi";
            Zaterdag = "Samedi";
            Zondag = "Dimanche";
            Elkedag = "Chaque jour";
            Weekdagen = "Weekdays";
            Weekend = "Weekend";
            Alleruimtesvanmodule = "Toutes les pièces du module";
        }
    }
}
