// Stand-in for Infragistics.Win.UltraWinToolbars (served by no registry), written from FindInMidi's
// callers on Windows Forms tool strips. The manager holds the root tools; a tool bar's tool stands
// for the root tool with the same key (keys compare without regard to case). The Top dock area
// shows the visible tool bars, a row of them per tool strip, and follows every change at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageAndText, TextOnlyAlways }
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum MenuAnimationStyle { Random }
    public enum ToolbarStyle { Office2003 }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
        public Appearance AppearanceOnToolbar { get; set; }
    }

    public class SharedProps
    {
        private readonly ToolBase tool;
        private string caption;
        private string toolTipText;

        internal SharedProps(ToolBase tool)
        {
            this.tool = tool;
            AppearancesLarge = new ToolAppearances();
            AppearancesSmall = new ToolAppearances();
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; tool.OnChanged(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; tool.OnChanged(); }
        }

        /// <summary>
        /// DisplayStyle and both appearance sets are stored but never read in this stub, so every
        /// item shows only its caption or text, whereas in Infragistics they choose between image
        /// and text and supply the images and colours.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }
        public ToolAppearances AppearancesLarge { get; private set; }
        public ToolAppearances AppearancesSmall { get; private set; }
    }

    public abstract class ToolBase
    {
        private string customizedCaption;
        internal UltraToolbarsManager Manager;

        protected ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps(this);
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get; private set; }

        public string CustomizedCaption
        {
            get { return customizedCaption; }
            set { customizedCaption = value; OnChanged(); }
        }

        internal string ShownCaption
        {
            get { return string.IsNullOrEmpty(customizedCaption) ? SharedProps.Caption ?? Key : customizedCaption; }
        }

        internal void OnChanged()
        {
            if (Manager != null) Manager.OnToolChanged(this);
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }
    }

    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key) { }

        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = optionSetKey;
        }

        /// <summary>Of the tools with one OptionSetKey only one stays checked.</summary>
        public string OptionSetKey { get; set; }

        /// <summary>Set from code it raises nothing.</summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (value && Manager != null && !string.IsNullOrEmpty(OptionSetKey))
                {
                    foreach (ToolBase tool in Manager.Tools)
                    {
                        StateButtonTool other = tool as StateButtonTool;
                        if (other != null && other != this && other.OptionSetKey == OptionSetKey && other.isChecked)
                        {
                            other.isChecked = false;
                            other.OnChanged();
                        }
                    }
                }
                OnChanged();
            }
        }
    }

    public class TextBoxTool : ToolBase
    {
        private string text = "";

        public TextBoxTool(string key) : base(key) { }

        public Appearance EditAppearance { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(); }
        }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    /// <summary>The keys of a tool bar's tools.</summary>
    public class ToolsCollection
    {
        /// <summary>
        /// Only keys are kept here, so a bar's item always shows the root tool's caption, state and
        /// text; Infragistics gives each tool bar its own instance tools, with settings of their
        /// own.
        /// </summary>
        private readonly UltraToolbar toolbar;
        internal readonly List<string> Keys = new List<string>();

        internal ToolsCollection(UltraToolbar toolbar) { this.toolbar = toolbar; }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools) Keys.Add(tool.Key);
            toolbar.OnLayoutChanged();
        }

        /// <summary>
        /// Returns nothing in this stub, while Infragistics returns the tool that was added.
        /// </summary>
        public void AddTool(string key)
        {
            Keys.Add(key);
            toolbar.OnLayoutChanged();
        }
    }

    /// <summary>The manager's tools, in the order added.</summary>
    public class RootToolsCollection : IEnumerable
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<ToolBase> list = new List<ToolBase>();

        internal RootToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public ToolBase this[int index] { get { return list[index]; } }
        public ToolBase this[string key] { get { return list[IndexOf(key)]; } }
        public ToolBase[] All { get { return list.ToArray(); } }

        public int IndexOf(string key)
        {
            return list.FindIndex(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(ToolBase tool)
        {
            tool.Manager = manager;
            list.Add(tool);
            manager.OnLayoutChanged();
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools) Add(tool);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ToolbarSettings
    {
        /// <summary>
        /// None of these settings affects the strips built here; in Infragistics they govern
        /// customizing, the docked bars' look, stretching a bar across its whole row and the
        /// padding above its tools.
        /// </summary>
        public DefaultableBoolean AllowCustomize { get; set; }
        public Appearance DockedAppearance { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public int PaddingTop { get; set; }
    }

    public class UltraToolbar
    {
        private int dockedRow;
        private int dockedColumn;
        private bool visible = true;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(this);
            Settings = new ToolbarSettings();
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }
        public ToolbarSettings Settings { get; private set; }
        public UltraToolbarsManager ToolbarsManager { get; internal set; }
        public string AccessibleName { get; set; }
        /// <summary>
        /// FloatingLocation and FloatingSize are only stored: no bar ever floats in this stub,
        /// whereas Infragistics places a floating tool bar by them.
        /// </summary>
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }

        public int DockedRow
        {
            get { return dockedRow; }
            set { dockedRow = value; OnLayoutChanged(); }
        }

        public int DockedColumn
        {
            get { return dockedColumn; }
            set { dockedColumn = value; OnLayoutChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnLayoutChanged(); }
        }

        internal void OnLayoutChanged()
        {
            if (ToolbarsManager != null) ToolbarsManager.OnLayoutChanged();
        }
    }

    public class UltraToolbarsCollection : IEnumerable
    {
        private readonly UltraToolbarsManager manager;
        internal readonly List<UltraToolbar> List = new List<UltraToolbar>();

        internal UltraToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public UltraToolbar this[int index] { get { return List[index]; } }
        public UltraToolbar GetItem(int index) { return List[index]; }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                toolbar.ToolbarsManager = manager;
                List.Add(toolbar);
            }
            manager.OnLayoutChanged();
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly RootToolsCollection tools;
        private readonly UltraToolbarsCollection toolbars;
        private readonly ToolbarSettings toolbarSettings = new ToolbarSettings();

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        internal event EventHandler LayoutChanged;
        internal event ToolEventHandler ToolChanged;

        public UltraToolbarsManager(IContainer container)
        {
            if (container != null) container.Add(this);
            tools = new RootToolsCollection(this);
            toolbars = new UltraToolbarsCollection(this);
        }

        public RootToolsCollection Tools { get { return tools; } }
        public UltraToolbarsCollection Toolbars { get { return toolbars; } }
        public ToolbarSettings ToolbarSettings { get { return toolbarSettings; } }

        /// <summary>The tool the user clicked last.</summary>
        public ToolBase ActiveTool { get; private set; }

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        /// <summary>
        /// MenuAnimationStyle, SettingsKey, ShowFullMenusDelay and Style are only stored in this
        /// stub; in Infragistics they set how menus open, the key under which user customizations
        /// are saved, the delay before full menus appear and the look of the bars.
        /// </summary>
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public string SettingsKey { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        internal void OnLayoutChanged()
        {
            if (LayoutChanged != null) LayoutChanged(this, EventArgs.Empty);
        }

        internal void OnToolChanged(ToolBase tool)
        {
            if (ToolChanged != null) ToolChanged(this, new ToolEventArgs(tool));
        }

        /// <summary>A user's click: a state button flips, the tool becomes active, ToolClick is raised.</summary>
        internal void ClickTool(ToolBase tool)
        {
            StateButtonTool stateButton = tool as StateButtonTool;
            if (stateButton != null)
                stateButton.Checked = !stateButton.Checked;
            ActiveTool = tool;
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }

        internal void TextTyped(TextBoxTool tool, string text)
        {
            if (tool.Text == text) return;
            tool.Text = text;
            if (ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(tool));
        }
    }

    /// <summary>Shows the manager's visible tool bars on tool strips, one strip for each docked row.</summary>
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager manager;
        private DockedPosition dockedPosition;
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();

        public UltraToolbarsDockArea()
        {
            DockedPosition = DockedPosition.Top;
        }

        public UltraToolbarsDockArea(DockedPosition dockedPosition)
        {
            DockedPosition = dockedPosition;
        }

        /// <summary>
        /// Only a Top dock area shows tool bars in this stub, and it shows every visible bar;
        /// Bottom, Left and Right areas stay empty. In Infragistics each tool bar has a docked
        /// position of its own and appears in the dock area on that side.
        /// </summary>
        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                     : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                Rebuild();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                if (manager != null)
                {
                    manager.LayoutChanged -= Manager_LayoutChanged;
                    manager.ToolChanged -= Manager_ToolChanged;
                }
                manager = value;
                if (manager != null)
                {
                    manager.LayoutChanged += Manager_LayoutChanged;
                    manager.ToolChanged += Manager_ToolChanged;
                }
                Rebuild();
            }
        }

        private void Manager_LayoutChanged(object sender, EventArgs e) { Rebuild(); }

        private void Manager_ToolChanged(object sender, ToolEventArgs e)
        {
            foreach (ToolStripItem item in items)
                if (item.Tag == e.Tool) ShowTool(item, e.Tool);
        }

        private void Rebuild()
        {
            // The old strips are disposed here: left to the finalizer, Mono lays them out after their fonts are gone.
            List<Control> old = new List<Control>();
            foreach (Control strip in Controls) old.Add(strip);
            Controls.Clear();
            foreach (Control strip in old) strip.Dispose();
            items.Clear();
            int height = 0;
            if (manager != null && dockedPosition == DockedPosition.Top)
            {
                List<UltraToolbar> shown = manager.Toolbars.List.FindAll(t => t.Visible);
                List<UltraToolbar> order = new List<UltraToolbar>(manager.Toolbars.List);
                shown.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow)
                    : a.DockedColumn != b.DockedColumn ? a.DockedColumn.CompareTo(b.DockedColumn)
                    : order.IndexOf(a).CompareTo(order.IndexOf(b)));
                ToolStrip strip = null;
                int row = int.MinValue;
                foreach (UltraToolbar toolbar in shown)
                {
                    if (strip == null || toolbar.DockedRow != row)
                    {
                        strip = new ToolStrip();
                        strip.Dock = DockStyle.Top;
                        strip.GripStyle = ToolStripGripStyle.Hidden;
                        strip.CanOverflow = true;
                        Controls.Add(strip);
                        strip.BringToFront();
                        row = toolbar.DockedRow;
                    }
                    else
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    foreach (string key in toolbar.Tools.Keys)
                    {
                        int index = manager.Tools.IndexOf(key);
                        if (index < 0) continue;
                        ToolStripItem item = CreateItem(manager.Tools[index]);
                        items.Add(item);
                        strip.Items.Add(item);
                    }
                }
            }
            foreach (Control strip in Controls)
                height += strip.PreferredSize.Height;
            if (dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom)
                Height = height;
            else
                Width = 0;
        }

        private ToolStripItem CreateItem(ToolBase tool)
        {
            ToolStripItem item;
            TextBoxTool textBoxTool = tool as TextBoxTool;
            if (textBoxTool != null)
            {
                ToolStripTextBox textBox = new ToolStripTextBox();
                textBox.TextBox.MinimumSize = new Size(150, 0);
                textBox.TextChanged += delegate { manager.TextTyped(textBoxTool, textBox.Text); };
                textBox.KeyDown += delegate (object sender, KeyEventArgs e)
                {
                    if (e.KeyCode != Keys.Enter) return;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    manager.ClickTool(tool);
                };
                item = textBox;
            }
            else if (tool is LabelTool)
            {
                item = new ToolStripLabel();
            }
            else
            {
                item = new ToolStripButton();
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                item.Click += delegate { manager.ClickTool(tool); };
            }
            item.Tag = tool;
            ShowTool(item, tool);
            return item;
        }

        private static void ShowTool(ToolStripItem item, ToolBase tool)
        {
            item.ToolTipText = tool.SharedProps.ToolTipText;
            TextBoxTool textBoxTool = tool as TextBoxTool;
            if (textBoxTool != null)
            {
                if (item.Text != textBoxTool.Text) item.Text = textBoxTool.Text;
                return;
            }
            item.Text = tool.ShownCaption;
            StateButtonTool stateButton = tool as StateButtonTool;
            if (stateButton != null)
                ((ToolStripButton)item).Checked = stateButton.Checked;
        }
    }
}
