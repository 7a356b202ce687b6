// Stand-in for DevExpress.XtraTab (tab control and tab pages), written for this program.
// XtraTabControl is a TabControl; a page that is not PageVisible is taken out of the tab strip and put
// back at its place when it is shown again.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Left, Right, Bottom }

    public enum TabOrientation { Default, Horizontal, Vertical }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    /// <summary>The looks of tab headers: of every header, and of the selected one.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        // Every page of the control in order, shown or not.
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        private XtraTabPage reportedPage;
        private bool syncing;
        private bool pendingSync;
        private XtraTabPage pendingSelection;
        private TabHeaderLocation headerLocation;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                // A designer selects a page before it adds the pages; it is selected once added.
                if (value != null && !pages.Contains(value))
                {
                    pendingSelection = value;
                    return;
                }
                SelectedTab = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return pages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < pages.Count)
                {
                    SelectedTabPage = pages[value];
                }
            }
        }

        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set
            {
                headerLocation = value;
                switch (value)
                {
                    case TabHeaderLocation.Left: Alignment = TabAlignment.Left; break;
                    case TabHeaderLocation.Right: Alignment = TabAlignment.Right; break;
                    case TabHeaderLocation.Bottom: Alignment = TabAlignment.Bottom; break;
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        public TabOrientation HeaderOrientation { get; set; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowHeaderFocus { get; set; } = DefaultBoolean.Default;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!syncing && e.Control is XtraTabPage page && !pages.Contains(page))
            {
                pages.Add(page);
                page.Owner = this;
                if (!page.PageVisible)
                {
                    BeginInvokeSync();
                }
                else if (page == pendingSelection)
                {
                    pendingSelection = null;
                    SelectedTab = page;
                }
                reportedPage = SelectedTabPage;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (!syncing && e.Control is XtraTabPage page)
            {
                pages.Remove(page);
                page.Owner = null;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page != reportedPage)
            {
                XtraTabPage prev = reportedPage;
                reportedPage = page;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
            }
        }

        private void BeginInvokeSync()
        {
            // The tab strip takes a page in only after ControlAdded, so the page leaves it afterwards.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(SyncPages));
            }
            else
            {
                pendingSync = true;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (pendingSync)
            {
                pendingSync = false;
                SyncPages();
            }
        }

        /// <summary>Puts the visible pages, in their order, into the tab strip.</summary>
        internal void SyncPages()
        {
            syncing = true;
            try
            {
                XtraTabPage selected = SelectedTabPage;
                int shown = 0;
                foreach (XtraTabPage page in pages)
                {
                    bool inStrip = TabPages.Contains(page);
                    if (page.PageVisible)
                    {
                        if (!inStrip)
                        {
                            TabPages.Insert(shown, page);
                        }
                        shown++;
                    }
                    else if (inStrip)
                    {
                        TabPages.Remove(page);
                    }
                }
                if (selected != null && selected.PageVisible && SelectedTab != selected)
                {
                    SelectedTab = selected;
                }
            }
            finally
            {
                syncing = false;
            }
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public new PageAppearance Appearance { get; } = new PageAppearance();

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value)
                {
                    return;
                }
                pageVisible = value;
                Owner?.SyncPages();
            }
        }

        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
    }
}
