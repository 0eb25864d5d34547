/*
 * Rebuilds Form1.UitgangVars and writes outputnames.xml with 18 modules lettered A to R, each
 * holding 12 outputs, 216 in total, all with group 0.
 */
using System;
using System.Xml.Linq;

namespace MaxTool.XML
{
    class OutputNames
    {

        public static void CreateOutputNamesXml()
        {

            Form1.UitgangVars.Clear();
            XElement outputnames = new XElement("modules");
            outputnames.Add(new XAttribute("version", "1.0"));

            // Character codes 65 to 82 give the letters 'A' to 'R'; 83 is excluded.
            for (int j = 65; j < 83; j++)
            {
                //Comment for modul
                outputnames.Add(new XComment("module "+Convert.ToChar(j)));

                for(int i = 0; i<12;i++){
                    //Output: description and controlgroup
                    XElement output = new XElement("output");
                    // The description is the module letter plus the 1-based output number; for
                    // example, j = 66 and i = 0 give "B1".
                    XElement description = new XElement("description") { Value = Convert.ToString(Convert.ToChar(j)) +  Convert.ToString(i+1)};
                    XElement groupe = new XElement("groupe") { Value = Convert.ToString(0) };

                    output.Add(description);
                    output.Add(groupe);
                    outputnames.Add(output);

                    // The list entry gets an empty Omschrijving rather than the letter-number name
                    // written to the XML.
                    UitgangVar obj = new UitgangVar()
                    {

                        Omschrijving = "",
                        Groep = 0

                    };

                    Form1.UitgangVars.Add(obj);

                
                }
            }

            outputnames.Save("outputnames.xml");
            
        }
    }
}
