// Stand-in for the DevComponents DotNetBar WinForms library, which no package registry serves: the
// types and members the console uses, on plain WinForms controls. Appearance members (styles,
// colours, borders, gradients, themes) are plain properties; the wizard, the menu bars with their
// items, the navigation pane, tabs, panels and buttons work.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Rebuilds DotNetBar's item, bar, tab, navigation and wizard types out of ordinary WinForms
    /// controls. Items form a tree through SubItemsCollection, which sets each added item's Parent
    /// and ContainerControl. A change to text, visibility or enabled state updates the item's built
    /// menu entry if it has one; otherwise it walks up the tree, and a change to an item list also
    /// walks up, so that the host (a Bar, RibbonBar or NavigationPane, through IItemHost) clears
    /// and rebuilds its buttons or menu items. A click goes through BaseItem.RaiseClick, which
    /// raises the item's own Click and then hands the item to the nearest host. A Bar passes it on
    /// to the DotNetBarManager whose dock sites hold it, found through a static list of live
    /// managers. TabControl, NavigationPane and Wizard keep a selected tab, panel or page, and show
    /// or rebuild their controls when it changes.
    /// </summary>
    public enum eBackgroundImagePosition { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Raised, Sunken, Etched, Bump }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, ItemPressedBackground, ItemPressedBackground2,
        ItemPressedBorder, ItemText, ItemTextNormal, PanelBackground, PanelBackground2, PanelBorder, PanelText, TabItemText
    }
    public enum eCornerType { Square, Rounded, Diagonal }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007 }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePopupAnimation { ManagerControlled, None, Fade, Slide, Unfold, Random, SystemDefault }
    public enum eShortcut { None, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, F1, Ins }
    public enum eStyleBackgroundImage { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight, Right }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineWithNavigationBox }
    public enum eWizardButtonState { Auto, True, False }

    // ------------------------------------------------------------------ appearance

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public event EventHandler Changed;
        private readonly ColorEx m_back1 = new ColorEx(), m_back2 = new ColorEx();
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get { return m_back1; } }
        public ColorEx BackColor2 { get { return m_back2; } }
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
        public int MarginLeft { get; set; }

        /// <summary>Redraws the owner after a colour set in code.</summary>
        public void Refresh()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class BackgroundColorBlend
    {
        public Color Color;
        public float Position;

        public BackgroundColorBlend(Color color, float position)
        {
            Color = color;
            Position = position;
        }
    }

    public class BackgroundColorBlendCollection : List<BackgroundColorBlend>
    {
        public void AddRange(BackgroundColorBlend[] items)
        {
            base.AddRange(items);
        }
    }

    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public BackgroundColorBlendCollection BackColorBlend { get; } = new BackgroundColorBlendCollection();
        public int BackColorGradientAngle { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColorLight { get; set; }
        public Color BorderColorLight2 { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderLeftWidth { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public Color BorderTopColor { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Color TextShadowColor { get; set; }
        public Point TextShadowOffset { get; set; }
    }

    public class ColorScheme
    {
        public int DockSiteBackColorGradientAngle { get; set; }
        public Color ItemDesignTimeBorder { get; set; }
    }

    internal static class StylePainter
    {
        /// <summary>Fills with the style's colours when they are set in code, else leaves the control's colour.</summary>
        public static void Fill(Graphics g, Rectangle r, ItemStyle s)
        {
            Color a = s.BackColor1.Color, b = s.BackColor2.Color;
            if (a.IsEmpty || r.Width <= 0 || r.Height <= 0) return;
            if (b.IsEmpty) b = a;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, a, b, s.GradientAngle))
                g.FillRectangle(brush, r);
        }
    }

    // ------------------------------------------------------------------ items

    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem m_owner;
        private readonly Control m_control;

        internal SubItemsCollection(BaseItem owner, Control control)
        {
            m_owner = owner;
            m_control = control;
        }

        public BaseItem this[string name]
        {
            get { return this.FirstOrDefault(i => i.Name == name); }
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem i in items) Add(i);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Parent = m_owner;
            item.ContainerControl = m_control ?? (m_owner != null ? m_owner.ContainerControl : null);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        /// <summary>Rebuilds the menus of the bar that holds the items, which may have been drawn before these were added.</summary>
        private void Changed()
        {
            BaseItem root = m_owner;
            while (root != null && root.Parent != null) root = root.Parent;
            Control host = root != null ? root.ContainerControl : m_control;
            if (host is IItemHost) ((IItemHost)host).ItemsChanged();
            else if (m_owner != null) m_owner.Changed();
        }
    }

    internal interface IItemHost
    {
        void ItemsChanged();
        void ItemClicked(BaseItem item);
    }

    [ToolboxItem(false)]
    public class BaseItem : Component
    {
        private string m_text = "";
        private bool m_visible = true, m_enabled = true;
        internal ToolStripItem m_view;
        internal BaseItem Parent;
        internal Control ContainerControl;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this, null);
        }

        public event EventHandler Click;

        public string Name { get; set; } = "";
        public string GlobalName { get; set; }
        public bool ThemeAware { get; set; }
        public bool BeginGroup { get; set; }
        public string Tooltip { get; set; }
        public SubItemsCollection SubItems { get; private set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; Changed(); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; Changed(); }
        }

        internal virtual void Changed()
        {
            if (m_view != null)
            {
                m_view.Text = m_text;
                m_view.Visible = m_visible;
                m_view.Enabled = m_enabled;
            }
            else if (Parent != null) Parent.Changed();
            else if (ContainerControl is IItemHost) ((IItemHost)ContainerControl).ItemsChanged();
        }

        /// <summary>Raises Click, then the owning bar manager's ItemClick.</summary>
        public void RaiseClick()
        {
            if (!m_enabled) return;
            if (Click != null) Click(this, EventArgs.Empty);
            for (BaseItem i = this; i != null; i = i.Parent)
                if (i.ContainerControl is IItemHost) { ((IItemHost)i.ContainerControl).ItemClicked(this); break; }
        }

        /// <summary>This item or the first of its sub-items with the name.</summary>
        public BaseItem Find(string name)
        {
            if (Name == name) return this;
            foreach (BaseItem i in SubItems)
            {
                BaseItem found = i.Find(name);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class ButtonItem : BaseItem
    {
        private bool m_checked;

        public ButtonItem()
        {
        }

        public ButtonItem(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                m_checked = value;
                if (m_view is ToolStripMenuItem) ((ToolStripMenuItem)m_view).Checked = value; else Changed();
                // a navigation pane's checked button shows its panel
                if (value && ContainerControl is NavigationPane) ((NavigationPane)ContainerControl).SelectPanelOf(this);
            }
        }

        public Image Image { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public string OptionGroup { get; set; }
        public bool ShowSubItems { get; set; } = true;
    }

    public class LabelItem : BaseItem
    {
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
    }

    public class ItemContainer : BaseItem
    {
        public eOrientation LayoutOrientation { get; set; }
        public Size MinimumSize { get; set; }
    }

    public class BubbleButton : BaseItem
    {
        public Image Image { get; set; }
        public Image ImageLarge { get; set; }
        public string TooltipText { get; set; }
    }

    internal static class Menus
    {
        /// <summary>A WinForms menu item for a DotNetBar item and its sub-items.</summary>
        public static ToolStripItem Build(BaseItem item, bool top)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(item.Text);
            ButtonItem button = item as ButtonItem;
            if (button != null)
            {
                menu.Checked = button.Checked;
                menu.Image = button.Image;
            }
            foreach (BaseItem sub in item.SubItems)
            {
                if (sub.BeginGroup && menu.DropDownItems.Count > 0) menu.DropDownItems.Add(new ToolStripSeparator());
                menu.DropDownItems.Add(Build(sub, false));
            }
            menu.Visible = item.Visible;
            menu.Enabled = item.Enabled;
            menu.ToolTipText = item.Tooltip;
            if (item.SubItems.Count == 0) menu.Click += (s, e) => item.RaiseClick();
            item.m_view = menu;
            return menu;
        }
    }

    // ------------------------------------------------------------------ bars

    public class ShortcutsCollection : List<eShortcut>
    {
    }

    public class DocumentDockContainer
    {
    }

    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            int height = Controls.Cast<Control>().Where(c => c.Visible).Sum(c => c.Height);
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = Math.Max(Height, height);
        }
    }

    /// <summary>A menu bar or toolbar of items, drawn as a WinForms menu strip.</summary>
    public class Bar : Control, IItemHost, ISupportInitialize
    {
        private readonly MenuStrip m_strip = new MenuStrip();
        internal DotNetBarManager Manager;

        public Bar()
        {
            Items = new SubItemsCollection(null, this);
            m_strip.Dock = DockStyle.Fill;
            Controls.Add(m_strip);
            Height = 24;
        }

        public SubItemsCollection Items { get; private set; }
        public eDockSide DockSide { get; set; }
        public bool MenuBar { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ThemeAware { get; set; }

        public BaseItem GetItem(string name)
        {
            foreach (BaseItem i in Items)
            {
                BaseItem found = i.Find(name);
                if (found != null) return found;
            }
            return null;
        }

        void IItemHost.ItemsChanged()
        {
            m_strip.Items.Clear();
            foreach (BaseItem i in Items) m_strip.Items.Add(Menus.Build(i, true));
        }

        void IItemHost.ItemClicked(BaseItem item)
        {
            DotNetBarManager manager = Manager ?? DotNetBarManager.FindFor(this);
            if (manager != null) manager.RaiseItemClick(item);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Bars
    {
        private readonly DotNetBarManager m_manager;

        internal Bars(DotNetBarManager manager)
        {
            m_manager = manager;
        }

        public Bar this[int index] { get { return m_manager.AllBars()[index]; } }
        public Bar this[string name] { get { return m_manager.AllBars().FirstOrDefault(b => b.Name == name); } }
        public int Count { get { return m_manager.AllBars().Count; } }
    }

    /// <summary>Owns the bars in its dock sites and raises ItemClick for every item clicked in them.</summary>
    public class DotNetBarManager : Component
    {
        private static readonly List<DotNetBarManager> s_managers = new List<DotNetBarManager>();

        public DotNetBarManager(IContainer container)
        {
            if (container != null) container.Add(this);
            Bars = new Bars(this);
            lock (s_managers) s_managers.Add(this);
        }

        public event EventHandler ItemClick;

        public Bars Bars { get; private set; }
        /// <summary>
        /// Nothing in this code reads this list, so shortcuts added to it are not dispatched,
        /// whereas in DotNetBar the manager passes the listed shortcuts on to the focused control.
        /// </summary>
        public ShortcutsCollection AutoDispatchShortcuts { get; } = new ShortcutsCollection();
        public bool AllowUserBarCustomize { get; set; }
        public string DefinitionName { get; set; }
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public bool ShowCustomizeContextMenu { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ThemeAware { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }

        internal List<Bar> AllBars()
        {
            List<Bar> bars = new List<Bar>();
            foreach (DockSite site in new[] { ToolbarTopDockSite, TopDockSite, ToolbarBottomDockSite, BottomDockSite,
                ToolbarLeftDockSite, LeftDockSite, ToolbarRightDockSite, RightDockSite })
            {
                if (site == null) continue;
                foreach (Bar b in site.Controls.OfType<Bar>())
                {
                    b.Manager = this;
                    if (!bars.Contains(b)) bars.Add(b);
                }
            }
            return bars;
        }

        internal static DotNetBarManager FindFor(Bar bar)
        {
            lock (s_managers) return s_managers.FirstOrDefault(m => m.AllBars().Contains(bar));
        }

        internal void RaiseItemClick(BaseItem item)
        {
            if (ItemClick != null) ItemClick(item, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            lock (s_managers) s_managers.Remove(this);
            base.Dispose(disposing);
        }
    }

    // ------------------------------------------------------------------ panels and buttons

    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style.Changed += (s, e) => Invalidate();
            DoubleBuffered = true;
        }

        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ThemeAware { get; set; }

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StylePainter.Fill(e.Graphics, ClientRectangle, Style);
            if (!string.IsNullOrEmpty(Text))
            {
                using (StringFormat f = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
                using (SolidBrush brush = new SolidBrush(Style.ForeColor.Color.IsEmpty ? ForeColor : Style.ForeColor.Color))
                    e.Graphics.DrawString(Text, Font, brush, ClientRectangle, f);
            }
        }
    }

    /// <summary>A panel with a title bar that collapses it to the title and expands it again.</summary>
    public class ExpandablePanel : Panel
    {
        private bool m_expanded = true;
        private int m_expandedHeight;
        private readonly Label m_title = new Label();

        public ExpandablePanel()
        {
            m_title.Dock = DockStyle.Top;
            m_title.TextAlign = ContentAlignment.MiddleLeft;
            m_title.Height = 26;
            m_title.Click += (s, e) => Expanded = !Expanded;
            Controls.Add(m_title);
        }

        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public int TitleHeight { get { return m_title.Height; } set { m_title.Height = value; } }
        public string TitleText { get { return m_title.Text; } set { m_title.Text = value; } }

        public bool Expanded
        {
            get { return m_expanded; }
            set
            {
                if (m_expanded == value) return;
                m_expanded = value;
                if (!value)
                {
                    m_expandedHeight = Height;
                    Height = m_title.Height;
                }
                else if (m_expandedHeight > 0) Height = m_expandedHeight;
                foreach (Control c in Controls) if (c != m_title) c.Visible = value;
            }
        }
    }

    public class ExpandableSplitter : Splitter
    {
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public bool ExpandActionDoubleClick { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    public class ButtonX : Button
    {
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public bool ThemeAware { get; set; }
    }

    /// <summary>A group of items drawn as a row of buttons under a title.</summary>
    public class RibbonBar : Panel, IItemHost
    {
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();

        public RibbonBar()
        {
            Items = new SubItemsCollection(null, this);
            m_buttons.Dock = DockStyle.Fill;
            Controls.Add(m_buttons);
        }

        public SubItemsCollection Items { get; private set; }
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ThemeAware { get; set; }
        public bool TitleVisible { get; set; }

        void IItemHost.ItemsChanged()
        {
            m_buttons.Controls.Clear();
            foreach (BaseItem i in Items.Where(i => i.Visible))
            {
                BaseItem item = i;
                Button b = new Button { Text = item.Text, AutoSize = true, Enabled = item.Enabled };
                if (item is ButtonItem) b.Image = ((ButtonItem)item).Image;
                b.TextImageRelation = TextImageRelation.ImageAboveText;
                b.Click += (s, e) => item.RaiseClick();
                m_buttons.Controls.Add(b);
            }
        }

        void IItemHost.ItemClicked(BaseItem item)
        {
        }
    }

    // ------------------------------------------------------------------ navigation pane

    public class NavigationPanePanel : Panel
    {
        public BaseItem ParentItem { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    /// <summary>Panels with a button each; clicking a button shows its panel, then raises the button's Click.</summary>
    public class NavigationPane : Panel, IItemHost
    {
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();
        private NavigationPanePanel m_selected;

        public NavigationPane()
        {
            Items = new SubItemsCollection(null, this);
            m_buttons.Dock = DockStyle.Bottom;
            m_buttons.FlowDirection = FlowDirection.TopDown;
            m_buttons.WrapContents = false;
            m_buttons.AutoSize = true;
            Controls.Add(m_buttons);
            TitlePanel.Dock = DockStyle.Top;
            TitlePanel.Height = 24;
            Controls.Add(TitlePanel);
        }

        public SubItemsCollection Items { get; private set; }
        public PanelEx TitlePanel { get; } = new PanelEx();
        public int ItemPaddingBottom { get; set; }
        public int ItemPaddingTop { get; set; }
        public int NavigationBarHeight { get; set; }

        private IEnumerable<NavigationPanePanel> Panels()
        {
            return Controls.OfType<NavigationPanePanel>().Where(p => p.ParentItem != null);
        }

        public NavigationPanePanel SelectedPanel
        {
            get { return m_selected ?? Panels().FirstOrDefault(); }
            set
            {
                m_selected = value;
                foreach (NavigationPanePanel p in Panels())
                {
                    p.Visible = p == value;
                    if (p == value) p.BringToFront();
                }
                if (value != null && value.ParentItem != null) TitlePanel.Text = value.ParentItem.Text;
            }
        }

        internal void SelectPanelOf(BaseItem item)
        {
            NavigationPanePanel p = Panels().FirstOrDefault(x => x.ParentItem == item);
            if (p != null) SelectedPanel = p;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPanePanel) BeginInvokeLayout();
        }

        private void BeginInvokeLayout()
        {
            ((IItemHost)this).ItemsChanged();
        }

        void IItemHost.ItemsChanged()
        {
            m_buttons.Controls.Clear();
            foreach (NavigationPanePanel p in Panels())
            {
                NavigationPanePanel panel = p;
                BaseItem item = p.ParentItem;
                if (!item.Visible) continue;
                Button b = new Button { Text = item.Text, Width = Math.Max(Width - 8, 80), Height = 28, TextAlign = ContentAlignment.MiddleLeft };
                if (item is ButtonItem) b.Image = ((ButtonItem)item).Image;
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextImageRelation = TextImageRelation.ImageBeforeText;
                b.Click += (s, e) =>
                {
                    SelectedPanel = panel;
                    item.RaiseClick();
                };
                m_buttons.Controls.Add(b);
            }
            if (m_selected == null) SelectedPanel = Panels().FirstOrDefault();
        }

        void IItemHost.ItemClicked(BaseItem item)
        {
        }

        /// <summary>Restores the selected panel saved by SaveLayout.</summary>
        public void LoadLayout(string fileName)
        {
            if (!File.Exists(fileName)) return;
            string name = File.ReadAllText(fileName).Trim();
            NavigationPanePanel p = Panels().FirstOrDefault(x => x.Name == name);
            if (p != null) SelectedPanel = p;
        }

        public void SaveLayout(string fileName)
        {
            File.WriteAllText(fileName, SelectedPanel != null ? SelectedPanel.Name : "");
        }
    }

    // ------------------------------------------------------------------ tabs

    public class TabItem : Component
    {
        internal TabControl Owner;
        private bool m_visible = true;

        public TabItem(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public event EventHandler Click;

        private string m_text;

        public Control AttachedControl { get; set; }
        public string Name { get; set; }
        public Image Image { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; if (Owner != null) Owner.LayoutTabs(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; if (Owner != null) Owner.LayoutTabs(); }
        }

        internal void RaiseClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl m_owner;

        internal TabsCollection(TabControl owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = m_owner;
            m_owner.LayoutTabs();
        }
    }

    public class TabControlPanel : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public TabItem TabItem { get; set; }
        public bool ThemeAware { get; set; }
    }

    /// <summary>Tabs drawn as a row of buttons; the selected tab's attached panel is shown.</summary>
    public class TabControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private readonly FlowLayoutPanel m_strip = new FlowLayoutPanel();
        private int m_selected;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            m_strip.Dock = DockStyle.Top;
            m_strip.Height = 26;
            Controls.Add(m_strip);
        }

        public TabsCollection Tabs { get; private set; }
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool ThemeAware { get; set; }

        public int SelectedTabIndex
        {
            get { return m_selected; }
            set { m_selected = value; LayoutTabs(); }
        }

        public TabItem SelectedTab
        {
            get { return m_selected >= 0 && m_selected < Tabs.Count ? Tabs[m_selected] : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        internal void LayoutTabs()
        {
            m_strip.Controls.Clear();
            if (SelectedTab != null && !SelectedTab.Visible)
                m_selected = Tabs.ToList().FindIndex(t => t.Visible);
            for (int i = 0; i < Tabs.Count; i++)
            {
                TabItem tab = Tabs[i];
                if (tab.AttachedControl != null) tab.AttachedControl.Visible = tab.Visible && i == m_selected;
                if (!tab.Visible) continue;
                int index = i;
                Button b = new Button { Text = tab.Text, AutoSize = true, Image = tab.Image, TextImageRelation = TextImageRelation.ImageBeforeText };
                if (i == m_selected) b.Font = new Font(b.Font, FontStyle.Bold);
                b.Click += (s, e) => { SelectedTabIndex = index; tab.RaiseClick(); };
                m_strip.Controls.Add(b);
            }
            if (SelectedTab != null && SelectedTab.AttachedControl != null) SelectedTab.AttachedControl.BringToFront();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != m_strip) LayoutTabs();
        }
    }

    // ------------------------------------------------------------------ wizard

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPage NewPage;
        public WizardPage OldPage;
    }

    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);

    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard m_owner;

        internal WizardPageCollection(Wizard owner)
        {
            m_owner = owner;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage p in pages) Add(p);
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Wizard = m_owner;
            m_owner.PageAdded(item);
        }
    }

    public class WizardPage : Panel
    {
        internal Wizard Wizard;
        private eWizardButtonState m_next, m_finish, m_back;

        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;

        public bool AntiAlias { get; set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool InteriorPage { get; set; } = true;
        public string PageDescription { get; set; }
        public Image PageHeaderImage { get; set; }
        public string PageTitle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public bool ThemeAware { get; set; }

        public eWizardButtonState NextButtonEnabled
        {
            get { return m_next; }
            set { m_next = value; if (Wizard != null) Wizard.UpdateButtons(); }
        }

        public eWizardButtonState FinishButtonEnabled
        {
            get { return m_finish; }
            set { m_finish = value; if (Wizard != null) Wizard.UpdateButtons(); }
        }

        public eWizardButtonState BackButtonEnabled
        {
            get { return m_back; }
            set { m_back = value; if (Wizard != null) Wizard.UpdateButtons(); }
        }

        internal bool OnNext()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (NextButtonClick != null) NextButtonClick(this, e);
            return !e.Cancel;
        }

        internal bool OnFinish()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (FinishButtonClick != null) FinishButtonClick(this, e);
            return !e.Cancel;
        }
    }

    /// <summary>
    /// Pages shown one at a time under a header with the page's title and description, with Back,
    /// Next, Finish, Cancel and Help buttons. Cancel closes the form with DialogResult.Cancel.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly Panel m_header = new Panel(), m_footer = new Panel(), m_body = new Panel();
        private readonly Label m_title = new Label(), m_description = new Label();
        private readonly PictureBox m_image = new PictureBox();
        private readonly Button m_back = new Button { Text = "< Back" }, m_next = new Button { Text = "Next >" },
            m_finish = new Button { Text = "Finish" }, m_cancel = new Button { Text = "Cancel" }, m_help = new Button { Text = "Help" };
        private WizardPage m_selected;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            m_header.Dock = DockStyle.Top;
            m_header.Height = 60;
            m_header.BackColor = Color.White;
            m_image.Dock = DockStyle.Right;
            m_image.Width = 60;
            m_image.SizeMode = PictureBoxSizeMode.Zoom;
            m_title.Font = new Font(Font, FontStyle.Bold);
            m_title.SetBounds(10, 8, 500, 18);
            m_description.SetBounds(20, 28, 500, 30);
            m_header.Controls.AddRange(new Control[] { m_image, m_title, m_description });
            m_footer.Dock = DockStyle.Bottom;
            m_footer.Height = 44;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttons.Controls.AddRange(new Control[] { m_help, m_cancel, m_finish, m_next, m_back });
            m_footer.Controls.Add(buttons);
            m_body.Dock = DockStyle.Fill;
            Controls.Add(m_body);
            Controls.Add(m_footer);
            Controls.Add(m_header);
            m_back.Click += (s, e) => Back();
            m_next.Click += (s, e) => Next();
            m_finish.Click += (s, e) => Finish();
            m_cancel.Click += (s, e) => Cancel();
            m_help.Click += (s, e) => { if (HelpButtonClick != null) HelpButtonClick(this, new CancelEventArgs()); };
        }

        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler HelpButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event WizardPageChangeEventHandler WizardPageChanged;

        public WizardPageCollection WizardPages { get; private set; }
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public bool FinishButtonAlwaysVisible { get; set; }
        public int FinishButtonTabIndex { get; set; }
        public int HelpButtonTabIndex { get; set; }
        public int HeaderDescriptionIndent { get; set; }
        public Image HeaderImage { get; set; }
        public Size HeaderImageSize { get; set; }
        public string LicenseKey { get; set; }

        public WizardPage SelectedPage
        {
            get { return m_selected; }
            set { Show(value); }
        }

        internal void PageAdded(WizardPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            m_body.Controls.Add(page);
            if (m_selected == null) Show(page);
            else UpdateButtons();
        }

        private void Show(WizardPage page)
        {
            WizardPage old = m_selected;
            if (old == page) return;
            if (old != null) old.Visible = false;
            m_selected = page;
            if (page != null)
            {
                // the designer's Anchor on a page undoes the Dock it got when added
                page.Dock = DockStyle.Fill;
                page.Visible = true;
                page.BringToFront();
                m_title.Text = page.PageTitle;
                m_description.Text = page.PageDescription;
                m_image.Image = page.PageHeaderImage ?? HeaderImage;
                m_header.Visible = page.InteriorPage;
            }
            UpdateButtons();
            if (old != null && WizardPageChanged != null)
                WizardPageChanged(this, new WizardPageChangeEventArgs { NewPage = page, OldPage = old });
        }

        private static bool State(eWizardButtonState s, bool auto)
        {
            return s == eWizardButtonState.Auto ? auto : s == eWizardButtonState.True;
        }

        internal void UpdateButtons()
        {
            int i = m_selected == null ? -1 : WizardPages.IndexOf(m_selected);
            bool last = i == WizardPages.Count - 1;
            if (m_selected == null) return;
            m_back.Enabled = State(m_selected.BackButtonEnabled, i > 0);
            m_next.Enabled = State(m_selected.NextButtonEnabled, !last);
            m_finish.Enabled = State(m_selected.FinishButtonEnabled, last || FinishButtonAlwaysVisible);
        }

        /// <summary>Moves to the next page unless the page's NextButtonClick cancels.</summary>
        public void Next()
        {
            int i = WizardPages.IndexOf(m_selected);
            if (!m_next.Enabled || i < 0 || i >= WizardPages.Count - 1) return;
            if (m_selected.OnNext()) Show(WizardPages[i + 1]);
        }

        public void Back()
        {
            int i = WizardPages.IndexOf(m_selected);
            if (i > 0) Show(WizardPages[i - 1]);
        }

        public void Finish()
        {
            if (!m_finish.Enabled || m_selected == null || !m_selected.OnFinish()) return;
            if (FinishButtonClick != null) FinishButtonClick(this, new CancelEventArgs());
        }

        public void Cancel()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (CancelButtonClick != null) CancelButtonClick(this, e);
            if (e.Cancel) return;
            Form f = FindForm();
            if (f != null)
            {
                f.DialogResult = DialogResult.Cancel;
                f.Close();
            }
        }
    }
}
