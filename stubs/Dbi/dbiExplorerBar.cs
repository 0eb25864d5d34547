// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// dbiExplorerBar: a vertical bar of lists; each list has a header and, while expanded, item buttons.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbi.WinControl.ExplorerBar
{
    public class FirstDrawEventArgs : EventArgs
    {
    }

    /// <summary>An item was clicked: ItemIndex within the list ListIndex.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public int ListIndex { get; set; }
        public int ItemIndex { get; set; }
    }

    /// <summary>The header of the list ListIndex was clicked.</summary>
    public class ListClickEventArgs : EventArgs
    {
        public int ListIndex { get; set; }
    }

    /// <summary>One item of a dbiExplorerList: an image above a text.</summary>
    public class dbiExplorerItem
    {
        private string text = "";
        private Image image;
        private Color backColor;
        private Color backColorTo;
        private Color foreColor;
        private enumFillType fillType;

        /// <summary>The list that holds the item, or null.</summary>
        internal dbiExplorerList Owner { get; set; }

        /// <summary>Index into the bar's ItemImages; used while Image is null.</summary>
        internal int ImageIndex { get; set; }

        public Color ForeColorOver { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Changed(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        public Color BackColorTo
        {
            get { return backColorTo; }
            set { backColorTo = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed(); }
        }

        public enumFillType FillType
        {
            get { return fillType; }
            set { fillType = value; Changed(); }
        }

        private void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    /// <summary>The items of a dbiExplorerList.</summary>
    public class dbiExplorerItemCollection
    {
        private readonly System.Collections.Generic.List<dbiExplorerItem> items = new System.Collections.Generic.List<dbiExplorerItem>();
        private readonly dbiExplorerList owner;

        internal dbiExplorerItemCollection(dbiExplorerList owner)
        {
            this.owner = owner;
        }

        internal int Count
        {
            get { return items.Count; }
        }

        /// <exception cref="ArgumentOutOfRangeException">index is not an item of the list.</exception>
        public dbiExplorerItem this[int index]
        {
            get { return items[index]; }
        }

        public int Add(dbiExplorerItem item)
        {
            item.Owner = owner;
            items.Add(item);
            owner.Relayout();
            return items.Count - 1;
        }

        /// <summary>Adds an item that shows image <paramref name="imageIndex"/> of the bar's ItemImages.</summary>
        public dbiExplorerItem Add(string text, int imageIndex)
        {
            dbiExplorerItem item = new dbiExplorerItem();
            item.Text = text;
            item.ImageIndex = imageIndex;
            Add(item);
            return item;
        }

        public dbiExplorerItem Add(string text)
        {
            return Add(text, -1);
        }
    }

    /// <summary>A list of a dbiExplorerBar: a header button and, while Expanded, its items.</summary>
    public class dbiExplorerList : Control
    {
        public enum enumState
        {
            Expanded,
            Collapsed
        }

        private readonly dbiExplorerItemCollection items;
        private enumState state;
        private int imageSmallIndex = -1;

        public dbiExplorerList()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            items = new dbiExplorerItemCollection(this);
        }

        public Color BackColorTo { get; set; }
        public Color ForeColorOver { get; set; }

        public dbiExplorerItemCollection Items
        {
            get { return items; }
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        public enumState State
        {
            get { return state; }
            set { state = value; Relayout(); }
        }

        /// <summary>Index into the bar's ListSmallImages, shown left of the title.</summary>
        public int ImageSmallIndex
        {
            get { return imageSmallIndex; }
            set { imageSmallIndex = value; Invalidate(); }
        }

        private dbiExplorerBar Bar
        {
            get { return Parent as dbiExplorerBar; }
        }

        /// <summary>The height the list needs: its header, plus its items while expanded.</summary>
        internal int LayoutHeight
        {
            get
            {
                dbiExplorerBar bar = Bar;
                if (bar == null) return Height;
                return bar.ListHeight + (state == enumState.Expanded && items.Count > 0 ? items.Count * bar.ItemHeight + 4 : 0);
            }
        }

        /// <summary>The number of items or the state changed: the bar lays its lists out again.</summary>
        internal void Relayout()
        {
            dbiExplorerBar bar = Bar;
            if (bar != null) bar.PerformLayout();
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            dbiExplorerBar bar = Bar;
            if (bar == null || e.Button != MouseButtons.Left) return;
            if (e.Y < bar.ListHeight)
            {
                bar.ListClicked(this);
                return;
            }
            int offset = e.Y - bar.ListHeight - 2;
            if (state == enumState.Expanded && offset >= 0 && offset / bar.ItemHeight < items.Count) bar.ItemClicked(this, offset / bar.ItemHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            dbiExplorerBar bar = Bar;
            if (bar == null) return;
            bar.Painted();
            Graphics g = e.Graphics;

            Rectangle header = new Rectangle(0, 0, Width, bar.ListHeight);
            int index = bar.Lists.IndexOf(this);
            bool selected = bar.ListIndex == index;
            if (selected) DbiPaint.FillBack(g, header, bar.ListBackColorSelect, bar.ListBackColorSelectTo);
            else DbiPaint.FillBack(g, header, bar.ListBackColor, bar.ListBackColorTo);
            int textLeft = 6;
            ImageList small = bar.ListSmallImages;
            if (small != null && imageSmallIndex >= 0 && imageSmallIndex < small.Images.Count)
            {
                small.Draw(g, 4, (header.Height - small.ImageSize.Height) / 2, small.ImageSize.Width, small.ImageSize.Height, imageSmallIndex);
                textLeft = small.ImageSize.Width + 8;
            }
            Color listFore = selected && !bar.ListForeColorSelect.IsEmpty ? bar.ListForeColorSelect : bar.ListForeColor.IsEmpty ? ForeColor : bar.ListForeColor;
            using (StringFormat format = DbiPaint.TextFormat(ContentAlignment.MiddleLeft))
            using (SolidBrush brush = new SolidBrush(listFore))
            {
                g.DrawString(Text, bar.ListFont ?? Font, brush, Rectangle.FromLTRB(textLeft, 0, Width - 16, header.Height), format);
            }
            if (bar.ArrowStyle != enumArrowStyle.None)
            {
                int x = Width - 11;
                int y = header.Height / 2;
                Point[] arrow = state == enumState.Expanded
                    ? new Point[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 2) }
                    : new Point[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
                using (SolidBrush brush = new SolidBrush(listFore)) g.FillPolygon(brush, arrow);
            }
            if (!bar.ListBorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(bar.ListBorderColor)) g.DrawRectangle(pen, 0, 0, Width - 1, header.Height - 1);
            }

            if (state != enumState.Expanded) return;
            int itemHeight = bar.ItemHeight;
            DbiPaint.FillBack(g, new Rectangle(0, header.Bottom, Width, Height - header.Bottom), bar.ItemBackColor, Color.Empty);
            ImageList images = bar.ItemImages;
            int imageHeight = bar.ItemImageHeight;
            for (int i = 0; i < items.Count; i++)
            {
                dbiExplorerItem item = items[i];
                Rectangle cell = new Rectangle(2, header.Bottom + 2 + i * itemHeight, Width - 4, itemHeight);
                bool current = selected && bar.ItemIndex == i;
                if (current) DbiPaint.FillBack(g, cell, bar.ItemBackColorSelect, Color.Empty);
                else DbiPaint.FillBack(g, cell, item.BackColor, DbiPaint.BlendTo(item.BackColorTo, item.FillType));
                if (current && !bar.ItemBorderColorSelect.IsEmpty)
                {
                    using (Pen pen = new Pen(bar.ItemBorderColorSelect)) g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                }
                Rectangle picture = new Rectangle(cell.X + (cell.Width - imageHeight) / 2, cell.Y + 4, imageHeight, imageHeight);
                if (item.Image != null)
                {
                    // Keeps the aspect ratio inside the square.
                    float scale = Math.Min((float)imageHeight / item.Image.Width, (float)imageHeight / item.Image.Height);
                    Size size = new Size((int)(item.Image.Width * scale), (int)(item.Image.Height * scale));
                    g.DrawImage(item.Image, new Rectangle(DbiPaint.Place(picture, size, ContentAlignment.MiddleCenter), size));
                }
                else if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
                {
                    images.Draw(g, picture.X, picture.Y, picture.Width, picture.Height, item.ImageIndex);
                }
                Color itemFore = current && !bar.ItemForeColorSelect.IsEmpty ? bar.ItemForeColorSelect
                    : !item.ForeColor.IsEmpty ? item.ForeColor : bar.ItemForeColor.IsEmpty ? ForeColor : bar.ItemForeColor;
                using (StringFormat format = DbiPaint.TextFormat(ContentAlignment.MiddleCenter))
                using (SolidBrush brush = new SolidBrush(itemFore))
                {
                    g.DrawString(item.Text, bar.ItemFont ?? Font, brush, Rectangle.FromLTRB(cell.X + 1, picture.Bottom + 2, cell.Right - 1, cell.Bottom - 2), format);
                }
            }
        }
    }

    /// <summary>The lists of a dbiExplorerBar, kept in step with the bar's Controls.</summary>
    public class dbiExplorerListCollection
    {
        private readonly System.Collections.Generic.List<dbiExplorerList> lists = new System.Collections.Generic.List<dbiExplorerList>();
        private readonly dbiExplorerBar owner;

        internal dbiExplorerListCollection(dbiExplorerBar owner)
        {
            this.owner = owner;
        }

        internal int Count
        {
            get { return lists.Count; }
        }

        /// <exception cref="ArgumentOutOfRangeException">index is not a list of the bar.</exception>
        public dbiExplorerList this[int index]
        {
            get { return lists[index]; }
        }

        /// <summary>Adds a collapsed list with the given title and returns it.</summary>
        public dbiExplorerList Add(string title)
        {
            dbiExplorerList list = new dbiExplorerList();
            list.State = dbiExplorerList.enumState.Collapsed;
            list.Title = title;
            Add(list);
            return list;
        }

        /// <summary>Adds lists, also those that designer code already put among the bar's Controls.</summary>
        public void AddRange(dbiExplorerList[] range)
        {
            foreach (dbiExplorerList list in range) Add(list);
        }

        /// <summary>Removes and disposes all lists.</summary>
        public void Clear()
        {
            dbiExplorerList[] old = lists.ToArray();
            lists.Clear();
            foreach (dbiExplorerList list in old)
            {
                owner.Controls.Remove(list);
                list.Dispose();
            }
            owner.PerformLayout();
        }

        internal int IndexOf(dbiExplorerList list)
        {
            return lists.IndexOf(list);
        }

        private void Add(dbiExplorerList list)
        {
            lists.Add(list);
            if (!owner.Controls.Contains(list)) owner.Controls.Add(list);
            owner.PerformLayout();
        }
    }

    /// <summary>
    /// A bar of lists stacked from the top; it scrolls when they do not fit. A click on a list
    /// header opens or closes the list (with ControlType TabControl or ctOutlook it opens that list
    /// and closes the others) and raises ListClick; a click on an item selects it and raises ItemClick.
    /// FirstDraw is raised once, after the first paint. Changes made by code raise no events.
    /// </summary>
    public class dbiExplorerBar : Panel
    {
        public delegate void EventFirstDrawHandler(object sender, FirstDrawEventArgs e);
        public delegate void EventItemClickHandle(object sender, ItemClickEventArgs e);
        public delegate void EventListClickHandle(object sender, ListClickEventArgs e);

        /// <summary>The space between the bar's edge and its lists.</summary>
        public struct OffsetRect
        {
            internal readonly int Left;
            internal readonly int Top;
            internal readonly int Right;
            internal readonly int Bottom;

            public OffsetRect(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }
        }

        private readonly dbiExplorerListCollection lists;
        private bool firstDrawDone;
        private int listIndex = -1;
        private int itemIndex = -1;
        private int listHeight = 25;
        private ImageList itemImages;
        private OffsetRect controlMargin = new OffsetRect(3, 3, 3, 3);

        public event EventFirstDrawHandler FirstDraw;
        public event EventItemClickHandle ItemClick;
        public event EventListClickHandle ListClick;

        public dbiExplorerBar()
        {
            lists = new dbiExplorerListCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
        }

        public dbiExplorerListCollection Lists
        {
            get { return lists; }
        }

        public ContentAlignment ArrowAlign { get; set; }
        public enumArrowStyle ArrowStyle { get; set; }
        public enumArrowType ArrowType { get; set; }
        public Color BackColorTo { get; set; }
        public enumFillType BackFillType { get; set; }
        public Color BorderColor { get; set; }
        public enumBorderType BorderType { get; set; }
        public enumControlType ControlType { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemBackColorOver { get; set; }
        public Color ItemBackColorSelect { get; set; }
        public Color ItemBorderColor { get; set; }
        public Color ItemBorderColorSelect { get; set; }
        public enumBorderType ItemBorderTypeSelect { get; set; }
        public enumFillType ItemFillType { get; set; }
        public Font ItemFont { get; set; }
        public Font ItemFontOver { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemForeColorOver { get; set; }
        public Color ItemForeColorSelect { get; set; }
        public int ItemHeightOffset { get; set; }
        public bool ItemImageBorder { get; set; }
        public Point ItemImageOffset { get; set; }
        public int ItemIndent { get; set; }
        public ContentAlignment ItemTextAlign { get; set; }
        public Color ListBackColor { get; set; }
        public Color ListBackColorOver { get; set; }
        public Color ListBackColorOverTo { get; set; }
        public Color ListBackColorSelect { get; set; }
        public Color ListBackColorSelectTo { get; set; }
        public Color ListBackColorTo { get; set; }
        public Color ListBorderColor { get; set; }
        public enumBorderType ListBorderType { get; set; }
        public enumFillType ListFillType { get; set; }
        public Font ListFont { get; set; }
        public Font ListFontOver { get; set; }
        public Color ListForeColor { get; set; }
        public Color ListForeColorOver { get; set; }
        public Color ListForeColorSelect { get; set; }
        public ImageList ListImages { get; set; }
        public Point ListImageOffset { get; set; }
        public int ListMargin { get; set; }
        public bool ListOutline { get; set; }
        public Color ListOutlineColor { get; set; }
        public int ListRightNotch { get; set; }
        public bool ListShadowLine { get; set; }
        public Color MaskColor { get; set; }
        public Color NavButtonBackColor { get; set; }
        public Color NavButtonBorderColor { get; set; }
        public enumBorderType NavButtonBorderType { get; set; }
        public int NavButtonSize { get; set; }
        public int ScrollSpeed { get; set; }
        public bool SmoothScroll { get; set; }
        public Color SplitterBackColor { get; set; }
        public Color SplitterBackColorTo { get; set; }
        public enumFillType SplitterFillType { get; set; }

        /// <summary>Images shown on the items, chosen by the index given to Items.Add.</summary>
        public ImageList ItemImages
        {
            get { return itemImages; }
            set { itemImages = value; PerformLayout(); Invalidate(true); }
        }

        /// <summary>Images shown on the list headers, chosen by ImageSmallIndex.</summary>
        public ImageList ListSmallImages { get; set; }

        public OffsetRect ControlMargin
        {
            get { return controlMargin; }
            set { controlMargin = value; PerformLayout(); }
        }

        /// <summary>Height of a list header.</summary>
        public int ListHeight
        {
            get { return listHeight; }
            set { listHeight = Math.Max(1, value); PerformLayout(); }
        }

        /// <summary>The selected list. Setting it raises nothing; it may name a list that does not exist (yet).</summary>
        public int ListIndex
        {
            get { return listIndex; }
            set { listIndex = value; Invalidate(true); }
        }

        /// <summary>The selected item of the list ListIndex, or -1. Setting it raises nothing.</summary>
        public int ItemIndex
        {
            get { return itemIndex; }
            set { itemIndex = value; Invalidate(true); }
        }

        internal int ItemImageHeight
        {
            get { return itemImages != null ? itemImages.ImageSize.Height : 32; }
        }

        internal int ItemHeight
        {
            get { return ItemImageHeight + (ItemFont ?? Font).Height + ItemHeightOffset + 8; }
        }

        internal void ListClicked(dbiExplorerList list)
        {
            int index = lists.IndexOf(list);
            if (ControlType == enumControlType.TabControl || ControlType == enumControlType.ctOutlook)
            {
                for (int i = 0; i < lists.Count; i++)
                    lists[i].State = lists[i] == list ? dbiExplorerList.enumState.Expanded : dbiExplorerList.enumState.Collapsed;
            }
            else
            {
                list.State = list.State == dbiExplorerList.enumState.Expanded ? dbiExplorerList.enumState.Collapsed : dbiExplorerList.enumState.Expanded;
            }
            listIndex = index;
            itemIndex = -1;
            Invalidate(true);
            OnListClick(new ListClickEventArgs { ListIndex = index });
        }

        internal void ItemClicked(dbiExplorerList list, int index)
        {
            listIndex = lists.IndexOf(list);
            itemIndex = index;
            Invalidate(true);
            OnItemClick(new ItemClickEventArgs { ListIndex = listIndex, ItemIndex = index });
        }

        /// <summary>Called when the bar or one of its lists paints; posts FirstDraw the first time.</summary>
        internal void Painted()
        {
            if (firstDrawDone) return;
            firstDrawDone = true;
            BeginInvoke(new MethodInvoker(delegate { OnFirstDraw(new FirstDrawEventArgs()); }));
        }

        private void OnFirstDraw(FirstDrawEventArgs e)
        {
            EventFirstDrawHandler handler = FirstDraw;
            if (handler != null) handler(this, e);
        }

        private void OnItemClick(ItemClickEventArgs e)
        {
            EventItemClickHandle handler = ItemClick;
            if (handler != null) handler(this, e);
        }

        private void OnListClick(ListClickEventArgs e)
        {
            EventListClickHandle handler = ListClick;
            if (handler != null) handler(this, e);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int height = controlMargin.Top + controlMargin.Bottom;
            for (int i = 0; i < lists.Count; i++) height += lists[i].LayoutHeight + ListMargin + 3;
            // Leaves room for the vertical scroll bar when the lists do not fit, so that no
            // horizontal one is needed.
            int width = Width - controlMargin.Left - controlMargin.Right - (height > Height ? SystemInformation.VerticalScrollBarWidth : 0);
            width = Math.Max(1, width);
            int y = AutoScrollPosition.Y + controlMargin.Top;
            for (int i = 0; i < lists.Count; i++)
            {
                dbiExplorerList list = lists[i];
                list.SetBounds(controlMargin.Left, y, width, list.LayoutHeight);
                y += list.Height + ListMargin + 3;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Painted();
            if (!BorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(BorderColor)) e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
