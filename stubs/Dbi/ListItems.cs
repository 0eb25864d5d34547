// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// The data of a dbiList: columns, nodes (rows with cells), their collections and the list events.
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbi.WinControl.List;

namespace Dbi.WinControl
{
    /// <summary>Base of dbiList; holds the delegate types of the list events.</summary>
    public class DbiListControl : Control
    {
        public delegate void EventNodeClickEventHandler(object sender, NodeClickEventArgs e);
        public delegate void EventNodeDoubleClickEventHandler(object sender, NodeDoubleClickEventArgs e);
        public delegate void EventCheckClickEventHandler(object sender, CheckEventArgs e);
        public delegate void EventHeaderDoubleClickEventHandler(object sender, ColumnEventArgs e);

        public DbiListControl()
        {
            // Designer code gives the lists a transparent background, which Control refuses
            // without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    /// <summary>A click on a row. Column is -1 when the click opened or closed a group.</summary>
    public class NodeClickEventArgs : EventArgs
    {
        internal NodeClickEventArgs(dbiNodeItem item, int column)
        {
            Item = item;
            Column = column;
        }

        public dbiNodeItem Item { get; private set; }
        public int Column { get; private set; }
    }

    public class NodeDoubleClickEventArgs : EventArgs
    {
        internal NodeDoubleClickEventArgs(dbiNodeItem item, int column)
        {
            Item = item;
            Column = column;
        }

        public dbiNodeItem Item { get; private set; }
        public int Column { get; private set; }
    }

    /// <summary>A check cell was toggled; the cell already holds its new text ("1" or "0").</summary>
    public class CheckEventArgs : EventArgs
    {
        internal CheckEventArgs(dbiNodeItem item, int column)
        {
            Item = item;
            Column = column;
        }

        public dbiNodeItem Item { get; private set; }
        public int Column { get; private set; }
    }

    /// <summary>A column header was double-clicked.</summary>
    public class ColumnEventArgs : EventArgs
    {
        internal ColumnEventArgs(int column)
        {
            Column = column;
        }

        public int Column { get; private set; }
    }

    /// <summary>One column of a dbiList.</summary>
    public class dbiColumnItem
    {
        private string text = "";
        private int width = 75;
        private enumDataType dataType;
        private enumAlignment textAlign;

        public dbiColumnItem()
        {
            Format = new dbiColumnFormat(this);
        }

        internal dbiList Owner { get; set; }

        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public Color ForeColor { get; set; }
        public bool Sortable { get; set; }

        /// <summary>The format of the column's cells; never null.</summary>
        public dbiColumnFormat Format { get; private set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Changed(); }
        }

        /// <summary>Checkbox and Bool turn the cells of child rows into check boxes.</summary>
        public enumDataType DataType
        {
            get { return dataType; }
            set { dataType = value; Changed(); }
        }

        public enumAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Changed(); }
        }

        internal bool IsCheck
        {
            get { return dataType == enumDataType.Checkbox || dataType == enumDataType.Bool; }
        }

