/*
 * Builds a default set of 256 button entries and writes each one twice: as an XML element in
 * dallasbutton.xml and as a DallasButtonVar appended to Form1.DallasButtonVars. The list is
 * cleared first, so after a successful call it holds 256 entries in the same order as the button
 * elements in the file. Each entry has an id, two groups of address, output, action and five
 * numbered fields, and a name.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;


namespace MaxTool.XML
{
    class DallasButton
    {
        public static void CreateDallasButtonXml()
        {
            // Clearing first keeps list positions aligned with the file's button order; without
            // it, each call would append another 256 entries.
            Form1.DallasButtonVars.Clear();
            XElement doc = new XElement("dallasbutton");
            doc.Add(new XAttribute("version","1.0"));
            // teller runs from 0 to 255, and the comment adds one, so index 0 is labelled "ID 1"
            // and index 255 is labelled "ID 256".
            for (int teller = 0; teller < 256; teller++)
            {
                // Each comment is added to the root just before its button, so the file alternates
                // comment and button, giving 512 child nodes under the root.
                doc.Add(new XComment("ID " + (teller+1)));
                XElement button = new XElement("button");
                XElement v_id = new XElement("id");
                v_id.Value = "FFFFFFFFFFFFFFFF";
                XElement v_adres1 = new XElement("adres1");
                v_adres1.Value = Convert.ToString(42);
                XElement v_output1 = new XElement("output1");
                v_output1.Value = Convert.ToString(0);
                XElement v_action1 = new XElement("action1");
                v_action1.Value = Convert.ToString(0);
                XElement v_41 = new XElement("_41");
                v_41.Value = Convert.ToString(42);
                XElement v_51 = new XElement("_51");
                v_51.Value = Convert.ToString(42);
                XElement v_61 = new XElement("_61");
                v_61.Value = Convert.ToString(42);
                XElement v_71 = new XElement("_71");
                v_71.Value = Convert.ToString(42);
                XElement v_81 = new XElement("_81");
                v_81.Value = Convert.ToString(42);
                XElement v_adres2 = new XElement("adres2");
                v_adres2.Value = Convert.ToString(42);
                XElement v_output2 = new XElement("output2");
                v_output2.Value = Convert.ToString(0);
                XElement v_action2 = new XElement("action2");
                v_action2.Value = Convert.ToString(0);
                XElement v_42 = new XElement("_42");
                v_42.Value = Convert.ToString(42);
                XElement v_52 = new XElement("_52");
                v_52.Value = Convert.ToString(42);
                XElement v_62 = new XElement("_62");
                v_62.Value = Convert.ToString(42);
                XElement v_72 = new XElement("_72");
                v_72.Value = Convert.ToString(42);
                XElement v_82 = new XElement("_82");
                v_82.Value = Convert.ToString(42);
                XElement v_name1 = new XElement("name");
                v_name1.Value = "-";
                // Child order in the file follows these Add calls rather than the order in which
                // the elements were created, which puts name last.
                button.Add(v_id);
                button.Add(v_adres1);
                button.Add(v_output1);
                button.Add(v_action1);
                button.Add(v_41);
                button.Add(v_51);
                button.Add(v_61);
                button.Add(v_71);
                button.Add(v_81);
                button.Add(v_adres2);
                button.Add(v_output2);
                button.Add(v_action2);
                button.Add(v_42);
                button.Add(v_52);
                button.Add(v_62);
                button.Add(v_72);
                button.Add(v_82);
                button.Add(v_name1);
                doc.Add(button);

                DallasButtonVar temp = new DallasButtonVar();
                temp.ID = "0";
                temp.Adres1 = 42;
                temp.Uitgang1 = 0;
                temp.Actie1 = 0;
                temp._41 = 42;
                temp._51 = 42;
                temp._61 = 42;
                temp._71 = 42;
                temp._81 = 42;
                temp.Adres2 = 42;
                temp.Uitgang2 = 0;
                temp.Actie2 = 0;
                temp._42 = 42;
                temp._52 = 42;
                temp._62 = 42;
                temp._72 = 42;
                temp._82 = 42;
                temp.Name = "-";
                Form1.DallasButtonVars.Add(temp);
            }
            // The relative path resolves against the process's current directory, and Save
            // overwrites any existing file. If writing fails, the exception is raised after the
            // list has already been refilled.
            doc.Save("dallasbutton.xml");

        }
    }
}
