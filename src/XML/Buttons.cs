/*
 * Rebuilds Form1.DrukknopVars and writes buttons.xml with default button entries. There are 20
 * entries under "First Function", 20 under "Second Funtion" and one under "Time Second Function",
 * 41 in all. Each XML button holds adres, output, action and the five elements _4 to _8. A
 * DrukknopVar with the same values is added for each one in the same order, so a list index
 * matches the button's position in the document.
 */
using System;
using System.Xml.Linq;

namespace MaxTool.XML
{
    class Buttons
    {
        public static void CreateButtonsXml() {

            // Clearing first keeps repeated calls from appending a second set of 41 entries.
            Form1.DrukknopVars.Clear();
            XElement buttons = new XElement("buttons");
            buttons.Add(new XAttribute("version", "1.0"));

 
            // Pass 0 and pass 1 produce identical defaults, and pass 2 adds the single time entry;
            // the list order follows these passes.
            for (int j = 0; j < 3; j++)
            {
                if (j==0)
                    buttons.Add(new XComment("First Function"));

                if(j==1)
                    buttons.Add(new XComment("Second Funtion"));

                if (j == 0 || j == 1)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        //Output: description, output, actionconfig
                        XElement button = new XElement("button");
                        // Values are stored as text, so the number 42 becomes the element value
                        // "42".
                        XElement adres = new XElement("adres") { Value = Convert.ToString(42) };
                        XElement output = new XElement("output") { Value = Convert.ToString(0) };
                        XElement action = new XElement("action") { Value = Convert.ToString(0) }; //innt(byte)-255
                    
                        //Fijn aan te passen met meer XMLelementen, in plaats van alles met XAttribute, als je bv de actie wilt wijzigen:
                        //doordat het els 1 XML element staat dan wijzigt het alleen de action desbetreffende item, en is alles uit elkaar gesplitst. 
                        XElement filter1 = new XElement("_4") { Value = Convert.ToString(42) };                                              
                        XElement filter2 = new XElement("_5") { Value = Convert.ToString(42) };
                        XElement filter3 = new XElement("_6") { Value = Convert.ToString(42) };
                        XElement filter4 = new XElement("_7") { Value = Convert.ToString(42) };
                        XElement filter5 = new XElement("_8") { Value = Convert.ToString(42) };



                        button.Add(adres);
                        button.Add(output);
                        button.Add(action);
                        button.Add(filter1);
                        button.Add(filter2);
                        button.Add(filter3);
                        button.Add(filter4);
                        button.Add(filter5);
                        buttons.Add(button);

                        // Mirrors the XML button field for field: adres to Adres, output to
                        // Uitgang, action to Actie, and _4 to _8 by name.
                        DrukknopVar obj = new DrukknopVar()
                        {
                            Adres = 42,
                            Uitgang = 0,
                            Actie = 0,
                            _4 = 42,
                            _5 = 42,
                            _6 = 42,
                            _7 = 42,
                            _8 = 42
                        };

                        Form1.DrukknopVars.Add(obj);


                    }
                }

                // This single entry differs from the others only in output and action, which are
                // 23 instead of 0.
                if (j == 2 )
                {
                    buttons.Add(new XComment("Time Second Function"));

                    XElement button = new XElement("button");
                    XElement adres = new XElement("adres") { Value = Convert.ToString(42) };
                    XElement output = new XElement("output") { Value = Convert.ToString(23) };
                    XElement action = new XElement("action") { Value = Convert.ToString(23) }; //innt(byte)-255

                    XElement filter1 = new XElement("_4") { Value = Convert.ToString(42) };
                    XElement filter2 = new XElement("_5") { Value = Convert.ToString(42) };
                    XElement filter3 = new XElement("_6") { Value = Convert.ToString(42) };
                    XElement filter4 = new XElement("_7") { Value = Convert.ToString(42) };
                    XElement filter5 = new XElement("_8") { Value = Convert.ToString(42) };

                    button.Add(adres);
                    button.Add(output);
                    button.Add(action);
                    button.Add(filter1);
                    button.Add(filter2);
                    button.Add(filter3);
                    button.Add(filter4);
                    button.Add(filter5);
                    buttons.Add(button);

                    DrukknopVar obj = new DrukknopVar()
                    {
                        Adres = 42,
                        Uitgang = 23,
                        Actie = 23,
                        _4 = 42,
                        _5 = 42,
                        _6 = 42,
                        _7 = 42,
                        _8 = 42
                    };

                    Form1.DrukknopVars.Add(obj);
                }
                
            }

            // Saved to a relative path, so it lands in the current working directory and replaces
            // any existing buttons.xml.
            buttons.Save("buttons.xml");

        }
    }
}
