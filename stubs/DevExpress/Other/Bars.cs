// Stand-in for DevExpress.XtraBars (bar manager, bars, bar items and popup menus), written for this program.
// Bars are tool strips docked on the manager's form, popup menus are context menu strips; a click on
// either raises the item's ItemClick with the clicked item and link.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink)
        {
            Link = link;
            PrevLink = prevLink;
        }

        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }

    /// <summary>Owns the bars and items of one form; the bars become tool strips on Form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private readonly Dictionary<Bar, ToolStrip> strips = new Dictionary<Bar, ToolStrip>();
        private BarItemLink highlightedLink;

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Bars Bars { get; }
        public BarItems Items { get; }

        public Control Form
        {
            get { return form; }
            set
            {
                form = value;
                UpdateBars();
            }
        }

        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        public void BeginInit() { }

        public void EndInit()
        {
            UpdateBars();
        }

        internal void OnHighlight(BarItemLink link)
        {
            if (link == highlightedLink)
            {
                return;
            }
            BarItemLink prev = highlightedLink;
            highlightedLink = link;
            HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link, prev));
        }

        /// <summary>Puts one tool strip per bar on the form, holding the bar's links.</summary>
        internal void UpdateBars()
        {
            if (form == null)
            {
                return;
            }
            foreach (Bar bar in Bars)
            {
                if (!strips.TryGetValue(bar, out ToolStrip strip))
                {
                    strip = new ToolStrip { Name = bar.BarName, Text = bar.Text, Dock = DockStyle.Top };
                    strips[bar] = strip;
                    form.Controls.Add(strip);
                }
                foreach (ToolStripItem old in strip.Items.Cast<ToolStripItem>().ToList())
                {
                    old.Dispose();
                }
                foreach (BarItemLink link in bar.ItemLinks)
                {
                    if (link.BeginGroup && strip.Items.Count > 0)
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    strip.Items.Add(link.CreateToolItem(this));
                }
            }
        }
    }

    public class Bars : List<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public new void AddRange(IEnumerable<Bar> bars)
        {
            foreach (Bar bar in bars)
            {
                Add(bar);
            }
        }

        public new void Add(Bar bar)
        {
            base.Add(bar);
            bar.Manager = manager;
            manager.UpdateBars();
        }
    }

    public class BarItems : List<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public new void AddRange(IEnumerable<BarItem> items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }

        public new void Add(BarItem item)
        {
            base.Add(item);
            item.Manager = manager;
        }
    }

    public class Bar
    {
        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(this);
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarManager Manager { get; internal set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
    }

    /// <summary>The links a designer puts on a bar; each becomes a link of the bar.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        private readonly Bar bar;

        internal LinksInfo(Bar bar)
        {
            this.bar = bar;
        }

        public new void AddRange(IEnumerable<LinkPersistInfo> infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                Add(info);
                bar.ItemLinks.Add(info.Item);
            }
            bar.Manager?.UpdateBars();
        }
    }

    /// <summary>One place where an item shows: on a bar or in a popup menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, Bar bar)
        {
            Item = item;
            Bar = bar;
        }

        public BarItem Item { get; }
        public Bar Bar { get; }
        public bool BeginGroup { get; set; }

        internal ToolStripItem CreateToolItem(BarManager manager)
        {
            ToolStripItem tool = Item.CreateToolItem();
            tool.Click += (s, e) => Item.PerformClick(this);
            tool.MouseEnter += (s, e) => manager?.OnHighlight(this);
            tool.MouseLeave += (s, e) => manager?.OnHighlight(null);
            return tool;
        }
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        private readonly Bar bar;

        internal BarItemLinkCollection(Bar bar)
        {
            this.bar = bar;
        }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink(item, bar);
            base.Add(link);
            return link;
        }
    }

    public class BarItem : Component
    {
        private readonly List<ToolStripItem> tools = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private Image glyph;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Update();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Update();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Update();
            }
        }

        public Image Glyph
        {
            get { return glyph; }
            set
            {
                glyph = value;
                Update();
            }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public BarManager Manager { get; internal set; }

        public event ItemClickEventHandler ItemClick;

        internal void PerformClick(BarItemLink link)
        {
            if (enabled)
            {
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            }
        }

        internal ToolStripItem CreateToolItem()
        {
            ToolStripItem tool = new ToolStripMenuItem();
            tools.Add(tool);
            tool.Disposed += (s, e) => tools.Remove(tool);
            Update(tool);
            return tool;
        }

        private void Update()
        {
            foreach (ToolStripItem tool in tools)
            {
                Update(tool);
            }
        }

        private void Update(ToolStripItem tool)
        {
            tool.Text = caption;
            tool.ToolTipText = Hint;
            tool.Image = glyph;
            tool.Enabled = enabled;
            tool.Visible = visibility != BarItemVisibility.Never;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A menu of item links, shown as a context menu at a screen point.</summary>
    public class PopupMenu : Component
    {
        private ContextMenuStrip strip;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection(null);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public bool Opened => strip != null && strip.Visible;

        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            strip = new ContextMenuStrip();
            foreach (BarItemLink link in ItemLinks)
            {
                if (link.Item.Visibility == BarItemVisibility.Never)
                {
                    continue;
                }
                if (link.BeginGroup && strip.Items.Count > 0)
                {
                    strip.Items.Add(new ToolStripSeparator());
                }
                strip.Items.Add(link.CreateToolItem(Manager));
            }
            strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            strip.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (strip != null)
            {
                strip.Close();
                strip.Dispose();
                strip = null;
            }
        }
    }
}
