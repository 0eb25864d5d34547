/*
 * Writes descriptiontempsferen.xml with 40 "nr" entries, each holding a name of "-"; unlike the
 * other table builders, it resets no in-memory list.
 */
using System.Xml.Linq;

namespace MaxTool.XML
{
    class TempsfeerNamen
    {
        public static void CreateTempsfeerNamenXml()
        {
            XElement tempsfNamen = new XElement("descriptiontempsferen");
            tempsfNamen.Add(new XAttribute("version", "1.0"));

            for (int x = 0; x < 40; x++)
            {
                XElement nr = new XElement("nr");
                XElement name = new XElement("name");
                name.Value = @"-";
                nr.Add(name);

                tempsfNamen.Add(nr);
            }
            tempsfNamen.Save("descriptiontempsferen.xml");
        }
    }
}
