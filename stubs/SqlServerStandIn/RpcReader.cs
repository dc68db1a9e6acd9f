// Part of the SQL Server stand-in: reads the procedure calls of a TDS RPC request and the
// values of their parameters.
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

sealed class RpcParameter
{
    public string Name;
    public bool IsOutput;
    public object Value;
}

sealed class RpcReader
{
    readonly byte[] data;
    int at;
    bool first = true;

    public RpcReader(byte[] data, int start)
    {
        this.data = data;
        at = start;
    }

    byte U8() => data[at++];
    ushort U16() { ushort v = BitConverter.ToUInt16(data, at); at += 2; return v; }
    int I32() { int v = BitConverter.ToInt32(data, at); at += 4; return v; }
    ulong U64() { ulong v = BitConverter.ToUInt64(data, at); at += 8; return v; }
    byte[] Take(int n) { var v = new byte[n]; Array.Copy(data, at, v, 0, n); at += n; return v; }
    string Unicode(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    /// <summary>Reads the next call of the request; sp_executesql is named for its procedure id 10.</summary>
    public bool Next(out string name, out List<RpcParameter> parameters)
    {
        name = null;
        parameters = new List<RpcParameter>();
        if (!first && at < data.Length) at++; // the batch flag between two calls
        first = false;
        if (at >= data.Length) return false;
        ushort length = U16();
        if (length == 0xFFFF)
        {
            ushort id = U16();
            // Procedure ids other than 10 get the name sp_ followed by the number, where a real
            // server would map them to its own system procedures. Here that name is looked up as
            // an ordinary stored procedure.
            name = id == 10 ? "sp_executesql" : "sp_" + id;
        }
        else
        {
            name = Unicode(length);
        }
        U16();
        while (at < data.Length && data[at] != 0x80 && data[at] != 0xFF)
        {
            var p = new RpcParameter { Name = Unicode(U8()) };
            p.IsOutput = (U8() & 0x01) != 0;
            p.Value = ReadValue();
            parameters.Add(p);
        }
        return true;
    }

    object ReadValue()
    {
        byte type = U8();
        switch (type)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: return (long)U8();
            case 0x32: return U8() != 0;
            case 0x34: return (long)BitConverter.ToInt16(Take(2));
            case 0x38: return (long)I32();
            case 0x7F: return BitConverter.ToInt64(Take(8));
            case 0x3B: return (double)BitConverter.ToSingle(Take(4));
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x3C: return Money(8);
            case 0x7A: return Money(4);
            case 0x3D: return DateTimeValue(8);
            case 0x3A: return DateTimeValue(4);
        }
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                U8();
                int n = U8();
                if (n == 0) return DBNull.Value;
                return type switch
                {
                    0x26 => n == 1 ? U8() : n == 2 ? BitConverter.ToInt16(Take(2)) : n == 4 ? I32() : BitConverter.ToInt64(Take(8)),
                    0x68 => U8() != 0,
                    0x6D => n == 4 ? BitConverter.ToSingle(Take(4)) : BitConverter.ToDouble(Take(8)),
                    0x6E => Money(n),
                    0x6F => DateTimeValue(n),
                    _ => new Guid(Take(16)).ToString(),
                };
            }
            case 0x6A: case 0x6C:
            {
                U8(); U8();
                int scale = U8();
                int n = U8();
                if (n == 0) return DBNull.Value;
                bool positive = U8() == 1;
                var magnitude = (decimal)new BigInteger(Take(n - 1), isUnsigned: true) / (decimal)Math.Pow(10, scale);
                return positive ? magnitude : -magnitude;
            }
            case 0x28:
            {
                int n = U8();
                return n == 0 ? DBNull.Value : DateTime.MinValue.AddDays(Days3());
            }
            case 0x29: case 0x2A: case 0x2B:
            {
                int scale = U8();
                int n = U8();
                if (n == 0) return DBNull.Value;
                int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var timeBytes = new byte[8];
                Array.Copy(Take(timeLength), timeBytes, timeLength);
                var time = TimeSpan.FromTicks((long)(BitConverter.ToUInt64(timeBytes) * Math.Pow(10, 7 - scale)));
                if (type == 0x29) return time.ToString();
                var value = DateTime.MinValue.AddDays(Days3()).Add(time);
                if (type == 0x2B) value = value.AddMinutes(BitConverter.ToInt16(Take(2)));
                return value;
            }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
            {
                ushort max = U16();
                bool text = type != 0xA5 && type != 0xAD;
                // The collation is skipped, so single-byte text is always decoded as Latin-1,
                // whatever code page the collation names.
                if (text) Take(5);
                byte[] bytes = max == 0xFFFF ? Plp() : Short();
                if (bytes == null) return DBNull.Value;
                if (!text) return bytes;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
        }
        // Types a real server accepts, such as xml, sql_variant or table-valued parameters, end
        // here. The exception reaches Session.Run, which logs it and closes the connection.
        throw new NotSupportedException($"parameter type 0x{type:X2} is not handled by the stand-in");
    }

    int Days3() { var b = Take(3); return b[0] | (b[1] << 8) | (b[2] << 16); }

    decimal Money(int n)
    {
        long raw = n == 4 ? I32() : ((long)I32() << 32) | (uint)I32();
        return raw / 10000m;
    }

    DateTime DateTimeValue(int n)
    {
        var origin = new DateTime(1900, 1, 1);
        if (n == 4) return origin.AddDays(U16()).AddMinutes(U16());
        int days = I32();
        return origin.AddDays(days).AddTicks((long)Math.Round(I32() * (TimeSpan.TicksPerSecond / 300.0)));
    }

    byte[] Short()
    {
        ushort n = U16();
        return n == 0xFFFF ? null : Take(n);
    }

    byte[] Plp()
    {
        ulong total = U64();
        if (total == ulong.MaxValue) return null;
        var bytes = new MemoryStream();
        for (int n = I32(); n != 0; n = I32()) bytes.Write(Take(n));
        return bytes.ToArray();
    }
}
