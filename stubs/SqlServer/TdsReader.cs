// Stand-in for Microsoft SQL Server, speaking TDS over SQLite.
using System;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>Reads the parameters of an RPC request: TYPE_INFO and value (MS-TDS 2.2.5).</summary>
    internal sealed class TdsReader
    {
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
        private readonly byte[] m;
        private int pos;

        public TdsReader(byte[] message, int start)
        {
            m = message;
            pos = start;
        }

        public bool End { get { return pos >= m.Length; } }
        public byte Peek() { return m[pos]; }
        public byte Byte() { return m[pos++]; }
        public int UShort() { int v = BitConverter.ToUInt16(m, pos); pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(m, pos); pos += 4; return v; }

        public byte[] Bytes(int count)
        {
            byte[] b = new byte[count];
            Buffer.BlockCopy(m, pos, b, 0, count);
            pos += count;
            return b;
        }

        public string Unicode(int chars)
        {
            return Encoding.Unicode.GetString(Bytes(chars * 2));
        }

        /// <summary>A parameter's value after its TYPE_INFO, as a CLR value (null for NULL).</summary>
        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                    {
                        Byte();
                        byte[] b = Bytes(Byte());
                        if (b.Length == 0) return null;
                        return b.Length == 8 ? BitConverter.ToInt64(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : b.Length == 2 ? (long)BitConverter.ToInt16(b, 0) : (long)b[0];
                    }
                case 0x68: // BITN
                    {
                        Byte();
                        byte[] b = Bytes(Byte());
                        return b.Length == 0 ? (object)null : b[0] != 0;
                    }
                case 0x6D: // FLTN
                    {
                        Byte();
                        byte[] b = Bytes(Byte());
                        return b.Length == 0 ? (object)null : b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    }
                case 0x6E: // MONEYN
                    {
                        Byte();
                        byte[] b = Bytes(Byte());
                        if (b.Length == 0) return null;
                        long units = b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                        return units / 10000m;
                    }
                case 0x6F: // DATETIMEN
                    {
                        Byte();
                        byte[] b = Bytes(Byte());
                        if (b.Length == 0) return null;
                        if (b.Length == 4) return BaseDate.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                        return BaseDate.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
                    }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    {
                        Byte();
                        Byte();
                        byte scale = Byte();
                        byte[] b = Bytes(Byte());
                        if (b.Length == 0) return null;
                        byte[] mag = new byte[16];
                        Buffer.BlockCopy(b, 1, mag, 0, b.Length - 1);
                        return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), b[0] == 0, scale);
                    }
                case 0x24: // GUIDN
                    {
                        Byte();
                        byte[] b = Bytes(Byte());
                        return b.Length == 0 ? (object)null : new Guid(b);
                    }
                case 0x28: // DATE
                    {
                        byte[] b = Bytes(Byte());
                        return b.Length == 0 ? (object)null : new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
                    }
                case 0x2A: // DATETIME2
                    {
                        int scale = Byte();
                        byte[] b = Bytes(Byte());
                        if (b.Length == 0) return null;
                        long time = 0;
                        for (int i = b.Length - 4; i >= 0; i--) time = (time << 8) | b[i];
                        int days = b[b.Length - 3] | (b[b.Length - 2] << 8) | (b[b.Length - 1] << 16);
                        return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
                    }
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                    {
                        int max = UShort();
                        // The five collation bytes are skipped, and varchar values are decoded
                        // with Encoding.Default rather than with the code page of the collation
                        // sent, which SQL Server uses.
                        Bytes(5);
                        byte[] b = max == 0xFFFF ? Plp() : ShortBytes();
                        return b == null ? null : (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Default).GetString(b);
                    }
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                    {
                        int max = UShort();
                        return max == 0xFFFF ? Plp() : ShortBytes();
                    }
                case 0x63: // NTEXT
                case 0x23: // TEXT
                case 0x22: // IMAGE
                    {
                        Int();
                        if (type != 0x22) Bytes(5);
                        int length = Int();
                        if (length < 0) return null;
                        byte[] b = Bytes(length);
                        return type == 0x22 ? (object)b : (type == 0x63 ? Encoding.Unicode : Encoding.Default).GetString(b);
                    }
                default:
                    // Every other type is rejected here, including time, datetimeoffset, xml and
                    // sql_variant parameters, which SQL Server accepts.
                    throw new TdsException(8016, "The parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        private byte[] ShortBytes()
        {
            int length = UShort();
            return length == 0xFFFF ? null : Bytes(length);
        }

        /// <summary>Partially length-prefixed value: total length, then chunks up to a zero chunk.</summary>
        private byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(m, pos);
            pos += 8;
            if (total == ulong.MaxValue) return null;
            MemoryStream data = new MemoryStream();
            int chunk;
            while ((chunk = Int()) != 0)
            {
                data.Write(m, pos, chunk);
                pos += chunk;
            }
            return data.ToArray();
        }
    }
}
