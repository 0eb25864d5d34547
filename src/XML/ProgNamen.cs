/*
 * Writes descriptionprog.xml to the current working directory, replacing any file of that name,
 * with a root carrying version 1.0 and 255 nr elements whose name is "-".
 */
using System.Xml.Linq;

namespace MaxTool.XML
{
    class ProgNamen
    {
        public static void CreateProgNamenXml()
        {
            XElement descprigxml = new XElement("descriptionprog");
            descprigxml.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 255; i++)
            {
                XElement nrxml = new XElement("nr");
                XElement namexml = new XElement("name", "-");
                nrxml.Add(namexml);
                descprigxml.Add(nrxml);
            }
            descprigxml.Save("descriptionprog.xml");
        }
    }
}
