/*
 * Holds 32 byte values: Nr, two parallel groups of seven fields suffixed _S and _P, four fields
 * between them, DW and On, and eleven fields _22 to _32 named by their one-based place in the
 * field order. Every property reads and writes its own private field with no checks, so any byte
 * from 0 to 255 is kept as given.
 */
namespace MaxTool
{
    public class ProgVar
    {
        /// <summary>
        /// MaakUitgangen in OutputAll lists program number i, for i from 0 to 99, when any of the
        /// first 255 ProgVars records has Nr equal to i, and labels it from DescriptionProgVars[i];
        /// a Nr of 100 to 255 fits the byte but is never listed.
        /// </summary>
        private byte _nr;
        /// <summary>
        /// The _S group, Adres_S to Lp_S, and the _P group, Adres_P to Lp_P, use the same seven
        /// names in the same order, so place 2 pairs with place 13, place 3 with 14, and so on up
        /// to 8 with 19.
        /// </summary>
        private byte _adres_s;
        private byte _uitgang_s;
        private byte _actie_s;
        private byte _h_s;
        private byte _m_s;
        private byte _lm_s;
        private byte _lp_s;
        /// <summary>
        /// Tot, Day, Mo and Year take places 9 to 12, between the two groups.
        /// </summary>
        private byte _tot;
        private byte _day;
        private byte _mo;
        private byte _year;
        private byte _adres_p;
        private byte _uitgang_p;
        private byte _actie_p;
        private byte _h_p;
        private byte _m_p;
        private byte _lm_p;
        private byte _lp_p;
        /// <summary>
        /// DW and On take places 20 and 21, so the numbered fields after them start at 22.
        /// </summary>
        private byte _dw;
        private byte _on;
        /// <summary>
        /// Fields __22 to __32 fill the value out to 32 places; nothing in this class reads them
        /// other than their own properties.
        /// </summary>
        private byte __22;
        private byte __23;
        private byte __24;
        private byte __25;
        private byte __26;
        private byte __27;
        private byte __28;
        private byte __29;
        private byte __30;
        private byte __31;
        private byte __32;

        public byte Nr
        {
            get { return _nr; }
            set { _nr = value; }
        }
        public byte Adres_S
        {
            get { return _adres_s; }
            set { _adres_s = value; }
        }
        public byte Uitgang_S
        {
            get { return _uitgang_s; }
            set { _uitgang_s = value; }
        }
        public byte Actie_S
        {
            get { return _actie_s; }
            set { _actie_s = value; }
        }
        public byte H_S
        {
            get { return _h_s; }
            set { _h_s = value; }
        }
        public byte M_S
        {
            get { return _m_s; }
            set { _m_s = value; }
        }
        public byte Lm_S
        {
            get { return _lm_s; }
            set { _lm_s = value; }
        }
        public byte Lp_S
        {
            get { return _lp_s; }
            set { _lp_s = value; }
        }
        public byte Tot
        {
            get { return _tot; }
            set { _tot = value; }
        }
        public byte Day
        {
            get { return _day; }
            set { _day = value; }
        }
        public byte Mo
        {
            get { return _mo; }
            set { _mo = value; }
        }
        public byte Year
        {
            get { return _year; }
            set { _year = value; }
        }
        public byte Adres_P
        {
            get { return _adres_p; }
            set { _adres_p = value; }
        }
        public byte Uitgang_P
        {
            get { return _uitgang_p; }
            set { _uitgang_p = value; }
        }
        public byte Actie_P
        {
            get { return _actie_p; }
            set { _actie_p = value; }
        }
        public byte H_P
        {
            get { return _h_p; }
            set { _h_p = value; }
        }
        public byte M_P
        {
            get { return _m_p; }
            set { _m_p = value; }
        }
        public byte Lm_P
        {
            get { return _lm_p; }
            set { _lm_p = value; }
        }
        public byte Lp_P
        {
            get { return _lp_p; }
            set { _lp_p = value; }
        }
        public byte DW
        {
            get { return _dw; }
            set { _dw = value; }
        }
        public byte On
        {
            get { return _on; }
            set { _on = value; }
        }
        /// <summary>
        /// Each numbered property maps to the field whose name has one extra leading underscore, so
        /// _22 reads __22 and so on up to _32.
        /// </summary>
        public byte _22
        {
            get { return __22; }
            set { __22 = value; }
        }
        public byte _23
        {
            get { return __23; }
            set { __23 = value; }
        }
        public byte _24
        {
            get { return __24; }
            set { __24 = value; }
        }
        public byte _25
        {
            get { return __25; }
            set { __25 = value; }
        }
        public byte _26
        {
            get { return __26; }
            set { __26 = value; }
        }
        public byte _27
        {
            get { return __27; }
            set { __27 = value; }
        }
        public byte _28
        {
            get { return __28; }
            set { __28 = value; }
        }
        public byte _29
        {
            get { return __29; }
            set { __29 = value; }
        }
        public byte _30
        {
            get { return __30; }
            set { __30 = value; }
        }
        public byte _31
        {
            get { return __31; }
            set { __31 = value; }
        }
        public byte _32
        {
            get { return __32; }
            set { __32 = value; }
        }
    }
}
