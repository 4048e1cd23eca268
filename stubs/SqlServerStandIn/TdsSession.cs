// Part of the SQL Server stand-in: one client connection, speaking TDS 7.4.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public class TdsSession
    {
        const byte PktBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktLogin = 0x10,
            PktTransaction = 0x0E, PktPrelogin = 0x12;

        readonly TcpClient client;
        readonly Stream stream;
        readonly Server server;
        SqlEngine engine;
        int packetSize = 4096;
        long transactionId;

        public TdsSession(TcpClient client, Server server)
        {
            this.client = client;
            this.server = server;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] message;
                while ((message = ReadMessage(out type, out status)) != null)
                {
                    TokenWriter reply = new TokenWriter();
                    if ((status & 0x08) != 0 && engine != null)
                    {
                        engine.Reset();
                        reply.EnvChange(18, new byte[0], new byte[0]);
                    }
                    switch (type)
                    {
                        case PktPrelogin: SendPrelogin(); continue;
                        case PktLogin: Login(message, reply); break;
                        case PktBatch: Batch(message, reply); break;
                        case PktRpc: Rpc(message, reply); break;
                        case PktTransaction: Transaction(message, reply); break;
                        case PktAttention: reply.Done(0xFD, 0x20, 0, 0); break;
                        default: reply.Error("Unsupported TDS packet type " + type); reply.Done(0xFD, 0x02, 0, 0); break;
                    }
                    Send(PktReply, reply.ToArray());
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            finally
            {
                if (engine != null) engine.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            type = 0; status = 0;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                if (message.Length == 0) { type = header[0]; status = header[1]; }
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExactly(length - 8);
                if (body == null) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        void Send(byte type, byte[] data)
        {
            int chunk = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(chunk, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                // Bytes 4 and 5 hold the server process id, and every session sends 51, where SQL
                // Server gives each session its own id.
                packet[5] = 51;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }

        void SendPrelogin()
        {
            // Options: VERSION, ENCRYPTION (not supported, so the login comes in the clear), INSTOPT,
            // THREADID, MARS, then the terminator.
            byte[][] values = {
                new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
            MemoryStream ms = new MemoryStream();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                ms.WriteByte((byte)i);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte((byte)(values[i].Length >> 8)); ms.WriteByte((byte)values[i].Length);
                offset += values[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] value in values) ms.Write(value, 0, value.Length);
            Send(PktReply, ms.ToArray());
        }

        void Login(byte[] m, TokenWriter reply)
        {
            // Only the packet size and the database name are read from the login record; the user
            // name and password are never checked, unlike SQL Server, which authenticates each
            // login.
            int requested = BitConverter.ToInt32(m, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            // Offset and length of the database name in the login record's variable part.
            int dbOffset = BitConverter.ToUInt16(m, 68), dbLength = BitConverter.ToUInt16(m, 70);
            string database = dbLength > 0 ? Encoding.Unicode.GetString(m, dbOffset, dbLength * 2) : "master";
            try
            {
                engine = server.Open(database);
            }
            catch (Exception ex)
            {
                reply.Error("Cannot open database \"" + database + "\" requested by the login. " + ex.Message, 4060, 11);
                reply.Done(0xFD, 0x02, 0, 0);
                return;
            }
            reply.EnvChange(1, Encoding.Unicode.GetBytes(database), Encoding.Unicode.GetBytes("master"), true);
            reply.EnvChange(7, TokenWriter.Collation, new byte[0]);
            reply.EnvChange(4, Encoding.Unicode.GetBytes(packetSize.ToString()), Encoding.Unicode.GetBytes("4096"), true);
            reply.LoginAck();
            reply.Done(0xFD, 0, 0, 0);
        }

        static int SkipAllHeaders(byte[] m)
        {
            return BitConverter.ToInt32(m, 0);
        }

        void Batch(byte[] m, TokenWriter reply)
        {
            int pos = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, pos, m.Length - pos);
            Run(reply, () => engine.Execute(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)), false);
        }

        void Rpc(byte[] m, TokenWriter reply)
        {
            TdsReader r = new TdsReader(m, SkipAllHeaders(m));
            while (r.Pos < m.Length)
            {
                string procName;
                int nameLength = r.UShort();
                if (nameLength == 0xFFFF)
                {
                    int procId = r.UShort();
                    // Any procedure id other than 10 becomes a name such as #12, which the engine
                    // looks up as a stored procedure and cannot find, because stored names match
                    // \w+; SQL Server runs those system procedures, such as its prepare and
                    // execute calls.
                    procName = procId == 10 ? "sp_executesql" : "#" + procId;
                }
                else
                    procName = r.Unicode(nameLength);
                r.UShort(); // option flags
                List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
                while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
                {
                    string name = r.Unicode(r.Byte());
                    bool byDefault = (r.Byte() & 0x02) != 0;
                    object value = r.TypedValue();
                    parameters.Add(new KeyValuePair<string, object>(name, byDefault ? SqlEngine.NotSupplied : value));
                }
                bool ok = Run(reply, () => engine.Call(procName, parameters), true);
                if (r.Pos < m.Length) r.Byte();
                if (!ok) break;
            }
        }

        void Transaction(byte[] m, TokenWriter reply)
        {
            TdsReader r = new TdsReader(m, SkipAllHeaders(m));
            int request = r.UShort();
            byte[] descriptor = BitConverter.GetBytes(transactionId);
            try
            {
                switch (request)
                {
                    case 5:
                        engine.Begin();
                        descriptor = BitConverter.GetBytes(++transactionId);
                        reply.EnvChange(8, descriptor, new byte[0]);
                        break;
                    case 7:
                        engine.Commit();
                        reply.EnvChange(9, new byte[0], descriptor);
                        break;
                    case 8:
                        engine.Rollback();
                        reply.EnvChange(10, new byte[0], descriptor);
                        break;
                    default:
                        // Transaction manager requests other than begin, commit and rollback, such
                        // as a save point, are answered with an error, where SQL Server carries
                        // them out.
                        throw new NotSupportedException("Unsupported transaction request " + request);
                }
                reply.Done(0xFD, 0, 0, 0);
            }
            catch (Exception ex)
            {
                reply.Error(ex.Message);
                reply.Done(0xFD, 0x02, 0, 0);
            }
        }

        bool Run(TokenWriter reply, Func<List<SqlResult>> work, bool rpc)
        {
            try
            {
                List<SqlResult> results = work();
                for (int i = 0; i < results.Count; i++)
                {
                    SqlResult result = results[i];
                    bool more = rpc || i < results.Count - 1;
                    if (result.Columns != null)
                    {
                        reply.ColumnMetadata(result.Columns);
                        foreach (object[] row in result.Rows) reply.Row(result.Columns, row);
                        reply.Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(0x10 | (more ? 1 : 0)), 0xC1, result.Rows.Count);
                    }
                    else
                        reply.Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(0x10 | (more ? 1 : 0)), 0xC5, result.RecordsAffected);
                }
                if (rpc)
                {
                    // The return status is always 0, where SQL Server sends the value given by the
                    // procedure's RETURN statement.
                    reply.ReturnStatus(0);
                    reply.Done(0xFE, 0, 0, 0);
                }
                else if (results.Count == 0)
                    reply.Done(0xFD, 0, 0, 0);
                return true;
            }
            catch (Exception ex)
            {
                reply.Error(ex.Message);
                reply.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
                return false;
            }
        }
    }

    /// <summary>Reads the values of an RPC request.</summary>
    class TdsReader
    {
        readonly byte[] m;
        public int Pos;
        public TdsReader(byte[] m, int pos) { this.m = m; Pos = pos; }

        public byte Byte() { return m[Pos++]; }
        public int UShort() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(m, Pos, chars * 2); Pos += chars * 2; return s; }
        byte[] Bytes(int n) { byte[] b = new byte[n]; Buffer.BlockCopy(m, Pos, b, 0, n); Pos += n; return b; }

        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        Byte();
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        byte[] b = Bytes(len);
                        switch (type)
                        {
                            case 0x26: return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                            case 0x68: return b[0] != 0;
                            case 0x6D: return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                            case 0x6E: return (len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                            case 0x24: return new Guid(b);
                            default:
                                return len == 4
                                    ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte();
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        bool positive = Byte() == 1;
                        byte[] b = Bytes(len - 1);
                        int[] bits = new int[4];
                        for (int i = 0; i < b.Length && i < 12; i++) bits[i / 4] |= b[i] << (8 * (i % 4));
                        return new decimal(bits[0], bits[1], bits[2], !positive, (byte)scale);
                    }
                case 0x28:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        byte[] b = Bytes(3);
                        return new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        byte[] b = Bytes(len);
                        int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long time = 0;
                        for (int i = timeLength - 1; i >= 0; i--) time = (time << 8) | b[i];
                        for (int i = scale; i < 7; i++) time *= 10;
                        if (type == 0x29) return new TimeSpan(time);
                        int days = b[timeLength] | (b[timeLength + 1] << 8) | (b[timeLength + 2] << 16);
                        return new DateTime(1, 1, 1).AddDays(days).AddTicks(time);
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) Bytes(5);
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(m, Pos);
                            Pos += 8;
                            if (total == ulong.MaxValue) return DBNull.Value;
                            MemoryStream ms = new MemoryStream();
                            int chunk;
                            while ((chunk = BitConverter.ToInt32(m, Pos)) != 0)
                            {
                                Pos += 4;
                                ms.Write(m, Pos, chunk);
                                Pos += chunk;
                            }
                            Pos += 4;
                            data = ms.ToArray();
                        }
                        else
                        {
                            int len = UShort();
                            if (len == 0xFFFF) return DBNull.Value;
                            data = Bytes(len);
                        }
                        if (!text) return data;
                        // varchar values are decoded with the platform's default encoding, not
                        // with the code page of the collation the client sent as SQL Server does.
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Default.GetString(data);
                    }
                default:
                    throw new NotSupportedException("Unsupported parameter type 0x" + type.ToString("X2"));
            }
        }
    }

    /// <summary>Writes the token stream of a reply.</summary>
    class TokenWriter
    {
        // Latin1_General_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Base = new DateTime(1900, 1, 1);
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;

        public TokenWriter() { w = new BinaryWriter(ms); }
        public byte[] ToArray() { w.Flush(); return ms.ToArray(); }

        void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue, bool unicode = false)
        {
            int div = unicode ? 2 : 1;
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write((byte)(newValue.Length / div)); w.Write(newValue);
            w.Write((byte)(oldValue.Length / div)); w.Write(oldValue);
        }

        public void LoginAck()
        {
            const string prog = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(prog);
            w.Write(new byte[] { 16, 0, 0, 0 });
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void Error(string message, int number = 50000, byte severity = 16)
        {
            // State and line number are fixed at 1 and the server and procedure names are empty;
            // unless a caller passes them, every error has number 50000 and severity 16, where SQL
            // Server sends each error's own number, severity and line.
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4));
            w.Write(number); w.Write((byte)1); w.Write(severity);
            w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
            w.Write((byte)0); w.Write((byte)0);
            w.Write(1);
        }

        public void ColumnMetadata(List<SqlColumn> columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            foreach (SqlColumn c in columns)
            {
                // Every column is marked nullable, text goes out as nvarchar(max), binary as
                // varbinary(max) and decimals with precision 38, whatever the declared sizes,
                // where SQL Server reports each column's declared type, length and nullability.
                w.Write(0); w.Write((ushort)0x0001);
                switch (c.Type)
                {
                    case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case SqlType.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write((byte)c.Scale); break;
                    case SqlType.Binary: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(List<SqlColumn> columns, object[] row)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++)
            {
                object v = row[i];
                bool isNull = v == null || v == DBNull.Value;
                switch (columns[i].Type)
                {
                    case SqlType.Int: if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)v); } break;
                    case SqlType.BigInt: if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
                    case SqlType.Bit: if (isNull) w.Write((byte)0); else { w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); } break;
                    case SqlType.Float: if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write((double)v); } break;
                    case SqlType.DateTime:
                        if (isNull) w.Write((byte)0);
                        else
                        {
                            TimeSpan t = (DateTime)v - Base;
                            w.Write((byte)8); w.Write(t.Days);
                            w.Write((uint)Math.Round((t - TimeSpan.FromDays(t.Days)).Ticks * 300.0 / TimeSpan.TicksPerSecond));
                        }
                        break;
                    case SqlType.Decimal:
                        if (isNull) w.Write((byte)0);
                        else
                        {
                            decimal d = Math.Round((decimal)v, columns[i].Scale);
                            for (int s = 0; s < columns[i].Scale; s++) d *= 10;
                            int[] bits = decimal.GetBits(decimal.Truncate(d));
                            w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1));
                            w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                        }
                        break;
                    default:
                        if (isNull) { w.Write(ulong.MaxValue); break; }
                        byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes(v.ToString());
                        w.Write((ulong)data.Length);
                        if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                        w.Write(0);
                        break;
                }
            }
        }
    }
}
