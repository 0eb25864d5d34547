using System;

namespace MaxTool
{
    /// <summary>
    /// One menu entry for the touch panel: where it appears in the menu bar, which board, output
    /// and action it sends, and the text and icons it shows. All members are plain fields with no
    /// checks, so any value is kept as given.
    /// </summary>
    public class TouchVar
    {
        /// <summary>
        /// Menu in barra menu.
        /// </summary>
        private string _MenuGroep;
        public string MenuGroep
        {
            get { return _MenuGroep; }
            set { _MenuGroep = value; }
        }
        /// <summary>
        /// Sub menu.
        /// </summary>
        private string _MenuItem;
        public string MenuItem
        {
            get { return _MenuItem; }
            set { _MenuItem = value; }
        }
        /// <summary>
        /// Eventuale icona menu.
        /// </summary>
        private string _MenuIcon;
        public string MenuIcon
        {
            get { return _MenuIcon; }
            set { _MenuIcon = value; }
        }
        /// <summary>
        /// Indirizzo scheda a cui inviare il messaggio.
        /// </summary>
        private byte _Adres;
        /// <summary>
        /// Board address as a byte, so only 0 to 255 can be stored; a wider number must be narrowed
        /// by the caller before it is assigned.
        /// </summary>
        public byte Adres
        {
            get { return _Adres; }
            set { _Adres = value; }
        }
        /// <summary>
        /// Uscita.
        /// </summary>
        private byte _Uitgang;
        /// <summary>
        /// Output number on that board, also limited to 0 to 255 by the byte type.
        /// </summary>
        public byte Uitgang
        {
            get { return _Uitgang; }
            set { _Uitgang = value; }
        }
        /// <summary>
        /// Azione.
        /// </summary>
        private byte _Actie;
        /// <summary>
        /// Action code sent to the output, 0 to 255.
        /// </summary>
        public byte Actie
        {
            get { return _Actie; }
            set { _Actie = value; }
        }
        /// <summary>
        /// Testo personalizzato
        /// </summary>
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        /// <summary>
        /// Icona per tastiera
        /// </summary>
        private string _ItemIcon;
        /// <summary>
        /// Icon path in the form GetImage accepts: "-" for no icon, a bare name for the program's
        /// Images folder, or an absolute path.
        /// </summary>
        public string ItemIcon
        {
            get { return _ItemIcon; }
            set { _ItemIcon = value; }
        }
        /// <summary>
        /// Tipo di posizionamento
        /// </summary>
        private int _Type;
        /// <summary>
        /// Placement kind as a plain number; nothing here limits which values are allowed.
        /// </summary>
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }
}
