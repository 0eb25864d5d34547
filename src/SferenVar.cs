/*
 * Holds 16 byte values: Nr, the Adres, Uitgang and Actie trio, Mon, Moff, Son, Soff and Ldr, then
 * seven fields _10 to _16 named by their one-based place. Every property passes straight through
 * to its own field with no checks.
 */
namespace MaxTool
{
    public class SferenVar
    {
        /// <summary>
        /// MaakUitgangen in OutputAll scans the first 511 SferenVars records and lists Sferen
        /// number i, for i from 0 to 99, when any of them has Nr equal to i; a Nr above 99 lists
        /// nothing.
        /// </summary>
        private byte _nr;
        private byte _adres;
        private byte _uitgang;
        private byte _actie;
        /// <summary>
        /// Mon, Moff, Son and Soff take places 5 to 8, and Ldr takes place 9.
        /// </summary>
        private byte _mon;
        private byte _moff;
        private byte _son;
        private byte _soff;
        private byte _ldr;
        /// <summary>
        /// The numbered fields continue the place count from 10 up to 16.
        /// </summary>
        private byte __10;
        private byte __11;
        private byte __12;
        private byte __13;
        private byte __14;
        private byte __15;
        private byte __16;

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
        public byte Mon
        {
            get { return _mon; }
            set { _mon = value; }
        }
        public byte Moff
        {
            get { return _moff; }
            set { _moff = value; }
        }
        public byte Son
        {
            get { return _son; }
            set { _son = value; }
        }
        public byte Soff
        {
            get { return _soff; }
            set { _soff = value; }
        }
        public byte Ldr
        {
            get { return _ldr; }
            set { _ldr = value; }
        }
        public byte _10
        {
            get { return __10; }
            set { __10 = value; }
        }
        public byte _11
        {
            get { return __11; }
            set { __11 = value; }
        }
        public byte _12
        {
            get { return __12; }
            set { __12 = value; }
        }
        public byte _13
        {
            get { return __13; }
            set { __13 = value; }
        }
        public byte _14
        {
            get { return __14; }
            set { __14 = value; }
        }
        public byte _15
        {
            get { return __15; }
            set { __15 = value; }
        }
        public byte _16
        {
            get { return __16; }
            set { __16 = value; }
        }
    }
}
