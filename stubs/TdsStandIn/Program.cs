// SQL Server stand-in (not SQL Server): a small TDS listener on 127.0.0.1 that hands each SQL batch
// and each stored procedure call to PostgreSQL, the database named by the login's Initial Catalog.
// Only what Mono's SqlClient and LINQ to SQL need here is spoken: no TLS, one result set per batch.
// Usage: TdsStandIn [port] [PostgreSQL connection string without Database]
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

// Accepts TCP connections on the loopback address in an endless loop and gives each one its own
// Session on a thread-pool task, so clients are served at the same time with no limit on their
// number. A Session reads whole messages, which may span several packets, and dispatches on the
// message type. The login opens the single PostgreSQL connection that every later batch and RPC in
// that session runs on, so a batch sent before a login is answered with an error. Replies are
// built in a Writer and split into packets by Send. A failing batch or RPC gets an error reply and
// the session goes on, while a closed socket or a failed login ends the session and disposes its
// connection.
var port = args.Length > 0 ? int.Parse(args[0]) : 1433;
var pg = args.Length > 1 ? args[1] : "Host=127.0.0.1;Username=postgres;Password=postgres";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"TDS stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client, pg).Run());
}

/// <summary>A value read from or written to the wire, with the TYPE_INFO bytes it travels in.</summary>
record Param(string Name, bool Output, byte[] TypeInfo, object Value);

class Session
{
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly string pg;
    NpgsqlConnection db;

    public Session(TcpClient client, string pg)
    {
        this.client = client;
        stream = client.GetStream();
        this.pg = pg;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data) = ReadMessage();
                if (type < 0) break;
                switch (type)
                {
                    case 0x12: Send(Convert.FromHexString("00001A00060100200001020021000103002200000400220001FF0B0008340000020000")); break;
                    case 0x10: Login(data); break;
                    case 0x01: Reply(false, () => Batch(data)); break;
                    case 0x03: Reply(true, () => Rpc(data)); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally { db?.Dispose(); client.Dispose(); }
    }

