/*
 * Holds six byte values: Nr, the Adres, Uitgang and Actie trio, Min, and a sixth field _6 named by
 * its place.
 */
namespace MaxTool
{
    public class TempsferenVar
    {
        /// <summary>
        /// MaakUitgangen matches Nr against 0 to 39 over the 40 TempsferenVars records, so a Nr of
        /// 40 or more is never listed.
        /// </summary>
        private byte _nr;
        private byte _adres;
        private byte _uitgang;
        private byte _actie;
        private byte _min;
        private byte __6;

        public byte Nr
        {
            get { return _nr; }
            set { _nr = value; }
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
        public byte Min
        {
            get { return _min; }
            set { _min = value; }
        }
        public byte _6
        {
            get { return __6; }
            set { __6 = value; }
        }
    }
}
