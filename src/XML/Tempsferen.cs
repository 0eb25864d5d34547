/*
 * Resets the tempsfeer table to 40 default entries, writing them both to an XML file and to the
 * in-memory Form1.TempsferenVars list with matching values.
 */
using System;
using System.Xml.Linq;

namespace MaxTool.XML
{
    class Tempsferen
    {
        public static void CreateTempsferenXml()
        {
            // Clearing first means the list ends with exactly these 40 entries.
            Form1.TempsferenVars.Clear();

            XElement xml = new XElement("Tempsferen");
            xml.Add(new XAttribute("version", "1.0"));

            for (int i = 0; i < 40; i++)
            {
                // Element names map to the fields set below: output to Uitgang, action to Actie,
                // min to Min.
                XElement xmlProg = new XElement("tempsfeer");
                XElement xmlNr = new XElement("nr") { Value = Convert.ToString(255) };
                XElement xmlAddr = new XElement("adres") { Value = Convert.ToString(255) };
                XElement xmlKanaal = new XElement("output") { Value = Convert.ToString(0) };
                XElement xmlAction = new XElement("action") { Value = Convert.ToString(0) };
                XElement xmlBytes = new XElement("min") { Value = Convert.ToString(255) };
                XElement xml_6 = new XElement("_6") { Value = Convert.ToString(255) };

                xmlProg.Add(xmlNr);
                xmlProg.Add(xmlAddr);
                xmlProg.Add(xmlKanaal);
                xmlProg.Add(xmlAction);
                xmlProg.Add(xmlBytes);
                xmlProg.Add(xml_6);

                xml.Add(xmlProg);

                TempsferenVar temps = new TempsferenVar();

                temps.Nr = 255;
                temps.Adres = 255;
                temps.Uitgang = 0;
                temps.Actie = 0;
                temps.Min = 255;
                temps._6 = 255;

                Form1.TempsferenVars.Add(temps);
            }
            // The relative path resolves against the process's current directory, and an existing
            // file there is overwritten.
            xml.Save("tempsferen.xml");
        }
    }
}