    (int, byte[]) ReadMessage()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        int type;
        do
        {
            if (!ReadExactly(header)) return (-1, null);
            type = header[0];
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(body)) return (-1, null);
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (type, message.ToArray());
    }

    bool ReadExactly(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    void Send(byte[] data)
    {
        byte id = 1;
        for (int offset = 0; offset < data.Length || offset == 0; id++)
        {
            var size = Math.Min(4088, data.Length - offset);
            var last = offset + size >= data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, id, 0 });
            stream.Write(data, offset, size);
            offset += size;
            if (last) break;
        }
    }

    void Login(byte[] data)
    {
        int offset = BitConverter.ToUInt16(data, 68), length = BitConverter.ToUInt16(data, 70);
        var database = Encoding.Unicode.GetString(data, offset, length * 2);
        db = new NpgsqlConnection($"{pg};Database={database.ToLowerInvariant()};Options=-c DateStyle=ISO,MDY");
        db.Open();
        var w = new Writer();
        w.Bytes(0xE3, 0x08, 0x00, 0x07, 0x05, 0x09, 0x04, 0xD0, 0x00, 0x34, 0x00);
        w.Byte(0xE3); w.UInt16(1 + 1 + 8 + 1 + 8); w.Byte(4); w.BVarChar("8000"); w.BVarChar("4096");
        w.Byte(0xE3); w.UInt16((ushort)(3 + 2 * database.Length)); w.Byte(1); w.BVarChar(database); w.Byte(0);
        const string server = "Microsoft SQL Server";
        w.Byte(0xAD); w.UInt16((ushort)(10 + 2 * server.Length));
        w.Bytes(0x01, 0x74, 0x00, 0x00, 0x04); w.BVarChar(server); w.Bytes(0x0B, 0x00, 0x08, 0x34);
        w.Done(0xFD, 0, 0);
        Send(w.ToArray());
    }

    void Reply(bool rpc, Func<byte[]> handle)
    {
        byte[] reply;
        try
        {
            reply = handle();
        }
        catch (Exception ex) when (ex is not IOException)
        {
            var w = new Writer();
            var message = ex.Message;
            w.Byte(0xAA); w.UInt16((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 1 + 4));
            // Every failure is answered with the same fixed error number, state and class, and
            // only the exception's message changes. SQL Server instead gives each kind of error
            // its own number and severity.
            w.Int32(50000); w.Byte(1); w.Byte(16);
            w.UInt16((ushort)message.Length); w.Raw(Encoding.Unicode.GetBytes(message));
            w.Byte(0); w.Byte(0); w.Int32(1);
            w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
            reply = w.ToArray();
        }
        Send(reply);
    }

    byte[] Batch(byte[] data)
    {
        var headers = BitConverter.ToInt32(data, 0);
        var sql = Rewrite(Encoding.Unicode.GetString(data, headers, data.Length - headers));
        var w = new Writer();
        using (var command = new NpgsqlCommand(sql, db))
            WriteResults(w, command, 0xFD);
        return w.ToArray();
    }

    /// <summary>The dialect rewrites that the given T-SQL needs on PostgreSQL (tsql.sql adds the rest).</summary>
    static string Rewrite(string sql)
    {
        // Only these four T-SQL forms are translated, by plain text substitution. Any other T-SQL
        // reaches PostgreSQL unchanged, so it runs only where PostgreSQL also accepts it.
        sql = Regex.Replace(sql, @"\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bisnull\s*\(", "coalesce(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\(select\s+(.+?)\s+from\s+(.+?)\s+for\s+xml\s+path\(''\)\)", "(select string_agg($1, '') from $2)",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return Regex.Replace(sql, @"\bcast\(([^()]+?)\s+as\s+int\)", "tsql_int($1)", RegexOptions.IgnoreCase);
    }

    /// <summary>
    /// sp_executesql with "EXEC @RETURN_VALUE = [schema].[name] @Arg = @p0, ... [OUTPUT]": calls the
    /// PostgreSQL function schema.name with named arguments. A function with an OUT column
    /// return_value answers the return value and the OUTPUT parameters in its one row; any other
    /// function answers a result set.
    /// </summary>
    byte[] Rpc(byte[] data)
    {
        var r = new Reader(data, BitConverter.ToInt32(data, 0));
        // A request that is not sp_executesql in the EXEC @RETURN_VALUE form fails with an error
        // here. SQL Server runs any stored procedure called by name.
        if (r.UInt16() != 0xFFFF) throw new InvalidOperationException("only sp_executesql is served");
        r.UInt16(); r.UInt16();
        var parameters = new List<Param>();
        while (!r.End) parameters.Add(r.Param());
        var statement = (string)parameters[0].Value;
        var values = parameters.Skip(2).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
        var exec = Regex.Match(statement, @"^\s*EXEC\s+@RETURN_VALUE\s*=\s*(\S+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!exec.Success) throw new InvalidOperationException("unsupported statement: " + statement);
        var function = exec.Groups[1].Value.Replace("[", "").Replace("]", "").ToLowerInvariant();
        var args = Regex.Matches(exec.Groups[2].Value, @"@(\w+)\s*=\s*(@\w+)(\s+OUTPUT)?", RegexOptions.IgnoreCase);
        var command = new NpgsqlCommand { Connection = db };
        var positions = new Dictionary<string, string>();
        foreach (Match arg in args)
        {
            positions[arg.Groups[1].Value.ToLowerInvariant()] = $"${positions.Count + 1}";
            command.Parameters.Add(ToNpgsql(values[arg.Groups[2].Value]));
        }
        // A PostgreSQL function takes at most 100 arguments: a procedure with more takes one row of
        // the composite type <function>_args, built here by parameter name.
        var call = positions.Count <= 100
            ? string.Join(", ", positions.Select(p => $"{p.Key} => {p.Value}"))
            : $"row({string.Join(", ", Fields(function + "_args").Select(f => positions.GetValueOrDefault(f, "null")))})::{function}_args";
        command.CommandText = $"select * from {function}({call})";

        var w = new Writer();
        object returnValue = 0;
        var outputs = values.Values.Where(p => p.Output).ToList();
        using (command)
        using (var reader = command.ExecuteReader())
        {
            var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
            if (columns.Contains("return_value", StringComparer.OrdinalIgnoreCase))
            {
                var row = reader.Read() ? columns.ToDictionary(c => c, c => reader[c], StringComparer.OrdinalIgnoreCase) : new();
                returnValue = row.GetValueOrDefault("return_value") ?? 0;
                foreach (Match arg in args)
                    if (row.TryGetValue(arg.Groups[1].Value, out var value))
                    {
                        var i = outputs.FindIndex(p => p.Name.Equals(arg.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
                        if (i >= 0) outputs[i] = outputs[i] with { Value = value };
                    }
            }
            else
            {
                WriteRows(w, reader, 0xFF);
            }
        }
        returnValue = returnValue is DBNull ? 0 : Convert.ToInt32(returnValue);
        w.Byte(0x79); w.Int32((int)returnValue);
        var ordinal = 0;
        foreach (var p in parameters.Where(p => p.Output))
        {
            var value = p.Name.Equals("@RETURN_VALUE", StringComparison.OrdinalIgnoreCase) ? returnValue
                : outputs.FirstOrDefault(o => o.Name == p.Name)?.Value ?? p.Value;
            w.Byte(0xAC); w.UInt16((ushort)ordinal++); w.BVarChar(p.Name); w.Byte(0x01); w.Int32(0); w.UInt16(0x0001);
            w.Raw(p.TypeInfo);
            w.Value(p.TypeInfo, value);
        }
        w.Done(0xFE, 0, 0xE0);
        return w.ToArray();
    }

    List<string> Fields(string type)
    {
        using var command = new NpgsqlCommand("select attname from pg_attribute where attrelid = $1::text::regclass and attnum > 0 and not attisdropped order by attnum", db);
        command.Parameters.Add(new NpgsqlParameter { Value = type });
        using var reader = command.ExecuteReader();
        var fields = new List<string>();
        while (reader.Read()) fields.Add(reader.GetString(0));
        return fields;
    }

    static NpgsqlParameter ToNpgsql(Param p)
    {
        var type = p.TypeInfo[0] switch
        {
            0x26 => NpgsqlDbType.Integer,
            0x24 => NpgsqlDbType.Uuid,
            0x68 => NpgsqlDbType.Boolean,
            0x6D => NpgsqlDbType.Double,
            0x6F => NpgsqlDbType.Timestamp,
            0x6A or 0x6C => NpgsqlDbType.Numeric,
            0xA5 or 0xAD => NpgsqlDbType.Bytea,
            _ => NpgsqlDbType.Text,
        };
        var value = p.Value is char c ? c.ToString() : p.Value;
        return new NpgsqlParameter { NpgsqlDbType = type, Value = value ?? DBNull.Value };
    }

    static void WriteResults(Writer w, NpgsqlCommand command, byte done)
    {
        using var reader = command.ExecuteReader();
        if (reader.FieldCount == 0)
        {
            w.Done(done, 0x10, reader.RecordsAffected < 0 ? 0 : reader.RecordsAffected);
            return;
        }
        WriteRows(w, reader, done);
    }

    /// <summary>COLMETADATA, the rows and a DONE; each column's wire type follows its PostgreSQL type.</summary>
    static void WriteRows(Writer w, NpgsqlDataReader reader, byte done)
    {
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
        }
        w.Byte(0x81); w.UInt16((ushort)reader.FieldCount);
        var types = new byte[reader.FieldCount][];
        for (var i = 0; i < reader.FieldCount; i++)
        {
            var t = reader.GetFieldType(i);
            types[i] = t == typeof(int) || t == typeof(short) ? new byte[] { 0x26, 4 }
                : t == typeof(long) ? new byte[] { 0x26, 8 }
                : t == typeof(Guid) ? new byte[] { 0x24, 16 }
                : t == typeof(DateTime) || t == typeof(DateOnly) ? new byte[] { 0x6F, 8 }
                : t == typeof(decimal) ? new byte[] { 0x6C, 17, 38, (byte)rows.Select(r => r[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max() }
                : t == typeof(double) || t == typeof(float) ? new byte[] { 0x6D, 8 }
                : t == typeof(bool) ? new byte[] { 0x68, 1 }
                : t == typeof(byte[]) ? new byte[] { 0xA5, 0xFF, 0xFF }
                : new byte[] { 0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 };
            w.Int32(0); w.UInt16(0x0001); w.Raw(types[i]); w.BVarChar(reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Byte(0xD1);
            for (var i = 0; i < row.Length; i++) w.Value(types[i], row[i]);
        }
        w.Done(done, 0x10, rows.Count);
    }

    class Reader
    {
        readonly byte[] data;
        int pos;
        public Reader(byte[] data, int pos) { this.data = data; this.pos = pos; }
        public bool End => pos >= data.Length;
        public byte Byte() => data[pos++];
        public ushort UInt16() { var v = BitConverter.ToUInt16(data, pos); pos += 2; return v; }
        byte[] Take(int n) { var v = data[pos..(pos + n)]; pos += n; return v; }

        public Param Param()
        {
            var name = Encoding.Unicode.GetString(Take(Byte() * 2));
            var output = (Byte() & 0x01) != 0;
            var start = pos;
            var type = Byte();
            switch (type)
            {
                case 0x26: case 0x24: case 0x68: case 0x6D: case 0x6F: Byte(); break;
                case 0x6A: case 0x6C: pos += 3; break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: pos += 2 + 5; break;
                case 0xA5: case 0xAD: pos += 2; break;
                // A parameter of any wire type outside this list fails the whole call, whereas SQL
                // Server accepts every TDS data type.
                default: throw new InvalidOperationException($"TDS type 0x{type:X2} is not served");
            }
            var typeInfo = data[start..pos];
            return new Param(name, output, typeInfo, Value(typeInfo));
        }

        object Value(byte[] t)
        {
            if (t.Length > 2 && t[1] == 0xFF && t[2] == 0xFF)
            {
                if (BitConverter.ToUInt64(data, pos) == ulong.MaxValue) { pos += 8; return null; }
                pos += 8;
                var buffer = new MemoryStream();
                for (int n; (n = BitConverter.ToInt32(data, pos)) != 0; pos += 4 + n) buffer.Write(data, pos + 4, n);
                pos += 4;
                return Decode(t[0], buffer.ToArray());
            }
            int length = t[0] is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD ? UInt16() : Byte();
            return length == 0xFFFF || (length == 0 && t[0] < 0xA0) ? null : Decode(t[0], Take(length), t);
        }

        static object Decode(byte type, byte[] v, byte[] t = null) => type switch
        {
            0x26 => v.Length switch { 1 => v[0], 2 => BitConverter.ToInt16(v), 4 => BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) },
            0x24 => new Guid(v),
            0x68 => v[0] != 0,
            0x6D => v.Length == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v),
            0x6F => Epoch.AddDays(BitConverter.ToInt32(v)).AddTicks(BitConverter.ToUInt32(v, 4) * TimeSpan.TicksPerSecond / 300),
            0x6A or 0x6C => (decimal)new BigInteger(v[1..], isUnsigned: true) / (decimal)Math.Pow(10, t[3]) * (v[0] == 1 ? 1 : -1),
            0xA7 or 0xAF => Encoding.Latin1.GetString(v),
            0xE7 or 0xEF => Encoding.Unicode.GetString(v),
            _ => v,
        };
    }

    class Writer
    {
        readonly MemoryStream s = new MemoryStream();
        public byte[] ToArray() => s.ToArray();
        public void Byte(byte b) => s.WriteByte(b);
        public void Bytes(params byte[] b) => s.Write(b);
        public void Raw(byte[] b) => s.Write(b);
        public void UInt16(ushort v) => s.Write(BitConverter.GetBytes(v));
        public void Int32(int v) => s.Write(BitConverter.GetBytes(v));
        public void BVarChar(string v) { Byte((byte)v.Length); Raw(Encoding.Unicode.GetBytes(v)); }
        public void Done(byte token, ushort status, long count)
        {
            Byte(token); UInt16(token == 0xFF ? (ushort)(status | 1) : status); UInt16(token == 0xFE ? (ushort)0xE0 : (ushort)0xC1); s.Write(BitConverter.GetBytes(count));
        }

        /// <summary>One value in the wire type that the TYPE_INFO bytes t give.</summary>
        public void Value(byte[] t, object value)
        {
            if (value is DBNull) value = null;
            var plp = t.Length > 2 && t[1] == 0xFF && t[2] == 0xFF;
            if (value == null)
            {
                if (plp) Raw(BitConverter.GetBytes(ulong.MaxValue));
                else if (t[0] >= 0xA0) UInt16(0xFFFF);
                else Byte(0);
                return;
            }
            byte[] v = t[0] switch
            {
                0x26 => t[1] == 8 ? BitConverter.GetBytes(Convert.ToInt64(value)) : BitConverter.GetBytes(Convert.ToInt32(value)),
                0x24 => ((Guid)value).ToByteArray(),
                0x68 => new[] { (byte)(Convert.ToBoolean(value) ? 1 : 0) },
                0x6D => BitConverter.GetBytes(Convert.ToDouble(value)),
                0x6F => DateTime(value is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : (DateTime)value),
                0x6A or 0x6C => Decimal(Convert.ToDecimal(value), t[3]),
                0xA7 or 0xAF => Encoding.Latin1.GetBytes(Convert.ToString(value)),
                0xA5 or 0xAD => (byte[])value,
                _ => Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)),
            };
            if (plp)
            {
                Raw(BitConverter.GetBytes((ulong)v.Length));
                if (v.Length > 0) { Int32(v.Length); Raw(v); }
                Int32(0);
            }
            else if (t[0] >= 0xA0) { UInt16((ushort)v.Length); Raw(v); }
            else { Byte((byte)v.Length); Raw(v); }
        }

        static byte[] DateTime(DateTime dt)
        {
            var days = (int)(dt.Date - Epoch).TotalDays;
            var ticks = (uint)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            return BitConverter.GetBytes(days).Concat(BitConverter.GetBytes(ticks)).ToArray();
        }

        static byte[] Decimal(decimal d, int scale)
        {
            var unscaled = new BigInteger(decimal.Round(Math.Abs(d) * (decimal)Math.Pow(10, scale)));
            var bytes = new byte[17];
            bytes[0] = (byte)(d < 0 ? 0 : 1);
            unscaled.ToByteArray(isUnsigned: true).CopyTo(bytes, 1);
            return bytes;
        }
    }
}
