/*
 * Resets the per-room ID data to defaults: 24 entries, each with eight IDs and a ch value. All are
 * set to FF in tempID.xml and to 255 in Form1.TempIDVars. The file and the list are filled in the
 * same loop, so entry i in one matches entry i in the other.
 */
using System.Xml.Linq;


namespace MaxTool.XML
{
    class TempID
    {
        #region TempIDXml

        public static void CreateTempIDXml()
        {
            // Cleared first, so the list ends with exactly the 24 default entries instead of
            // having them appended to old ones.
            Form1.TempIDVars.Clear();

            XElement xml = new XElement("tempID");
            xml.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {
                // A comment numbered from 1 precedes each id element.
                xml.Add(new XComment("Ruimte " + (i + 1)));
                XElement KlepListEle = new XElement("id");
                XElement ID1Ele = new XElement("id1") { Value = "FF" };
                XElement ID2Ele = new XElement("id2") { Value = "FF" };
                XElement ID3Ele = new XElement("id3") { Value = "FF" };
                XElement ID4Ele = new XElement("id4") { Value = "FF" };
                XElement ID5Ele = new XElement("id5") { Value = "FF" };
                XElement ID6Ele = new XElement("id6") { Value = "FF" };
                XElement ID7Ele = new XElement("id7") { Value = "FF" };
                XElement ID8Ele = new XElement("id8") { Value = "FF" };
                XElement ID9Ele = new XElement("ch") { Value = "FF" };
                KlepListEle.Add(ID1Ele);
                KlepListEle.Add(ID2Ele);
                KlepListEle.Add(ID3Ele);
                KlepListEle.Add(ID4Ele);
                KlepListEle.Add(ID5Ele);
                KlepListEle.Add(ID6Ele);
                KlepListEle.Add(ID7Ele);
                KlepListEle.Add(ID8Ele);
                KlepListEle.Add(ID9Ele);
                xml.Add(KlepListEle);

                // 255 is the numeric form of the hex text FF written to the file.
                TempIDVar Var = new TempIDVar();

                Var.ID1 = 255;
                Var.ID2 = 255;
                Var.ID3 = 255;
                Var.ID4 = 255;
                Var.ID5 = 255;
                Var.ID6 = 255;
                Var.ID7 = 255;
                Var.ID8 = 255;
                Var.Ch = 255;
                Form1.TempIDVars.Add(Var);
            }

            xml.Save("tempID.xml");
        }
        #endregion

    }
}
