// Stand-in for Microsoft SQL Server, which cannot be had on these machines. It is not part of the CRM.
// It listens on 127.0.0.1 at the given port, speaks enough of SQL Server's wire protocol (TDS 7.4, plain
// text, any login accepted) for System.Data.SqlClient, loads the schema file (batches split by GO) into
// an in-memory SQLite database on start, and hands every statement to SQLite through Microsoft.Data.Sqlite
// after the few translations in SqlTranslator.cs.
//   usage: dotnet SqlServer.dll <port> <schema.sql>
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Answers SQL Server clients on a loopback port from one in-memory SQLite database. Main runs the
/// schema, then gives each accepted connection its own Session on a background thread. A Session
/// rebuilds TDS packets into messages and answers prelogin, login, SQL batch, sp_executesql RPC and
/// attention requests. Execute is shared by all sessions and runs under a lock on the single
/// connection; it writes results through Tokens, whose bytes Send cuts into packets.
/// </summary>
static class Program
{
    static readonly SqliteConnection Db = new SqliteConnection("Data Source=:memory:");

    static void Main(string[] args)
    {
        Db.Open();
        foreach (string batch in Regex.Split(File.ReadAllText(args[1]), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            if (batch.Trim().Length == 0) continue;
            using var cmd = Db.CreateCommand();
            cmd.CommandText = SqlTranslator.Translate(batch);
            cmd.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>Runs one statement with its parameters and writes its results as TDS tokens.</summary>
    public static void Execute(string sql, List<KeyValuePair<string, object>> parameters, Tokens w)
    {
        var sets = new List<(string[] names, string[] types, List<object[]> rows)>();
        int affected;
        try
        {
            lock (Db)
            {
                using var cmd = Db.CreateCommand();
                cmd.CommandText = SqlTranslator.Translate(sql);
                foreach (var p in parameters)
                    cmd.Parameters.AddWithValue(p.Key, p.Value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) : p.Value ?? DBNull.Value);
                using var reader = cmd.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0) continue;
                    var names = new string[reader.FieldCount];
                    var declared = new string[reader.FieldCount];
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = reader.GetName(i);
                        try { declared[i] = reader.GetDataTypeName(i); } catch (InvalidOperationException) { declared[i] = ""; }
                    }
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[names.Length];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    sets.Add((names, ColumnTypes(declared, rows), rows));
                } while (reader.NextResult());
                affected = Math.Max(reader.RecordsAffected, 0);
            }
        }
        catch (Exception e) when (e is SqliteException || e is InvalidOperationException)
        {
            w.Error(e.Message);
            w.Done(Tokens.DoneError, 0, 0);
            return;
        }
        if (sets.Count == 0)
            w.Done(Tokens.DoneCount, 0xC3, affected);
        for (int s = 0; s < sets.Count; s++)
        {
            w.ColMetadata(sets[s].names, sets[s].types);
            foreach (object[] row in sets[s].rows)
                w.Row(row, sets[s].types);
            w.Done((ushort)(Tokens.DoneCount | (s < sets.Count - 1 ? Tokens.DoneMore : 0)), 0xC1, sets[s].rows.Count);
        }
    }

    static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}(:\d{2}(\.\d+)?)?)?$");

    /// <summary>
    /// The SQL Server type each column is sent as: "int", "datetime", "float" or "nvarchar". A column's declared type
    /// decides; an expression column has none (SQLite then names a storage class) and takes its type from its values.
    /// </summary>
    static string[] ColumnTypes(string[] declared, List<object[]> rows)
    {
        var types = new string[declared.Length];
        for (int i = 0; i < declared.Length; i++)
        {
            string d = declared[i].ToLowerInvariant();
            // Unlike SQL Server, which reports each column's own type, every column here becomes
            // int, float, datetime or nvarchar. A bigint column matches "int" and is sent as a
            // 4-byte int. A bit column matches none of these names, so it goes by its values: 0
            // and 1 come back from SQLite as long and give "int" where SQL Server would send bit.
            if (d.Contains("int")) types[i] = "int";
            else if (d.Contains("date") || d.Contains("time")) types[i] = "datetime";
            else if (d.Contains("char")) types[i] = "nvarchar";
            else
            {
                var values = rows.Select(r => r[i]).Where(v => !(v is DBNull)).ToList();
                if (values.Count > 0 && values.All(v => v is long)) types[i] = "int";
                else if (values.Count > 0 && values.All(v => v is double || v is long)) types[i] = "float";
                else if (values.Count > 0 && values.All(v => v is string s && DateText.IsMatch(s))) types[i] = "datetime";
                else types[i] = "nvarchar";
            }
        }
        return types;
    }
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
class Session
{
    const int PacketSize = 4096;
    readonly TcpClient client;
    readonly NetworkStream stream;
    byte packetId;

