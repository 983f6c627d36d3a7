// Stand-in for DevExpress.XtraTab (DevExpress WinForms): the tab control and its pages, on
// WinForms' TabControl and TabPage.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
    public enum TabOrientation { Default, Horizontal, Vertical }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class TabPageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        XtraTabControl owner;

        public TabPageAppearance Appearance { get; } = new TabPageAppearance();

        /// <summary>Whether the page's tab is shown; a hidden page leaves its tab control and comes back in its place.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (value == pageVisible) return;
                pageVisible = value;
                if (!value)
                {
                    owner = Parent as XtraTabControl;
                    // Unlike the real tab page, which stays in TabPages and only hides its header,
                    // a hidden page here leaves TabPages, so TabPages.Count and the selected index
                    // leave out hidden pages.
                    owner?.TabPages.Remove(this);
                }
                else if (owner != null)
                {
                    // The page goes back after the pages that come before it in AllPages and are
                    // still shown. For example, with A, B and C added and A and B hidden, showing
                    // B counts no shown page ahead of it and inserts B at 0.
                    int position = 0;
                    foreach (XtraTabPage page in owner.AllPages)
                    {
                        if (page == this) break;
                        if (page.Parent == owner) position++;
                    }
                    owner.TabPages.Insert(Math.Min(position, owner.TabPages.Count), this);
                }
            }
        }
        public string Tooltip { get; set; } = "";
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage lastPage;

        /// <summary>Every page ever added, in order, hidden ones included.</summary>
        internal System.Collections.Generic.List<XtraTabPage> AllPages { get; } = new System.Collections.Generic.List<XtraTabPage>();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page && !AllPages.Contains(page)) AllPages.Add(page);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TabPageAppearance AppearancePage { get; } = new TabPageAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabButtonShowMode ShowTabHeader { get; set; }
        public TabButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        public TabHeaderLocation HeaderLocation { get; set; }
        public bool MultiLine { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public string PaintStyleName { get; set; } = "";
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set => SelectedIndex = value;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(lastPage, page));
            lastPage = page;
        }

        /// <summary>
        /// Do nothing in this stub, so each property set between the two calls takes effect at
        /// once, whereas the real control holds back its initialization work until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
