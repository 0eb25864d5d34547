/*
 * Writes the program's general settings to settings.xml in the current working directory,
 * replacing any existing file. All three methods produce the same shape: a settings root holding
 * one setting element whose children come from Form1.SettingsVars[0]. They differ only in which
 * children take real values. CreateSettingsXml1 writes fixed defaults for the network and start
 * fields, CreateSettingsXml2 takes ipadres, ipport and com from the settings, and
 * CreateSettingsXml3 also takes startproject and starttouch and adds an autosave element.
 */
using System.Xml;
using MaxTool;

namespace MaxTool.XML
{
    class Settings
    {
        public static void CreateSettingsXml1()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("    ");
            XmlWriter writer = XmlWriter.Create("settings.xml", settings);
            writer.WriteStartDocument();
            writer.WriteComment("Algemene instellingen van max-tool");

            writer.WriteStartElement("settings");
            // The loop runs exactly once, so the file always holds one setting element.
            for (int i = 0; i < 1; i++)
            {
                writer.WriteStartElement("setting");
                // ToString is called on each value, so Path and TouchPath must not be null when
                // this runs.
                writer.WriteElementString("poort", Form1.SettingsVars[0].Poort.ToString());
                writer.WriteElementString("taal", Form1.SettingsVars[0].Taal.ToString());
                writer.WriteElementString("delay", Form1.SettingsVars[0].Delay.ToString());
                writer.WriteElementString("path", Form1.SettingsVars[0].Path.ToString());
                writer.WriteElementString("touchpath", Form1.SettingsVars[0].TouchPath.ToString());
                // These are fixed values rather than settings: ipadres 0, ipport 1001 and com 0.
                writer.WriteElementString("ipadres", "0");        
                writer.WriteElementString("ipport", "1001");        
                writer.WriteElementString("com", "0");        
                writer.WriteElementString("startproject", "0");        
                writer.WriteElementString("starttouch", "0");        
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Close flushes the buffered output to disk; without it the file can be left empty or
            // incomplete.
            writer.Close();
        }

        public static void CreateSettingsXml2()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("    ");
            // All three methods use the same file name, so whichever runs last decides the file's
            // content.
            XmlWriter writer = XmlWriter.Create("settings.xml", settings);
            writer.WriteStartDocument();
            writer.WriteComment("Algemene instellingen van max-tool");

            writer.WriteStartElement("settings");
            for (int i = 0; i < 1; i++)
            {
                writer.WriteStartElement("setting");
                writer.WriteElementString("poort", Form1.SettingsVars[0].Poort.ToString());
                writer.WriteElementString("taal", Form1.SettingsVars[0].Taal.ToString());
                writer.WriteElementString("delay", Form1.SettingsVars[0].Delay.ToString());
                writer.WriteElementString("path", Form1.SettingsVars[0].Path.ToString());
                writer.WriteElementString("touchpath", Form1.SettingsVars[0].TouchPath.ToString());
                writer.WriteElementString("ipadres", Form1.SettingsVars[0].IPAdres.ToString());
                writer.WriteElementString("ipport", Form1.SettingsVars[0].IPPort.ToString());
                writer.WriteElementString("com", Form1.SettingsVars[0].Com.ToString());
                // startproject and starttouch are still written as 0 here; only CreateSettingsXml3
                // writes their real values.
                writer.WriteElementString("startproject", "0");
                writer.WriteElementString("starttouch", "0");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
        }

        public static void CreateSettingsXml3()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("    ");
            XmlWriter writer = XmlWriter.Create("settings.xml", settings);
            writer.WriteStartDocument();
            writer.WriteComment("Algemene instellingen van max-tool");

            writer.WriteStartElement("settings");
            for (int i = 0; i < 1; i++)
            {
                writer.WriteStartElement("setting");
                writer.WriteElementString("poort", Form1.SettingsVars[0].Poort.ToString());
                writer.WriteElementString("taal", Form1.SettingsVars[0].Taal.ToString());
                writer.WriteElementString("delay", Form1.SettingsVars[0].Delay.ToString());
                writer.WriteElementString("path", Form1.SettingsVars[0].Path.ToString());
                writer.WriteElementString("touchpath", Form1.SettingsVars[0].TouchPath.ToString());
                writer.WriteElementString("ipadres", Form1.SettingsVars[0].IPAdres.ToString());
                writer.WriteElementString("ipport", Form1.SettingsVars[0].IPPort.ToString());
                writer.WriteElementString("com", Form1.SettingsVars[0].Com.ToString());
                writer.WriteElementString("startproject", Form1.SettingsVars[0].StartProject.ToString());
                writer.WriteElementString("starttouch", Form1.SettingsVars[0].StartTouch.ToString());
                // autosave appears only in this method's output and is always 0; SettingsVars is
                // not read for it.
                writer.WriteElementString("autosave", "0");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
        }
    }
}
