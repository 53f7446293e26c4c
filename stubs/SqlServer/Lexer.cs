// Stand-in for Microsoft SQL Server: splits T-SQL text into tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    public enum TokenKind { Ident, QuotedIdent, Var, Number, String, Binary, Symbol, End }

    public class Token
    {
        public TokenKind Kind;
        public string Text;      // identifier or symbol text, string contents, number text
        public int Start;        // offset in the source
        public int End;

        public bool Is(string word)
        {
            return Kind == TokenKind.Ident && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsSymbol(string symbol)
        {
            return Kind == TokenKind.Symbol && Text == symbol;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class SqlError : Exception
    {
        public int Number;
        public byte Class;

        public SqlError(int number, string message, byte severity = 16) : base(message)
        {
            Number = number;
            Class = severity;
        }
    }

    public static class Lexer
    {
        /// <summary>
        /// Only these pairs form one symbol. The compound operators %=, &amp;=, ^= and |=, which
        /// SQL Server accepts, lex here as two symbols.
        /// </summary>
        private static readonly string[] Symbols = { "<>", "!=", ">=", "<=", "!<", "!>", "+=", "-=", "*=", "/=", "::" };

        public static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (true)
            {
                // whitespace and comments
                while (i < sql.Length)
                {
                    if (char.IsWhiteSpace(sql[i])) { i++; continue; }
                    if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                    {
                        while (i < sql.Length && sql[i] != '\n') i++;
                        continue;
                    }
                    if (sql[i] == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                    {
                        int depth = 0;
                        // A block comment that is never closed takes the rest of the text without
                        // error here, where SQL Server reports a missing end comment mark.
                        do
                        {
                            if (sql[i] == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { depth++; i += 2; }
                            else if (sql[i] == '*' && i + 1 < sql.Length && sql[i + 1] == '/') { depth--; i += 2; }
                            else i++;
                        } while (depth > 0 && i < sql.Length);
                        continue;
                    }
                    break;
                }
                if (i >= sql.Length)
                {
                    tokens.Add(new Token { Kind = TokenKind.End, Text = "", Start = i, End = i });
                    return tokens;
                }

                int start = i;
                char c = sql[i];
                Token t = new Token { Start = start };
                if ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'')
                {
                    i++;
                    t.Kind = TokenKind.String;
                    t.Text = ReadQuoted(sql, ref i, '\'', '\'');
                }
                else if (c == '\'')
                {
                    t.Kind = TokenKind.String;
                    t.Text = ReadQuoted(sql, ref i, '\'', '\'');
                }
                else if (c == '[')
                {
                    t.Kind = TokenKind.QuotedIdent;
                    t.Text = ReadQuoted(sql, ref i, '[', ']');
                }
                else if (c == '"')
                {
                    // Double quotes always make an identifier here, even after SET
                    // QUOTED_IDENTIFIER OFF, under which SQL Server reads them as a string.
                    t.Kind = TokenKind.QuotedIdent;
                    t.Text = ReadQuoted(sql, ref i, '"', '"');
                }
                else if (c == '0' && i + 1 < sql.Length && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < sql.Length && Uri.IsHexDigit(sql[i])) i++;
                    t.Kind = TokenKind.Binary;
                    t.Text = sql.Substring(start + 2, i - start - 2);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < sql.Length && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < sql.Length
                        && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < sql.Length && char.IsDigit(sql[i])) i++;
                    }
                    t.Kind = TokenKind.Number;
                    t.Text = sql.Substring(start, i - start);
                }
                else if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$'))
                        i++;
                    t.Kind = c == '@' ? TokenKind.Var : TokenKind.Ident;
                    t.Text = sql.Substring(start, i - start);
                }
                else
                {
                    // A money literal such as $12.50, which SQL Server accepts, lexes here as a $
                    // symbol followed by a number.
                    t.Kind = TokenKind.Symbol;
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                    if (Array.IndexOf(Symbols, two) >= 0)
                    {
                        t.Text = two;
                        i += 2;
                    }
                    else
                    {
                        t.Text = c.ToString();
                        i++;
                    }
                }
                t.End = i;
                tokens.Add(t);
            }
        }

        private static string ReadQuoted(string sql, ref int i, char open, char close)
        {
            StringBuilder sb = new StringBuilder();
            i++; // opening quote
            while (true)
            {
                if (i >= sql.Length)
                    throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.", 15);
                if (sql[i] == close)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == close)
                    {
                        sb.Append(close);
                        i += 2;
                        continue;
                    }
                    i++;
                    return sb.ToString();
                }
                sb.Append(sql[i]);
                i++;
            }
        }

        public static byte[] HexToBytes(string hex)
        {
            if (hex.Length % 2 == 1) hex = "0" + hex;
            byte[] b = new byte[hex.Length / 2];
            for (int k = 0; k < b.Length; k++)
                b[k] = byte.Parse(hex.Substring(k * 2, 2), NumberStyles.HexNumber);
            return b;
        }
    }
}
