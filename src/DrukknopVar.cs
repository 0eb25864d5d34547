/*
 * Holds eight byte values, named in field order Adres, Uitgang, Actie and then _4 to _8 by their
 * one-based place. Each of the last five is reachable through two properties, a numbered one and a
 * named one, that read and write the same field, so a change through either shows in both.
 */
namespace MaxTool
{
    public class DrukknopVar
    {
        /// <summary>
        /// Adres, Uitgang and Actie form the same trio that SferenVar, TempsferenVar, ZallanixVar
        /// and both the _S and _P groups of ProgVar carry.
        /// </summary>
        private byte _adres;
        private byte _uitgang;
        private byte _actie;
        private byte __4;
        private byte __5;
        private byte __6;
        private byte __7;
        private byte __8;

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
        public byte _4
        {
            get { return __4; }
            set { __4 = value; }
        }
        public byte _5
        {
            get { return __5; }
            set { __5 = value; }
        }
        public byte _6
        {
            get { return __6; }
            set { __6 = value; }
        }
        public byte _7
        {
            get { return __7; }
            set { __7 = value; }
        }
        public byte _8
        {
            get { return __8; }
            set { __8 = value; }
        }

        // The meaning of bytes _4.._8, as the controller transfer (Com.Drukknoppen) names them.
        public byte StatusFunctie { get { return __4; } set { __4 = value; } }
        public byte StatusOn { get { return __5; } set { __5 = value; } }
        public byte StatusOff { get { return __6; } set { __6 = value; } }
        public byte VervangendeActie { get { return __7; } set { __7 = value; } }
        public byte Dimniveau { get { return __8; } set { __8 = value; } }
    }
}