        internal void Changed()
        {
            if (Owner != null) Owner.Changed();
        }
    }

    /// <summary>The look of a column's cells in child rows.</summary>
    public class dbiColumnFormat
    {
        private readonly dbiColumnItem column;
        private Color backColor;
        private Color backColorTo;
        private Color foreColor;
        private enumFillType fillType;

        internal dbiColumnFormat(dbiColumnItem column)
        {
            this.column = column;
        }

        public enumCheckBox CheckBox { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; column.Changed(); }
        }

        public Color BackColorTo
        {
            get { return backColorTo; }
            set { backColorTo = value; column.Changed(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; column.Changed(); }
        }

        /// <summary>Solid fills with BackColor alone; most other types blend BackColor into BackColorTo.</summary>
        public enumFillType FillType
        {
            get { return fillType; }
            set { fillType = value; column.Changed(); }
        }
    }

    public class dbiColumnCollection
    {
        private readonly System.Collections.Generic.List<dbiColumnItem> columns = new System.Collections.Generic.List<dbiColumnItem>();
        private readonly dbiList owner;

        internal dbiColumnCollection(dbiList owner)
        {
            this.owner = owner;
        }

        internal int Count
        {
            get { return columns.Count; }
        }

        /// <exception cref="ArgumentOutOfRangeException">index is not a column.</exception>
        public dbiColumnItem this[int index]
        {
            get { return columns[index]; }
        }

        public int Add(dbiColumnItem column)
        {
            column.Owner = owner;
            columns.Add(column);
            owner.Changed();
            return columns.Count - 1;
        }
    }

    /// <summary>
    /// One row of a dbiList: a growing array of cell texts (cell 0 is Text) and a collection of
    /// child rows. A new node is collapsed.
    /// </summary>
    public class dbiNodeItem
    {
        private readonly System.Collections.Generic.List<string> cells = new System.Collections.Generic.List<string>();
        private readonly dbiNodeCollection nodes;
        private bool header;
        private Color foreColor;
        private Color backColor;
        private Font font;
        private string body = "";
        private bool bodyVisible;
        private int heightOffset;

        public dbiNodeItem()
        {
            nodes = new dbiNodeCollection(this, null);
        }

        /// <summary>The collection that holds this node, or null.</summary>
        internal dbiNodeCollection Collection { get; set; }

        internal bool Expanded { get; private set; }

        /// <summary>The list that shows this node, or null when it is not in one.</summary>
        internal dbiList OwnerList
        {
            get { return Collection == null ? null : Collection.Owner; }
        }

        internal int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        public object Tag { get; set; }

        /// <summary>The parent row, or null for a top-level row.</summary>
        public dbiNodeItem Parent
        {
            get { return Collection == null ? null : Collection.ParentNode; }
        }

        /// <summary>The child rows.</summary>
        public dbiNodeCollection Nodes
        {
            get { return nodes; }
        }

        /// <summary>The child rows (the same collection as Nodes).</summary>
        public dbiNodeCollection Items
        {
            get { return nodes; }
        }

        /// <summary>Cell 0.</summary>
        public string Text
        {
            get { return GetCellText(0); }
            set { SetCellText(0, value); }
        }

        /// <summary>A group row: its text spans the empty cells next to it, and it has no check boxes.</summary>
        public bool Header
        {
            get { return header; }
            set { header = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Changed(); }
        }

        /// <summary>A note shown under the row when BodyVisible is set and the row has a HeightOffset.</summary>
        public string Body
        {
            get { return body; }
            set { body = value ?? ""; Changed(); }
        }

        public bool BodyVisible
        {
            get { return bodyVisible; }
            set { bodyVisible = value; Changed(); }
        }

        /// <summary>Extra height of the row, in pixels, for its Body.</summary>
        public int HeightOffset
        {
            get { return heightOffset; }
            set { heightOffset = Math.Max(0, value); Changed(); }
        }

        /// <summary>True for the row the user selected last.</summary>
        public bool Selected
        {
            get { return OwnerList != null && OwnerList.SelectedNode == this; }
        }

        /// <summary>The cells joined with ';', with at least as many fields as the list has columns.</summary>
        public string FullPath
        {
            get { return JoinCells(); }
        }

        /// <summary>The ancestors' texts, each followed by '\', then the cells joined with ';'.</summary>
        public string NodeFullPath()
        {
            string path = JoinCells();
            for (dbiNodeItem parent = Parent; parent != null; parent = parent.Parent)
                path = parent.Text + "\\" + path;
            return path;
        }

        /// <summary>Sets a cell's text; cells up to <paramref name="column"/> are created as needed.</summary>
        public void SetCellText(int column, string text)
        {
            while (cells.Count <= column) cells.Add("");
            cells[column] = text ?? "";
            Changed();
        }

        /// <summary>A cell's text, or "" for a cell that was never set.</summary>
        public string GetCellText(int column)
        {
            return column >= 0 && column < cells.Count ? cells[column] : "";
        }

        public void Expand()
        {
            Expanded = true;
            Changed();
        }

        public void Collapse()
        {
            Expanded = false;
            Changed();
        }

        private string JoinCells()
        {
            int count = cells.Count;
            if (OwnerList != null) count = Math.Max(count, OwnerList.Columns.Count);
            string[] fields = new string[count];
            for (int i = 0; i < count; i++) fields[i] = GetCellText(i);
            return string.Join(";", fields);
        }

        private void Changed()
        {
            dbiList list = OwnerList;
            if (list != null) list.Changed();
        }
    }

    /// <summary>The rows of a dbiList, or the child rows of a node, in insertion order.</summary>
    public class dbiNodeCollection
    {
        private readonly System.Collections.Generic.List<dbiNodeItem> nodes = new System.Collections.Generic.List<dbiNodeItem>();
        private readonly dbiList list;

        internal dbiNodeCollection(dbiNodeItem parentNode, dbiList list)
        {
            ParentNode = parentNode;
            this.list = list;
        }

        /// <summary>The node whose children these are, or null for a list's top-level rows.</summary>
        internal dbiNodeItem ParentNode { get; private set; }

        /// <summary>The list that shows these nodes, or null.</summary>
        internal dbiList Owner
        {
            get { return ParentNode != null ? ParentNode.OwnerList : list; }
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        /// <exception cref="ArgumentOutOfRangeException">index is not a node of this collection.</exception>
        public dbiNodeItem this[int index]
        {
            get { return nodes[index]; }
        }

        /// <summary>Adds a node and returns its index.</summary>
        public int Add(dbiNodeItem node)
        {
            node.Collection = this;
            nodes.Add(node);
            Changed();
            return nodes.Count - 1;
        }

        /// <summary>Adds a node whose cells are the ';'-separated parts of <paramref name="text"/>.</summary>
        public dbiNodeItem Add(string text)
        {
            dbiNodeItem node = new dbiNodeItem();
            string[] parts = (text ?? "").Split(';');
            for (int i = 0; i < parts.Length; i++) node.SetCellText(i, parts[i]);
            Add(node);
            return node;
        }

        public void Clear()
        {
            foreach (dbiNodeItem node in nodes) node.Collection = null;
            nodes.Clear();
            Changed();
        }

        public System.Collections.Generic.List<dbiNodeItem>.Enumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        private void Changed()
        {
            dbiList owner = Owner;
            if (owner != null) owner.Changed();
        }
    }
}
