// Stand-in for Microsoft SQL Server, speaking TDS over SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>Error raised by the server itself, with its SQL Server number.</summary>
    internal sealed class TdsException : Exception
    {
        public readonly int Number;

        public TdsException(int number, string message) : base(message)
        {
            Number = number;
        }
    }

    /// <summary>A result column: its name and the TDS type it is sent as.</summary>
    internal sealed class TdsColumn
    {
        public const byte IntN = 0x26, BitN = 0x68, FloatN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, DecimalN = 0x6A,
            NVarChar = 0xE7, NText = 0x63, VarBinary = 0xA5, Image = 0x22, Guid = 0x24;

        public string Name;
        public byte Type;
        public int Size;
        public byte Precision = 18;
        public byte Scale;

        /// <summary>The TDS type of a declared SQL type, or null when the type is not known.</summary>
        public static TdsColumn FromDeclared(string name, string declared)
        {
            Match m = Regex.Match(declared ?? string.Empty, @"^\s*\[?(\w+)\]?\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?");
            int n;
            bool sized = int.TryParse(m.Groups[2].Value, out n);
            TdsColumn c = new TdsColumn { Name = name };
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "int": case "integer": c.Type = IntN; c.Size = 4; break;
                case "bigint": c.Type = IntN; c.Size = 8; break;
                case "smallint": c.Type = IntN; c.Size = 2; break;
                case "tinyint": c.Type = IntN; c.Size = 1; break;
                case "bit": c.Type = BitN; c.Size = 1; break;
                // real is sent as an 8-byte float, unlike SQL Server, which sends it in 4 bytes.
                case "float": case "real": case "double": c.Type = FloatN; c.Size = 8; break;
                // smallmoney is sent as 8-byte money, unlike SQL Server, which sends it in 4
                // bytes.
                case "money": case "smallmoney": c.Type = MoneyN; c.Size = 8; break;
                // date, datetime2 and smalldatetime all go out as 8-byte datetime, losing their
                // own range and precision; SQL Server sends date and datetime2 as their own TDS
                // types and smalldatetime in 4 bytes.
                case "datetime": case "smalldatetime": case "date": case "datetime2": c.Type = DateTimeN; c.Size = 8; break;
                case "decimal": case "numeric":
                    c.Type = DecimalN; c.Size = 17;
                    c.Precision = sized ? (byte)n : (byte)18;
                    c.Scale = m.Groups[3].Success ? byte.Parse(m.Groups[3].Value) : (byte)0;
                    break;
                // varchar and char are sent as nvarchar, unlike SQL Server, which keeps them as
                // single-byte character types.
                case "nvarchar": case "varchar": case "nchar": case "char":
                    if (sized && n <= 4000) { c.Type = NVarChar; c.Size = Math.Max(n, 1) * 2; }
                    else { c.Type = NText; }
                    break;
                case "ntext": case "text": case "xml": c.Type = NText; break;
                case "varbinary": case "binary":
                    if (sized && n <= 8000) { c.Type = VarBinary; c.Size = n; }
                    else { c.Type = Image; }
                    break;
                case "image": c.Type = Image; break;
                case "uniqueidentifier": c.Type = Guid; c.Size = 16; break;
                default: return null;
            }
            return c;
        }

        /// <summary>The TDS type of an expression column, from the values it holds.</summary>
        public static TdsColumn FromValues(string name, List<object[]> rows, int index)
        {
            // The type comes from the values returned, not from the expression as in SQL Server;
            // with no rows or only nulls the column is int.
            TdsColumn c = new TdsColumn { Name = name, Type = IntN, Size = 4 };
            foreach (object[] row in rows)
            {
                object v = row[index];
                if (v is string) { c.Type = NVarChar; c.Size = 8000; }
                else if (v is byte[]) { c.Type = Image; }
                else if (v is double || v is float) { c.Type = FloatN; c.Size = 8; }
                else if (v is decimal) { c.Type = MoneyN; c.Size = 8; }
                else if (v is DateTime) { c.Type = DateTimeN; c.Size = 8; }
                else if (v is bool) { c.Type = BitN; c.Size = 1; }
                else if (v is System.Guid) { c.Type = Guid; c.Size = 16; }
                else if (v != null && c.Type == IntN)
                {
                    long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    if (l > int.MaxValue || l < int.MinValue) { c.Size = 8; }
                    continue;
                }
                else { continue; }
                break;
            }
            return c;
        }
    }

    /// <summary>Builds the tokens of a reply (MS-TDS 2.2.7), little-endian unless named BE.</summary>
    internal sealed class TdsWriter
    {
        public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
        public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        private readonly MemoryStream data = new MemoryStream();

        public byte[] ToArray() { return data.ToArray(); }
        public void Byte(byte b) { data.WriteByte(b); }
        public void Bytes(byte[] b) { data.Write(b, 0, b.Length); }
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void UShortBE(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Byte(0xE3);
            UShort(3 + 2 * (newValue.Length + oldValue.Length));
            Byte(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            UShort(3 + newValue.Length + oldValue.Length);
            Byte(type);
            Byte((byte)newValue.Length);
            Bytes(newValue);
            Byte((byte)oldValue.Length);
            Bytes(oldValue);
        }

        /// <summary>LOGINACK for TDS 7.4, server version 11.0.</summary>
        public void LoginAck()
        {
            const string name = "Microsoft SQL Server";
            Byte(0xAD);
            UShort(1 + 4 + 1 + name.Length * 2 + 4);
            Byte(1);
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(name);
            Bytes(new byte[] { 11, 0, 0x08, 0x34 });
        }

        /// <summary>DONE, DONEPROC or DONEINPROC; the client counts rows of a SELECT (command 0xC1) apart.</summary>
        public void Done(byte token, int status, long count, bool select = false)
        {
            Byte(token);
            UShort(status);
            UShort(select ? 0xC1 : 0xC3);
            Long(count);
        }

        public void ReturnStatus(int value)
        {
            Byte(0x79);
            Int(value);
        }

        public void Error(int number, string message, byte severity)
        {
            Byte(0xAA);
            UShort(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 2 * 9 + 1 + 4);
            Int(number);
            Byte(1);
            Byte(severity);
            UsVarChar(message);
            // State is always 1, the server name always SqlServer, the procedure name empty and
            // the line number 1, whatever statement failed, unlike SQL Server, which reports real
            // values.
            BVarChar("SqlServer");
            BVarChar(string.Empty);
            Int(1);
        }

        /// <summary>ERROR token for an exception: the server's own number, or SQLite's error told as SQL Server's.</summary>
        public void Error(Exception e)
        {
            TdsException tds = e as TdsException;
            if (tds != null)
            {
                Error(tds.Number, tds.Message, 16);
                return;
            }
            string text = e is SqliteException ? e.Message.Replace("\r\n", " ").Replace("SQLite error ", string.Empty).Trim() : e.Message;
            Match m;
            // A SQLite error not mapped below is sent as number 50000 with SQLite's own text, a
            // number SQL Server uses for user RAISERROR messages rather than its own errors.
            int number = 50000;
            string message = text;
            if ((m = Regex.Match(text, @"no such table: (?:\w+\.)?(\S+)")).Success) { number = 208; message = "Invalid object name '" + m.Groups[1].Value + "'."; }
            else if ((m = Regex.Match(text, @"no such column: (\S+)")).Success) { number = 207; message = "Invalid column name '" + m.Groups[1].Value + "'."; }
            else if ((m = Regex.Match(text, @"table (\S+) already exists")).Success) { number = 2714; message = "There is already an object named '" + m.Groups[1].Value.Trim('"') + "' in the database."; }
            else if ((m = Regex.Match(text, @"UNIQUE constraint failed: (\S+)")).Success) { number = 2627; message = "Violation of UNIQUE KEY constraint. Cannot insert duplicate key (" + m.Groups[1].Value + ")."; }
            else if ((m = Regex.Match(text, @"NOT NULL constraint failed: (\S+)")).Success) { number = 515; message = "Cannot insert the value NULL into column '" + m.Groups[1].Value + "'."; }
            else if ((m = Regex.Match(text, @"duplicate column name: (\S+)")).Success) { number = 2705; message = "Column names in each table must be unique. Column name '" + m.Groups[1].Value + "' is specified more than once."; }
            else if ((m = Regex.Match(text, @"no such index: (\S+)")).Success) { number = 3701; message = "Cannot drop the index '" + m.Groups[1].Value + "', because it does not exist or you do not have permission."; }
            else if (text.Contains("FOREIGN KEY constraint failed")) { number = 547; }
            else if ((m = Regex.Match(text, @"near ""([^""]*)"": syntax error")).Success) { number = 102; message = "Incorrect syntax near '" + m.Groups[1].Value + "'."; }
            else if (text.Contains("database is locked")) { number = 1222; message = "Lock request time out period exceeded."; }
            Error(number, message, 16);
        }

        public void ColMetadata(List<TdsColumn> columns)
        {
            Byte(0x81);
            UShort(columns.Count);
            foreach (TdsColumn c in columns)
            {
                Int(0);
                // Every column is flagged nullable, unlike SQL Server, which reports each column's
                // real nullability.
                UShort(0x0009);
                Byte(c.Type);
                switch (c.Type)
                {
                    case TdsColumn.NVarChar: UShort(c.Size); Bytes(Collation); break;
                    case TdsColumn.VarBinary: UShort(c.Size); break;
                    // Text and image columns always name the table t, whatever the query read,
                    // unlike SQL Server, which names the real table.
                    case TdsColumn.NText: Int(0x7FFFFFFF); Bytes(Collation); Byte(1); UsVarChar("t"); break;
                    case TdsColumn.Image: Int(0x7FFFFFFF); Byte(1); UsVarChar("t"); break;
                    case TdsColumn.DecimalN: Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                    default: Byte((byte)c.Size); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(List<TdsColumn> columns, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++)
            {
                Value(columns[i], values[i]);
            }
        }

        private void Value(TdsColumn c, object v)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (v == null)
            {
                if (c.Type == TdsColumn.NVarChar || c.Type == TdsColumn.VarBinary) UShort(0xFFFF);
                else Byte(0);
                return;
            }
            switch (c.Type)
            {
                case TdsColumn.IntN:
                    long l = Convert.ToInt64(v, inv);
                    Byte((byte)c.Size);
                    Bytes(c.Size == 8 ? BitConverter.GetBytes(l) : c.Size == 4 ? BitConverter.GetBytes((int)l) : c.Size == 2 ? BitConverter.GetBytes((short)l) : new[] { (byte)l });
                    break;
                case TdsColumn.BitN:
                    Byte(1);
                    Byte(ToBool(v) ? (byte)1 : (byte)0);
                    break;
                case TdsColumn.FloatN:
                    Byte(8);
                    Bytes(BitConverter.GetBytes(Convert.ToDouble(v, inv)));
                    break;
                case TdsColumn.MoneyN:
                    long units = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m);
                    Byte(8);
                    Int((int)(units >> 32));
                    Int((int)units);
                    break;
                case TdsColumn.DateTimeN:
                    DateTime d = v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v, inv), inv);
                    int days = (d.Date - BaseDate).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    Byte(8);
                    Int(days);
                    Int((int)ticks);
                    break;
                case TdsColumn.DecimalN:
                    decimal dec = decimal.Truncate(Math.Round(Convert.ToDecimal(v, inv), c.Scale) * (decimal)Math.Pow(10, c.Scale));
                    int[] bits = decimal.GetBits(Math.Abs(dec));
                    Byte(17);
                    Byte(dec < 0 ? (byte)0 : (byte)1);
                    Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
                    break;
                case TdsColumn.NVarChar:
                    byte[] s = Encoding.Unicode.GetBytes(ToText(v));
                    UShort(s.Length);
                    Bytes(s);
                    break;
                case TdsColumn.VarBinary:
                    byte[] b = ToBinary(v);
                    UShort(b.Length);
                    Bytes(b);
                    break;
                case TdsColumn.NText:
                case TdsColumn.Image:
                    byte[] t = c.Type == TdsColumn.NText ? Encoding.Unicode.GetBytes(ToText(v)) : ToBinary(v);
                    Byte(16);
                    Bytes(new byte[16 + 8]);
                    Int(t.Length);
                    Bytes(t);
                    break;
                case TdsColumn.Guid:
                    Byte(16);
                    Bytes((v is Guid ? (Guid)v : new Guid(Convert.ToString(v, inv))).ToByteArray());
                    break;
            }
        }

        private static bool ToBool(object v)
        {
            string s = v as string;
            return s != null ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToBoolean(v, CultureInfo.InvariantCulture);
        }

        public static string ToText(object v)
        {
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static byte[] ToBinary(object v)
        {
            return v as byte[] ?? Encoding.UTF8.GetBytes(ToText(v));
        }
    }
}
