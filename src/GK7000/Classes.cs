/*
 * Holds a menu tree as plain data. A menu has its text and a list of items. Each item has a
 * template number, a ruimte, a foto and a list of actions. Each action carries a naam and the
 * integer values type, adres, uitgang and actie. Every list starts empty at construction.
 */
using System.Collections.Generic;

namespace MaxTool.GK7000
{
    class menu
    {
        private string _Naam;
        public string tekst { get { return _Naam; } set { _Naam = value; } }
        public List< item> item = new List<item>();
    }

    class item
    {
        private int _Template;
        private string _Ruimte;
        private string _Foto;
        public int template { get { return _Template; } set { _Template = value; } }
        public string ruimte { get { return _Ruimte; } set { _Ruimte = value; } }
        public string foto { get { return _Foto; } set { _Foto = value; } }

        public List<action> action = new List<action>();
    }

    public class action
    {
        private string _ActionNaam;
        private int _ActionType, _Adres, _Uitgang, _ActionActie;

        public string naam { get { return _ActionNaam; } set { _ActionNaam = value; } }
        public int type { get { return _ActionType; } set { _ActionType = value; } }
        public int adres { get { return _Adres; } set { _Adres = value; } }
        public int uitgang { get { return _Uitgang; } set { _Uitgang = value; } }
        public int actie { get { return _ActionActie; } set { _ActionActie = value; } }
    }
}
