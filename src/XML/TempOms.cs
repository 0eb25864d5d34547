/*
 * Resets the 24 room names and groups. It writes tempoms.xml with name "-" and group 255 for each
 * room and refills Form1.TempOmsVars to match.
 */
using System.Xml.Linq;

namespace MaxTool.XML
{
    class TempOms
    {
        #region TempOmsXml

        public static void CreateTempOmsXml()
        {
            Form1.TempOmsVars.Clear();

            XElement xml = new XElement("tempoms");
            xml.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {
                xml.Add(new XComment("Ruimte " + (i + 1)));
                XElement NaamListEle = new XElement("naam");
                XElement NaamEle = new XElement("name") { Value = "-" };
                // The group is written as the decimal text "255", not hex; the queries in back.cs
                // treat a group of 255 as unassigned and skip that room.
                XElement GroupEle = new XElement("group") { Value = (255).ToString() };
                NaamListEle.Add(NaamEle);
                NaamListEle.Add(GroupEle);
                xml.Add(NaamListEle);

                TempOmsVar Var = new TempOmsVar();
                Var.Name = "-";
                Var.Group = 255;

                Form1.TempOmsVars.Add(Var);
            }

            xml.Save("tempoms.xml");
        }
        #endregion

    }
}
