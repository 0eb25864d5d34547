/*
 * Writes a default conversion.xml, relative to the current directory, holding 100 conv entries
 * whose of and to values are all 0. Unlike the other XML creators, it leaves the in-memory lists
 * untouched.
 */
using System.Xml.Linq;

namespace MaxTool.XML
{
    class Conversion
    {
        #region conversion

        public static void CreateConversionXml()
        {
            // <conversie version="1.0">
            //  <conv>
            //   <of>0</of>
            //   <to>0</to>
            //  </conv>
            // </conversie>
            XElement xml = new XElement("conversie");
            xml.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 100; i++)
            {
                XElement conveleenDom = new XElement("conv");
          	    XElement ofEleDom = new XElement("of"){Value="0"};
                XElement toEleDom = new XElement("to"){Value="0"};
                conveleenDom.Add(ofEleDom);
                conveleenDom.Add(toEleDom);
                xml.Add(conveleenDom);

            }

            xml.Save("conversion.xml");
        }
        #endregion
    }
}
