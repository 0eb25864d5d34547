/*
 * Builds two default XML settings files and resets the matching in-memory lists on Form1 to the
 * same defaults. Each method clears its list and then adds one object per XML entry in the same
 * loop, so list index and file order line up. The first method writes 24 room entries whose
 * id1–id8 and ch values are all FF. The second writes 12 outputs for each module letter A through
 * R, each with three button names set to "-".
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace MaxTool.XML
{
    class TempLedID
    {
        //================================================================================
        // Maak een nieuw xml-file aan met ID-Codes per led.
        //================================================================================
        public static void CreateTempLedIDXml()
        {
            // Clearing first keeps the list at exactly 24 entries after each call, instead of
            // appending to earlier ones.
            Form1.TempLedIDVars.Clear();
            var TempLedIDElement = new XElement("templedID");
            TempLedIDElement.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {
                // Rooms are labelled from 1, so loop index 0 gets the comment "Ruimte 1".
                TempLedIDElement.Add(new XComment("Ruimte " + (i + 1)));
                var IDElement = new XElement("id");
                // The hex string "FF" written here equals the 255 stored in the list object below,
                // so file and memory start with the same values.
                var ID1Element = new XElement("id1") { Value = "FF" };
                var ID2Element = new XElement("id2") { Value = "FF" };
                var ID3Element = new XElement("id3") { Value = "FF" };
                var ID4Element = new XElement("id4") { Value = "FF" };
                var ID5Element = new XElement("id5") { Value = "FF" };
                var ID6Element = new XElement("id6") { Value = "FF" };
                var ID7Element = new XElement("id7") { Value = "FF" };
                var ID8Element = new XElement("id8") { Value = "FF" };
				var ChElement = new XElement("ch") { Value = "FF" };
                IDElement.Add(ID1Element);
                IDElement.Add(ID2Element);
                IDElement.Add(ID3Element);
                IDElement.Add(ID4Element);
                IDElement.Add(ID5Element);
                IDElement.Add(ID6Element);
                IDElement.Add(ID7Element);
                IDElement.Add(ID8Element);
                IDElement.Add(ChElement);
                TempLedIDElement.Add(IDElement);
                TempLedIDVar myTempLedIDVar = new TempLedIDVar
                {
                    ID1 = 255,
                    ID2 = 255,
                    ID3 = 255,
                    ID4 = 255,
                    ID5 = 255,
                    ID6 = 255,
                    ID7 = 255,
                    ID8 = 255,
                    Ch = 255
                };
                // The entry is added at index i, so TempLedIDVars[n] matches the (n+1)th id
                // element in the file.
                Form1.TempLedIDVars.Add(myTempLedIDVar);
            }
            // A relative path, so the file goes to the current working directory and replaces any
            // existing file there.
            TempLedIDElement.Save("templedID.xml");
        }
	}

//--------------------------------------------------------------------------------------------
	
    class OutputButtonNames
	{
		//================================================================================
		// Maak een nieuw xml-file aan met namen van uitgangen.
		//================================================================================
        public static void CreateOutputButtonNamesXml()
        {
            // Generate the new XML
            Form1.UitgangKnopVars.Clear();
            var TempLedIDElement = new XElement("modules");
            TempLedIDElement.Add(new XAttribute("version", "1.0"));
            // Character arithmetic: 'A' is 65 and 'S' is 83, so the loop covers A through R, 18
            // modules, giving 18 × 12 = 216 outputs.
            for (int i = 'A'; i < 'S'; i++)
            {
                // Convert.ToChar turns the loop int back into its letter, e.g. 66 becomes 'B'.
                TempLedIDElement.Add(new XComment("module " + Convert.ToChar(i)));
                for (int j = 0; j < 12; j++)
                {
                    // Outputs are not nested under a module element, so output k of module m
                    // (counting from 0) sits at flat position m × 12 + k.
                    var UitgangElement = new XElement("output");
                    var Een = new XElement("button1") { Value = "-" };
                    var Twee = new XElement("button2") { Value = "-" };
                    var Drie = new XElement("button3") { Value = "-" };
                    UitgangElement.Add(Een);
                    UitgangElement.Add(Twee);
                    UitgangElement.Add(Drie);
                    TempLedIDElement.Add(UitgangElement);
                    UitgangKnopVar myUitgangKnopVar = new UitgangKnopVar
                    {
                        Een = "-",
                        Twee = "-",
                        Drie = "-"
                    };
                    // The list is filled in that same flat order, with the same "-" placeholders
                    // as the XML.
                    Form1.UitgangKnopVars.Add(myUitgangKnopVar);
                }
            }
            TempLedIDElement.Save("outputbuttonnames.xml");
        }
    }
}
