/*
 * Holds one set of appearance settings for buttons, the form and a bar with its items and list, as
 * plain read-write properties with no logic. Colours are kept as strings, and types, positions,
 * sizes and flags as integers. Each value is stored exactly as assigned, with no parsing,
 * conversion or range check. A new instance starts with every string null and every integer zero,
 * so anything that reads it must cope with those defaults until a value is set.
 */
namespace MaxTool
{
    /// <summary>
    /// Each property only wraps its own private field, and setting one never changes another. The
    /// class keeps no link between related values such as a colour, its paired To colour and the
    /// fill type, so they stay consistent only if the code that fills them sets all of them.
    /// </summary>
    public class TSVar
    {
        /// <summary>
        /// Colore di sfondo del pulsante quando non e' premuto.
        /// </summary>
        private string _ButBackColor;
        public string ButBackColor
        {
            get { return _ButBackColor; }
            set { _ButBackColor = value; }
        }
        /// <summary>
        /// Colore di sfondo del pulsante quando non e' premuto (secondo colore).
        /// </summary>
        private string _ButBackColorTo;
        public string ButBackColorTo
        {
            get { return _ButBackColorTo; }
            set { _ButBackColorTo = value; }
        }
        /// <summary>
        /// Tipo di gradiente o cornice.
        /// </summary>
        private int _ButBackFillType;
        /// <summary>
        /// The fill type has no bounds here, so any integer, negative ones included, is stored as
        /// given; the code that reads it decides what each number selects.
        /// </summary>
        public int ButBackFillType
        {
            get { return _ButBackFillType; }
            set { _ButBackFillType = value; }
        }
        /// <summary>
        /// Colore del cornice del pulsante.
        /// </summary>
        private string _ButBorderColor;
        public string ButBorderColor
        {
            get { return _ButBorderColor; }
            set { _ButBorderColor = value; }
        }
        /// <summary>
        /// Colore di sfondo del pulsante quando premuto.
        /// </summary>
        private string _ButBackColorDown;
        public string ButBackColorDown
        {
            get { return _ButBackColorDown; }
            set { _ButBackColorDown = value; }
        }
        /// <summary>
        /// Colore del carattere del pulsante.
        /// </summary>
        private string _ButForeColor;
        public string ButForeColor
        {
            get { return _ButForeColor; }
            set { _ButForeColor = value; }
        }
        /// <summary>
        /// Colore del carattere del pulsante quando il mouse e' sopra al pulsante.
        /// </summary>
        private string _ButForeColorOver;
        public string ButForeColorOver
        {
            get { return _ButForeColorOver; }
            set { _ButForeColorOver = value; }
        }
        /// <summary>
        /// Posizione dell'icona nel pulsante.
        /// </summary>
        private int _ButPicPosition;
        public int ButPicPosition
        {
            get { return _ButPicPosition; }
            set { _ButPicPosition = value; }
        }
        /// <summary>
        /// Like the picture position above, the text position is a bare int, and nothing here
        /// relates the two positions to each other.
        /// </summary>
        private int _ButTextPosition;
        public int ButTextPosition
        {
            get { return _ButTextPosition; }
            set { _ButTextPosition = value; }
        }
        /// <summary>
        /// Bold is kept as an int rather than a bool, so any integer is accepted and nothing
        /// reduces it to two states.
        /// </summary>
        private int _ButTextBold;
        public int ButTextBold
        {
            get { return _ButTextBold; }
            set { _ButTextBold = value; }
        }
        /// <summary>
        /// Text size has no minimum here, so zero, the default, or a negative value is stored
        /// unchanged.
        /// </summary>
        private int _ButTextSize;
        public int ButTextSize
        {
            get { return _ButTextSize; }
            set { _ButTextSize = value; }
        }
        /// <summary>
        /// Visibility is held as an int, not a bool, and is zero on a new instance until it is
        /// assigned.
        /// </summary>
        private int _ButVisible;
        public int ButVisible
        {
            get { return _ButVisible; }
            set { _ButVisible = value; }
        }

        /// <summary>
        /// From here on the settings cover the form and the bar instead of the button. They follow
        /// the same pattern of string colours and int types.
        /// </summary>
        private string _FormBackColor;
        public string FormBackColor
        {
            get { return _FormBackColor; }
            set { _FormBackColor = value; }
        }
        private string _BarBackColor;
        public string BarBackColor
        {
            get { return _BarBackColor; }
            set { _BarBackColor = value; }
        }
        private string _BarBackColorTo;
        public string BarBackColorTo
        {
            get { return _BarBackColorTo; }
            set { _BarBackColorTo = value; }
        }
        /// <summary>
        /// This int goes with the BarBackColor and BarBackColorTo strings above in the same way
        /// that ButBackFillType goes with the button pair, and no check ties the three together.
        /// </summary>
        private int _BarBackFillType;
        public int BarBackFillType
        {
            get { return _BarBackFillType; }
            set { _BarBackFillType = value; }
        }
        private string _BarItemBackColor;
        public string BarItemBackColor
        {
            get { return _BarItemBackColor; }
            set { _BarItemBackColor = value; }
        }
        private string _BarItemBackColorTo;
        public string BarItemBackColorTo
        {
            get { return _BarItemBackColorTo; }
            set { _BarItemBackColorTo = value; }
        }
        private int _BarItemBackFillType;
        public int BarItemBackFillType
        {
            get { return _BarItemBackFillType; }
            set { _BarItemBackFillType = value; }
        }
        private string _BarItemBackColorSelect;
        public string BarItemBackColorSelect
        {
            get { return _BarItemBackColorSelect; }
            set { _BarItemBackColorSelect = value; }
        }
        private string _BarItemBorderColorSelect;
        public string BarItemBorderColorSelect
        {
            get { return _BarItemBorderColorSelect; }
            set { _BarItemBorderColorSelect = value; }
        }
        /// <summary>
        /// The selected item's border is split into a string colour above and an int type here, and
        /// either can be set without the other.
        /// </summary>
        private int _BarItemBorderTypeSelect;
        public int BarItemBorderTypeSelect
        {
            get { return _BarItemBorderTypeSelect; }
            set { _BarItemBorderTypeSelect = value; }
        }
        private string _BarBorderColor;
        public string BarBorderColor
        {
            get { return _BarBorderColor; }
            set { _BarBorderColor = value; }
        }
        /// <summary>
        /// The list section repeats the pattern with a normal colour pair, one fill type int, and a
        /// second pair of colour strings for the selected entry.
        /// </summary>
        private string _BarListBackColor;
        public string BarListBackColor
        {
            get { return _BarListBackColor; }
            set { _BarListBackColor = value; }
        }
        private string _BarListBackColorTo;
        public string BarListBackColorTo
        {
            get { return _BarListBackColorTo; }
            set { _BarListBackColorTo = value; }
        }
        private int _BarListBackFillType;
        public int BarListBackFillType
        {
            get { return _BarListBackFillType; }
            set { _BarListBackFillType = value; }
        }
        private string _BarListBackColorSelect;
        public string BarListBackColorSelect
        {
            get { return _BarListBackColorSelect; }
            set { _BarListBackColorSelect = value; }
        }
        private string _BarListBackColorSelectTo;
        public string BarListBackColorSelectTo
        {
            get { return _BarListBackColorSelectTo; }
            set { _BarListBackColorSelectTo = value; }
        }
    }

}
