// Stand-in for Microsoft SQL Server: converts values between T-SQL types, the SQLite storage
// form (long, double, string, byte[], null; datetime as "yyyy-MM-dd HH:mm:ss.fff") and .NET.
using System;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    public enum TypeFamily { Int, BigInt, Bit, Float, DateTime, String, LongString, Binary, LongBinary }

    public static class Values
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static TypeSpec Parse(string declared)
        {
            if (string.IsNullOrEmpty(declared)) return null;
            declared = declared.Trim().ToLowerInvariant();
            if (declared == "integer") return new TypeSpec { Name = "int" };
            int p = declared.IndexOf('(');
            TypeSpec t = new TypeSpec { Name = (p < 0 ? declared : declared.Substring(0, p)).Trim() };
            if (p >= 0)
            {
                string inside = declared.Substring(p + 1).TrimEnd(')');
                string[] parts = inside.Split(',');
                if (parts[0].Trim() == "max") t.Length = -1;
                else int.TryParse(parts[0], out t.Length);
                if (parts.Length > 1) int.TryParse(parts[1], out t.Scale);
            }
            return t;
        }

        public static TypeFamily Family(TypeSpec t)
        {
            switch (t.Name)
            {
                case "int": case "smallint": case "tinyint": return TypeFamily.Int;
                case "bigint": return TypeFamily.BigInt;
                case "bit": return TypeFamily.Bit;
                // decimal, numeric, money and smallmoney are all stored as double here, so any
                // precision and scale in the declaration is dropped; SQL Server keeps these types
                // as exact decimals.
                case "float": case "real": case "decimal": case "numeric": case "money": case "smallmoney": return TypeFamily.Float;
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": return TypeFamily.DateTime;
                case "text": case "ntext": case "xml": case "sql_variant": return TypeFamily.LongString;
                case "image": return TypeFamily.LongBinary;
                case "binary": case "varbinary": case "timestamp": case "rowversion":
                    return t.Length == -1 ? TypeFamily.LongBinary : TypeFamily.Binary;
                default:
                    return t.Length == -1 || t.Length > 4000 ? TypeFamily.LongString : TypeFamily.String;
            }
        }

        public static string FormatDate(DateTime d)
        {
            return d.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDate(object v)
        {
            if (v is DateTime) return (DateTime)v;
            if (v is long || v is double)
                return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));
            DateTime d;
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            // When invariant parsing fails, this stub falls back to the machine's current culture,
            // whereas SQL Server reads date strings by the session's language and DATEFORMAT
            // settings.
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>Brings a value into the storage form of a declared type, as assignment does.</summary>
        public static object Coerce(object v, TypeSpec t)
        {
            if (v == null || v is DBNull) return null;
            if (t == null) return Store(v);
            try
            {
                switch (Family(t))
                {
                    case TypeFamily.Int:
                    case TypeFamily.BigInt:
                        // A string such as '1.5' is parsed as a double and truncated to 1 here,
                        // whereas SQL Server fails to convert a string with a decimal point to
                        // int.
                        if (v is string) return (long)double.Parse(((string)v).Trim(), CultureInfo.InvariantCulture);
                        if (v is double) return (long)Math.Truncate((double)v);
                        // Any byte array becomes 0 here, whereas SQL Server reads the bytes as a
                        // big-endian integer, so 0x01 cast to int gives 1.
                        if (v is byte[]) return 0L;
                        return Convert.ToInt64(Store(v), CultureInfo.InvariantCulture);
                    case TypeFamily.Bit:
                        if (v is string)
                        {
                            string s = ((string)v).Trim();
                            if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                            if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                            return double.Parse(s, CultureInfo.InvariantCulture) != 0 ? 1L : 0L;
                        }
                        return Convert.ToDouble(Store(v), CultureInfo.InvariantCulture) != 0 ? 1L : 0L;
                    case TypeFamily.Float:
                        if (v is string) return double.Parse((string)v, CultureInfo.InvariantCulture);
                        return Convert.ToDouble(Store(v), CultureInfo.InvariantCulture);
                    case TypeFamily.DateTime:
                        // Every date type, including date, keeps its time part and exact
                        // milliseconds in this stub; SQL Server's date drops the time, and
                        // datetime rounds to steps of about 3 ms.
                        return FormatDate(ParseDate(v));
                    case TypeFamily.String:
                    case TypeFamily.LongString:
                        string str = v is byte[] ? Encoding.UTF8.GetString((byte[])v) : ToText(Store(v));
                        int max = t.Length > 0 ? t.Length : (t.Length == 0 && Family(t) == TypeFamily.String ? 1 : int.MaxValue);
                        return str.Length > max ? str.Substring(0, max) : str;
                    default:
                        if (v is byte[]) return v;
                        if (v is string) return Encoding.UTF8.GetBytes((string)v);
                        long l = Convert.ToInt64(Store(v), CultureInfo.InvariantCulture);
                        byte[] b = BitConverter.GetBytes(l);
                        Array.Reverse(b);
                        return b;
                }
            }
            catch (FormatException)
            {
                throw new SqlError(245, "Conversion failed when converting the value '" + v + "' to data type " + t.Name + ".");
            }
        }

        /// <summary>The SQLite storage form of a .NET value.</summary>
        public static object Store(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return FormatDate((DateTime)v);
            if (v is int || v is short || v is byte || v is long || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v);
            if (v is ulong) return unchecked((long)(ulong)v);
            if (v is float || v is double || v is decimal) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            if (v is Guid) return v.ToString().ToUpperInvariant();
            return v;
        }

        public static string ToText(object v)
        {
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>The .NET value that a client reads for a stored value of a declared type.</summary>
        public static object ToClr(object v, TypeSpec t)
        {
            if (v == null || v is DBNull) return null;
            switch (Family(t))
            {
                case TypeFamily.Int: return Convert.ToInt32(Coerce(v, t), CultureInfo.InvariantCulture);
                case TypeFamily.BigInt: return Coerce(v, t);
                case TypeFamily.Bit: return (long)Coerce(v, t) != 0;
                case TypeFamily.Float: return Coerce(v, t);
                case TypeFamily.DateTime: return ParseDate(v);
                case TypeFamily.String:
                case TypeFamily.LongString: return v is byte[] ? Encoding.UTF8.GetString((byte[])v) : ToText(v);
                default: return Coerce(v, t);
            }
        }

        /// <summary>The type of a value whose type is not declared anywhere.</summary>
        public static TypeSpec TypeOfValue(object v)
        {
            if (v is long) return new TypeSpec { Name = (long)v > int.MaxValue || (long)v < int.MinValue ? "bigint" : "int" };
            if (v is double) return new TypeSpec { Name = "float" };
            if (v is byte[]) return new TypeSpec { Name = "varbinary", Length = -1 };
            return new TypeSpec { Name = "nvarchar", Length = -1 };
        }
    }
}
