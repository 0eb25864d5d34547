/*
 * Resets the scene table: clears Form1.SferenVars, builds 511 default "sfeer" records in an XML
 * document with a matching SferenVar row for each, and saves the document as sferen.xml in the
 * current working directory, replacing any earlier file.
 */
using System;
using System.Xml.Linq;

namespace MaxTool.XML
{
    class Sferen
    {
        public static void CreateSferenXml()
        {
            Form1.SferenVars.Clear();
            XElement SferenXml = new XElement("Sferen");
            SferenXml.Add(new XAttribute("version", "1.0"));

            // x runs 0 to 510 and only counts; every record and every row receives the same
            // defaults.
            for (int x = 0; x < 511; x++)
            {
                XElement sfeer = new XElement("sfeer");
                XElement nr = new XElement("nr");
                // nr, adres, mon, moff, son, soff, ldr and _10 to _16 default to 255, while output
                // and action default to 0, the same split the SferenVar row below uses.
                nr.Value = Convert.ToString(255);
                XElement adres = new XElement("adres");
                adres.Value = Convert.ToString(255);
                XElement output = new XElement("output");
                output.Value = Convert.ToString(0);
                XElement action = new XElement("action");
                action.Value = Convert.ToString(0);
                XElement mon = new XElement("mon");
                mon.Value = Convert.ToString(255);
                XElement moff = new XElement("moff");
                moff.Value = Convert.ToString(255);
                XElement son = new XElement("son");
                son.Value = Convert.ToString(255);
                XElement soff = new XElement("soff");
                soff.Value = Convert.ToString(255);
                XElement ldr= new XElement("ldr");
                ldr.Value = Convert.ToString(255);
                XElement I10 = new XElement("_10");
                I10.Value = Convert.ToString(255);
                XElement I11 = new XElement("_11");
                I11.Value = Convert.ToString(255);
                XElement I12 = new XElement("_12");
                I12.Value = Convert.ToString(255);
                XElement I13 = new XElement("_13");
                I13.Value = Convert.ToString(255);
                XElement I14 = new XElement("_14");
                I14.Value = Convert.ToString(255);
                XElement I15 = new XElement("_15");
                I15.Value = Convert.ToString(255);
                XElement I16 = new XElement("_16");
                I16.Value = Convert.ToString(255);


                // The order of these Add calls is the order of the children inside each sfeer
                // element in the saved file.
                sfeer.Add(nr);
                sfeer.Add(adres);
                sfeer.Add(output);
                sfeer.Add(action);
                sfeer.Add(mon);
                sfeer.Add(moff);
                sfeer.Add(son);
                sfeer.Add(mon);
                sfeer.Add(soff);
                sfeer.Add(ldr);
                sfeer.Add(I10);
                sfeer.Add(I11);
                sfeer.Add(I12);
                sfeer.Add(I13);
                sfeer.Add(I14);
                sfeer.Add(I15);
                sfeer.Add(I16);
                
                SferenXml.Add(sfeer);

                // A new SferenVar per pass leaves SferenVars with 511 separate rows, row x
                // matching the x-th sfeer element; output and action in the file correspond to
                // Uitgang and Actie here.
                SferenVar row = new SferenVar();
                row.Nr = 255;
                row.Adres = 255;
                row.Uitgang = 0;
                row.Actie = 0;
                row.Mon = 255;
                row.Moff = 255;
                row.Son = 255;
                row.Soff = 255;
                row.Ldr = 255;
                row._10 = 255;
                row._11 = 255;
                row._12 = 255;
                row._13 = 255;
                row._14 = 255;
                row._15 = 255;
                row._16 = 255;
                Form1.SferenVars.Add(row);
            }
            SferenXml.Save("sferen.xml");
        }
    }
}
