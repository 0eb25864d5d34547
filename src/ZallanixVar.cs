/*
 * Holds four byte values: Code, followed by the same Adres, Uitgang and Actie trio found in
 * DrukknopVar, SferenVar and TempsferenVar. Every property passes straight through to its own
 * field.
 */
namespace MaxTool
{
    public class ZallanixVar
    {
        private byte _code;
        private byte _adres;
        private byte _uitgang;
        private byte _actie;

        public byte Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public byte Adres
        {
            get { return _adres; }
            set { _adres = value; }
        }
        public byte Uitgang
        {
            get { return _uitgang; }
            set { _uitgang = value; }
        }
        public byte Actie
        {
            get { return _actie; }
            set { _actie = value; }
        }
    }
}