    public Session(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            byte type;
            byte[] msg;
            while ((msg = ReadMessage(out type)) != null)
            {
                var w = new Tokens();
                switch (type)
                {
                    case 0x12: Send(PreloginAnswer()); continue;
                    case 0x10: w.Login(); break;
                    case 0x01:
                        int start = BitConverter.ToInt32(msg, 0);
                        Program.Execute(Encoding.Unicode.GetString(msg, start, msg.Length - start), new List<KeyValuePair<string, object>>(), w);
                        break;
                    case 0x03: Rpc(msg, w); break;
                    case 0x06: w.Done(0x0020, 0, 0); break;
                    // Every other request type gets an error here, where SQL Server would carry it
                    // out. This includes the transaction-manager requests (0x0E) that
                    // SqlConnection.BeginTransaction sends.
                    default: w.Error("request type 0x" + type.ToString("X2") + " is not supported by the stand-in"); w.Done(Tokens.DoneError, 0, 0); break;
                }
                Send(w.ToArray());
            }
        }
        catch (IOException) { }
        finally { client.Close(); }
    }

    /// <summary>Reads packets until one carries the end-of-message bit; null when the client has gone.</summary>
    byte[] ReadMessage(out byte type)
    {
        var body = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExactly(8);
            if (header == null) return null;
            type = header[0];
            int length = header[2] << 8 | header[3];
            byte[] data = ReadExactly(length - 8);
            if (data == null) return null;
            body.Write(data, 0, data.Length);
            if ((header[1] & 0x01) != 0) return body.ToArray();
        }
    }

    byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        for (int got = 0; got < count;)
        {
            int n = stream.Read(buffer, got, count - got);
            if (n == 0) return null;
            got += n;
        }
        return buffer;
    }

    /// <summary>Sends a tabular-result message, split into packets.</summary>
    void Send(byte[] data)
    {
        int offset = 0;
        do
        {
            int size = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + size == data.Length;
            var packet = new byte[size + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((size + 8) >> 8);
            packet[3] = (byte)(size + 8);
            packet[6] = ++packetId;
            Array.Copy(data, offset, packet, 8, size);
            stream.Write(packet, 0, packet.Length);
            offset += size;
        } while (offset < data.Length);
    }

    /// <summary>PRELOGIN answer: version, encryption not supported (the session stays plain), no instance, no MARS.</summary>
    static byte[] PreloginAnswer()
    {
        byte[][] values = { new byte[] { 16, 0, 0x0F, 0xA0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[0], new byte[] { 0x00 } };
        var answer = new List<byte>();
        int offset = values.Length * 5 + 1;
        for (int option = 0; option < values.Length; option++)
        {
            answer.AddRange(new[] { (byte)option, (byte)(offset >> 8), (byte)offset, (byte)(values[option].Length >> 8), (byte)values[option].Length });
            offset += values[option].Length;
        }
        answer.Add(0xFF);
        foreach (byte[] v in values) answer.AddRange(v);
        return answer.ToArray();
    }

    /// <summary>An RPC request: only sp_executesql (procedure id 10), whose first parameter is the statement.</summary>
    void Rpc(byte[] msg, Tokens w)
    {
        var r = new BinaryReader(new MemoryStream(msg), Encoding.Unicode);
        r.BaseStream.Position = r.ReadInt32();
        ushort nameLength = r.ReadUInt16();
        string proc = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : new string(r.ReadChars(nameLength));
        r.ReadUInt16();
        if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            w.Error("procedure " + proc + " is not supported by the stand-in");
            w.Done(Tokens.DoneError, 0, 0);
            return;
        }
        var parameters = new List<KeyValuePair<string, object>>();
        try
        {
            while (r.BaseStream.Position < msg.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                r.ReadByte();
                parameters.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
        }
        catch (NotSupportedException e)
        {
            w.Error(e.Message);
            w.Done(Tokens.DoneError, 0, 0);
            return;
        }
        Program.Execute((string)parameters[0].Value, parameters.Skip(2).ToList(), w);
    }

    /// <summary>Reads one parameter's TYPE_INFO and value.</summary>
    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
            case 0x6F: // DATETIMN
                r.ReadByte();
                int length = r.ReadByte();
                if (length == 0) return null;
                byte[] v = r.ReadBytes(length);
                if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                if (type == 0x6F)
                    return length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) * 10 / 3.0));
                return length == 1 ? v[0] : length == 2 ? BitConverter.ToInt16(v, 0) : length == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
                ushort max = r.ReadUInt16();
                r.ReadBytes(5);
                if (max != 0xFFFF)
                {
                    ushort size = r.ReadUInt16();
                    return size == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(size));
                }
                if (r.ReadUInt64() == ulong.MaxValue) return null;
                var text = new MemoryStream();
                for (uint chunk; (chunk = r.ReadUInt32()) != 0;)
                    text.Write(r.ReadBytes((int)chunk));
                return Encoding.Unicode.GetString(text.ToArray());
            case 0x63: // NTEXT
                r.ReadInt32();
                r.ReadBytes(5);
                int ntext = r.ReadInt32();
                return ntext < 0 ? null : Encoding.Unicode.GetString(r.ReadBytes(ntext));
            default:
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
        }
    }
}

