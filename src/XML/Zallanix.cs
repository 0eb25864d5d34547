/*
 * Resets the Zallanix table to 64 default entries, each with code 255, address 42, output 0 and
 * action 0. Each entry is added both as a ZallanixVar in Form1.ZallanixVars and as a child element
 * of a versioned root. The root is saved to zallanix.xml in the current working directory,
 * replacing any earlier file.
 */
using System;
using System.Windows.Forms;
using MaxTool.XML;

namespace MaxTool.XML
{
	class Zallanix
	{
		public static void CreateZallanixXml()
		{
			Form1.ZallanixVars.Clear();
			var xmlx = new System.Xml.Linq.XElement("zallanix"); ;
			xmlx.Add(new System.Xml.Linq.XAttribute("version", "1.0"));
			int teller = 0;
			for (teller = 0; teller < 64; teller++)
			{
				var xmlBuis = new System.Xml.Linq.XElement("zallanix");
				var xmlel = new System.Xml.Linq.XElement("code") { Value = Convert.ToString(0xff) };
				var xmlel1 = new System.Xml.Linq.XElement("adres") { Value = Convert.ToString(0x2a) };
				var xmlel2 = new System.Xml.Linq.XElement("output") { Value = Convert.ToString(0) };
				var xmlel3 = new System.Xml.Linq.XElement("action") { Value = Convert.ToString(0) };
				xmlBuis.Add(xmlel);
				xmlBuis.Add(xmlel1);
				xmlBuis.Add(xmlel2);
				xmlBuis.Add(xmlel3);
				xmlx.Add(xmlBuis);
				ZallanixVar dv = new ZallanixVar { Code = 0xff, Adres = 0x2a, Uitgang = 0, Actie = 0 };
				Form1.ZallanixVars.Add(dv);
			}
			xmlx.Save("zallanix.xml");
		}
	}
}
