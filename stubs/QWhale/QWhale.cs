// Stand-in for the QWhale syntax editor, which no package registry serves: the types and members the
// console uses, on a WinForms RichTextBox. Syntax colouring is not done (the parsers and schemes are
// plain properties); text, lines, per-line back colours, read-only lines and saving work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QWhale.Syntax
{
    /// <summary>A syntax scheme for colouring; kept, not applied.</summary>
    public class Parser
    {
        public int DefaultState { get; set; }
        public string XmlScheme { get; set; }
    }
}

namespace QWhale.Syntax.Schemes
{
    public enum Languages { Microsoft_T_SQL }

    public class LanguageParser : QWhale.Syntax.Parser
    {
        public Languages Language { get; set; }
    }
}

namespace QWhale.Editor
{
    [Flags]
    public enum LineStyleOptions { None = 0, BeyondEol = 1, HideCursor = 2 }

    public class LineStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public string Name { get; set; }
        public LineStyleOptions Options { get; set; }
        public Color PenColor { get; set; }
    }

    public class LineStylesCollection : List<LineStyle>
    {
        public void AddRange(LineStyle[] styles)
        {
            base.AddRange(styles);
        }
    }

    public class Gutter
    {
        /// <summary>
        /// Visible is only stored here: nothing in this RichTextBox-based editor reads it or draws
        /// a gutter, so setting it changes nothing on screen, whereas the QWhale editor shows or
        /// hides its gutter with this flag.
        /// </summary>
        public bool Visible { get; set; } = true;
    }

    /// <summary>The editor's lines.</summary>
    public class SyntaxStrings
    {
        private readonly SyntaxEdit m_edit;

        internal SyntaxStrings(SyntaxEdit edit)
        {
            m_edit = edit;
        }

        public string Text
        {
            get { return m_edit.Text; }
        }

        public void Insert(int index, string line)
        {
            List<string> lines = new List<string>(m_edit.Text.Replace("\r\n", "\n").Split('\n'));
            lines.Insert(Math.Min(index, lines.Count), line);
            m_edit.SetLines(lines, index);
        }
    }

    public class LineStylesList
    {
        private readonly SyntaxEdit m_edit;

        internal LineStylesList(SyntaxEdit edit)
        {
            m_edit = edit;
        }

        /// <summary>Gives a line the colours of one of the editor's line styles (Mono's RichTextBox draws the text colour only).</summary>
        public void SetLineStyle(int line, int styleIndex)
        {
            m_edit.m_lineStyles[line] = styleIndex;
            m_edit.ApplyStyles();
        }
    }

    public class TextSource
    {
        private readonly SyntaxEdit m_edit;

        internal TextSource(SyntaxEdit edit)
        {
            m_edit = edit;
            LineStyles = new LineStylesList(edit);
        }

        public LineStylesList LineStyles { get; private set; }

        public void SetLineReadonly(int line, bool readOnly)
        {
            if (readOnly) m_edit.m_readonlyLines.Add(line); else m_edit.m_readonlyLines.Remove(line);
        }
    }

    public class SyntaxEdit : RichTextBox
    {
        internal readonly Dictionary<int, int> m_lineStyles = new Dictionary<int, int>();
        internal readonly HashSet<int> m_readonlyLines = new HashSet<int>();

        public SyntaxEdit(IContainer container)
        {
            if (container != null) container.Add(this);
            WordWrap = false;
            Lines = new SyntaxStrings(this);
            Source = new TextSource(this);
            Font = new Font(FontFamily.GenericMonospace, 9);
        }

        public new SyntaxStrings Lines { get; private set; }
        public TextSource Source { get; private set; }
        public LineStylesCollection LinesStyles { get; } = new LineStylesCollection();
        public Gutter Gutter { get; } = new Gutter();
        public QWhale.Syntax.Parser Lexer { get; set; }

        public bool Readonly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                m_lineStyles.Clear();
                m_readonlyLines.Clear();
                base.Text = value;
            }
        }

        /// <summary>Replaces the text with these lines; styles of lines from the inserted one on move down.</summary>
        internal void SetLines(List<string> lines, int inserted)
        {
            Dictionary<int, int> styles = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> s in m_lineStyles) styles[s.Key >= inserted ? s.Key + 1 : s.Key] = s.Value;
            HashSet<int> readonlyLines = new HashSet<int>();
            foreach (int l in m_readonlyLines) readonlyLines.Add(l >= inserted ? l + 1 : l);
            base.Text = string.Join("\n", lines);
            m_lineStyles.Clear();
            foreach (KeyValuePair<int, int> s in styles) m_lineStyles[s.Key] = s.Value;
            m_readonlyLines.Clear();
            m_readonlyLines.UnionWith(readonlyLines);
            ApplyStyles();
        }

        internal void ApplyStyles()
        {
            int start = SelectionStart, length = SelectionLength;
            foreach (KeyValuePair<int, int> s in m_lineStyles)
            {
                if (s.Key < 0 || s.Key >= base.Lines.Length || s.Value < 0 || s.Value >= LinesStyles.Count) continue;
                int first = GetFirstCharIndexFromLine(s.Key);
                // an empty line has no text to colour, and Mono's RichTextBox fails on it
                if (first < 0 || base.Lines[s.Key].Length == 0) continue;
                Select(first, base.Lines[s.Key].Length);
                SelectionBackColor = LinesStyles[s.Value].BackColor;
                SelectionColor = LinesStyles[s.Value].ForeColor;
            }
            Select(start, length);
        }

        public bool SaveFile(string fileName)
        {
            try
            {
                File.WriteAllText(fileName, Text.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
