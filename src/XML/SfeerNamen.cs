/*
 * Writes descriptionsferen.xml with a version 1.0 root and 100 nr entries, each holding a name of
 * "-"; Save replaces any existing file.
 */
using System.Xml.Linq;

// Sfeer
namespace MaxTool.XML
{
    class SfeerNamen
    {

        public static void CreateSfeerNamenXml()
        {
            XElement tables = new XElement("descriptionsferen");
            tables.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 100; i++)
            {
                XElement nr = new XElement("nr");
                XElement nm = new XElement("name");
                nm.Value = "-";
                nr.Add(nm);
                tables.Add(nr);
            }
            tables.Save("descriptionsferen.xml");
        }
    }
}
