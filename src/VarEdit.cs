/*
 * Declares two plain holders: EditVar, with two name strings and the bytes Max and File, and
 * EditModVar, with three byte settings. Neither class checks or derives anything; every property
 * only stores its value.
 */
namespace MaxTool
{
    public class EditVar
    {
        private string _naamn;
        private string _naamf;
        /// <summary>
        /// Max and File are bytes, so they hold 0 to 255 and wider values must be cast before
        /// assignment.
        /// </summary>
        private byte _max;
        private byte _file;

        public string NaamN
        {
            get { return _naamn; }
            set { _naamn = value; }
        }
        public string NaamF
        {
            get { return _naamf; }
            set { _naamf = value; }
        }
        public byte Max
        {
            get { return _max; }
            set { _max = value; }
        }
        public byte File
        {
            get { return _file; }
            set { _file = value; }
        }
    }

    public class EditModVar
    {
        private byte _OmsUitgangen;
        private byte _Commentaar;
        private byte _ModKnoppen;

        public byte OmsUitgangen
        {
            get { return _OmsUitgangen; }
            set { _OmsUitgangen = value; }
        }
        public byte Commentaar
        {
            get { return _Commentaar; }
            set { _Commentaar = value; }
        }
        public byte ModKnoppen
        {
            get { return _ModKnoppen; }
            set { _ModKnoppen = value; }
        }
    }
}
