// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// dbiList: a multi-column list of rows with child rows (a two-level tree), check cells and printing.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Dbi.WinControl.List
{
    /// <summary>Page settings used when a dbiList is printed.</summary>
    public class dbiPageSettings
    {
        public bool Color { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public string PaperName { get; set; }
        public Size PaperSize { get; set; }
    }

    /// <summary>
    /// A list with a title bar, a column header and rows. Top-level rows may hold child rows,
    /// shown while their parent is expanded. Cells of columns whose DataType is Checkbox or Bool
    /// show check boxes in child rows; a click toggles them between "1" and "0". Changes made by
    /// code raise no events.
    /// </summary>
    public class dbiList : DbiListControl
    {
        private const int Indent = 16;

        private readonly dbiColumnCollection columns;
        private readonly dbiNodeCollection items;
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        // The visible rows in display order, rebuilt when rowsDirty is set.
        private readonly System.Collections.Generic.List<dbiNodeItem> rows = new System.Collections.Generic.List<dbiNodeItem>();
        private bool rowsDirty = true;
        private bool firstDrawDone;
        private dbiPageSettings printPageSettings = new dbiPageSettings();
        private System.Collections.Generic.List<dbiNodeItem> printRows;
        private int printRow;
        private int printPage;
        private bool displayTitle;
        private int titleHeight = 20;
        private int headerHeight = 20;
        private string titleText = "";

        public event EventHandler FirstDraw;
        public event EventNodeClickEventHandler NodeClick;
        public event EventNodeDoubleClickEventHandler NodeDoubleClick;
        public event EventCheckClickEventHandler CheckClick;
        public event EventHeaderDoubleClickEventHandler HeaderDoubleClick;

        public dbiList()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            columns = new dbiColumnCollection(this);
            items = new dbiNodeCollection(null, this);
            BackColor = SystemColors.Window;
            HeaderBackColor = SystemColors.Control;
            HeaderForeColor = SystemColors.ControlText;
            SelectedBackColor = SystemColors.Highlight;
            SelectedForeColor = SystemColors.HighlightText;
            TitleBackColor = SystemColors.Control;
            vScroll.Visible = false;
            hScroll.Visible = false;
            vScroll.TabStop = false;
            hScroll.TabStop = false;
            vScroll.ValueChanged += ScrollValueChanged;
            hScroll.ValueChanged += ScrollValueChanged;
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        public dbiColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>The top-level rows.</summary>
        public dbiNodeCollection Items
        {
            get { return items; }
        }

        public Color BorderColor { get; set; }
        public enumBorderType BorderType { get; set; }
        public int BodyColumnStart { get; set; }
        public int BodyColumnEnd { get; set; }
        public Color BodyForeColor { get; set; }
        public Color HeaderBackColor { get; set; }
        public Color HeaderBackColorTo { get; set; }
        public Color HeaderForeColor { get; set; }
        public enumBorderType HeaderBorder { get; set; }
        public enumFillType HeaderFillType { get; set; }
        public Font HeaderFont { get; set; }
        public enumStyle HeaderStyle { get; set; }
        public bool HorzGridLines { get; set; }
        public bool VertGridLines { get; set; }
        public ImageList ImageList { get; set; }
        public enumLineType LineType { get; set; }
        public enumListType ListType { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedForeColor { get; set; }
        public Color SelectedBorderColor { get; set; }
        public enumBorderType SelectedBorder { get; set; }
        public enumSelectedStyle SelectedStyle { get; set; }
        public bool SelectOnScroll { get; set; }
        public bool SortArrows { get; set; }
        public int SortColumn { get; set; }
        public ContentAlignment TitleAlign { get; set; }
        public Color TitleBackColor { get; set; }
        public Color TitleBackColorTo { get; set; }
        public enumBorderType TitleBorder { get; set; }
        public enumFillType TitleFillType { get; set; }
        public Font TitleFont { get; set; }
        public Font PrintPageFooterFont { get; set; }
        public Font PrintPageTitleFont { get; set; }
        public Font PrintPageSubTitleFont { get; set; }
        public string PrintPageTitleText { get; set; }
        public string PrintPageSubTitleText { get; set; }
        public enumPrintReportType PrintReportType { get; set; }
        public enumPrintListFormat PrintListFormat { get; set; }

        /// <summary>Never null.</summary>
        public dbiPageSettings PrintPageSettings
        {
            get { return printPageSettings; }
            set { printPageSettings = value ?? new dbiPageSettings(); }
        }

        /// <summary>Shows the title bar (TitleText) above the column header.</summary>
        public bool DisplayTitle
        {
            get { return displayTitle; }
            set { displayTitle = value; Changed(); }
        }

        public int TitleHeight
        {
            get { return titleHeight; }
            set { titleHeight = Math.Max(0, value); Changed(); }
        }

        public int HeaderHeight
        {
            get { return headerHeight; }
            set { headerHeight = Math.Max(0, value); Changed(); }
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; Changed(); }
        }

        /// <summary>The row the user selected last, or null.</summary>
        internal dbiNodeItem SelectedNode { get; private set; }

        private int BaseRowHeight
        {
            get { return Font.Height + 5; }
        }

        private int TitleBottom
        {
            get { return displayTitle ? titleHeight : 0; }
        }

        private int BodyTop
        {
            get { return TitleBottom + headerHeight; }
        }

        private Rectangle BodyRectangle
        {
            get
            {
                int width = ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
                int height = ClientSize.Height - BodyTop - (hScroll.Visible ? hScroll.Height : 0);
                return new Rectangle(0, BodyTop, Math.Max(0, width), Math.Max(0, height));
            }
        }

        /// <summary>Makes a row tall enough to show its Body under it.</summary>
        public void AutoSetNodeHeight(dbiNodeItem node)
        {
            node.HeightOffset = node.BodyVisible && node.Body.Length > 0 ? Font.Height + 2 : 0;
        }

        public override void Refresh()
        {
            rowsDirty = true;
            base.Refresh();
        }

        /// <summary>
        /// Prints the rows (children of expanded rows included) under the print title and
        /// subtitle: after a preview for Preview, at once for Simple. With no printer installed
        /// it only says so, because the preview dialog hangs under Mono without a printer.
        /// </summary>
        public void Print()
        {
            if (!firstDrawDone)
            {
                firstDrawDone = true;
                OnFirstDraw();
            }
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show(FindForm(), "No printer is installed.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (PrintDocument document = new PrintDocument())
            {
                PageSettings page = document.DefaultPageSettings;
                page.Landscape = printPageSettings.Landscape;
                page.Color = printPageSettings.Color;
                if (printPageSettings.Margins != null) page.Margins = printPageSettings.Margins;
                foreach (PaperSize size in document.PrinterSettings.PaperSizes)
                {
                    if (size.Kind == printPageSettings.PaperKind)
                    {
                        page.PaperSize = size;
                        break;
                    }
                }
                document.DocumentName = string.IsNullOrEmpty(PrintPageTitleText) ? Name : PrintPageTitleText.Trim();
                printRows = new System.Collections.Generic.List<dbiNodeItem>();
                AddRows(printRows, items);
                document.BeginPrint += delegate { printRow = 0; printPage = 0; };
                document.PrintPage += PrintPage;
                if (PrintReportType == enumPrintReportType.Preview)
                {
                    // A preview window of its own: the print button of Mono's PrintPreviewDialog does nothing.
                    using (Form preview = new Form())
                    using (PrintPreviewControl view = new PrintPreviewControl())
                    {
                        ToolStrip bar = new ToolStrip();
                        bar.Items.Add("Print", null, delegate { document.PrintController = new StandardPrintController(); document.Print(); });
                        view.Dock = DockStyle.Fill;
                        view.Document = document;
                        preview.Text = document.DocumentName;
                        preview.Size = new Size(800, 600);
                        preview.Controls.Add(view);
                        preview.Controls.Add(bar);
                        preview.ShowDialog(FindForm());
                    }
                }
                else
                {
                    document.Print();
                }
            }
        }

        /// <summary>Notes a change of the data; the view is rebuilt at the next paint. Safe from any thread.</summary>
        internal void Changed()
        {
            rowsDirty = true;
            if (!IsHandleCreated || IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate));
            else Invalidate();
        }

        private void OnFirstDraw()
        {
            EventHandler handler = FirstDraw;
            if (handler != null) handler(this, EventArgs.Empty);
            Changed();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            rowsDirty = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SyncRows();
            Graphics g = e.Graphics;
            int[] widths = ColumnWidths(1f);
            int x0 = hScroll.Visible ? -hScroll.Value : 0;
            if (displayTitle)
            {
                Rectangle title = new Rectangle(0, 0, ClientSize.Width, titleHeight);
                DbiPaint.FillBack(g, title, TitleBackColor, TitleBackColorTo);
                using (StringFormat format = DbiPaint.TextFormat(TitleAlign))
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    g.DrawString(titleText, TitleFont ?? Font, brush, new Rectangle(4, 0, ClientSize.Width - 8, titleHeight), format);
                }
            }
            DrawHeader(g, new Rectangle(0, TitleBottom, ClientSize.Width, headerHeight), x0, widths);

            Rectangle body = BodyRectangle;
            g.SetClip(body);
            int y = body.Top;
            for (int i = vScroll.Visible ? vScroll.Value : 0; i < rows.Count && y < body.Bottom; i++)
            {
                DrawRow(g, rows[i], x0, y, widths, true);
                y += RowHeight(rows[i]);
            }
            g.ResetClip();

            if (!BorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }

            if (!firstDrawDone)
            {
                firstDrawDone = true;
                // Posted, so that the handlers may change columns outside this paint.
                BeginInvoke(new MethodInvoker(OnFirstDraw));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The second press of a double click is handled in OnMouseDoubleClick.
            if (e.Button != MouseButtons.Left || e.Clicks > 1) return;
            Focus();
            dbiNodeItem node;
            int column;
            if (!RowAt(e.Location, out node, out column)) return;
            SelectedNode = node;
            Invalidate();
            // The first cell of a group row opens or closes the group.
            if (column == 0 && (node.Header || node.Nodes.Count > 0))
            {
                if (node.Expanded) node.Collapse();
                else node.Expand();
                OnNodeClick(new NodeClickEventArgs(node, -1));
                return;
            }
            OnNodeClick(new NodeClickEventArgs(node, column));
            if (column >= 0 && columns[column].IsCheck && !node.Header && Enabled)
            {
                node.SetCellText(column, node.GetCellText(column) == "1" ? "0" : "1");
                OnCheckClick(new CheckEventArgs(node, column));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left) return;
            SyncRows();
            if (e.Y >= TitleBottom && e.Y < BodyTop)
            {
                int column = ColumnAt(e.X);
                if (column >= 0) OnHeaderDoubleClick(new ColumnEventArgs(column));
                return;
            }
            dbiNodeItem node;
            int cell;
            if (RowAt(e.Location, out node, out cell)) OnNodeDoubleClick(new NodeDoubleClickEventArgs(node, cell));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible) return;
            int last = vScroll.Maximum - vScroll.LargeChange + 1;
            vScroll.Value = Math.Max(0, Math.Min(last, vScroll.Value - e.Delta / 40));
        }

        private void OnNodeClick(NodeClickEventArgs e)
        {
            EventNodeClickEventHandler handler = NodeClick;
            if (handler != null) handler(this, e);
        }

        private void OnNodeDoubleClick(NodeDoubleClickEventArgs e)
        {
            EventNodeDoubleClickEventHandler handler = NodeDoubleClick;
            if (handler != null) handler(this, e);
        }

        private void OnCheckClick(CheckEventArgs e)
        {
            EventCheckClickEventHandler handler = CheckClick;
            if (handler != null) handler(this, e);
        }

        private void OnHeaderDoubleClick(ColumnEventArgs e)
        {
            EventHeaderDoubleClickEventHandler handler = HeaderDoubleClick;
            if (handler != null) handler(this, e);
        }

        private static void AddRows(System.Collections.Generic.List<dbiNodeItem> list, dbiNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                list.Add(nodes[i]);
                if (nodes[i].Expanded) AddRows(list, nodes[i].Nodes);
            }
        }

        private void ScrollValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private int RowHeight(dbiNodeItem node)
        {
            return BaseRowHeight + node.HeightOffset;
        }

        private int[] ColumnWidths(float scale)
        {
            int[] widths = new int[columns.Count];
            for (int i = 0; i < widths.Length; i++) widths[i] = (int)(columns[i].Width * scale);
            return widths;
        }

        /// <summary>Rebuilds the visible rows and the scroll bars after a change.</summary>
        private void SyncRows()
        {
            if (!rowsDirty) return;
            rowsDirty = false;
            rows.Clear();
            AddRows(rows, items);

            int totalWidth = 0;
            for (int i = 0; i < columns.Count; i++) totalWidth += columns[i].Width;
            int totalHeight = 0;
            foreach (dbiNodeItem row in rows) totalHeight += RowHeight(row);
            int width = ClientSize.Width;
            int height = ClientSize.Height - BodyTop;
            bool needV = false;
            bool needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = totalHeight > height - (needH ? hScroll.Height : 0);
                needH = totalWidth > width - (needV ? vScroll.Width : 0);
            }
            int bodyWidth = Math.Max(1, width - (needV ? vScroll.Width : 0));
            int bodyHeight = Math.Max(1, height - (needH ? hScroll.Height : 0));

            // The first row that can be on top while the last row is still in view.
            int lastTop = rows.Count;
            int used = 0;
            while (lastTop > 0 && used + RowHeight(rows[lastTop - 1]) <= bodyHeight)
            {
                lastTop--;
                used += RowHeight(rows[lastTop]);
            }
            lastTop = Math.Max(0, Math.Min(lastTop, rows.Count - 1));

            if (needV)
            {
                vScroll.SetBounds(width - vScroll.Width, BodyTop, vScroll.Width, bodyHeight);
                vScroll.LargeChange = Math.Max(1, bodyHeight / BaseRowHeight);
                vScroll.Maximum = lastTop + vScroll.LargeChange - 1;
                vScroll.Value = Math.Min(vScroll.Value, lastTop);
            }
            else
            {
                vScroll.Value = 0;
            }
            if (needH)
            {
                hScroll.SetBounds(0, ClientSize.Height - hScroll.Height, bodyWidth, hScroll.Height);
                hScroll.LargeChange = bodyWidth;
                hScroll.Maximum = totalWidth - 1;
                hScroll.Value = Math.Min(hScroll.Value, totalWidth - bodyWidth);
            }
            else
            {
                hScroll.Value = 0;
            }
            vScroll.Visible = needV;
            hScroll.Visible = needH;
        }

        /// <summary>The column under x, or -1.</summary>
        private int ColumnAt(int x)
        {
            int left = hScroll.Visible ? -hScroll.Value : 0;
            for (int i = 0; i < columns.Count; i++)
            {
                if (x >= left && x < left + columns[i].Width) return i;
                left += columns[i].Width;
            }
            return -1;
        }

        private bool RowAt(Point p, out dbiNodeItem node, out int column)
        {
            SyncRows();
            node = null;
            column = ColumnAt(p.X);
            Rectangle body = BodyRectangle;
            if (!body.Contains(p)) return false;
            int y = body.Top;
            for (int i = vScroll.Visible ? vScroll.Value : 0; i < rows.Count && y < body.Bottom; i++)
            {
                y += RowHeight(rows[i]);
                if (p.Y < y)
                {
                    node = rows[i];
                    return true;
                }
            }
            return false;
        }

        private void DrawHeader(Graphics g, Rectangle band, int x0, int[] widths)
        {
            if (band.Height <= 0) return;
            DbiPaint.FillBack(g, band, HeaderBackColor, HeaderBackColorTo);
            int x = x0;
            using (SolidBrush brush = new SolidBrush(HeaderForeColor))
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                for (int i = 0; i < widths.Length; i++)
                {
                    using (StringFormat format = DbiPaint.TextFormat(columns[i].TextAlign == enumAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft))
                    {
                        g.DrawString(columns[i].Text, HeaderFont ?? Font, brush, new Rectangle(x + 3, band.Y, widths[i] - 5, band.Height), format);
                    }
                    g.DrawLine(pen, x + widths[i] - 1, band.Y + 3, x + widths[i] - 1, band.Bottom - 4);
                    x += widths[i];
                }
                g.DrawLine(pen, band.Left, band.Bottom - 1, band.Right, band.Bottom - 1);
            }
        }

        /// <summary>Draws one row at y; its cells start at x0. The selection is shown on screen only.</summary>
        private void DrawRow(Graphics g, dbiNodeItem node, int x0, int y, int[] widths, bool screen)
        {
            bool selected = screen && node == SelectedNode;
            int height = RowHeight(node);
            int cellHeight = BaseRowHeight;
            int total = 0;
            foreach (int w in widths) total += w;
            Color fore = selected ? SelectedForeColor : node.ForeColor.IsEmpty ? ForeColor : node.ForeColor;
            Font font = node.Font ?? Font;
            DbiPaint.FillBack(g, new Rectangle(x0, y, total, height), selected ? SelectedBackColor : node.BackColor, Color.Empty);

            int x = x0;
            for (int c = 0; c < widths.Length; )
            {
                dbiColumnItem column = columns[c];
                int width = widths[c];
                int next = c + 1;
                // A group row's text runs on over the empty cells next to it.
                if (c == 0 && node.Header)
                {
                    while (next < widths.Length && node.GetCellText(next).Length == 0) width += widths[next++];
                }
                Rectangle cell = new Rectangle(x, y, width, cellHeight);
                if (!node.Header && !selected)
                {
                    dbiColumnFormat format = column.Format;
                    DbiPaint.FillBack(g, cell, format.BackColor, DbiPaint.BlendTo(format.BackColorTo, format.FillType));
                }
                Color cellFore = selected || column.Format.ForeColor.IsEmpty ? fore : column.Format.ForeColor;
                string text = node.GetCellText(c);
                int textLeft = cell.Left + 3;
                if (c == 0)
                {
                    textLeft += node.Level * Indent;
                    if (node.Header || node.Nodes.Count > 0)
                    {
                        DrawGlyph(g, new Rectangle(textLeft, y + (cellHeight - 9) / 2, 8, 8), node.Expanded, cellFore);
                        textLeft += 13;
                    }
                }
                if (column.IsCheck && !node.Header && (text == "0" || text == "1"))
                {
                    DbiPaint.DrawCheckBox(g, cell, text == "1", cellFore);
                }
                else if (text.Length > 0)
                {
                    using (StringFormat format = DbiPaint.TextFormat(column.TextAlign == enumAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft))
                    using (SolidBrush brush = new SolidBrush(cellFore))
                    {
                        g.DrawString(text, font, brush, Rectangle.FromLTRB(textLeft, cell.Top, cell.Right - 2, cell.Bottom), format);
                    }
                }
                if (VertGridLines) g.DrawLine(SystemPens.ControlLight, cell.Right - 1, y, cell.Right - 1, y + height - 1);
                x += width;
                c = next;
            }
            if (HorzGridLines) g.DrawLine(SystemPens.ControlLight, x0, y + height - 1, x0 + total, y + height - 1);

            if (node.BodyVisible && node.HeightOffset > 0 && node.Body.Length > 0)
            {
                int left = x0;
                int right = x0;
                for (int c = 0; c < widths.Length; c++)
                {
                    if (c < BodyColumnStart) left += widths[c];
                    if (c <= BodyColumnEnd) right += widths[c];
                }
                using (StringFormat format = DbiPaint.TextFormat(ContentAlignment.MiddleLeft))
                using (SolidBrush brush = new SolidBrush(BodyForeColor.IsEmpty ? fore : BodyForeColor))
                {
                    g.DrawString(node.Body, Font, brush, Rectangle.FromLTRB(left + 3, y + cellHeight, right - 2, y + height), format);
                }
            }
        }

        private static void DrawGlyph(Graphics g, Rectangle box, bool expanded, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                g.DrawRectangle(pen, box);
                int mid = box.Y + box.Height / 2;
                g.DrawLine(pen, box.X + 2, mid, box.Right - 2, mid);
                if (!expanded) g.DrawLine(pen, box.X + box.Width / 2, box.Y + 2, box.X + box.Width / 2, box.Bottom - 2);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Drawn in points: libgdiplus (Mono) places text on a printer in points whatever the
            // page unit. The margins are in hundredths of an inch.
            g.PageUnit = GraphicsUnit.Point;
            Rectangle b = e.MarginBounds;
            Rectangle margins = new Rectangle(b.X * 72 / 100, b.Y * 72 / 100, b.Width * 72 / 100, b.Height * 72 / 100);
            int y = margins.Top;
            y = PrintText(g, PrintPageTitleText, PrintPageTitleFont ?? Font, margins, y);
            y = PrintText(g, PrintPageSubTitleText, PrintPageSubTitleFont ?? Font, margins, y);

            int totalWidth = 0;
            for (int i = 0; i < columns.Count; i++) totalWidth += columns[i].Width;
            int[] widths = ColumnWidths(totalWidth > margins.Width ? (float)margins.Width / totalWidth : 1f);
            if (PrintListFormat == enumPrintListFormat.Columns)
            {
                DrawHeader(g, new Rectangle(margins.Left, y, margins.Width, headerHeight), margins.Left, widths);
                y += headerHeight;
            }

            Font footerFont = PrintPageFooterFont ?? Font;
            int bottom = margins.Bottom - footerFont.Height - 4;
            int printed = 0;
            while (printRow < printRows.Count)
            {
                int height = RowHeight(printRows[printRow]);
                if (y + height > bottom && printed > 0) break;
                DrawRow(g, printRows[printRow], margins.Left, y, widths, false);
                y += height;
                printRow++;
                printed++;
            }
            printPage++;
            using (StringFormat format = DbiPaint.TextFormat(ContentAlignment.BottomCenter))
            {
                g.DrawString(printPage.ToString(), footerFont, Brushes.Black, margins, format);
            }
            e.HasMorePages = printRow < printRows.Count;
        }

        private static int PrintText(Graphics g, string text, Font font, Rectangle margins, int y)
        {
            if (string.IsNullOrEmpty(text)) return y;
            SizeF size = g.MeasureString(text, font, margins.Width);
            g.DrawString(text, font, Brushes.Black, new RectangleF(margins.Left, y, margins.Width, size.Height));
            return y + (int)Math.Ceiling(size.Height) + 4;
        }
    }
}
