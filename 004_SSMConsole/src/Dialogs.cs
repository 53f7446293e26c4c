/*
 * Builds the console's small WinForms windows. A shared two-column dialog base has an OK button
 * that first calls the subclass's ValidateInput. A splash screen closes through a reset event, and
 * one status window is driven by static calls. The rest are dialogs for plans, lost connections,
 * filters, names, run results and compare options. The input dialogs take their values through
 * public fields set before ShowDialog and copied into controls on Load, and write results back
 * into those fields only when validation passes. The result dialogs read their rows from the
 * schema manager once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using mibeDex.SchemaCompare;
using SchemaManager;

namespace SSMConsole
{
    /// <summary>
    /// The layout the console's smaller dialogs share: rows of a label and a field, then OK and
    /// Cancel. OK runs Validate first and keeps the dialog open when it returns false.
    /// </summary>
    public class SimpleDialog : Form
    {
        protected readonly TableLayoutPanel m_rows = new TableLayoutPanel();
        protected readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();
        /// <summary>
        /// OK has no DialogResult of its own, so clicking it does not close the form; the handler
        /// below sets OK only after ValidateInput succeeds.
        /// </summary>
        protected readonly Button m_ok = new Button { Text = "OK" };
        /// <summary>
        /// This DialogResult closes a modal dialog with Cancel and skips validation.
        /// </summary>
        protected readonly Button m_cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public SimpleDialog(string title)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 160);
            m_rows.Dock = DockStyle.Fill;
            m_rows.ColumnCount = 2;
            m_rows.Padding = new Padding(8);
            m_rows.AutoScroll = true;
            // Column 0 sizes to the widest label and column 1 takes all the remaining width;
            // AddRow and AddWide rely on these two columns.
            m_rows.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            m_buttons.Dock = DockStyle.Bottom;
            // Right-to-left flow puts Cancel, added first, at the far right, with OK to its left.
            m_buttons.FlowDirection = FlowDirection.RightToLeft;
            m_buttons.Height = 36;
            m_buttons.Controls.Add(m_cancel);
            m_buttons.Controls.Add(m_ok);
            // The fill panel is added before the bottom-docked buttons because WinForms docks the
            // later-added control first: the buttons take their strip and the rows fill what is
            // left.
            Controls.Add(m_rows);
            Controls.Add(m_buttons);
            // Enter and Escape press OK and Cancel, so Enter also goes through ValidateInput.
            AcceptButton = m_ok;
            CancelButton = m_cancel;
            m_ok.Click += (s, e) =>
            {
                if (!ValidateInput()) return;
                DialogResult = DialogResult.OK;
                Close();
            };
        }

        /// <summary>
        /// Grows the table by one row, then adds the label and the control; the table fills cells
        /// in order across its two columns, so the label lands in column 0 and the control in
        /// column 1. Returns the control so the caller can keep or adjust it.
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            m_rows.RowCount++;
            m_rows.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Padding = new Padding(0, 6, 0, 0) });
            control.Dock = DockStyle.Fill;
            m_rows.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// One control spanning both columns fills a whole row, so rows added by AddRow after it
        /// stay aligned.
        /// </summary>
        protected T AddWide<T>(T control) where T : Control
        {
            m_rows.RowCount++;
            control.Dock = DockStyle.Fill;
            m_rows.Controls.Add(control);
            m_rows.SetColumnSpan(control, 2);
            return control;
        }

        /// <summary>
        /// Overrides return false to keep the dialog open, usually through Refuse.
        /// </summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        /// <summary>
        /// Shows the warning owned by this dialog and returns false, so an override can write
        /// return Refuse(...).
        /// </summary>
        protected bool Refuse(string message)
        {
            MessageBox.Show(this, message, Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }

    /// <summary>The start-up picture, shown until the main window has loaded.</summary>
    public class Splash : Form
    {
        public Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = Properties.Resources.ProductName + "\r\nLoading...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14) });
        }

        /// <summary>
        /// Set by ForceClose; it lets a close that comes before the window exists, or while
        /// ShowDialog only waits, still take effect.
        /// </summary>
        private readonly ManualResetEvent m_closed = new ManualResetEvent(false);

        /// <summary>
        /// Shows the splash on the calling thread until ForceClose. Mono's WinForms cannot run a
        /// window on a second thread beside the main one (the main window's load stalls), so
        /// there the thread only waits.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (Type.GetType("Mono.Runtime") == null) return base.ShowDialog();
            m_closed.WaitOne();
            // On the waiting path the splash never opened, so Cancel is returned once ForceClose
            // sets the event.
            return DialogResult.Cancel;
        }

        /// <summary>
        /// When ForceClose ran before the handle existed, its BeginInvoke was skipped, so the
        /// window checks the event as it loads and closes itself at once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_closed.WaitOne(0)) Close();
        }

        /// <summary>Closes the splash from any thread, also before it has opened.</summary>
        public void ForceClose()
        {
            m_closed.Set();
            // BeginInvoke needs a window handle and runs Close on the thread that owns the splash;
            // before the handle exists, OnLoad does the closing instead.
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(Close));
        }
    }

    /// <summary>A small window telling what a long job is doing; one at a time.</summary>
    public class StatusForm : Form
    {
        /// <summary>
        /// The one status window shared by every caller; null or disposed means none is showing.
        /// </summary>
        private static StatusForm s_current;
        private readonly Label m_text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public StatusForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 70);
            Text = Properties.Resources.ProductName;
            // No close button is shown; the window goes away through CloseStatusWindow.
            ControlBox = false;
            Controls.Add(m_text);
        }

        /// <summary>
        /// Returns false and shows nothing when a window is already open. Only the caller that got
        /// true should call CloseStatusWindow, as ShowCompare does.
        /// </summary>
        public static bool ShowStatusWindow()
        {
            if (s_current != null && !s_current.IsDisposed) return false;
            s_current = new StatusForm();
            s_current.Show();
            // DoEvents lets the new window paint before the caller goes on with long work on this
            // same thread.
            Application.DoEvents();
            return true;
        }

        public static void SetStatusText(string text)
        {
            StatusForm f = s_current;
            if (f == null || f.IsDisposed) return;
            // From another thread the text is passed to the window's thread. On its own thread the
            // text is set directly, and DoEvents repaints it while that thread stays busy.
            if (f.InvokeRequired) f.BeginInvoke(new MethodInvoker(() => f.m_text.Text = text));
            else
            {
                f.m_text.Text = text;
                Application.DoEvents();
            }
        }

        public static void CloseStatusWindow()
        {
            StatusForm f = s_current;
            // The field is cleared before closing, so ShowStatusWindow can open a new window even
            // while this close is still pending.
            s_current = null;
            if (f == null || f.IsDisposed) return;
            if (f.InvokeRequired) f.BeginInvoke(new MethodInvoker(f.Close));
            else f.Close();
        }
    }

    /// <summary>Lists the plans of the repository with their type, state and next run.</summary>
    public class ShowCurrentPlansDlg : SimpleDialog
    {
        public ShowCurrentPlansDlg(SSMContext context) : base("Current plans")
        {
            ClientSize = new Size(640, 360);
            // Only Close remains, and it ends the dialog with Cancel.
            m_ok.Visible = false;
            m_cancel.Text = "Close";
            DataGridView grid = AddWide(new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, Height = 300 });
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The grid creates its columns from this source when binding completes, which is why
            // hiding them waits for DataBindingComplete below.
            grid.DataSource = new PlanDataViews(context).AllPlansWithSchedule();
            // the indexes behind each row stay hidden, as in the plans view
            grid.DataBindingComplete += (s, e) => SSMSupport.HideColumns(grid, "planIndex", "planActive", "HistoryIndex", "planTypeIndex");
        }
    }

    /// <summary>Tells that the service does not answer and offers to try again.</summary>
    public class ReconnectDlg : SimpleDialog
    {
        public ReconnectDlg(SSMContext context, string report) : base("Connection lost")
        {
            // Retry ends the dialog with OK without any validation and Cancel ends it with Cancel;
            // the caller decides what each means.
            m_ok.Text = "Retry";
            ClientSize = new Size(460, 200);
            AddWide(new Label { Text = "The " + Properties.Resources.ProductName + " service on " + context.m_servicePath + " does not answer.", AutoSize = true });
            AddWide(new TextBox { Text = report, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 100 });
        }
    }

    /// <summary>Asks for one exclusion filter: the text, and whether it is a substring or a regular expression.</summary>
    public class ExcludeFilterDlg : SimpleDialog
    {
        private readonly TextBox m_criteria = new TextBox();
        private readonly ComboBox m_type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox m_whole = new CheckBox { Text = "Match the whole name" };
        /// <summary>
        /// The caller sets this before ShowDialog to edit an existing filter and reads it after OK;
        /// on OK it is always a new item built from the fields.
        /// </summary>
        public SchemaFilterItem m_filter;

        public ExcludeFilterDlg() : base("Exclude objects")
        {
            m_type.Items.AddRange(new object[] { "Names containing the text", "Names matching the regular expression" });
            m_type.SelectedIndex = 0;
            AddRow("Filter:", m_criteria);
            AddRow("Type:", m_type);
            AddRow("", m_whole);
            Load += (s, e) =>
            {
                if (m_filter == null) return;
                m_criteria.Text = m_filter.Criteria;
                // The combo index and the filter type convert directly into each other, so the
                // item order above must match SchemaFilterType: index 1 is the regular expression,
                // as ValidateInput assumes.
                m_type.SelectedIndex = (int)m_filter.FilterType;
                m_whole.Checked = m_filter.FilterMatch;
            };
        }

        protected override bool ValidateInput()
        {
            if (m_criteria.Text.Trim().Length == 0) return Refuse("Enter the text of the filter.");
            if (m_type.SelectedIndex == 1)
            {
                // Compiling the trimmed pattern is the check; an invalid one, such as an unclosed
                // bracket, throws ArgumentException and the dialog stays open.
                try { new System.Text.RegularExpressions.Regex(m_criteria.Text.Trim()); }
                catch (ArgumentException e) { return Refuse("The regular expression is not valid: " + e.Message); }
            }
            m_filter = new SchemaFilterItem(m_criteria.Text.Trim(), (SchemaFilterType)m_type.SelectedIndex, m_whole.Checked);
            return true;
        }
    }

    /// <summary>Asks for a name that is not among m_excludeList.</summary>
    public class AddStringDlg : SimpleDialog
    {
        private readonly TextBox m_text = new TextBox();
        /// <summary>
        /// Names already taken, filled by the caller; comparison follows m_bCaseSensitive.
        /// </summary>
        public List<string> m_excludeList = new List<string>();
        public bool m_bCaseSensitive;
        public string m_errorPrefix = "The name";
        public bool m_allowSpaces = true;
        public bool m_allowEmptyStrings;
        /// <summary>
        /// Start text copied into the box on Load; after OK it holds the accepted, trimmed value.
        /// </summary>
        public string m_string = "";

        public AddStringDlg(string title, string prompt, string fieldName) : base(title)
        {
            AddWide(new Label { Text = prompt, AutoSize = true });
            AddRow(fieldName, m_text);
            Load += (s, e) => m_text.Text = m_string;
        }

        protected override bool ValidateInput()
        {
            // Trimming comes first, so the space rule only catches inner spaces: ' db ' becomes
            // 'db' and passes, while 'my db' is refused.
            string value = m_text.Text.Trim();
            if (!m_allowEmptyStrings && value.Length == 0) return Refuse(m_errorPrefix + " cannot be empty.");
            if (!m_allowSpaces && value.Contains(" ")) return Refuse(m_errorPrefix + " cannot contain spaces.");
            // With m_excludeList holding 'Prod', the value 'prod' is refused when the comparison
            // is case-insensitive and accepted when it is case-sensitive.
            foreach (string taken in m_excludeList)
                if (string.Equals(taken, value, m_bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                    return Refuse(m_errorPrefix + " " + value + " is already used.");
            m_string = value;
            return true;
        }
    }

    /// <summary>The results of one run against one database: its history row and the compared objects.</summary>
    public class ResultsDlg : SimpleDialog
    {
        public ResultsDlg(SSMContext context, int executionRecNo, string title) : base(title)
        {
            ClientSize = new Size(700, 460);
            m_ok.Visible = false;
            m_cancel.Text = "Close";
            DataSet detail = null;
            // detail stays null or empty when the run is not found; then the header rows are
            // skipped and only the grid is shown.
            context.m_schemaManager.GetExecutionHistory(executionRecNo, ref detail);
            if (detail != null && detail.Tables.Count > 0 && detail.Tables[0].Rows.Count > 0)
            {
                DataRow row = detail.Tables[0].Rows[0];
                AddRow("Plan:", new Label { Text = Convert.ToString(row["PlanName"]), AutoSize = true });
                AddRow("Started:", new Label { Text = Convert.ToString(row["ExecutionStartDate"]), AutoSize = true });
                AddRow("Source:", new Label { Text = Convert.ToString(row["Source"]), AutoSize = true });
                AddRow("Target:", new Label { Text = Convert.ToString(row["Target"]), AutoSize = true });
                AddRow("Result:", new Label { Text = Convert.ToString(row["ExecutionResultText"]), AutoSize = true });
            }
            DataSet objects = null;
            context.m_schemaManager.EnumComparisonDetails(executionRecNo, ref objects);
            DataTable shown = new DataTable();
            shown.Columns.Add("Object");
            shown.Columns.Add("Type");
            shown.Columns.Add("Result");
            // Only the first table is read. ObjectType arrives as a long and CompareResult as an
            // int, and each enum name loses its prefix, so ObjectType_Table shows as Table.
            if (objects != null)
                foreach (DataRow r in objects.Tables[0].Rows)
                    shown.Rows.Add(r["ObjectName"], ((mibeDex.ObjectSchema.ObjectType)(long)r["ObjectType"]).ToString().Replace("ObjectType_", ""),
                        ((mibeDex.ObjectSchema.ObjectRelation)(int)r["CompareResult"]).ToString().Replace("ObjectRelation_", ""));
            DataGridView grid = AddWide(new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, Height = 280 });
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.DataSource = shown;
        }
    }

    /// <summary>
    /// Differs from ResultsDlg only in its window title.
    /// </summary>
    public class MonitoringResultsDlg : ResultsDlg
    {
        public MonitoringResultsDlg(SSMContext context, int executionRecNo) : base(context, executionRecNo, "Monitoring results")
        {
        }
    }

    /// <summary>
    /// Differs from ResultsDlg only in its window title.
    /// </summary>
    public class SyncResultsDlg : ResultsDlg
    {
        public SyncResultsDlg(SSMContext context, int executionRecNo) : base(context, executionRecNo, "Synchronization results")
        {
        }
    }
}

namespace SSMConsole.Compare_Dialogs
{
    /// <summary>The compare options, as a list of checked options.</summary>
    public class ChooseOptionsDlg : SimpleDialog
    {
        private readonly MibeDexOptionsCheckedListBox m_options = new MibeDexOptionsCheckedListBox();
        /// <summary>
        /// On the way in, the mask to show, set before ShowDialog; on the way out, the mask checked
        /// at OK. Cancel leaves it as it was given.
        /// </summary>
        public ulong m_checkedMask;

        public ChooseOptionsDlg() : base("Compare options")
        {
            ClientSize = new Size(620, 420);
            AddWide(m_options).Height = 360;
            // Pushed into the list on Load, after the caller has had its chance to set
            // m_checkedMask.
            Load += (s, e) => m_options.m_checkedMask = m_checkedMask;
        }

        protected override bool ValidateInput()
        {
            m_checkedMask = m_options.m_checkedMask;
            return true;
        }
    }
}
