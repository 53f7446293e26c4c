// Stand-in for Microsoft SQL Server: T-SQL operators and functions that SQLite lacks, registered
// on every connection.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Functions
    {
        private static bool IsNull(object v)
        {
            return v == null || v is DBNull;
        }

        public static void Register(SqliteConnection c, Server server)
        {
            // T-SQL '+': string concatenation when either side is a string, otherwise arithmetic.
            c.CreateFunction("tsql_add", (object a, object b) =>
            {
                if (IsNull(a) || IsNull(b)) return null;
                // When either side is a string, '+' concatenates here, so '1' + 2 gives '12'. SQL
                // Server converts the string to the number's type and gives 3.
                if (a is string || b is string) return Values.ToText(a) + Values.ToText(b);
                if (a is long && b is long) return (object)((long)a + (long)b);
                return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
            });
            c.CreateFunction("tsql_xor", (object a, object b) =>
            {
                if (IsNull(a) || IsNull(b)) return null;
                return (object)(Convert.ToInt64(a, CultureInfo.InvariantCulture) ^ Convert.ToInt64(b, CultureInfo.InvariantCulture));
            });
            c.CreateFunction("tsql_dateadd", (string part, object n, object d) =>
            {
                if (IsNull(n) || IsNull(d)) return null;
                DateTime t = Values.ParseDate(d);
                double k = Convert.ToDouble(n, CultureInfo.InvariantCulture);
                switch (part)
                {
                    case "year": case "yy": case "yyyy": t = t.AddYears((int)k); break;
                    case "month": case "mm": case "m": t = t.AddMonths((int)k); break;
                    case "week": case "wk": case "ww": t = t.AddDays(7 * k); break;
                    case "hour": case "hh": t = t.AddHours(k); break;
                    case "minute": case "mi": case "n": t = t.AddMinutes(k); break;
                    case "second": case "ss": case "s": t = t.AddSeconds(k); break;
                    case "millisecond": case "ms": t = t.AddMilliseconds(k); break;
                    // Any other part adds days here, so quarter adds days where SQL Server adds
                    // three months. Hours and smaller parts also keep a fractional count, which
                    // SQL Server truncates.
                    default: t = t.AddDays(k); break;
                }
                return (object)Values.FormatDate(t);
            });
            c.CreateFunction("tsql_datediff", (string part, object a, object b) =>
            {
                if (IsNull(a) || IsNull(b)) return null;
                DateTime x = Values.ParseDate(a), y = Values.ParseDate(b);
                switch (part)
                {
                    case "year": case "yy": case "yyyy": return (object)(long)(y.Year - x.Year);
                    case "month": case "mm": case "m": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                    // Hours, minutes and seconds count whole elapsed units here, so 10:59 to 11:01
                    // gives 0 hours. SQL Server counts boundaries crossed and gives 1.
                    case "hour": case "hh": return (long)Math.Floor((y - x).TotalHours);
                    case "minute": case "mi": case "n": return (long)Math.Floor((y - x).TotalMinutes);
                    case "second": case "ss": case "s": return (long)Math.Floor((y - x).TotalSeconds);
                    case "millisecond": case "ms": return (long)(y - x).TotalMilliseconds;
                    default: return (long)(y.Date - x.Date).TotalDays;
                }
            });
            c.CreateFunction("tsql_datepart", (string part, object d) =>
            {
                if (IsNull(d)) return null;
                DateTime t = Values.ParseDate(d);
                switch (part)
                {
                    case "year": case "yy": case "yyyy": return (object)(long)t.Year;
                    case "month": case "mm": case "m": return (long)t.Month;
                    case "weekday": case "dw": return (long)t.DayOfWeek + 1;
                    case "hour": case "hh": return (long)t.Hour;
                    case "minute": case "mi": case "n": return (long)t.Minute;
                    case "second": case "ss": case "s": return (long)t.Second;
                    case "dayofyear": case "dy": case "y": return (long)t.DayOfYear;
                    default: return (long)t.Day;
                }
            });
            c.CreateFunction("tsql_charindex", (object needle, object hay) =>
            {
                if (IsNull(needle) || IsNull(hay)) return null;
                return (object)(long)(Values.ToText(hay).IndexOf(Values.ToText(needle), StringComparison.OrdinalIgnoreCase) + 1);
            });
            // functions that column defaults name
            c.CreateFunction("getdate", () => Values.FormatDate(DateTime.Now));
            c.CreateFunction("getutcdate", () => Values.FormatDate(DateTime.UtcNow));
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            c.CreateFunction("suser_sname", () => server.Login);
            // The stand-in has one login, and it is a sysadmin.
            c.CreateFunction("is_srvrolemember", (object role, object login) =>
            {
                if (IsNull(role)) return null;
                if (!string.Equals(Values.ToText(role), "sysadmin", StringComparison.OrdinalIgnoreCase)) return (object)0L;
                if (IsNull(login)) return 1L;
                string name = Values.ToText(login);
                return string.Equals(name, server.Login, StringComparison.OrdinalIgnoreCase) ? 1L : 0L;
            });
        }
    }
}
