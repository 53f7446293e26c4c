// Stand-in for the Infragistics NetAdvantage WinForms controls, which no package registry serves:
// the types and members the console uses, on plain WinForms controls. Appearance members are plain
// properties; the grid and combo bind to DataTables (bands and columns by key, captions, hidden
// columns, rows and cells, the active row, column filters, group-by rows drawn through the creation
// filter), and the editors, labels, buttons, picture boxes and print preview work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, Office2003, VisualStudio2005 }
    public enum GradientAlignment { Default, Element, Client, Container, Form }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Raised, Inset, RaisedSoft, InsetSoft, Rounded1, Rounded4 }
    public enum UIElementButtonStyle { Default, Button, ButtonSoft, Flat, Borderless, Office2003ToolbarButton }
    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseHover }

    /// <summary>
    /// Setting any of these properties changes nothing on screen in this stub; in Infragistics an
    /// appearance assigned to a control or grid part sets its colours, gradient, image and
    /// alignment.
    /// </summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
    }

    public class UIElementsCollection : List<UIElement>
    {
    }

    /// <summary>A part of a control's drawing: its rectangle, its children and the object it shows.</summary>
    public class UIElement
    {
        private readonly object m_context;

        public UIElement(UIElement parent) : this(parent, null)
        {
        }

        protected UIElement(UIElement parent, object context)
        {
            Parent = parent;
            m_context = context;
        }

        public UIElement Parent { get; private set; }
        public UIElementsCollection ChildElements { get; } = new UIElementsCollection();
        public Rectangle Rect { get; set; }
        internal Func<Point, UIElement> HitTest;

        public object GetContext()
        {
            for (UIElement e = this; e != null; e = e.Parent)
                if (e.m_context != null) return e.m_context;
            return null;
        }

        public object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
                if (e.m_context != null && type.IsInstanceOfType(e.m_context)) return e.m_context;
            return null;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
                if (type.IsInstanceOfType(e)) return e;
            return null;
        }

        public UIElement ElementFromPoint(Point point)
        {
            return HitTest != null ? HitTest(point) : null;
        }
    }

    public class ImageUIElement : UIElement
    {
        public ImageUIElement(UIElement parent, Image image) : base(parent)
        {
            Image = image;
        }

        public Image Image { get; set; }
    }

    public class TextUIElement : UIElement
    {
        public TextUIElement(UIElement parent, string text) : base(parent)
        {
            Text = text;
        }

        public string Text { get; set; }
        public VAlign TextVAlign { get; set; }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public class ButtonUIElement : UIElement
    {
        public ButtonUIElement(UIElement parent) : base(parent)
        {
        }

        public string Text { get; set; }
        public event UIElementEventHandler ElementClick;

        internal void Click()
        {
            if (ElementClick != null) ElementClick(this, new UIElementEventArgs(this));
        }
    }

    public interface IUIElementCreationFilter
    {
        bool BeforeCreateChildElements(UIElement parent);
        void AfterCreateChildElements(UIElement parent);
    }

    public class ValueListItemsCollection : List<object>
    {
        public new void Remove(object item)
        {
            if (item is int && (int)item >= 0 && (int)item < Count) RemoveAt((int)item);
            else base.Remove(item);
        }
    }

    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; }
    }

    public class UltraButton : Button
    {
        public Appearance Appearance { get; set; }
        public Appearance HotTrackAppearance { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox
    {
        public Color BackColorInternal { get; set; }
    }

    /// <summary>A spin editor whose Value is a boxed int.</summary>
    public class UltraNumericEditor : NumericUpDown
    {
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// MaskInput and PromptChar are only stored here and never shape what can be typed, unlike
        /// the Infragistics editor, which applies the mask to its input.
        /// </summary>
        public string MaskInput { get; set; }
        public char PromptChar { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        public object MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = Convert.ToDecimal(value); }
        }

        public object MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = Convert.ToDecimal(value); }
        }

        public new object Value
        {
            get { return (int)base.Value; }
            set
            {
                decimal v = Convert.ToDecimal(value);
                if (v < Minimum) Minimum = v;
                if (v > Maximum) Maximum = v;
                base.Value = v;
            }
        }
    }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public event EventHandler ValueChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }

    public class UltraPictureBox : PictureBox
    {
        private Image m_default;

        public Color BorderShadowColor { get; set; }

        public new object Image
        {
            get { return base.Image; }
            set { base.Image = (value as Image) ?? m_default; }
        }

        /// <summary>Shown while no Image is set.</summary>
        public Image DefaultImage
        {
            get { return m_default; }
            set { m_default = value; if (base.Image == null) base.Image = value; }
        }
    }
}

