// Stand-in for the DevExpress WinForms control suite: the bar manager and its bars and items,
// turned into a MenuStrip, ToolStrips and a StatusStrip inside the bar dock controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom, Left, Right }
    public enum BarCanDockStyle { Bottom }
    public enum BarItemPaintStyle { CaptionGlyph }
    public enum BarLinkUserDefines { None, PaintStyle }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing }
    public enum BarStaticItemSize { Content, None, Spring }

    /// <summary>
    /// In this stub the arguments carry no clicked Item or Link, unlike DevExpress, whose
    /// ItemClickEventArgs exposes them, so a handler here can only use its sender.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container.Add(this); }

        /// <summary>
        /// These customization switches are stored but never read in this stub; in DevExpress they
        /// let the user customize bars and items at run time.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public ImageCollection Images { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        void ISupportInitialize.BeginInit() { }

        /// <summary>Docks the dock controls (Top, Bottom, Left, Right in the order added) and fills them with one strip per bar, row by row.</summary>
        void ISupportInitialize.EndInit()
        {
            for (int i = 0; i < DockControls.Count; i++)
                DockControls[i].Dock = (DockStyle)(i + 1);
            foreach (Bar bar in Bars.OrderBy(b => b.DockRow))
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                strip.Name = bar.BarName;
                strip.Text = bar.Text;
                strip.Dock = DockStyle.Top;
                BarItem.Fill(strip.Items, bar.LinksPersistInfo, bar == MainMenu);
                BarDockControl dock = DockControls.First(d => d.Dock == (DockStyle)bar.DockStyle);
                dock.Controls.Add(strip);
                strip.BringToFront();
            }
        }
    }

    /// <summary>Holds the strips of one side; its height follows theirs.</summary>
    public class BarDockControl : Control
    {
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += (s, a) => Height = 0;
            Height = 0;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, HasChildren ? Controls.Cast<Control>().Sum(c => c.Height) : height, specified);
        }
    }

    /// <summary>
    /// Every option is stored and ignored in this stub; in DevExpress they change how the bar is
    /// laid out and drawn and whether it can be closed or customized.
    /// </summary>
    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol and FloatLocation are ignored here: each bar gets a strip of its own, stacked by
        /// DockRow, while DevExpress can place several bars side by side in one row by DockCol.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
    }

    /// <summary>One place of an item in a bar or submenu.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; Visible = true; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }
        /// <summary>
        /// Caption, width, glyph, paint style and the most-recently-used flag are dropped in this
        /// stub, so the strip item always shows the item's own Caption, while DevExpress applies
        /// the values marked in userDefines to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, object glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup) { Visible = visible; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, bool visible, BarItem item, bool beginGroup) : this(item, beginGroup) { Visible = visible; }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
        internal bool Visible { get; }
    }

    /// <summary>A bar item; every strip item made from it follows its Caption, Enabled, Visibility and SuperTip.</summary>
    public class BarItem
    {
        readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        SuperToolTip superTip;

        public string Name { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// ImageIndex and the manager's Images are never drawn in this stub, so items show text
        /// only, while DevExpress shows the glyph beside the caption.
        /// </summary>
        public int ImageIndex { get; set; }
        public string Caption { get => caption; set { caption = value; Update(); } }
        public bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Update(); } }
        public event ItemClickEventHandler ItemClick;

        internal static void Fill(ToolStripItemCollection host, List<LinkPersistInfo> links, bool menu)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && host.Count > 0)
                    host.Add(new ToolStripSeparator());
                ToolStripItem item = link.Item.NewStripItem(menu);
                item.Name = link.Item.Name;
                item.Tag = link;
                item.Click += (s, e) => link.Item.OnClick();
                host.Add(item);
                link.Item.shown.Add(item);
                link.Item.Apply(item);
            }
        }

        protected void Update()
        {
            foreach (ToolStripItem item in shown)
                Apply(item);
        }

        protected bool IsShown(ToolStripItem item) => ((LinkPersistInfo)item.Tag).Visible && Visibility == BarItemVisibility.Always;

        protected virtual ToolStripItem NewStripItem(bool menu) => menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();

        protected virtual void Apply(ToolStripItem item)
        {
            item.Text = Caption;
            item.Enabled = Enabled;
            item.Available = IsShown(item);
            item.ToolTipText = SuperTip == null ? null : string.Join(Environment.NewLine, SuperTip.Items.Select(t => t.Text));
        }

        protected virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs());
    }

    public class BarButtonItem : BarItem { }

    public class BarLargeButtonItem : BarButtonItem { }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        protected override ToolStripItem NewStripItem(bool menu)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            Fill(item.DropDownItems, LinksPersistInfo, true);
            return item;
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Update();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        protected override void Apply(ToolStripItem item)
        {
            base.Apply(item);
            if (item is ToolStripButton button)
                button.Checked = Checked;
            else
                ((ToolStripMenuItem)item).Checked = Checked;
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }

    public class BarStaticItem : BarItem
    {
        BarStaticItemSize autoSize;
        int width;
        StringAlignment textAlignment;

        public BarStaticItemSize AutoSize { get => autoSize; set { autoSize = value; Update(); } }
        public int Width { get => width; set { width = value; Update(); } }
        public StringAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Update(); } }

        protected override ToolStripItem NewStripItem(bool menu) => new ToolStripStatusLabel();

        protected override void Apply(ToolStripItem item)
        {
            base.Apply(item);
            ToolStripStatusLabel label = (ToolStripStatusLabel)item;
            label.Spring = AutoSize == BarStaticItemSize.Spring;
            label.AutoSize = AutoSize != BarStaticItemSize.None;
            if (AutoSize == BarStaticItemSize.None)
                label.Width = Width;
            label.TextAlign = new[] { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight }[(int)TextAlignment];
        }
    }

    /// <summary>The strings of a BarListItem; they only grow.</summary>
    public class BarStrings
    {
        readonly List<string> list = new List<string>();
        readonly Action changed;

        internal BarStrings(Action changed) { this.changed = changed; }

        public int Count => list.Count;
        public string this[int index] => list[index];

        public void Add(string value)
        {
            list.Add(value);
            changed();
        }

        public void AddRange(object[] values)
        {
            list.AddRange(values.Select(Convert.ToString));
            changed();
        }
    }

    /// <summary>Shows one menu item per string right after its hidden anchor; a click raises ListItemClick with the index.</summary>
    public class BarListItem : BarItem
    {
        int dataIndex = -1;

        public BarListItem() { Strings = new BarStrings(Update); }

        public BarStrings Strings { get; }
        public bool ShowChecks { get; set; }
        public int DataIndex { get => dataIndex; set { dataIndex = value; Update(); } }
        public event ListItemClickEventHandler ListItemClick;

        protected override ToolStripItem NewStripItem(bool menu) => new ToolStripSeparator();

        protected override void Apply(ToolStripItem anchor)
        {
            anchor.Available = false;
            ToolStripItemCollection host = anchor.Owner.Items;
            List<ToolStripMenuItem> entries = host.OfType<ToolStripMenuItem>().Where(i => i.Tag == anchor).ToList();
            for (int i = entries.Count; i < Strings.Count; i++)
            {
                int index = i;
                ToolStripMenuItem entry = new ToolStripMenuItem(Strings[i]) { Name = Name + i, Tag = anchor };
                entry.Click += (s, e) =>
                {
                    DataIndex = index;
                    ListItemClick?.Invoke(this, new ListItemClickEventArgs(index));
                };
                host.Insert(host.IndexOf(anchor) + 1 + i, entry);
                entries.Add(entry);
            }
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].Enabled = Enabled;
                entries[i].Available = IsShown(anchor);
                entries[i].Checked = ShowChecks && i == DataIndex;
            }
        }
    }
}
