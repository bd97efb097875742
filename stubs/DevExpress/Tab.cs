// Stand-in for the DevExpress WinForms control suite: the tab control, built on TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Unlike DevExpress, whose page-changing arguments also carry the previous page and a Cancel
    /// flag, these hold only the new page, so a handler cannot stop the switch.
    /// </summary>
    public class TabPageChangingEventArgs : EventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();

        public XtraTabPage SelectedTabPage { get => (XtraTabPage)SelectedTab; set => SelectedTab = value; }
        public event TabPageChangingEventHandler SelectedPageChanging;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page && !pages.Contains(page))
            {
                pages.Add(page);
                page.Owner = this;
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.TabPage is XtraTabPage page)
                SelectedPageChanging?.Invoke(this, new TabPageChangingEventArgs(page));
        }

        /// <summary>Takes a page out of view, or puts it back in its original order; another selected page stays selected.</summary>
        internal void ShowPage(XtraTabPage page)
        {
            TabPage selected = SelectedTab;
            if (page.PageVisible)
                TabPages.Insert(pages.Where(p => p.PageVisible).ToList().IndexOf(page), page);
            else
                TabPages.Remove(page);
            if (selected != null && selected != page && SelectedTab != selected)
                SelectedTab = selected;
        }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value)
                    return;
                pageVisible = value;
                Owner?.ShowPage(this);
            }
        }
    }
}