/// <summary>Writes the tokens of a tabular result.</summary>
class Tokens
{
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream buffer = new MemoryStream();
    readonly BinaryWriter w;

    public Tokens() { w = new BinaryWriter(buffer, Encoding.Unicode); }

    public byte[] ToArray() => buffer.ToArray();

    void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    /// <summary>ENVCHANGE (collation), LOGINACK for TDS 7.4, DONE.</summary>
    public void Login()
    {
        w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
        const string name = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(name);
        w.Write(new byte[] { 16, 0, 0x0F, 0xA0 });
        Done(0, 0, 0);
    }

    public void Done(ushort status, ushort command, long count)
    {
        w.Write((byte)0xFD); w.Write(status); w.Write(command); w.Write(count);
    }

    public void Error(string message)
    {
        const string server = "stand-in";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // Every error goes out as number 50000, state 1, severity 16, with SQLite's message text.
        // SQL Server sends its own number for each error, for example 2627 for a duplicate key, so
        // code that tests SqlException.Number sees 50000 here.
        w.Write(50000); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(server);
        w.Write((byte)0);
        w.Write(1);
    }

    public void ColMetadata(string[] names, string[] types)
    {
        w.Write((byte)0x81); w.Write((ushort)names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            w.Write(0u); w.Write((ushort)0x0001);
            switch (types[i])
            {
                case "int": w.Write((byte)0x26); w.Write((byte)4); break;
                case "float": w.Write((byte)0x6D); w.Write((byte)8); break;
                case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
            }
            BVarChar(names[i]);
        }
    }

    public void Row(object[] values, string[] types)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < values.Length; i++)
        {
            object v = values[i];
            bool isNull = v is DBNull;
            switch (types[i])
            {
                case "int":
                    if (isNull || !long.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), out long n)) { w.Write((byte)0); break; }
                    w.Write((byte)4); w.Write((int)n);
                    break;
                case "float":
                    if (isNull) { w.Write((byte)0); break; }
                    w.Write((byte)8); w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    break;
                case "datetime":
                    if (isNull || !DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)) { w.Write((byte)0); break; }
                    w.Write((byte)8);
                    w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                default:
                    if (isNull) { w.Write((ushort)0xFFFF); break; }
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    w.Write((ushort)text.Length); w.Write(text);
                    break;
            }
        }
    }
}
