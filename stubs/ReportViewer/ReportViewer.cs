// Stand-in for Microsoft's ReportViewer WinForms control (Microsoft.Reporting.WinForms), which no
// package registry serves for .NET Framework on Mono: it renders a local report from its embedded
// definition as its title, its parameters and a table of its data set's fields, and prints that table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }
    public enum ZoomMode { Percent, FullPage, PageWidth }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class LocalReport
    {
        internal readonly List<ReportParameter> Parameters = new List<ReportParameter>();

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public string ReportEmbeddedResource { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(x => x.Name == p.Name);
                Parameters.Add(p);
            }
        }

        /// <summary>The report definition (RDLC) embedded in the program under ReportEmbeddedResource.</summary>
        internal XDocument Definition()
        {
            if (string.IsNullOrEmpty(ReportEmbeddedResource)) return null;
            foreach (Assembly a in new[] { Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies()))
            {
                if (a == null) continue;
                Stream s = null;
                try { s = a.GetManifestResourceStream(ReportEmbeddedResource); } catch (NotSupportedException) { }
                if (s != null) using (s) return XDocument.Load(s);
            }
            return null;
        }
    }

    /// <summary>Shows a local report: the title and text boxes of its definition, its parameters, and its data as a table.</summary>
    public class ReportViewer : UserControl
    {
        private readonly Label m_title = new Label { Dock = DockStyle.Top, Height = 44, Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold) };
        private readonly DataGridView m_grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private int m_printed;

        public ReportViewer()
        {
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(m_grid);
            Controls.Add(m_title);
            // the toolbar's print button raises Print, which the report may cancel to print its own way
            ToolStrip toolbar = new ToolStrip { Dock = DockStyle.Top };
            toolbar.Items.Add("Print...", null, (s, e) =>
            {
                CancelEventArgs args = new CancelEventArgs();
                if (Print != null) Print(this, args);
                if (!args.Cancel) PrintDialog();
            });
            Controls.Add(toolbar);
        }

        public event CancelEventHandler Print;

        public LocalReport LocalReport { get; } = new LocalReport();
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }

        public void RefreshReport()
        {
            XDocument rdl = LocalReport.Definition();
            string title = rdl == null ? "" : string.Join(" ", rdl.Descendants().Where(e => e.Name.LocalName == "Value" && e.Parent != null
                && e.Parent.Name.LocalName == "TextRun").Select(e => e.Value).Where(v => !v.StartsWith("=")).Take(1));
            m_title.Text = title + (LocalReport.Parameters.Count > 0 ? "\n" + string.Join("   ", LocalReport.Parameters.Select(p => p.Name + ": " + p.Value)) : "");
            m_grid.DataSource = null;
            if (rdl == null) return;
            // the table shows the fields of the data set the report's table is bound to, from the data source of that name
            XElement set = rdl.Descendants().FirstOrDefault(e => e.Name.LocalName == "DataSet");
            if (set == null) return;
            string name = (string)set.Attribute("Name");
            ReportDataSource source = LocalReport.DataSources.FirstOrDefault(d => d.Name == name);
            DataTable data = source == null ? null : source.Value is DataSet ? ((DataSet)source.Value).Tables[0] : source.Value as DataTable;
            if (data == null)
            {
                m_title.Text += "\nA data source instance has not been supplied for the data source '" + name + "'.";
                return;
            }
            string[] fields = set.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).Where(f => data.Columns.Contains(f)).ToArray();
            m_grid.DataSource = new DataView(data).ToTable(false, fields);
        }

        /// <summary>Asks for a printer, then prints the report's table.</summary>
        public DialogResult PrintDialog()
        {
            using (PrintDocument doc = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = doc })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return DialogResult.Cancel;
                m_printed = 0;
                doc.PrintPage += PrintPage;
                try { doc.Print(); }
                catch (InvalidPrinterException e)
                {
                    MessageBox.Show(this, e.Message, "Print");
                    return DialogResult.Cancel;
                }
                return DialogResult.OK;
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono's printer graphics take hundredths of an inch as points, so they are scaled, the fonts kept
            float scale = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;
            e.Graphics.ScaleTransform(scale, scale);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8 / scale))
            using (Font titleFont = new Font(m_title.Font.FontFamily, m_title.Font.Size / scale, m_title.Font.Style))
            {
                float y = e.MarginBounds.Top;
                if (m_printed == 0)
                {
                    e.Graphics.DrawString(m_title.Text, titleFont, Brushes.Black, e.MarginBounds.Left, y);
                    y += e.Graphics.MeasureString(m_title.Text, titleFont).Height + 8;
                }
                int columns = m_grid.Columns.Count;
                float width = e.MarginBounds.Width / (float)Math.Max(columns, 1);
                float line = font.GetHeight(e.Graphics) + 2;
                while (m_printed <= m_grid.Rows.Count && y + line < e.MarginBounds.Bottom)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        string text = m_printed == 0 ? m_grid.Columns[c].HeaderText : Convert.ToString(m_grid.Rows[m_printed - 1].Cells[c].FormattedValue);
                        // cut to the column and drawn at a point: Mono's printing draws no text into a layout rectangle
                        while (text.Length > 0 && e.Graphics.MeasureString(text, font).Width > width)
                            text = text.Substring(0, text.Length - 1);
                        e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left + c * width, y);
                    }
                    m_printed++;
                    y += line;
                }
            }
            e.HasMorePages = m_printed <= m_grid.Rows.Count;
        }
    }
}
