/*
 * Writes a new touchitems.xml with 128 identical item entries under a touchitems root that has
 * version 1.0. Each entry holds default values, so the file has a full set of item slots.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool.XML
{
    class TouchItems
    {
        /// <summary>
        /// The method is static and keeps no state; the file is saved under the process's current
        /// directory and replaces any existing touchitems.xml.
        /// </summary>
        public static void CreateTouchItemsXml()
        {
            XElement xmlFile = new XElement("touchitems");
            xmlFile.Add(new XAttribute("version", "1.0"));

            // Every item gets the same nine child elements in a fixed order: group, item, icon,
            // address, output, action, text, item icon and type.
            for (int i = 0; i < 128; i++)
            {
                XElement touchitems = new XElement("item");
                XElement menugroep = new XElement("menugroep"); menugroep.Value = "-";
                XElement menuitem = new XElement("menuitem"); menuitem.Value = "-";
                XElement menuicon = new XElement("menuicon"); menuicon.Value = "-";
                XElement adres = new XElement("adres"); adres.Value = Convert.ToString(255);
                XElement uitgang = new XElement("output"); uitgang.Value = Convert.ToString(0);
                XElement actie = new XElement("action"); actie.Value = Convert.ToString(0);
                XElement tekst = new XElement("text"); tekst.Value = "-";
                XElement icon = new XElement("itemicon"); icon.Value = "-";
                XElement type = new XElement("type"); type.Value = "99";

                touchitems.Add(menugroep);
                touchitems.Add(menuitem);
                touchitems.Add(menuicon);
                touchitems.Add(adres);
                touchitems.Add(uitgang);
                touchitems.Add(actie);
                touchitems.Add(tekst);
                touchitems.Add(icon);
                touchitems.Add(type);

                xmlFile.Add(touchitems);
            }
            // ---- Save ----
            xmlFile.Save("touchitems.xml");
        }
    }
}
