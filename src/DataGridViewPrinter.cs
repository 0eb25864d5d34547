using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// Draws a DataGridView on the pages of a PrintDocument, under an optional title. The caller
    /// calls DrawDataGridView once per PrintPage; it returns true as long as rows remain, which
    /// the caller turns into HasMorePages. Columns that are wider than the page together are scaled
    /// down to the page width.
    /// </summary>
    class DataGridViewPrinter
    {
        private DataGridView dgv;
        private PrintDocument printDocument;
        private bool centreren;
        private bool metTitel;
        private string titelTekst;
        private Font titelFont;
        private Color titelKleur;
        private bool metPaginas;

        /// <summary>
        /// First row that still has to be printed; 0 again after the last page.
        /// </summary>
        private int huidigeRij = 0;
        private int paginaNummer = 0;

        public DataGridViewPrinter(DataGridView aDataGridView, PrintDocument aPrintDocument, bool CenterOnPage, bool WithTitle, string aTitleText, Font aTitleFont, Color aTitleColor, bool WithPaging)
        {
            dgv = aDataGridView;
            printDocument = aPrintDocument;
            centreren = CenterOnPage;
            metTitel = WithTitle;
            titelTekst = aTitleText;
            titelFont = aTitleFont;
            titelKleur = aTitleColor;
            metPaginas = WithPaging;
        }

        /// <summary>
        /// Draws one page. Returns true when another page is needed.
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            // Getekend in punten: libgdiplus (Mono) zet tekst op een printer altijd in punten,
            // welke PageUnit ook geldt. De pagina-instellingen zijn in honderdsten van een inch.
            g.PageUnit = GraphicsUnit.Point;
            float punt = 72f / 100f;
            PageSettings ps = printDocument.DefaultPageSettings;
            float links = ps.Margins.Left * punt;
            float boven = ps.Margins.Top * punt;
            float breedte = (ps.Bounds.Width - ps.Margins.Left - ps.Margins.Right) * punt;
            float onder = (ps.Bounds.Height - ps.Margins.Bottom) * punt;

            // Zichtbare kolommen in de volgorde waarin ze getoond worden
            List<DataGridViewColumn> kolommen = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn kolom in dgv.Columns)
            {
                if (kolom.Visible) kolommen.Add(kolom);
            }
            kolommen.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });

            float totaal = 0;
            foreach (DataGridViewColumn kolom in kolommen) totaal += kolom.Width;
            float schaal = 1;
            if ((totaal > breedte) && (totaal > 0)) schaal = breedte / totaal;
            float[] kolomBreedte = new float[kolommen.Count];
            float tabelBreedte = 0;
            for (int i = 0; i < kolommen.Count; i++)
            {
                kolomBreedte[i] = kolommen[i].Width * schaal;
                tabelBreedte += kolomBreedte[i];
            }
            float x0 = links;
            if (centreren) x0 = links + (breedte - tabelBreedte) / 2;

            Font headerFont = dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font;
            Font celFont = dgv.DefaultCellStyle.Font ?? dgv.Font;
            StringFormat celFormaat = new StringFormat();
            celFormaat.LineAlignment = StringAlignment.Center;
            celFormaat.Trimming = StringTrimming.EllipsisCharacter;

            float y = boven;

            // Titel
            if (metTitel && !string.IsNullOrEmpty(titelTekst))
            {
                StringFormat titelFormaat = new StringFormat();
                titelFormaat.Alignment = centreren ? StringAlignment.Center : StringAlignment.Near;
                SizeF titelMaat = g.MeasureString(titelTekst, titelFont, (int)breedte, titelFormaat);
                using (Brush titelBrush = new SolidBrush(titelKleur))
                {
                    g.DrawString(titelTekst, titelFont, titelBrush, new RectangleF(links, y, breedte, titelMaat.Height), titelFormaat);
                }
                y += titelMaat.Height + 10;
            }

            // Paginanummer onderaan
            if (metPaginas)
            {
                string paginaTekst = (Form1.SettingsVars[0].Taal == 2 ? "Page " : "Pagina ") + (paginaNummer + 1).ToString();
                SizeF paginaMaat = g.MeasureString(paginaTekst, celFont);
                onder -= paginaMaat.Height + 5;
                g.DrawString(paginaTekst, celFont, Brushes.Black, links + (breedte - paginaMaat.Width) / 2, onder + 5);
            }

            // Kolomhoofden
            float headerHoogte = dgv.ColumnHeadersHeight;
            for (int i = 0; i < kolommen.Count; i++)
            {
                SizeF maat = g.MeasureString(kolommen[i].HeaderText, headerFont, Math.Max(1, (int)kolomBreedte[i] - 4));
                if (maat.Height + 4 > headerHoogte) headerHoogte = maat.Height + 4;
            }
            float x = x0;
            for (int i = 0; i < kolommen.Count; i++)
            {
                RectangleF cel = new RectangleF(x, y, kolomBreedte[i], headerHoogte);
                g.FillRectangle(Brushes.LightGray, cel);
                g.DrawRectangle(Pens.Black, cel.X, cel.Y, cel.Width, cel.Height);
                g.DrawString(kolommen[i].HeaderText, headerFont, Brushes.Black, new RectangleF(cel.X + 2, cel.Y, cel.Width - 4, cel.Height), celFormaat);
                x += kolomBreedte[i];
            }
            y += headerHoogte;

            // Rijen, minstens een per pagina zodat een te hoge rij niet eindeloos pagina's geeft
            int geprint = 0;
            while (huidigeRij < dgv.Rows.Count)
            {
                DataGridViewRow rij = dgv.Rows[huidigeRij];
                if (rij.IsNewRow || !rij.Visible)
                {
                    huidigeRij++;
                    continue;
                }
                float rijHoogte = rij.Height;
                for (int i = 0; i < kolommen.Count; i++)
                {
                    SizeF maat = g.MeasureString(CelTekst(rij.Cells[kolommen[i].Index]), celFont, Math.Max(1, (int)kolomBreedte[i] - 4));
                    if (maat.Height + 4 > rijHoogte) rijHoogte = maat.Height + 4;
                }
                if ((y + rijHoogte > onder) && (geprint > 0)) break;

                x = x0;
                for (int i = 0; i < kolommen.Count; i++)
                {
                    RectangleF cel = new RectangleF(x, y, kolomBreedte[i], rijHoogte);
                    Color achtergrond = rij.Cells[kolommen[i].Index].InheritedStyle.BackColor;
                    if (achtergrond.IsEmpty || (achtergrond.A == 0)) achtergrond = Color.White;
                    using (Brush achtergrondBrush = new SolidBrush(achtergrond))
                    {
                        g.FillRectangle(achtergrondBrush, cel);
                    }
                    g.DrawRectangle(Pens.Black, cel.X, cel.Y, cel.Width, cel.Height);
                    g.DrawString(CelTekst(rij.Cells[kolommen[i].Index]), celFont, Brushes.Black, new RectangleF(cel.X + 2, cel.Y, cel.Width - 4, cel.Height), celFormaat);
                    x += kolomBreedte[i];
                }
                y += rijHoogte;
                huidigeRij++;
                geprint++;
            }

            // Nog rijen over: volgende pagina
            while ((huidigeRij < dgv.Rows.Count) && (dgv.Rows[huidigeRij].IsNewRow || !dgv.Rows[huidigeRij].Visible)) huidigeRij++;
            if (huidigeRij < dgv.Rows.Count)
            {
                paginaNummer++;
                return true;
            }
            // Klaar: terug naar het begin, zodat dezelfde printer opnieuw kan printen
            huidigeRij = 0;
            paginaNummer = 0;
            return false;
        }

        /// <summary>
        /// Text of a cell as shown on screen; images and empty cells give "".
        /// </summary>
        private string CelTekst(DataGridViewCell cel)
        {
            object waarde = cel.FormattedValue;
            if ((waarde == null) || (waarde is Image)) return "";
            return waarde.ToString();
        }
    }
}