namespace Infragistics.Win.Printing
{
    public class PreviewSettings
    {
        public double Zoom { get; set; } = 1.0;
    }

    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public PreviewSettings PreviewSettings { get; } = new PreviewSettings();

        protected override void OnShown(EventArgs e)
        {
            PrintPreviewControl.Zoom = PreviewSettings.Zoom;
            base.OnShown(e);
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, AllRowsInBand, SiblingRowsOnly }
    public enum FixedRowSortOrder { Default, Sorted, FixOrder }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    [Flags] public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, Bottom = 4 }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum UpdateMode { OnRowChange, OnCellChange, OnUpdate, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public bool Fixed { get; set; }
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) : this(key, -1, null, 0, SortIndicator.None, false)
        {
        }

        public UltraGridColumn(string key, int index, int? valueListIndex, int sortIndex, SortIndicator sortIndicator, bool isGroupByColumn)
        {
            Key = key;
            Header = new ColumnHeader { Caption = key };
            SortIndicator = sortIndicator;
            IsGroupByColumn = isGroupByColumn;
        }

        public string Key { get; set; }
        public ColumnHeader Header { get; private set; }
        public bool Hidden { get; set; }
        public DefaultableBoolean HiddenWhenGroupBy { get; set; }
        public bool IsGroupByColumn { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public int Width { get; set; }
        public string Format { get; set; }
        public bool AutoEdit { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        /// <summary>
        /// CellActivation, AllowRowFiltering and AutoEdit are ignored in this stub, and a column is
        /// editable only through CellClickAction. In Infragistics, NoEdit or Disabled activation
        /// keeps a cell from being edited.
        /// </summary>
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
    }

    public class ColumnsCollection : Collection<UltraGridColumn>
    {
        public UltraGridColumn this[string key]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn c in columns) Add(c);
        }
    }

    public class FilterConditionsCollection : List<KeyValuePair<FilterComparisionOperator, object>>
    {
        internal Action Changed;

        public void Add(FilterComparisionOperator op, object value)
        {
            Add(new KeyValuePair<FilterComparisionOperator, object>(op, value));
            if (Changed != null) Changed();
        }
    }

    public class ColumnFilter
    {
        public ColumnFilter(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
        public FilterConditionsCollection FilterConditions { get; } = new FilterConditionsCollection();

        internal bool Passes(object value)
        {
            foreach (KeyValuePair<FilterComparisionOperator, object> c in FilterConditions)
            {
                // Values and conditions are compared here as invariant strings, so "10" sorts
                // before "9". Like is handled as a case-insensitive substring test after trimming
                // '*', not as wildcard matching.
                int cmp = Comparer.DefaultInvariant.Compare(Convert.ToString(value), Convert.ToString(c.Value));
                bool ok = c.Key == FilterComparisionOperator.Equals ? cmp == 0 : c.Key == FilterComparisionOperator.NotEquals ? cmp != 0
                    : c.Key == FilterComparisionOperator.LessThan ? cmp < 0 : c.Key == FilterComparisionOperator.LessThanOrEqualTo ? cmp <= 0
                    : c.Key == FilterComparisionOperator.GreaterThan ? cmp > 0 : c.Key == FilterComparisionOperator.GreaterThanOrEqualTo ? cmp >= 0
                    : Convert.ToString(value).IndexOf(Convert.ToString(c.Value).Trim('*'), StringComparison.OrdinalIgnoreCase) >= 0;
                if (!ok) return false;
            }
            return true;
        }
    }

    public class ColumnFiltersCollection
    {
        private readonly Dictionary<string, ColumnFilter> m_filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);
        internal Action Changed;

        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter f;
                if (!m_filters.TryGetValue(key, out f))
                {
                    f = new ColumnFilter(key);
                    f.FilterConditions.Changed = () => { if (Changed != null) Changed(); };
                    m_filters[key] = f;
                }
                return f;
            }
        }

        internal IEnumerable<ColumnFilter> All { get { return m_filters.Values; } }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// parentColumnIndex is ignored, and Reload only ever reads Bands[0], so child bands are
        /// never shown. Infragistics shows child bands as a hierarchy under their parent rows.
        /// </summary>
        public UltraGridBand(string key, int parentColumnIndex)
        {
            Key = key;
            ColumnFilters.Changed = () => { if (Changed != null) Changed(); };
        }

        internal Action Changed;
        public string Key { get; private set; }
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public ColumnFiltersCollection ColumnFilters { get; } = new ColumnFiltersCollection();
        public bool ColHeadersVisible { get; set; } = true;
    }

    public class BandsCollection : Collection<UltraGridBand>
    {
    }

    public class BandsSerializer
    {
        private readonly UltraGridLayout m_layout;

        internal BandsSerializer(UltraGridLayout layout)
        {
            m_layout = layout;
        }

        public void Add(UltraGridBand band)
        {
            m_layout.Bands.Clear();
            m_layout.Bands.Add(band);
        }
    }

    /// <summary>
    /// The group-by box is never drawn in this stub; Infragistics shows it above the grid so the
    /// user can drag columns into it to group rows.
    /// </summary>
    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>
    /// Reload reads only GroupByColumnsHidden from this class, so every other setting here has no
    /// effect in this stub. Infragistics applies them: row selectors, add-new rows, update rights,
    /// selection types and appearances.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public FixedRowSortOrder FixedRowSortOrder { get; set; }
        public Appearance GroupByColumnHeaderAppearance { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class UltraGridLayout
    {
        public UltraGridLayout()
        {
            BandsSerializer = new BandsSerializer(this);
            UIElement = new UIElement(null);
        }

        public BandsCollection Bands { get; } = new BandsCollection();
        public BandsSerializer BandsSerializer { get; private set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public UIElement UIElement { get; private set; }
        public Appearance Appearance { get; set; }
        /// <summary>
        /// Only ExtendLastColumn is acted on, by filling the last shown column. ResizeAllColumns
        /// does nothing here, while Infragistics shrinks or widens every column to fit the grid.
        /// </summary>
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, string key)
        {
            Row = row;
            Key = key;
        }

        public UltraGridRow Row { get; private set; }
        internal string Key;

        public object Value
        {
            get { return Row.DataRow == null ? null : Row.DataRow[Key]; }
            set
            {
                Row.DataRow[Key] = value ?? DBNull.Value;
                if (Row.Grid != null) Row.Grid.RefreshRow(Row);
            }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow m_row;

        internal CellsCollection(UltraGridRow row)
        {
            m_row = row;
        }

        public UltraGridCell this[string key] { get { return new UltraGridCell(m_row, key); } }

        public UltraGridCell this[int index] { get { return new UltraGridCell(m_row, m_row.DataRow.Table.Columns[index].ColumnName); } }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(DataRow row, UltraGrid grid)
        {
            DataRow = row;
            Grid = grid;
            Cells = new CellsCollection(this);
        }

        internal DataRow DataRow;
        internal UltraGrid Grid;
        public CellsCollection Cells { get; private set; }
        public UltraGridRow ParentRow { get; internal set; }
        public object Tag { get; set; }
        internal bool FilteredIn = true;
    }

    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(object value, UltraGrid grid) : base(null, grid)
        {
            Value = value;
            Rows = new RowsCollection();
        }

        public object Value { get; private set; }
        public string Description { get; set; }
        public RowsCollection Rows { get; private set; }
    }

    public class RowsCollection : List<UltraGridRow>
    {
        public int FilteredInRowCount { get { return this.Count(r => r.FilteredIn); } }
    }

    public class GroupByRowUIElement : UIElement
    {
        internal GroupByRowUIElement(UltraGridGroupByRow row, Rectangle rect) : base(null, row)
        {
            Rect = rect;
            RectInsideBorders = rect;
        }

        public Rectangle RectInsideBorders { get; private set; }
    }

    public class RowUIElement : UIElement
    {
        internal RowUIElement(UIElement parent, UltraGridRow row) : base(parent, row)
        {
        }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; private set; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class BeforeRowFilterDropDownPopulateEventArgs : EventArgs
    {
        public UltraGridColumn Column { get; internal set; }
        public ValueList ValueList { get; } = new ValueList();
    }

    public delegate void BeforeRowFilterDropDownPopulateEventHandler(object sender, BeforeRowFilterDropDownPopulateEventArgs e);

    /// <summary>
    /// A grid over a DataGridView, bound to a DataTable. Rows of a band with a group-by column are
    /// shown under a row per value, which the creation filter fills (its texts, and its buttons as
    /// clickable cells).
    /// </summary>
    public class UltraGrid : UserControl, ISupportInitialize
    {
        private readonly DataGridView m_view = new DataGridView();
        private DataTable m_table;
        private bool m_loading;
        private readonly List<UltraGridRow> m_dataRows = new List<UltraGridRow>();

        public UltraGrid()
        {
            m_view.Dock = DockStyle.Fill;
            m_view.AllowUserToAddRows = false;
            m_view.AllowUserToDeleteRows = false;
            m_view.RowHeadersVisible = false;
            m_view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_view.MultiSelect = false;
            m_view.AutoGenerateColumns = false;
            Controls.Add(m_view);
            Rows = new RowsCollection();
            DisplayLayout.UIElement.HitTest = HitTest;
            m_view.CurrentCellChanged += (s, e) => { if (!m_loading && AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty); };
            m_view.CurrentCellDirtyStateChanged += OnDirty;
            m_view.CellContentClick += OnCellClick;
            m_view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            m_view.CellEndEdit += (s, e) => CommitCell(e.RowIndex, e.ColumnIndex);
        }

        public event EventHandler AfterRowActivate;
        public event CellEventHandler CellChange;
        public event InitializeLayoutEventHandler InitializeLayout;
        /// <summary>
        /// Neither this event nor the combo's is ever raised in this stub, which offers no filter
        /// drop-down. Infragistics raises it before a column's filter list is filled.
        /// </summary>
        public event BeforeRowFilterDropDownPopulateEventHandler BeforeRowFilterDropDownPopulate;

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public RowsCollection Rows { get; private set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        /// <summary>
        /// UpdateMode is stored but never read; edits reach the DataRow on cell end-edit or
        /// check-box click whatever it holds.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }
        private object m_dataSource;

        public object DataSource
        {
            get { return m_dataSource; }
            set { SetDataBinding(value, null, false); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            SetDataBinding(dataSource, dataMember, false);
        }

        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            m_dataSource = dataSource;
            if (dataSource is DataSet) m_table = string.IsNullOrEmpty(dataMember) ? ((DataSet)dataSource).Tables[0] : ((DataSet)dataSource).Tables[dataMember];
            else if (dataSource is DataView) m_table = ((DataView)dataSource).Table;
            else m_table = dataSource as DataTable;
            if (DisplayLayout.Bands.Count == 0) DisplayLayout.Bands.Add(new UltraGridBand("Band 0", -1));
            UltraGridBand band = DisplayLayout.Bands[0];
            band.Changed = Reload;
            if (m_table != null)
                foreach (DataColumn c in m_table.Columns)
                    if (band.Columns[c.ColumnName] == null)
                        band.Columns.Add(new UltraGridColumn(c.ColumnName) { Hidden = hideNewColumns && band.Columns.Count > 0, Header = { VisiblePosition = band.Columns.Count } });
            if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
            Reload();
        }

        private void Reload()
        {
            m_loading = true;
            m_view.Rows.Clear();
            m_view.Columns.Clear();
            Rows.Clear();
            m_dataRows.Clear();
            if (m_table == null) { m_loading = false; return; }
            UltraGridBand band = DisplayLayout.Bands[0];
            // Only the first group-by column that the table has is used, so there is one level of
            // grouping. Infragistics nests a group level for each group-by column.
            UltraGridColumn groupBy = band.Columns.FirstOrDefault(c => c.IsGroupByColumn && m_table.Columns.Contains(c.Key));
            foreach (UltraGridColumn c in band.Columns.OrderBy(c => c.Header.VisiblePosition))
            {
                if (!m_table.Columns.Contains(c.Key) || c.Hidden) continue;
                if (c == groupBy && (c.HiddenWhenGroupBy == DefaultableBoolean.True || DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.True)) continue;
                DataGridViewColumn col = m_table.Columns[c.Key].DataType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = c.Key;
                col.HeaderText = c.Header.Caption;
                if (c.Width > 0) col.Width = c.Width;
                col.ReadOnly = !(c.CellClickAction == CellClickAction.Edit || (c.CellClickAction == CellClickAction.Default && col is DataGridViewCheckBoxColumn));
                if (!string.IsNullOrEmpty(c.Format)) col.DefaultCellStyle.Format = c.Format;
                m_view.Columns.Add(col);
            }
            if (m_view.Columns.Count > 0 && DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn)
                m_view.Columns[m_view.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            foreach (DataRow r in m_table.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                UltraGridRow row = new UltraGridRow(r, this);
                row.FilteredIn = band.ColumnFilters.All.All(f => !m_table.Columns.Contains(f.Key) || f.Passes(r[f.Key]));
                m_dataRows.Add(row);
            }
            if (groupBy == null)
            {
                foreach (UltraGridRow row in m_dataRows)
                {
                    Rows.Add(row);
                    if (row.FilteredIn) AddViewRow(row);
                }
            }
            else
            {
                IEnumerable<IGrouping<object, UltraGridRow>> groups = m_dataRows.GroupBy(r => r.DataRow[groupBy.Key]);
                groups = groupBy.SortIndicator == SortIndicator.Descending ? groups.OrderByDescending(g => g.Key) : groups.OrderBy(g => g.Key);
                foreach (IGrouping<object, UltraGridRow> g in groups)
                {
                    UltraGridGroupByRow group = new UltraGridGroupByRow(g.Key, this);
                    group.Description = groupBy.Header.Caption + ": " + g.Key + " (" + g.Count() + " items)";
                    foreach (UltraGridRow r in g) { r.ParentRow = group; group.Rows.Add(r); }
                    Rows.Add(group);
                    AddGroupRow(group);
                    foreach (UltraGridRow r in g.Where(r => r.FilteredIn)) AddViewRow(r);
                }
            }
            m_loading = false;
        }

        private void AddViewRow(UltraGridRow row)
        {
            int i = m_view.Rows.Add();
            DataGridViewRow v = m_view.Rows[i];
            v.Tag = row;
            FillRow(v, row);
        }

        private void FillRow(DataGridViewRow v, UltraGridRow row)
        {
            foreach (DataGridViewColumn c in m_view.Columns)
            {
                object value = row.DataRow[c.Name];
                v.Cells[c.Index].Value = value is DBNull ? null : value;
            }
        }

        /// <summary>A group row: the creation filter's texts, and its buttons as clickable cells.</summary>
        private void AddGroupRow(UltraGridGroupByRow group)
        {
            int i = m_view.Rows.Add();
            DataGridViewRow v = m_view.Rows[i];
            v.Tag = group;
            v.DefaultCellStyle.BackColor = SystemColors.ControlLight;
            v.DefaultCellStyle.Font = new Font(m_view.Font, FontStyle.Bold);
            v.ReadOnly = true;
            RenderGroupRow(v);
        }

        private void RenderGroupRow(DataGridViewRow v)
        {
            UltraGridGroupByRow group = (UltraGridGroupByRow)v.Tag;
            GroupByRowUIElement element = new GroupByRowUIElement(group, new Rectangle(0, 0, Math.Max(m_view.Width, 700), m_view.RowTemplate.Height));
            // The filter gets one element per group row, and only its direct text and button
            // children are read. Infragistics calls the filter for every element it builds, at any
            // depth.
            if (CreationFilter != null && !CreationFilter.BeforeCreateChildElements(element)) CreationFilter.AfterCreateChildElements(element);
            string text = string.Join("   ", element.ChildElements.OfType<TextUIElement>().Select(t => t.Text).Where(t => !string.IsNullOrWhiteSpace(t)));
            if (text.Length == 0) text = group.Description;
            List<ButtonUIElement> buttons = element.ChildElements.OfType<ButtonUIElement>().ToList();
            for (int c = 0; c < m_view.Columns.Count; c++)
            {
                int b = c - (m_view.Columns.Count - buttons.Count);
                v.Cells[c] = new DataGridViewTextBoxCell { Value = c == 0 ? text : b >= 0 ? "[" + buttons[b].Text + "]" : "" };
                v.Cells[c].Tag = b >= 0 ? buttons[b] : null;
            }
        }

        internal void RefreshRow(UltraGridRow row)
        {
            foreach (DataGridViewRow v in m_view.Rows)
            {
                if (v.Tag == row) FillRow(v, row);
                else if (row.ParentRow != null && v.Tag == row.ParentRow && !m_loading) RenderGroupRow(v);
            }
        }

        private void OnDirty(object sender, EventArgs e)
        {
            DataGridViewCell cell = m_view.CurrentCell;
            if (cell == null || !(cell.OwningColumn is DataGridViewCheckBoxColumn) || !(m_view.Rows[cell.RowIndex].Tag is UltraGridRow)) return;
            UltraGridRow row = (UltraGridRow)m_view.Rows[cell.RowIndex].Tag;
            // raised while the edit is pending: the cell still holds the value before the click
            if (CellChange != null) CellChange(this, new CellEventArgs(row.Cells[cell.OwningColumn.Name]));
            m_view.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void CommitCell(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0) return;
            UltraGridRow row = m_view.Rows[rowIndex].Tag as UltraGridRow;
            if (row == null || row is UltraGridGroupByRow) return;
            string key = m_view.Columns[columnIndex].Name;
            row.DataRow[key] = m_view.Rows[rowIndex].Cells[columnIndex].Value ?? DBNull.Value;
            if (row.ParentRow != null)
                foreach (DataGridViewRow v in m_view.Rows) if (v.Tag == row.ParentRow) RenderGroupRow(v);
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            ButtonUIElement button = m_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as ButtonUIElement;
            if (button != null)
            {
                button.Click();
                RenderGroupRow(m_view.Rows[e.RowIndex]);
                foreach (DataGridViewRow v in m_view.Rows) if (v.Tag is UltraGridRow && !(v.Tag is UltraGridGroupByRow)) FillRow(v, (UltraGridRow)v.Tag);
            }
            else if (m_view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) CommitCell(e.RowIndex, e.ColumnIndex);
        }

        private UIElement HitTest(Point p)
        {
            DataGridView.HitTestInfo hit = m_view.HitTest(p.X, p.Y);
            if (hit.RowIndex < 0) return null;
            UltraGridRow row = m_view.Rows[hit.RowIndex].Tag as UltraGridRow;
            return row == null || row is UltraGridGroupByRow ? null : new RowUIElement(DisplayLayout.UIElement, row);
        }

        public UltraGridRow ActiveRow
        {
            get
            {
                DataGridViewRow v = m_view.CurrentRow;
                UltraGridRow r = v == null ? null : v.Tag as UltraGridRow;
                return r is UltraGridGroupByRow ? null : r;
            }
            set
            {
                if (value == null) { m_view.ClearSelection(); return; }
                foreach (DataGridViewRow v in m_view.Rows)
                    if (v.Tag == value && m_view.Columns.Count > 0)
                    {
                        m_view.CurrentCell = v.Cells[0];
                        v.Selected = true;
                    }
            }
        }

        /// <summary>Commits a pending cell edit to the data.</summary>
        public void UpdateData()
        {
            m_view.EndEdit();
        }

        internal IEnumerable<string[]> PrintLines()
        {
            yield return m_view.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
            foreach (DataGridViewRow v in m_view.Rows)
                yield return v.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A drop-down list bound to a DataTable; the rows are the table's rows.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        private DataTable m_table;

        public UltraCombo()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            Rows = new RowsCollection();
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event BeforeRowFilterDropDownPopulateEventHandler BeforeRowFilterDropDownPopulate;

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public RowsCollection Rows { get; private set; }
        public bool AutoEdit { get; set; }
        public new EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// Reading always gives DropDownList and a set value is discarded, so the list can never be
        /// typed into. Infragistics' DropDown style lets the user enter text.
        /// </summary>
        public new UltraComboStyle DropDownStyle { get { return UltraComboStyle.DropDownList; } set { base.DropDownStyle = ComboBoxStyle.DropDownList; } }
        /// <summary>
        /// LimitToList and CharacterCasing are only stored; with the list always DropDownList,
        /// neither changes what can be chosen.
        /// </summary>
        public bool LimitToList { get; set; }
        public CharacterCasing CharacterCasing { get; set; }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            SetDataBinding(dataSource, dataMember, false);
        }

        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            m_table = dataSource is DataSet ? ((DataSet)dataSource).Tables[string.IsNullOrEmpty(dataMember) ? ((DataSet)dataSource).Tables[0].TableName : dataMember]
                : dataSource is DataView ? ((DataView)dataSource).Table : dataSource as DataTable;
            if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
            Reload();
        }

        private void Reload()
        {
            Rows.Clear();
            Items.Clear();
            if (m_table == null) return;
            UltraGridBand band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
            foreach (DataRow r in m_table.Rows)
            {
                UltraGridRow row = new UltraGridRow(r, null);
                row.FilteredIn = band == null || band.ColumnFilters.All.All(f => !m_table.Columns.Contains(f.Key) || f.Passes(r[f.Key]));
                Rows.Add(row);
                if (row.FilteredIn) Items.Add(new Item(this, row));
            }
        }

        private class Item
        {
            private readonly UltraCombo m_owner;
            public readonly UltraGridRow Row;

            public Item(UltraCombo owner, UltraGridRow row)
            {
                m_owner = owner;
                Row = row;
            }

            public override string ToString()
            {
                string member = string.IsNullOrEmpty(m_owner.DisplayMember) ? Row.DataRow.Table.Columns[0].ColumnName : m_owner.DisplayMember;
                return Convert.ToString(Row.DataRow[member]);
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return SelectedItem is Item ? ((Item)SelectedItem).Row : null; }
            set
            {
                foreach (Item i in Items)
                    if (i.Row == value) { SelectedItem = i; return; }
                SelectedIndex = -1;
            }
        }

        public UltraGridRow SelectedRow
        {
            get { return ActiveRow; }
        }

        public object Value
        {
            get
            {
                UltraGridRow r = ActiveRow;
                if (r == null) return null;
                return string.IsNullOrEmpty(ValueMember) ? r.DataRow[0] : r.DataRow[ValueMember];
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Prints the grid's shown rows as text.</summary>
    public class UltraGridPrintDocument : PrintDocument
    {
        private int m_next;

        public UltraGridPrintDocument(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public UltraGrid Grid { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            m_next = 0;
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Each page draws the header and rows as plain text in equal-width columns, and a group
        /// row prints as its text row. Infragistics prints the grid with its own layout and
        /// appearances.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            List<string[]> lines = Grid == null ? new List<string[]>() : Grid.PrintLines().ToList();
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                float y = e.MarginBounds.Top;
                while (m_next < lines.Count && y + font.Height < e.MarginBounds.Bottom)
                {
                    string[] cells = lines[m_next++];
                    float width = e.MarginBounds.Width / (float)Math.Max(cells.Length, 1);
                    for (int i = 0; i < cells.Length; i++)
                        e.Graphics.DrawString(cells[i], font, Brushes.Black, new RectangleF(e.MarginBounds.Left + i * width, y, width, font.Height));
                    y += font.Height + 2;
                }
            }
            e.HasMorePages = m_next < lines.Count;
        }
    }
}
