// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// dbiTabs: a tab control whose SelectedIndex counts from 1 (0 = no tab) and which raises TabChange.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbi.WinControl.Tabs
{
    /// <summary>A page of a dbiTabs; Title is the tab's caption.</summary>
    public class TabPage : System.Windows.Forms.TabPage
    {
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public Color TabBackColor { get; set; }
        public Color TabBackColorTo { get; set; }
        public Color TabBorderColor { get; set; }
        public Color TabForeColor { get; set; }
        public enumFillType TabFillType { get; set; }
    }

    /// <summary>A change of the selected tab. Both values count from 1; OldValue 0 means no tab was selected.</summary>
    public class TabChangeEventArgs : EventArgs
    {
        internal TabChangeEventArgs(int oldValue, int newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public int OldValue { get; private set; }
        public int NewValue { get; private set; }
    }

    /// <summary>The pages of a dbiTabs, counted from 0.</summary>
    public class dbiTabPageCollection
    {
        private readonly dbiTabs owner;

        internal dbiTabPageCollection(dbiTabs owner)
        {
            this.owner = owner;
        }

        /// <exception cref="ArgumentOutOfRangeException">index is not a page.</exception>
        public TabPage this[int index]
        {
            get
            {
                if (index < 0 || index >= owner.TabPages.Count) throw new ArgumentOutOfRangeException("index");
                return (TabPage)owner.TabPages[index];
            }
        }

        /// <summary>Adds a page (once, even if it is already among the Controls) and returns its index.</summary>
        public int Add(TabPage page)
        {
            owner.Quietly(delegate
            {
                if (!owner.TabPages.Contains(page)) owner.TabPages.Add(page);
            });
            return owner.TabPages.IndexOf(page);
        }

        /// <summary>Removes all pages; SelectedIndex becomes 0 without a TabChange.</summary>
        public void Clear()
        {
            owner.Quietly(delegate { owner.TabPages.Clear(); });
            owner.ClearSelection();
        }
    }

    /// <summary>
    /// Tabs on a System.Windows.Forms.TabControl. SelectedIndex counts from 1 and is 0 while no
    /// tab is selected. TabChange is raised after the selection changed, by the user or by code,
    /// never with NewValue 0, and once when the control is first shown with pages but no
    /// selection. Adding and clearing pages raises nothing.
    /// </summary>
    public class dbiTabs : TabControl
    {
        public delegate void EventTabChangeHandle(object sender, TabChangeEventArgs e);

        private readonly dbiTabPageCollection tabs;
        // The selected tab, counted from 1, as the program sees it.
        private int current;
        private int quiet;
        private int tabWidth = 100;
        private int tabHeight = 20;

        public event EventTabChangeHandle TabChange;

        public dbiTabs()
        {
            tabs = new dbiTabPageCollection(this);
            SizeMode = TabSizeMode.Fixed;
            Multiline = false;
            ItemSize = new Size(tabWidth, tabHeight);
        }

        public dbiTabPageCollection Tabs
        {
            get { return tabs; }
        }

        public bool ArrowButtons { get; set; }
        public Color BorderColor { get; set; }
        public Color HighlightColorFrom { get; set; }
        public Color HighlightColorTo { get; set; }
        public int Levels { get; set; }
        public Color MaskColor { get; set; }
        public enumPageBorder PageBorder { get; set; }
        public enumPageColorType PageColorType { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedBorderColor { get; set; }
        public enumFillType SelectedFillType { get; set; }
        public Font SelectedFont { get; set; }
        public Color SelectedForeColor { get; set; }
        public Point SelectedSizeOffset { get; set; }
        public Color TabBackColor { get; set; }
        public Color TabBackColorTo { get; set; }
        public enumTabBorder TabBorder { get; set; }
        public Color TabBorderColor { get; set; }
        public enumFillType TabFillType { get; set; }
        public int TabMargin { get; set; }
        public enumTabStyle TabStyle { get; set; }

        /// <summary>Only the row of tabs is used (the control is as tall as a tab); the pages stay empty.</summary>
        public bool TabStrip { get; set; }

        public int TabWidth
        {
            get { return tabWidth; }
            set { tabWidth = value; ItemSize = new Size(tabWidth, tabHeight); }
        }

        public int TabHeight
        {
            get { return tabHeight; }
            set { tabHeight = value; ItemSize = new Size(tabWidth, tabHeight); }
        }

        /// <summary>The selected tab counted from 1; 0 means none. Setting another value raises TabChange.</summary>
        public new int SelectedIndex
        {
            get { return current; }
            set
            {
                if (value < 0 || value > TabPages.Count) throw new ArgumentOutOfRangeException("value");
                if (value == current) return;
                quiet++;
                try
                {
                    base.SelectedIndex = value - 1;
                }
                finally
                {
                    quiet--;
                }
                int old = current;
                current = value;
                if (value != 0) OnTabChange(new TabChangeEventArgs(old, value));
            }
        }

        /// <summary>Runs a change of the base control without taking it for a user's choice.</summary>
        internal void Quietly(MethodInvoker action)
        {
            quiet++;
            try
            {
                action();
            }
            finally
            {
                quiet--;
            }
        }

        internal void ClearSelection()
        {
            current = 0;
        }

        private void OnTabChange(TabChangeEventArgs e)
        {
            EventTabChangeHandle handler = TabChange;
            if (handler != null) handler(this, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // First shown with pages but no selection: select the first tab.
            if (current == 0 && TabPages.Count > 0) SelectedIndex = 1;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (quiet > 0) return;
            int now = base.SelectedIndex + 1;
            if (now == current || now == 0) return;
            int old = current;
            current = now;
            OnTabChange(new TabChangeEventArgs(old, now));
        }
    }
}
