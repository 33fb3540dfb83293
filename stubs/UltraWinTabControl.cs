// Stand-in for Infragistics.Win.UltraWinTabControl (served by no registry), written from
// FindInMidi's callers on Windows Forms: a strip of tab buttons above the pages. A page added to
// the control gets its tab; the shared controls are moved onto whichever page is selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { OneNote }
    public enum ViewStyle { Office2003 }

    public class UltraTab
    {
        private string text;
        private UltraTabPageControl tabPage;
        internal UltraTabControl Control;
        internal readonly ToolStripButton Button = new ToolStripButton();

        public string Text
        {
            get { return text; }
            set { text = value; Button.Text = value; }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set { tabPage = value; if (value != null) value.Tab = this; }
        }

        /// <summary>The tab's place in the control's tabs.</summary>
        public int Index { get { return Control == null ? -1 : Control.Tabs.IndexOf(this); } }
    }

    public class UltraTabsCollection : IEnumerable
    {
        private readonly UltraTabControl control;
        private readonly List<UltraTab> list = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl control) { this.control = control; }

        public int Count { get { return list.Count; } }
        public UltraTab this[int index] { get { return list[index]; } }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs) Add(tab);
        }

        internal int IndexOf(UltraTab tab) { return list.IndexOf(tab); }

        internal void Add(UltraTab tab)
        {
            list.Add(tab);
            control.OnTabAdded(tab);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The shared controls stay behind what the page shows, so they cover nothing of it.
            UltraTabControl control = Parent as UltraTabControl;
            if (control != null && control.SelectedTab == Tab && !control.SharedControls.List.Contains(e.Control))
                control.SendSharedControlsToBack(this);
        }
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class SharedControlsCollection
    {
        internal readonly List<Control> List = new List<Control>();

        public void AddRange(Control[] controls) { List.AddRange(controls); }
    }

    /// <summary>
    /// Carries no data in this stub, whereas Infragistics's arguments name the newly selected tab
    /// and the tab selected before it.
    /// </summary>
    public class SelectedTabChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip header = new ToolStrip();
        private readonly UltraTabsCollection tabs;
        private readonly SharedControlsCollection sharedControls = new SharedControlsCollection();
        private UltraTab selectedTab;
        private bool initializing;

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
            SetStyle(ControlStyles.Selectable, true);
            header.Dock = DockStyle.Top;
            header.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(header);
        }

        public UltraTabsCollection Tabs { get { return tabs; } }
        public SharedControlsCollection SharedControls { get { return sharedControls; } }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        /// <summary>
        /// ShowTabListButton, Style and ViewStyle are only stored in this stub and change nothing
        /// shown: the tabs are always plain tool strip buttons, whereas Infragistics draws its tabs
        /// and tab list button by these settings.
        /// </summary>
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }

        /// <summary>The tab shown; while SelectedTabChanged runs it is the active tab too.</summary>
        public UltraTab ActiveTab { get { return selectedTab; } }

        public UltraTab SelectedTab
        {
            get { return selectedTab; }
            set { Select(value, true); }
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            foreach (Control control in Controls)
                GiveTab(control as UltraTabPageControl);
            if (selectedTab == null && tabs.Count > 0)
                Select(tabs[0], false);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabSharedControlsPage)
                e.Control.Visible = false;
            UltraTabPageControl page = e.Control as UltraTabPageControl;
            if (page == null) return;
            page.Dock = DockStyle.Fill;
            page.Visible = selectedTab != null && selectedTab.TabPage == page;
            header.SendToBack();
            if (!initializing) GiveTab(page);
        }

        /// <summary>A page without a tab gets one at the end of the tabs.</summary>
        private void GiveTab(UltraTabPageControl page)
        {
            if (page == null || page.Tab != null) return;
            UltraTab tab = new UltraTab();
            tab.Text = page.Text;
            tab.TabPage = page;
            tabs.Add(tab);
        }

        internal void OnTabAdded(UltraTab tab)
        {
            tab.Control = this;
            tab.Button.Click += delegate { Select(tab, true); };
            header.Items.Add(tab.Button);
            if (tab.TabPage != null && tab.TabPage.Parent != this)
                Controls.Add(tab.TabPage);
            if (selectedTab == null && !initializing)
                Select(tab, false);
        }

        /// <summary>
        /// Puts the shared controls on the page, behind its own controls, so that the tool bars'
        /// dock areas are laid out first and the page's grid fills the rest.
        /// </summary>
        internal void SendSharedControlsToBack(UltraTabPageControl page)
        {
            foreach (Control control in sharedControls.List)
            {
                if (control.Parent != page) page.Controls.Add(control);
                control.SendToBack();
            }
        }

        private void Select(UltraTab tab, bool raise)
        {
            if (tab == null || tab == selectedTab) return;
            UltraTabPageControl oldPage = selectedTab != null ? selectedTab.TabPage : null;
            bool hadFocus = oldPage != null && oldPage.ContainsFocus;
            // Focus leaves the old page before the selection changes, as on a click on the tab.
            if (hadFocus) Focus();
            selectedTab = tab;
            UltraTabPageControl page = tab.TabPage;
            if (page != null)
            {
                SendSharedControlsToBack(page);
                page.Visible = true;
            }
            if (oldPage != null) oldPage.Visible = false;
            foreach (UltraTab other in tabs)
                other.Button.Checked = other == tab;
            if (raise && SelectedTabChanged != null)
                SelectedTabChanged(this, new SelectedTabChangedEventArgs());
            if (hadFocus && page != null)
                page.SelectNextControl(null, true, true, true, false);
        }
    }
}
