/*
 * Resets the klep table to 32 defaults. It writes tempklep.xml with adres FF and uitgang 00 for
 * each entry and refills Form1.TempKlepVars with the matching values 255 and 0.
 */
using System.Xml.Linq;

namespace MaxTool.XML
{
    class TempKlep
    {
        #region TempKlepXml

        public static void CreateTempKlepXml()
        {
            Form1.TempKlepVars.Clear();

            XElement xml = new XElement("tempklep");
            xml.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 32; i++)
            {
                xml.Add(new XComment("Ruimte " + (i + 1)));
                XElement KlepListEle = new XElement("klep");
                XElement AdresEle = new XElement("adres") { Value = "FF" };
                // The X2 format turns 0 into the two-digit hex text "00".
                XElement UitgangEle = new XElement("uitgang") { Value = ((int)0).ToString("X2") };
                KlepListEle.Add(AdresEle);
                KlepListEle.Add(UitgangEle);
                xml.Add(KlepListEle);

                TempKlepVar Var = new TempKlepVar();
                Var.Adres = 255;
                Var.Uitgang = 0;
                Form1.TempKlepVars.Add(Var);
            }

            xml.Save("tempklep.xml");
        }
        #endregion

    }
}
