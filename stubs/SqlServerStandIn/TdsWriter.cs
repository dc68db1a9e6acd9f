// Part of the SQL Server stand-in: writes the TDS tokens of a server's answer.
using System.Globalization;
using System.Numerics;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn;

/// <summary>How one column or output value travels: the TDS type the stand-in answers with.</summary>
enum Kind { Text, Int2, Int4, Int8, Bit, Real, Float, Decimal, DateTime, Date, Binary }

sealed class Column
{
    public Kind Kind;
    public byte Scale;
}

sealed class TdsWriter
{
    public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly MemoryStream buffer = new();

    public byte[] ToArray() => buffer.ToArray();
    public void U8(byte v) => buffer.WriteByte(v);
    public void U16(ushort v) => Bytes(BitConverter.GetBytes(v));
    public void U16BE(ushort v) { U8((byte)(v >> 8)); U8((byte)v); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void U32(uint v) => Bytes(BitConverter.GetBytes(v));
    public void U64(ulong v) => Bytes(BitConverter.GetBytes(v));
    public void Bytes(byte[] v) => buffer.Write(v, 0, v.Length);

    public static byte[] BVarChar(string s)
    {
        var text = Encoding.Unicode.GetBytes(s);
        return new[] { (byte)s.Length }.Concat(text).ToArray();
    }

    void UsVarChar(string s) { U16((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>ENVCHANGE: values are written as B_VARBYTE unless already length-prefixed (B_VARCHAR).</summary>
    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        bool text = type == 1 || type == 4;
        var body = new MemoryStream();
        body.WriteByte(type);
        if (!text) body.WriteByte((byte)newValue.Length);
        body.Write(newValue);
        if (!text) body.WriteByte((byte)oldValue.Length);
        body.Write(oldValue);
        U8(0xE3);
        U16((ushort)body.Length);
        Bytes(body.ToArray());
    }

    public void LoginAck()
    {
        var name = BVarChar("Microsoft SQL Server");
        U8(0xAD);
        U16((ushort)(1 + 4 + name.Length + 4));
        U8(1);
        // The TDS version and server version sent back are fixed rather than taken from the
        // client's request.
        Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        Bytes(name);
        Bytes(new byte[] { 13, 0, 0x10, 0x00 });
    }

    public void FeatureExtAckEnd() { U8(0xAE); U8(0xFF); }

    public void Done(byte token, ushort status, ushort command, long rows)
    {
        U8(token);
        U16(status);
        U16(command);
        U64((ulong)Math.Max(rows, 0));
    }

    public void Error(int number, string message, byte severity = 16)
    {
        var server = BVarChar("standin");
        var proc = BVarChar("");
        U8(0xAA);
        U16((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + server.Length + proc.Length + 4));
        I32(number);
        // State 1, line number 1 and the server name are the same for every error, whereas a real
        // server reports the state and line of the failing statement.
        U8(1);
        U8(severity);
        UsVarChar(message);
        Bytes(server);
        Bytes(proc);
        I32(1);
    }

    public void ReturnStatus(int value) { U8(0x79); I32(value); }

    public void ReturnValue(int ordinal, string name, object value)
    {
        var column = ColumnFor(value is DBNull ? typeof(string) : value.GetType(), null, value is decimal d ? (byte)d.Scale : (byte)0);
        U8(0xAC);
        U16((ushort)ordinal);
        Bytes(BVarChar(name));
        U8(0x01);
        U32(0);
        U16(0x0001);
        TypeInfo(column);
        Value(column, value);
    }

    public List<Column> ColMetadata(MySqlDataReader reader)
    {
        var schema = reader.GetColumnSchema();
        var columns = new List<Column>();
        U8(0x81);
        U16((ushort)reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            var column = ColumnFor(reader.GetFieldType(i), reader.GetDataTypeName(i), (byte)(schema[i].NumericScale ?? 0));
            columns.Add(column);
            U32(0);
            // Every column is flagged as nullable and nothing else, whatever the source column
            // allows. Identity, key and computed flags are never set.
            U16(0x0001);
            TypeInfo(column);
            Bytes(BVarChar(reader.GetName(i)));
        }
        return columns;
    }

    public void Row(List<Column> columns, MySqlDataReader reader)
    {
        U8(0xD1);
        for (int i = 0; i < columns.Count; i++) Value(columns[i], reader.GetValue(i));
    }

    static Column ColumnFor(Type type, string typeName, byte scale)
    {
        Kind kind = Type.GetTypeCode(type) switch
        {
            TypeCode.Boolean => Kind.Bit,
            TypeCode.SByte or TypeCode.Byte or TypeCode.Int16 => Kind.Int2,
            TypeCode.UInt16 or TypeCode.Int32 => Kind.Int4,
            TypeCode.UInt32 or TypeCode.Int64 or TypeCode.UInt64 => Kind.Int8,
            TypeCode.Single => Kind.Real,
            TypeCode.Double => Kind.Float,
            TypeCode.Decimal => Kind.Decimal,
            TypeCode.DateTime => string.Equals(typeName, "DATE", StringComparison.OrdinalIgnoreCase) ? Kind.Date : Kind.DateTime,
            _ => type == typeof(byte[]) ? Kind.Binary : Kind.Text,
        };
        return new Column { Kind = kind, Scale = scale };
    }

    void TypeInfo(Column c)
    {
        switch (c.Kind)
        {
            // Every text column or value goes out as nvarchar(max) in the fixed collation, and
            // binary as varbinary(max), whatever its declared type or length. Clients therefore
            // see no column lengths.
            case Kind.Text: U8(0xE7); U16(0xFFFF); Bytes(Collation); break;
            case Kind.Binary: U8(0xA5); U16(0xFFFF); break;
            case Kind.Int2: U8(0x26); U8(2); break;
            case Kind.Int4: U8(0x26); U8(4); break;
            case Kind.Int8: U8(0x26); U8(8); break;
            case Kind.Bit: U8(0x68); U8(1); break;
            case Kind.Real: U8(0x6D); U8(4); break;
            case Kind.Float: U8(0x6D); U8(8); break;
            // Decimals always carry precision 38, not the column's own.
            case Kind.Decimal: U8(0x6A); U8(17); U8(38); U8(c.Scale); break;
            case Kind.DateTime: U8(0x6F); U8(8); break;
            case Kind.Date: U8(0x28); break;
        }
    }

    void Value(Column c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.Kind)
        {
            case Kind.Text:
            case Kind.Binary:
                if (isNull) { U64(ulong.MaxValue); return; }
                byte[] data = c.Kind == Kind.Binary ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                U64((ulong)data.Length);
                if (data.Length > 0) { U32((uint)data.Length); Bytes(data); }
                U32(0);
                return;
        }
        if (isNull) { U8(0); return; }
        switch (c.Kind)
        {
            case Kind.Int2: U8(2); Bytes(BitConverter.GetBytes(Convert.ToInt16(v))); break;
            case Kind.Int4: U8(4); I32(Convert.ToInt32(v)); break;
            case Kind.Int8: U8(8); Bytes(BitConverter.GetBytes(Convert.ToInt64(v))); break;
            case Kind.Bit: U8(1); U8(Convert.ToBoolean(v) ? (byte)1 : (byte)0); break;
            case Kind.Real: U8(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); break;
            case Kind.Float: U8(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
            case Kind.Decimal:
                decimal d = (decimal)v;
                string digits = Math.Abs(d).ToString(CultureInfo.InvariantCulture);
                int dot = digits.IndexOf('.');
                string whole = dot < 0 ? digits : digits.Substring(0, dot);
                string fraction = dot < 0 ? "" : digits.Substring(dot + 1);
                fraction = fraction.Length > c.Scale ? fraction.Substring(0, c.Scale) : fraction.PadRight(c.Scale, '0');
                var magnitude = BigInteger.Parse(whole + fraction).ToByteArray(isUnsigned: true);
                var bytes = new byte[16];
                Array.Copy(magnitude, bytes, Math.Min(16, magnitude.Length));
                U8(17);
                U8(d < 0 ? (byte)0 : (byte)1);
                Bytes(bytes);
                break;
            case Kind.DateTime:
                var t = (DateTime)v;
                U8(8);
                I32((t.Date - new DateTime(1900, 1, 1)).Days);
                U32((uint)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                break;
            case Kind.Date:
                int days = (((DateTime)v).Date - DateTime.MinValue).Days;
                U8(3);
                Bytes(new[] { (byte)days, (byte)(days >> 8), (byte)(days >> 16) });
                break;
        }
    }
}
