// Part of SQL Server's stand-in (see Program.cs): one client connection, speaking TDS 7.4 on one
// side and PostgreSQL through Npgsql on the other.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class TdsSession(TcpClient client, string postgres)
{
    const int Payload = 4096 - 8;
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    readonly NpgsqlConnection pg = new(postgres);
    NpgsqlTransaction? tx;
    long txId;
    Stream stream = null!;
    readonly MemoryStream response = new();
    BinaryWriter w = null!;
    readonly List<long> splits = [];
    byte packetId;

    public void Run()
    {
        using (client)
        using (pg)
        {
            try
            {
                stream = client.GetStream();
                w = new BinaryWriter(response);
                pg.Open();
                while (ReadMessage(out var type, out var status, out var data))
                {
                    // On a reset-connection flag only an open transaction is rolled back, whereas
                    // SQL Server also resets the rest of the session's state.
                    if ((status & 0x08) != 0)
                        EndTransaction(false);
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(); break;
                        case 0x01: Execute(Encoding.Unicode.GetString(data, SkipHeaders(data), data.Length - SkipHeaders(data)), []); break;
                        case 0x03: Rpc(new BinaryReader(new MemoryStream(data))); break;
                        case 0x0E: TransactionManager(new BinaryReader(new MemoryStream(data))); break;
                    }
                    Flush();
                }
            }
            catch (IOException) { }
        }
    }

    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        type = status = 0;
        for (var first = true; ; first = false)
        {
            if (stream.ReadAtLeast(header, 8, throwOnEndOfStream: false) < 8)
            {
                data = [];
                return false;
            }
            if (first)
                (type, status) = (header[0], header[1]);
            var part = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(part);
            body.Write(part);
            if ((header[1] & 0x01) != 0)
                break;
        }
        data = body.ToArray();
        return true;
    }

    static int SkipHeaders(byte[] data) => BitConverter.ToInt32(data, 0);

    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off), then the terminator.
        w.Write(new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF });
        w.Write(new byte[] { 16, 0, 0x10, 0x00, 0, 0, 0x02, 0x00, 0x00 });
    }

    /// <summary>
    /// Any login is accepted without checking user or password, unlike SQL Server, which
    /// authenticates before acknowledging the login.
    /// </summary>
    void Login()
    {
        Token(0xAD, () =>
        {
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar("SQL Server stand-in");
            w.Write(new byte[] { 16, 0, 0x10, 0x00 });
        });
        Token(0xE3, () =>
        {
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);
        });
        Done(0, 0);
    }

    /// <summary>
    /// The procedure name is skipped, the first parameter runs as the SQL text and the second, the
    /// parameter declarations, is dropped, so only calls shaped like sp_executesql work; SQL Server
    /// runs whichever procedure is named.
    /// </summary>
    void Rpc(BinaryReader r)
    {
        r.BaseStream.Position = r.ReadInt32();
        var nameLength = r.ReadUInt16();
        if (nameLength == 0xFFFF)
            r.ReadUInt16();
        else
            r.ReadBytes(nameLength * 2);
        r.ReadUInt16();
        string? sql = null;
        var parameters = new List<NpgsqlParameter>();
        for (var index = 0; r.BaseStream.Position < r.BaseStream.Length; index++)
        {
            var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            var (value, type) = ReadValue(r);
            if (index == 0)
                sql = (string?)value;
            else if (index > 1)
                parameters.Add(new NpgsqlParameter(name, type) { Value = value ?? DBNull.Value });
        }
        Execute(sql ?? "", parameters);
    }

    /// <summary>
    /// Only the parameter types below are read; any other throws out of the session, where SQL
    /// Server accepts many more types.
    /// </summary>
    static (object? Value, NpgsqlDbType Type) ReadValue(BinaryReader r)
    {
        var type = r.ReadByte();
        switch (type)
        {
            case 0x26 or 0x68 or 0x6D:
                r.ReadByte();
                var length = r.ReadByte();
                return (type, length) switch
                {
                    (_, 0) => (null, type == 0x68 ? NpgsqlDbType.Boolean : type == 0x6D ? NpgsqlDbType.Double : NpgsqlDbType.Bigint),
                    (0x68, _) => (r.ReadByte() != 0, NpgsqlDbType.Boolean),
                    (0x6D, _) => (r.ReadDouble(), NpgsqlDbType.Double),
                    (_, 2) => (r.ReadInt16(), NpgsqlDbType.Smallint),
                    (_, 4) => (r.ReadInt32(), NpgsqlDbType.Integer),
                    _ => (r.ReadInt64(), NpgsqlDbType.Bigint),
                };
            case 0x6A or 0x6C:
            {
                r.ReadBytes(2);
                var scale = r.ReadByte();
                var size = r.ReadByte();
                if (size == 0)
                    return (null, NpgsqlDbType.Numeric);
                var positive = r.ReadByte() == 1;
                var magnitude = new BigInteger(r.ReadBytes(size - 1), isUnsigned: true);
                return ((decimal)magnitude / (decimal)BigInteger.Pow(10, scale) * (positive ? 1 : -1), NpgsqlDbType.Numeric);
            }
            case 0x2A:
            {
                var scale = r.ReadByte();
                var size = r.ReadByte();
                if (size == 0)
                    return (null, NpgsqlDbType.Timestamp);
                var time = new byte[8];
                r.Read(time, 0, size - 3);
                var date = new byte[4];
                r.Read(date, 0, 3);
                var ticks = BitConverter.ToInt64(time) * (long)Math.Pow(10, 7 - scale);
                return (new DateTime(BitConverter.ToInt32(date) * TimeSpan.TicksPerDay + ticks), NpgsqlDbType.Timestamp);
            }
            case 0xE7:
            {
                var max = r.ReadUInt16();
                r.ReadBytes(5);
                if (max != 0xFFFF)
                {
                    var size = r.ReadUInt16();
                    return (size == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(size)), NpgsqlDbType.Text);
                }
                if (r.ReadUInt64() == ulong.MaxValue)
                    return (null, NpgsqlDbType.Text);
                var text = new MemoryStream();
                for (var chunk = r.ReadInt32(); chunk != 0; chunk = r.ReadInt32())
                    text.Write(r.ReadBytes(chunk));
                return (Encoding.Unicode.GetString(text.ToArray()), NpgsqlDbType.Text);
            }
            case 0x63:
            {
                r.ReadBytes(4 + 5);
                var size = r.ReadInt32();
                return (size == -1 ? null : Encoding.Unicode.GetString(r.ReadBytes(size)), NpgsqlDbType.Text);
            }
            default:
                throw new NotSupportedException($"TDS type 0x{type:X2}");
        }
    }

    void TransactionManager(BinaryReader r)
    {
        r.BaseStream.Position = r.ReadInt32();
        var request = r.ReadUInt16();
        // Only begin, commit and rollback requests act on the transaction; any other request gets
        // just a done token, where SQL Server acts on it.
        if (request == 5)
        {
            tx = pg.BeginTransaction();
            txId++;
            Token(0xE3, () =>
            {
                w.Write((byte)8);
                w.Write((byte)8);
                w.Write(txId);
                w.Write((byte)0);
            });
        }
        else if (request is 7 or 8)
        {
            EndTransaction(request == 7);
            Token(0xE3, () =>
            {
                w.Write((byte)(request == 7 ? 9 : 10));
                w.Write((byte)0);
                w.Write((byte)8);
                w.Write(txId);
            });
        }
        Done(0, 0);
    }

    void EndTransaction(bool commit)
    {
        if (tx == null)
            return;
        if (commit)
            tx.Commit();
        else
            tx.Rollback();
        tx = null;
    }

    void Execute(string tsql, List<NpgsqlParameter> parameters)
    {
        try
        {
            var sql = TSql.ToPostgres(tsql);
            if (sql.Length == 0)
            {
                Done(0, 0);
                return;
            }
            using var command = new NpgsqlCommand(sql, pg, tx);
            command.Parameters.AddRange(parameters.ToArray());
            using var reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0)
                    continue;
                var types = ColumnMetadata(reader);
                var position = reader.GetName(types.Length - 1) == "_Position";
                var rows = 0;
                while (reader.Read())
                {
                    w.Write((byte)0xD1);
                    for (var i = 0; i < types.Length; i++)
                    {
                        if (position && i == types.Length - 1)
                            Value('I', 4, rows);
                        else
                            Value(types[i].Kind, types[i].Scale, reader.IsDBNull(i) ? null : reader.GetValue(i));
                    }
                    rows++;
                }
                Done(0x11, rows);
            } while (reader.NextResult());
            Done((ushort)(reader.RecordsAffected >= 0 ? 0x10 : 0), Math.Max(reader.RecordsAffected, 0));
        }
        catch (PostgresException e)
        {
            var number = e.SqlState switch { "23505" => 2627, "23503" => 547, "23502" => 515, _ => 50000 };
            Token(0xAA, () =>
            {
                w.Write(number);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)e.MessageText.Length);
                w.Write(Encoding.Unicode.GetBytes(e.MessageText));
                BVarChar("standin");
                BVarChar("");
                w.Write(1);
            });
            Done(0x02, 0);
        }
    }

    (char Kind, int Scale)[] ColumnMetadata(NpgsqlDataReader reader)
    {
        var types = new (char Kind, int Scale)[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)types.Length);
        for (var i = 0; i < types.Length; i++)
        {
            var name = reader.GetDataTypeName(i);
            var numeric = Regex.Match(name, @"^numeric\(\d+, ?(\d+)\)");
            // Columns are described only as integers, bit, float, decimal of precision 38,
            // datetime2 of scale 7 or nvarchar(max); every other PostgreSQL type, a date or a
            // fixed-length string for instance, is sent as nvarchar(max) text, where SQL Server
            // reports each column's declared type.
            types[i] = name switch
            {
                "integer" => ('I', 4),
                "bigint" => ('I', 8),
                "smallint" => ('I', 2),
                "boolean" => ('B', 1),
                "double precision" => ('F', 8),
                _ when name.StartsWith("numeric") => ('D', numeric.Success ? int.Parse(numeric.Groups[1].Value) : 10),
                _ when name.StartsWith("timestamp") => ('T', 7),
                _ => ('S', 0),
            };
            w.Write(0);
            w.Write((ushort)0x0001);
            switch (types[i].Kind)
            {
                case 'I': w.Write(new byte[] { 0x26, (byte)types[i].Scale }); break;
                case 'B': w.Write(new byte[] { 0x68, 1 }); break;
                case 'F': w.Write(new byte[] { 0x6D, (byte)types[i].Scale }); break;
                case 'D': w.Write(new byte[] { 0x6A, 17, 38, (byte)types[i].Scale }); break;
                case 'T': w.Write(new byte[] { 0x2A, 7 }); break;
                default:
                    w.Write((byte)0xE7);
                    w.Write((ushort)0xFFFF);
                    w.Write(Collation);
                    break;
            }
            BVarChar(reader.GetName(i));
        }
        return types;
    }

    void Value(char kind, int scale, object? value)
    {
        if (kind == 'S')
        {
            Plp(value?.ToString());
            return;
        }
        if (value == null)
        {
            w.Write((byte)0);
            return;
        }
        switch (kind)
        {
            case 'I':
                w.Write((byte)scale);
                w.Write(BitConverter.GetBytes(Convert.ToInt64(value)), 0, scale);
                break;
            case 'B':
                w.Write((byte)1);
                w.Write((bool)value);
                break;
            case 'F':
                w.Write((byte)8);
                w.Write((double)value);
                break;
            case 'D':
                var bits = decimal.GetBits(decimal.Round((decimal)value, scale));
                var magnitude = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                magnitude *= BigInteger.Pow(10, scale - ((bits[3] >> 16) & 0xFF));
                var bytes = new byte[16];
                magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.Write((byte)17);
                w.Write((byte)(bits[3] < 0 ? 0 : 1));
                w.Write(bytes);
                break;
            case 'T':
                var time = (DateTime)value;
                w.Write((byte)8);
                w.Write(BitConverter.GetBytes(time.TimeOfDay.Ticks), 0, 5);
                w.Write(BitConverter.GetBytes((int)(time.Date.Ticks / TimeSpan.TicksPerDay)), 0, 3);
                break;
        }
    }

    /// <summary>
    /// Writes an nvarchar(max) value in PLP chunks. No chunk and no length may straddle a packet
    /// boundary (SqlClient hangs on that), so the packet is ended early where one would.
    /// </summary>
    void Plp(string? text)
    {
        if (text == null)
        {
            w.Write(ulong.MaxValue);
            return;
        }
        var bytes = Encoding.Unicode.GetBytes(text);
        Fit(8 + 4 + 2);
        w.Write((ulong)bytes.Length);
        for (var at = 0; at < bytes.Length;)
        {
            Fit(4 + 2);
            var size = Math.Min(bytes.Length - at, (Room() - 4) & ~1);
            w.Write(size);
            w.Write(bytes, at, size);
            at += size;
        }
        Fit(4);
        w.Write(0);
    }

    int Room() => Payload - (int)((response.Position - (splits.Count > 0 ? splits[^1] : 0)) % Payload);

    void Fit(int size)
    {
        if (Room() < size)
            splits.Add(response.Position);
    }

    void Token(byte token, Action body)
    {
        w.Write(token);
        var at = response.Position;
        w.Write((ushort)0);
        body();
        var end = response.Position;
        response.Position = at;
        w.Write((ushort)(end - at - 2));
        response.Position = end;
    }

    void BVarChar(string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }

    void Done(ushort status, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0xC1);
        w.Write(rows);
    }

    /// <summary>Sends the response, cut into packets at the forced splits and at the packet size.</summary>
    void Flush()
    {
        var data = response.ToArray();
        var packets = new List<(int From, int To)>();
        var start = 0;
        splits.Add(data.Length);
        foreach (var split in splits)
        {
            for (var at = start; at < split; at += Payload)
                packets.Add((at, (int)Math.Min(at + Payload, split)));
            start = (int)split;
        }
        for (var i = 0; i < packets.Count; i++)
        {
            var size = packets[i].To - packets[i].From + 8;
            stream.Write([0x04, (byte)(i == packets.Count - 1 ? 1 : 0), (byte)(size >> 8), (byte)size, 0, 0x33, packetId++, 0]);
            stream.Write(data, packets[i].From, size - 8);
        }
        splits.Clear();
        response.SetLength(0);
    }
}
