/*
 * Builds a default program table in two places at once: an XML document of 255 identical "prog"
 * records, saved as prog.xml, and the in-memory Form1.ProgVars list, which gets one ProgVar per
 * record. Each pass of the loop creates one element and one row with the same defaults, so record
 * x in the file lines up with ProgVars[x]. Whatever ProgVars held before is dropped, and an
 * existing prog.xml is overwritten.
 */
using System;
using System.Xml.Linq;

namespace MaxTool.XML
{
    class Prog
    {
        public static void CreateProgXml()
        {
            // Clearing first makes the list end with exactly 255 rows; without it the defaults
            // would be appended after old entries and list indexes would no longer match the
            // records in the file.
            Form1.ProgVars.Clear();
            XElement ProgXml = new XElement("Prog");
            // The version attribute sits on the root element only; the individual records carry
            // none.
            ProgXml.Add(new XAttribute("version", "1.0"));

            // x only counts the records, 0 to 254, and is never written into them, so every record
            // gets the same values.
            for (int x = 0; x < 255; x++)
            {
                XElement prog = new XElement("prog");
                XElement nr = new XElement("nr");
                // Defaults follow one split: nr, both adres fields, lm, lp, tot, dw, on and _22 to
                // _32 get 255, while output, action, h, m, day, mo and year get 0; the ProgVar row
                // built below repeats exactly this split.
                nr.Value = Convert.ToString(255);
                XElement adres_s = new XElement("adres_s");
                adres_s.Value = Convert.ToString(255);
                XElement output_s = new XElement("output_s");
                output_s.Value = Convert.ToString(0);
                XElement action_s = new XElement("action_s");
                action_s.Value = Convert.ToString(0);
                XElement h_s = new XElement("h_s");
                h_s.Value = Convert.ToString(0);
                XElement m_s = new XElement("m_s");
                m_s.Value = Convert.ToString(0);
                XElement lm_s = new XElement("lm_s");
                lm_s.Value = Convert.ToString(255);
                XElement lp_s = new XElement("lp_s");
                lp_s.Value = Convert.ToString(255);
                XElement tot = new XElement("tot");
                tot.Value = Convert.ToString(255);
                XElement day = new XElement("day");
                day.Value = Convert.ToString(0);
                XElement mo = new XElement("mo");
                mo.Value = Convert.ToString(0);
                XElement year = new XElement("year");
                year.Value = Convert.ToString(0);
                XElement adres_p= new XElement("adres_p");
                adres_p.Value = Convert.ToString(255);
                XElement output_p = new XElement("output_p");
                output_p.Value = Convert.ToString(0);
                XElement action_p = new XElement("action_p");
                action_p.Value = Convert.ToString(0);
                XElement h_p = new XElement("h_p");
                h_p.Value = Convert.ToString(0);
                XElement m_p = new XElement("m_p");
                m_p.Value = Convert.ToString(0);
                XElement lm_p = new XElement("lm_p");
                lm_p.Value = Convert.ToString(255);
                XElement lp_p = new XElement("lp_p");
                lp_p.Value = Convert.ToString(255);
                XElement DW = new XElement("dw");
                DW.Value = Convert.ToString(255);
                XElement On = new XElement("on");
                On.Value = Convert.ToString(255);
                XElement I22 = new XElement("_22");
                I22.Value = Convert.ToString(255);
                XElement I23 = new XElement("_23");
                I23.Value = Convert.ToString(255);
                XElement I24 = new XElement("_24");
                I24.Value = Convert.ToString(255);
                XElement I25 = new XElement("_25");
                I25.Value = Convert.ToString(255);
                XElement I26 = new XElement("_26");
                I26.Value = Convert.ToString(255);
                XElement I27 = new XElement("_27");
                I27.Value = Convert.ToString(255);
                XElement I28 = new XElement("_28");
                I28.Value = Convert.ToString(255);
                XElement I29 = new XElement("_29");
                I29.Value = Convert.ToString(255);
                XElement I30 = new XElement("_30");
                I30.Value = Convert.ToString(255);
                XElement I31 = new XElement("_31");
                I31.Value = Convert.ToString(255);
                XElement I32 = new XElement("_32");
                I32.Value = Convert.ToString(255);

                // These Add calls fix the order of the 32 children inside each prog element, and
                // it follows the same sequence as the ProgVar assignments below, with output_s and
                // output_p corresponding to Uitgang_S and Uitgang_P.
                prog.Add(nr);
                prog.Add(adres_s);
                prog.Add(output_s);
                prog.Add(action_s);
                prog.Add(h_s);
                prog.Add(m_s);
                prog.Add(lm_s);
                prog.Add(lp_s);
                prog.Add(tot);
                prog.Add(day);
                prog.Add(mo);
                prog.Add(year);
                prog.Add(adres_p);
                prog.Add(output_p);
                prog.Add(action_p);
                prog.Add(h_p);
                prog.Add(m_p);
                prog.Add(lm_p);
                prog.Add(lp_p);
                prog.Add(DW);
                prog.Add(On);
                prog.Add(I22);
                prog.Add(I23);
                prog.Add(I24);
                prog.Add(I25);
                prog.Add(I26);
                prog.Add(I27);
                prog.Add(I28);
                prog.Add(I29);
                prog.Add(I30);
                prog.Add(I31);
                prog.Add(I32);

                ProgXml.Add(prog);

                // A new ProgVar is created on every pass, so each of the 255 list entries is a
                // separate object rather than one shared row.
                ProgVar row = new ProgVar();
                row.Nr = 255;
                row.Adres_S = 255;
                row.Uitgang_S = 0;
                row.Actie_S = 0;
                row.H_S = 0;
                row.M_S = 0;
                row.Lm_S = 255;
                row.Lp_S = 255;
                row.Tot = 255;
                row.Day = 0;
                row.Mo = 0;
                row.Year = 0;
                row.Adres_P = 255;
                row.Uitgang_P = 0;
                row.Actie_P = 0;
                row.H_P = 0;
                row.M_P = 0;
                row.Lm_P = 255;
                row.Lp_P = 255;
                row.DW = 255;
                row.On = 255;
                row._22 = 255;
                row._23 = 255;
                row._24 = 255;
                row._25 = 255;
                row._26 = 255;
                row._27 = 255;
                row._28 = 255;
                row._29 = 255;
                row._30 = 255;
                row._31 = 255;
                row._32 = 255;
                Form1.ProgVars.Add(row);
            }
            // Save is given a relative name, so prog.xml is written to the process's current
            // working directory, replacing any file of that name there.
            ProgXml.Save("prog.xml");
        }
    }
}
