// Stand-in for Microsoft SQL Server, speaking TDS over SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// One client connection: reads TDS messages (PRELOGIN, LOGIN7, SQL batch, RPC, transaction
    /// manager request, attention) and answers them, running the statements on the SQLite file of
    /// the database named at login, or on the file attached at login (AttachDbFilename) where it
    /// exists.
    /// </summary>
    internal sealed partial class TdsSession
    {
        private const byte PacketSqlBatch = 0x01, PacketRpc = 0x03, PacketReply = 0x04, PacketAttention = 0x06,
            PacketLogin7 = 0x10, PacketTransaction = 0x0E, PacketPreLogin = 0x12;
        private const int PacketSize = 4096;

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string folder;
        private SqliteConnection db;
        private string database = "master";
        private string attached;
        private long transactionId;
        private bool inTransaction;

        public TdsSession(TcpClient client, string folder)
        {
            this.client = client;
            this.folder = folder;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type;
                bool reset;
                byte[] message;
                while ((message = ReadMessage(out type, out reset)) != null)
                {
                    // On the reset-connection flag only an open transaction is rolled back, unlike
                    // SQL Server, which also resets the session's SET options and drops its
                    // temporary tables.
                    if (reset && inTransaction)
                    {
                        Execute("ROLLBACK");
                        inTransaction = false;
                    }
                    TdsWriter w = new TdsWriter();
                    switch (type)
                    {
                        case PacketPreLogin: PreLogin(w); break;
                        case PacketLogin7: Login(message, w); break;
                        case PacketSqlBatch: Batch(message, w); break;
                        case PacketRpc: Rpc(message, w); break;
                        case PacketTransaction: TransactionRequest(message, w); break;
                        case PacketAttention: w.Done(TdsWriter.DoneToken, TdsWriter.DoneAttention, 0); break;
                        default:
                            w.Error(4002, "Unsupported TDS message " + type, 16);
                            w.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0);
                            break;
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
                client.Close();
            }
        }

        #region Packets

        private byte[] ReadMessage(out byte type, out bool reset)
        {
            type = 0;
            reset = false;
            MemoryStream data = new MemoryStream();
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadFull(header, 8))
                {
                    return null;
                }
                type = header[0];
                reset |= (header[1] & 0x08) != 0;
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadFull(body, body.Length))
                {
                    return null;
                }
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return data.ToArray();
                }
            }
        }

        private bool ReadFull(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void Send(byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = PacketReply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[4] = 0;
                // The SPID is always 51, whereas SQL Server gives each connection its own.
                packet[5] = 51;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            }
            while (offset < data.Length);
            stream.Flush();
        }

        #endregion

        #region Pre-login and login

        /// <summary>Answers with VERSION, ENCRYPTION = not supported (no TLS at all), INSTOPT, THREADID, MARS.</summary>
        private void PreLogin(TdsWriter w)
        {
            byte[][] options =
            {
                new byte[] { 11, 0, 0, 2, 0, 0 },
                new byte[] { 2 },
                new byte[] { 0 },
                new byte[0],
                new byte[] { 0 },
            };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte((byte)i);
                w.UShortBE(offset);
                w.UShortBE(options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] o in options)
            {
                w.Bytes(o);
            }
        }

        /// <summary>
        /// The user name and password in LOGIN7 are never read, so every login succeeds, unlike SQL
        /// Server, which checks them and fails a bad login with error 18456.
        /// </summary>
        private void Login(byte[] m, TdsWriter w)
        {
            string name = LoginString(m, 68);
            string attach = LoginString(m, 82);
            if (name.Length == 0 && attach.Length > 0)
            {
                name = Path.GetFileNameWithoutExtension(attach);
            }
            if (name.Length > 0)
            {
                database = name;
            }
            // A named AttachDbFilename that does not exist is passed over silently, and a database
            // name is taken without checking that it exists; SQL Server fails the login in both
            // cases.
            if (File.Exists(attach))
            {
                attached = attach;
            }
            w.EnvChange(1, database, "master");
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            // The packet size is fixed at 4096 whatever the client asks for in LOGIN7, unlike SQL
            // Server, which grants the requested size within its limits.
            w.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
            w.LoginAck();
            w.Done(TdsWriter.DoneToken, 0, 0);
        }

        private static string LoginString(byte[] m, int at)
        {
            int offset = BitConverter.ToUInt16(m, at);
            int length = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, offset, length * 2);
        }

        #endregion

        #region Requests

        private static int SkipAllHeaders(byte[] m)
        {
            return (int)BitConverter.ToUInt32(m, 0);
        }

        private void Batch(byte[] m, TdsWriter w)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            RunBatch(sql, new Dictionary<string, object>(), w, false);
        }

        private void Rpc(byte[] m, TdsWriter w)
        {
            TdsReader r = new TdsReader(m, SkipAllHeaders(m));
            int nameLength = r.UShort();
            string proc = nameLength == 0xFFFF ? "#" + r.UShort() : r.Unicode(nameLength);
            r.UShort();
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF)
            {
                string pname = r.Unicode(r.Byte());
                r.Byte();
                values.Add(new KeyValuePair<string, object>(pname, r.TypedValue()));
            }
            // Only sp_executesql runs; other system procedures, such as sp_prepexec, get error
            // 2812 here, unlike SQL Server, which provides them.
            if ((proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) && values.Count > 0)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < values.Count; i++)
                {
                    parameters[values[i].Key] = values[i].Value;
                }
                RunBatch(Convert.ToString(values[0].Value), parameters, w, true);
            }
            else
            {
                w.Error(2812, "Could not find stored procedure '" + proc + "'.", 16);
                w.Done(TdsWriter.DoneProcToken, TdsWriter.DoneError, 0);
            }
        }

        private void TransactionRequest(byte[] m, TdsWriter w)
        {
            TdsReader r = new TdsReader(m, SkipAllHeaders(m));
            int request = r.UShort();
            try
            {
                switch (request)
                {
                    case 5: BeginTransaction(w); break;
                    case 7: EndTransaction(w, true); break;
                    case 8: EndTransaction(w, false); break;
                }
                w.Done(TdsWriter.DoneToken, 0, 0);
            }
            catch (Exception e)
            {
                w.Error(e);
                w.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0);
            }
        }

        private void BeginTransaction(TdsWriter w)
        {
            Execute("BEGIN");
            inTransaction = true;
            transactionId++;
            w.EnvChangeBytes(8, BitConverter.GetBytes(transactionId), new byte[0]);
        }

        private void EndTransaction(TdsWriter w, bool commit)
        {
            if (inTransaction)
            {
                inTransaction = false;
                Execute(commit ? "COMMIT" : "ROLLBACK");
            }
            w.EnvChangeBytes(commit ? (byte)9 : (byte)10, new byte[0], BitConverter.GetBytes(transactionId));
        }

        #endregion

        #region SQLite

        private SqliteConnection Db
        {
            get
            {
                if (db == null)
                {
                    db = new SqliteConnection("Data Source=" + (attached ?? Path.Combine(folder, database + ".db")));
                    db.Open();
                    using (SqliteCommand cmd = db.CreateCommand())
                    {
                        // A lock is waited on for at most ten seconds, unlike SQL Server, which by
                        // default waits without limit (LOCK_TIMEOUT -1).
                        cmd.CommandText = "PRAGMA busy_timeout = 10000;" + string.Format(SqlServerTranslator.CatalogViews, database.Replace("'", "''"));
                        cmd.ExecuteNonQuery();
                    }
                }
                return db;
            }
        }

        private void Execute(string sql)
        {
            using (SqliteCommand cmd = Db.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
