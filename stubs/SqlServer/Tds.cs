// Stand-in for Microsoft SQL Server: the TDS 7.4 protocol as System.Data.SqlClient speaks it
// (PRELOGIN without encryption, LOGIN7 with a SQL login, SQL batches, RPC, transactions).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public class TdsConnection : IResultSink
    {
        private const byte PktBatch = 0x01, PktRpc = 0x03, PktAttention = 0x06, PktTransMgr = 0x0E, PktLogin7 = 0x10, PktPrelogin = 0x12, PktReply = 0x04;
        private const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly Stream m_stream;
        private readonly Session m_session;
        private readonly MemoryStream m_out = new MemoryStream();
        private int m_packetSize = 4096;
        private byte m_doneToken = 0xFD;
        private long m_transactionId;

        public TdsConnection(Stream stream, Server server)
        {
            m_stream = stream;
            m_session = new Session(server) { Sink = this };
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte status;
                    byte type;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) return;
                    // The reset-connection flag and the reset-skipping-transaction flag are
                    // handled alike here, whereas SQL Server keeps an open transaction when the
                    // second flag is set.
                    if ((status & 0x08) != 0 || (status & 0x10) != 0) m_session.Reset();
                    switch (type)
                    {
                        case PktPrelogin: Prelogin(); break;
                        case PktLogin7: if (!Login(msg)) return; break;
                        case PktBatch: Batch(msg); break;
                        case PktRpc: Rpc(msg); break;
                        case PktTransMgr: TransMgr(msg); break;
                        case PktAttention: Done(0xFD, DoneAttn, 0, 0); Flush(); break;
                        default: return;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            finally { m_session.Close(); }
        }

        // ---------------------------------------------------------------- packets

        private static void ReadFully(Stream s, byte[] b, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = s.Read(b, read, count - read);
                if (n == 0) throw new IOException("closed");
                read += n;
            }
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream ms = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            status = 0;
            byte first = 0;
            while (true)
            {
                try { ReadFully(m_stream, header, 8); }
                catch (IOException) { return null; }
                if (ms.Length == 0) { type = header[0]; first = header[1]; }
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                ReadFully(m_stream, body, body.Length);
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            status = first;
            return ms.ToArray();
        }

        private void Flush()
        {
            byte[] data = m_out.ToArray();
            m_out.SetLength(0);
            int max = m_packetSize - 8;
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                byte[] pkt = new byte[n + 8];
                pkt[0] = PktReply;
                pkt[1] = (byte)(offset + n >= data.Length ? 0x01 : 0x00);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)(n + 8);
                pkt[4] = (byte)(m_session.Spid >> 8);
                pkt[5] = (byte)m_session.Spid;
                pkt[6] = id++;
                Buffer.BlockCopy(data, offset, pkt, 8, n);
                m_stream.Write(pkt, 0, pkt.Length);
                offset += n;
            } while (offset < data.Length);
            m_stream.Flush();
        }

        // ---------------------------------------------------------------- writing tokens

        private void B(byte b) { m_out.WriteByte(b); }
        private void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        private void I32(long v) { for (int i = 0; i < 4; i++) B((byte)(v >> (8 * i))); }
        private void I64(long v) { for (int i = 0; i < 8; i++) B((byte)(v >> (8 * i))); }
        private void Bytes(byte[] b) { m_out.Write(b, 0, b.Length); }
        private void BVarChar(string s) { s = s ?? ""; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        private void UsVarChar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        private void Done(byte token, ushort status, ushort cmd, long count)
        {
            B(token);
            U16(status);
            U16(cmd);
            I64(count);
        }

        /// <summary>Writes a token whose body length (ushort) precedes it.</summary>
        private void LengthToken(byte token, Action body)
        {
            MemoryStream saved = new MemoryStream();
            m_out.WriteTo(saved);
            m_out.SetLength(0);
            body();
            byte[] content = m_out.ToArray();
            m_out.SetLength(0);
            saved.WriteTo(m_out);
            B(token);
            U16(content.Length);
            Bytes(content);
        }

        private void EnvChange(byte type, string newValue, string oldValue)
        {
            LengthToken(0xE3, () => { B(type); BVarChar(newValue); BVarChar(oldValue); });
        }

        private void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            LengthToken(0xE3, () => { B(type); B((byte)newValue.Length); Bytes(newValue); B((byte)oldValue.Length); Bytes(oldValue); });
        }

        private void Message(byte token, int number, byte state, byte cls, string text)
        {
            LengthToken(token, () =>
            {
                I32(number);
                B(state);
                B(cls);
                UsVarChar(text);
                BVarChar(Environment.MachineName);
                BVarChar("");
                // The line number is always 1 and the procedure name is empty, whereas SQL Server
                // reports the line within the batch or procedure where the message arose.
                I32(1);
            });
        }

        private void Error(SqlError e)
        {
            Message(0xAA, e.Number, 1, e.Class, e.Message);
        }

        private void TypeInfo(TypeSpec t)
        {
            switch (Values.Family(t))
            {
                case TypeFamily.Int: B(0x26); B(4); break;
                case TypeFamily.BigInt: B(0x26); B(8); break;
                case TypeFamily.Bit: B(0x68); B(1); break;
                case TypeFamily.Float: B(0x6D); B(8); break;
                case TypeFamily.DateTime: B(0x6F); B(8); break;
                case TypeFamily.String: B(0xE7); U16(Math.Max(t.Length, 1) * 2 > 8000 || t.Length <= 0 ? 8000 : t.Length * 2); Bytes(Collation); break;
                case TypeFamily.LongString: B(0xE7); U16(0xFFFF); Bytes(Collation); break;
                case TypeFamily.Binary: B(0xA5); U16(t.Length <= 0 || t.Length > 8000 ? 8000 : t.Length); break;
                default: B(0xA5); U16(0xFFFF); break;
            }
        }

        private void Value(TypeSpec t, object v)
        {
            TypeFamily f = Values.Family(t);
            if (v == null)
            {
                if (f == TypeFamily.LongString || f == TypeFamily.LongBinary) I64(-1);
                else if (f == TypeFamily.String || f == TypeFamily.Binary) U16(0xFFFF);
                else B(0);
                return;
            }
            switch (f)
            {
                case TypeFamily.Int: B(4); I32(Convert.ToInt32(v)); break;
                case TypeFamily.BigInt: B(8); I64(Convert.ToInt64(v)); break;
                case TypeFamily.Bit: B(1); B((byte)((bool)v ? 1 : 0)); break;
                case TypeFamily.Float: B(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
                case TypeFamily.DateTime:
                    {
                        DateTime d = (DateTime)v;
                        B(8);
                        I32((d.Date - new DateTime(1900, 1, 1)).Days);
                        I32((long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    }
                case TypeFamily.String:
                    {
                        byte[] b = Encoding.Unicode.GetBytes((string)v);
                        // String values longer than 8000 bytes are cut to 8000 bytes here without
                        // any error, unlike SQL Server, which does not truncate a value it
                        // returns.
                        if (b.Length > 8000) b = b.Take(8000).ToArray();
                        U16(b.Length);
                        Bytes(b);
                        break;
                    }
                case TypeFamily.Binary:
                    {
                        byte[] b = (byte[])v;
                        U16(b.Length);
                        Bytes(b);
                        break;
                    }
                default:
                    {
                        byte[] b = f == TypeFamily.LongString ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                        I64(b.Length);
                        if (b.Length > 0) { I32(b.Length); Bytes(b); }
                        I32(0);
                        break;
                    }
            }
        }

        // ---------------------------------------------------------------- IResultSink

        public void ResultSet(List<Column> columns, List<object[]> rows)
        {
            B(0x81);
            U16(columns.Count);
            foreach (Column c in columns)
            {
                I32(0);
                U16(0x0001 | 0x0008);   // nullable, read-write
                TypeInfo(c.Type);
                BVarChar(c.Name);
            }
            foreach (object[] row in rows)
            {
                B(0xD1);
                for (int i = 0; i < columns.Count; i++) Value(columns[i].Type, row[i]);
            }
        }

        public void Done(byte command, long? count)
        {
            Done(m_doneToken == 0xFD ? (byte)0xFD : (byte)0xFF, (ushort)(DoneMore | (count.HasValue ? DoneCount : 0)), command, count ?? 0);
        }

        public void Info(string message)
        {
            Message(0xAB, 0, 1, 0, message);
        }

        public void DatabaseChanged(string newDb, string oldDb)
        {
            EnvChange(1, newDb, oldDb);
        }

        public void TransactionChanged(bool begun)
        {
            byte[] id = BitConverter.GetBytes(begun ? ++m_transactionId : m_transactionId);
            if (begun) EnvChangeBytes(8, id, new byte[0]);
            else EnvChangeBytes(10, new byte[0], id);
        }

        // ---------------------------------------------------------------- requests

        private void Prelogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off)
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 3, 4 };
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                B(tokens[i]);
                B((byte)(offset >> 8)); B((byte)offset);
                B((byte)(options[i].Length >> 8)); B((byte)options[i].Length);
                offset += options[i].Length;
            }
            B(0xFF);
            foreach (byte[] o in options) Bytes(o);
            Flush();
        }

        private static string LoginString(byte[] msg, int at)
        {
            int offset = BitConverter.ToUInt16(msg, at);
            int length = BitConverter.ToUInt16(msg, at + 2);
            return Encoding.Unicode.GetString(msg, offset, length * 2);
        }

        private bool Login(byte[] msg)
        {
            m_packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(msg, 8)));
            bool integrated = (msg[25] & 0x80) != 0;
            string user = LoginString(msg, 40);
            int pwOffset = BitConverter.ToUInt16(msg, 44), pwLength = BitConverter.ToUInt16(msg, 46);
            byte[] pw = new byte[pwLength * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                byte b = (byte)(msg[pwOffset + i] ^ 0xA5);
                pw[i] = (byte)((b >> 4) | (b << 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string database = LoginString(msg, 68);

            // Integrated (Windows) authentication is always refused with error 18456 here, unlike
            // SQL Server, which can accept such logins; only the one login and password held by
            // the server object can get in.
            if (integrated || !string.Equals(user, m_session.Server.Login, StringComparison.OrdinalIgnoreCase) || password != m_session.Server.Password)
            {
                Message(0xAA, 18456, 1, 14, "Login failed for user '" + (integrated ? "" : user) + "'.");
                Done(0xFD, DoneError, 0, 0);
                Flush();
                return false;
            }
            if (database.Length > 0)
            {
                string found = m_session.Server.FindDatabase(database);
                if (found == null)
                {
                    Message(0xAA, 4060, 1, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                    Message(0xAA, 18456, 1, 14, "Login failed for user '" + user + "'.");
                    Done(0xFD, DoneError, 0, 0);
                    Flush();
                    return false;
                }
                m_session.CurrentDb = m_session.InitialDb = found;
            }
            m_session.Login = m_session.Server.Login;
            EnvChange(1, m_session.CurrentDb, "master");
            EnvChangeBytes(7, Collation, new byte[0]);
            LengthToken(0xAD, () =>
            {
                B(1);
                B(0x74); B(0x00); B(0x00); B(0x04);
                BVarChar("Microsoft SQL Server");
                B(15); B(0); B(0x07); B(0xD0);
            });
            EnvChange(4, m_packetSize.ToString(), "4096");
            Done(0xFD, DoneFinal, 0, 0);
            Flush();
            return true;
        }

        private static int SkipAllHeaders(byte[] msg)
        {
            return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;
        }

        private void Batch(byte[] msg)
        {
            int start = SkipAllHeaders(msg);
            string sql = Encoding.Unicode.GetString(msg, start, msg.Length - start);
            m_doneToken = 0xFD;
            try
            {
                m_session.ExecuteBatch(sql, new Frame());
                Done(0xFD, DoneFinal, 0, 0);
            }
            catch (SqlError e)
            {
                Error(e);
                Done(0xFD, DoneError, 0, 0);
            }
            Flush();
        }

        private void TransMgr(byte[] msg)
        {
            int at = SkipAllHeaders(msg);
            int request = BitConverter.ToUInt16(msg, at);
            try
            {
                // 5 begin, 7 commit, 8 rollback; with a commit or rollback that begins anew (fBeginXact)
                if (request == 5) m_session.BeginTransaction();
                else if (request == 7 || request == 8)
                {
                    if (request == 7) m_session.Commit(); else m_session.Rollback();
                    int nameLength = msg.Length > at + 2 ? msg[at + 2] : 0;
                    if (msg.Length > at + 3 + nameLength * 2 && msg[at + 3 + nameLength * 2] != 0) m_session.BeginTransaction();
                }
                // Transaction manager requests other than begin, commit and rollback, such as
                // saving a transaction point, do nothing here yet still get a final DONE, whereas
                // SQL Server carries them out.
                Done(0xFD, DoneFinal, 0, 0);
            }
            catch (SqlError e)
            {
                Error(e);
                Done(0xFD, DoneError, 0, 0);
            }
            Flush();
        }

        // ---------------------------------------------------------------- RPC

        private class RpcParam
        {
            public string Name;
            public bool Output;
            public TypeSpec Type;
            public object Value;
        }

        private static object ReadPlp(BinaryReader r)
        {
            ulong total = r.ReadUInt64();
            if (total == ulong.MaxValue) return null;
            MemoryStream ms = new MemoryStream();
            while (true)
            {
                int chunk = r.ReadInt32();
                if (chunk == 0) break;
                ms.Write(r.ReadBytes(chunk), 0, chunk);
            }
            return ms.ToArray();
        }

        private static RpcParam ReadParam(BinaryReader r)
        {
            RpcParam p = new RpcParam();
            int nameLength = r.ReadByte();
            p.Name = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            p.Output = (r.ReadByte() & 0x01) != 0;
            byte type = r.ReadByte();
            byte[] raw = null;
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        r.ReadByte();
                        int len = r.ReadByte();
                        raw = len == 0 ? null : r.ReadBytes(len);
                        break;
                    }
                case 0x6A: case 0x6C:
                    {
                        r.ReadByte();
                        r.ReadByte();
                        byte scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) { p.Value = null; p.Type = new TypeSpec { Name = "decimal" }; return p; }
                        byte sign = r.ReadByte();
                        byte[] mag = r.ReadBytes(len - 1);
                        decimal d = 0, mul = 1;
                        foreach (byte b in mag) { d += b * mul; mul *= 256; }
                        for (int i = 0; i < scale; i++) d /= 10;
                        // Decimal and numeric parameters become float here, so digits beyond
                        // double precision are lost, whereas SQL Server keeps them as exact
                        // decimal values.
                        p.Value = (double)(sign == 1 ? d : -d);
                        p.Type = new TypeSpec { Name = "float" };
                        return p;
                    }
                case 0x28:
                    {
                        int len = r.ReadByte();
                        raw = len == 0 ? null : r.ReadBytes(len);
                        break;
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        r.ReadByte();
                        int len = r.ReadByte();
                        raw = len == 0 ? null : r.ReadBytes(len);
                        break;
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = r.ReadUInt16();
                        if (type != 0xA5 && type != 0xAD) r.ReadBytes(5);
                        if (max == 0xFFFF) raw = (byte[])ReadPlp(r);
                        else
                        {
                            int len = r.ReadUInt16();
                            raw = len == 0xFFFF ? null : r.ReadBytes(len);
                        }
                        break;
                    }
                case 0x22: case 0x23: case 0x63:
                    {
                        r.ReadInt32();
                        if (type != 0x22) r.ReadBytes(5);
                        int len = r.ReadInt32();
                        raw = len < 0 ? null : r.ReadBytes(len);
                        break;
                    }
                case 0x30: raw = r.ReadBytes(1); break;
                case 0x32: raw = r.ReadBytes(1); break;
                case 0x34: raw = r.ReadBytes(2); break;
                case 0x38: raw = r.ReadBytes(4); break;
                case 0x7F: raw = r.ReadBytes(8); break;
                case 0x3D: raw = r.ReadBytes(8); break;
                case 0x3E: raw = r.ReadBytes(8); break;
                case 0x1F: raw = null; break;
                default: throw new SqlError(8016, "The incoming RPC parameter type 0x" + type.ToString("X2") + " is not supported by this server.");
            }
            switch (type)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    p.Type = new TypeSpec { Name = raw != null && raw.Length == 8 ? "bigint" : "int" };
                    if (raw != null) { long v = 0; for (int i = raw.Length - 1; i >= 0; i--) v = (v << 8) | raw[i]; if (raw.Length < 8 && (raw[raw.Length - 1] & 0x80) != 0 && raw.Length > 1) v -= 1L << (8 * raw.Length); p.Value = v; }
                    break;
                case 0x68: case 0x32:
                    p.Type = new TypeSpec { Name = "bit" };
                    if (raw != null) p.Value = raw[0] != 0 ? 1L : 0L;
                    break;
                case 0x6D: case 0x3E:
                    p.Type = new TypeSpec { Name = "float" };
                    if (raw != null) p.Value = raw.Length == 4 ? BitConverter.ToSingle(raw, 0) : BitConverter.ToDouble(raw, 0);
                    break;
                case 0x6E:
                    p.Type = new TypeSpec { Name = "money" };
                    if (raw != null) p.Value = raw.Length == 4 ? BitConverter.ToInt32(raw, 0) / 10000.0 : ((long)BitConverter.ToInt32(raw, 0) << 32 | BitConverter.ToUInt32(raw, 4)) / 10000.0;
                    break;
                case 0x6F: case 0x3D:
                    p.Type = new TypeSpec { Name = "datetime" };
                    if (raw != null)
                        p.Value = raw.Length == 4
                            ? Values.FormatDate(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(raw, 0)).AddMinutes(BitConverter.ToUInt16(raw, 2)))
                            : Values.FormatDate(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(raw, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(raw, 4) / 0.3)));
                    break;
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    p.Type = new TypeSpec { Name = "datetime" };
                    if (raw != null)
                    {
                        // For date, time, datetime2 and datetimeoffset parameters, only the date
                        // part reaches the value. The time bytes are gathered into ticks but not
                        // used, and any offset is ignored, whereas SQL Server keeps the time of
                        // day and the offset.
                        int dateAt = type == 0x28 ? 0 : raw.Length - 3 - (type == 0x2B ? 2 : 0);
                        if (type == 0x29) dateAt = -1;
                        long ticks = 0;
                        int timeLen = type == 0x28 ? 0 : (type == 0x29 ? raw.Length : dateAt);
                        for (int i = timeLen - 1; i >= 0; i--) ticks = (ticks << 8) | raw[i];
                        DateTime d = new DateTime(1, 1, 1);
                        if (dateAt >= 0) d = d.AddDays(raw[dateAt] | raw[dateAt + 1] << 8 | raw[dateAt + 2] << 16);
                        p.Value = Values.FormatDate(d);
                    }
                    break;
                case 0x24:
                    p.Type = new TypeSpec { Name = "uniqueidentifier", Length = 36 };
                    if (raw != null) p.Value = new Guid(raw).ToString().ToUpperInvariant();
                    break;
                case 0xE7: case 0xEF: case 0x63:
                    p.Type = new TypeSpec { Name = "nvarchar", Length = -1 };
                    if (raw != null) p.Value = Encoding.Unicode.GetString(raw);
                    break;
                case 0xA7: case 0xAF: case 0x23:
                    p.Type = new TypeSpec { Name = "varchar", Length = -1 };
                    // Varchar, char and text parameters are decoded as Latin-1 after their
                    // collation bytes are skipped, whereas SQL Server uses the code page of the
                    // collation that was sent.
                    if (raw != null) p.Value = Encoding.Latin1.GetString(raw);
                    break;
                default:
                    p.Type = new TypeSpec { Name = "varbinary", Length = -1 };
                    p.Value = raw;
                    break;
            }
            return p;
        }

        private void Rpc(byte[] msg)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(msg));
            r.BaseStream.Position = SkipAllHeaders(msg);
            m_doneToken = 0xFF;
            while (r.BaseStream.Position < msg.Length)
            {
                int nameLength = r.ReadUInt16();
                string proc;
                if (nameLength == 0xFFFF)
                {
                    int id = r.ReadUInt16();
                    proc = id == 10 ? "sp_executesql" : id == 12 ? "sp_prepexec" : "#" + id;
                }
                else proc = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
                r.ReadUInt16();
                List<RpcParam> prms = new List<RpcParam>();
                bool more = false;
                while (r.BaseStream.Position < msg.Length)
                {
                    byte next = msg[r.BaseStream.Position];
                    if (next == 0x80 || next == 0xFF) { r.ReadByte(); more = true; break; }
                    prms.Add(ReadParam(r));
                }
                RunRpc(proc, prms, !more);
            }
            Flush();
        }

        private void RunRpc(string proc, List<RpcParam> prms, bool last)
        {
            object status = 0L;
            Frame frame = new Frame();
            List<KeyValuePair<int, RpcParam>> outputs = new List<KeyValuePair<int, RpcParam>>();
            List<TypeSpec> outputTypes = new List<TypeSpec>();
            try
            {
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    string text = Values.ToText(prms[0].Value);
                    List<ProcParam> decl = prms.Count > 1 ? Session.ParseParameterList(Values.ToText(prms[1].Value)) : new List<ProcParam>();
                    for (int i = 2; i < prms.Count; i++)
                    {
                        ProcParam d = decl.FirstOrDefault(x => string.Equals(x.Name, prms[i].Name, StringComparison.OrdinalIgnoreCase)) ?? decl[i - 2];
                        frame.Declare(d.Name, d.Type, prms[i].Value);
                        if (prms[i].Output) { outputs.Add(new KeyValuePair<int, RpcParam>(i, prms[i])); outputTypes.Add(d.Type); prms[i].Name = d.Name; }
                    }
                    m_session.ExecuteBatch(text, frame);
                }
                else
                {
                    List<ExecArg> args = new List<ExecArg>();
                    for (int i = 0; i < prms.Count; i++)
                    {
                        string var = "@__rpc" + i;
                        frame.Declare(var, prms[i].Type, prms[i].Value);
                        args.Add(new ExecArg { Name = prms[i].Name.Length > 0 ? prms[i].Name : null, Value = new VarRef { Name = var }, Output = prms[i].Output });
                        if (prms[i].Output) { outputs.Add(new KeyValuePair<int, RpcParam>(i, prms[i])); outputTypes.Add(prms[i].Type); }
                    }
                    status = m_session.CallProcedure(new List<string> { proc }, args, frame);
                    for (int i = 0; i < outputs.Count; i++) outputs[i].Value.Name = outputs[i].Value.Name.Length > 0 ? outputs[i].Value.Name : "@__rpc" + outputs[i].Key;
                }
            }
            catch (SqlError e)
            {
                Error(e);
                Done(0xFE, (ushort)(DoneError | (last ? DoneFinal : DoneMore)), 0, 0);
                return;
            }
            B(0x79);
            I32(Convert.ToInt32(status));
            for (int i = 0; i < outputs.Count; i++)
            {
                RpcParam p = outputs[i].Value;
                Variable v;
                string name = frame.Vars.ContainsKey(p.Name) ? p.Name : "@__rpc" + outputs[i].Key;
                v = frame.Get(name);
                TypeSpec t = outputTypes[i];
                // String output parameters are always described as nvarchar(4000), whatever length
                // they were declared with, whereas SQL Server reports the declared type of the
                // parameter.
                if (Values.Family(t) == TypeFamily.LongString || Values.Family(t) == TypeFamily.String) t = new TypeSpec { Name = "nvarchar", Length = 4000 };
                B(0xAC);
                U16(outputs[i].Key);
                BVarChar(p.Name);
                B(0x01);
                I32(0);
                U16(0x0001);
                TypeInfo(t);
                Value(t, Values.ToClr(v.Value, t));
            }
            Done(0xFE, last ? DoneFinal : DoneMore, 0, 0);
        }
    }
}
