/*
 * Declares five small holders with no logic of their own: an address and type pair, an output with
 * its description and group byte, three button strings, a group name, and an Of and To integer
 * pair.
 */
namespace MaxTool
{
    public class ConfigVar
    {
        /// <summary>
        /// Adres is a 16-bit char here, unlike the byte addresses in the other records.
        /// </summary>
        private char _adres;
        private byte _type;

        public char Adres
        {
            get { return _adres; }
            set { _adres = value; }
        }
        public byte Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    public class UitgangVar
    {
        private string _omschrijving;
        /// <summary>
        /// MaakUitgangen skips a UitgangVars entry whose Groep is 255; any other value indexes
        /// GroepTypeVars for the group name and, divided by 20, gives the entry's Type.
        /// </summary>
        private byte _groep;

        public string Omschrijving
        {
            get { return _omschrijving; }
            set { _omschrijving = value; }
        }
        public byte Groep
        {
            get { return _groep; }
            set { _groep = value; }
        }
    }

    public class UitgangKnopVar
    {
        private string _een;
        private string _twee;
        private string _drie;

        public string Een
        {
            get { return _een; }
            set { _een = value; }
        }
        public string Twee
        {
            get { return _twee; }
            set { _twee = value; }
        }
        public string Drie
        {
            get { return _drie; }
            set { _drie = value; }
        }
    }

    public class GroepTypeVar
    {
        private string _groep;

        public string Groep
        {
            get { return _groep; }
            set { _groep = value; }
        }
    }

    public class ConversieVar
    {
        private int _of;
        private int _to;

        public int Of
        {
            get { return _of; }
            set { _of = value; }
        }
        public int To
        {
            get { return _to; }
            set { _to = value; }
        }
    }
}
