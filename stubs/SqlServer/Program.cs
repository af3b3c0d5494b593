// Stand-in for Microsoft SQL Server, speaking TDS over SQLite.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    /// <summary>
    /// Listens on 127.0.0.1:port and serves each client on its own thread; each database is the
    /// SQLite file "name.db" in the data folder. Usage: SqlServer.exe port dataFolder.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServer.exe <port> <data folder>");
                return 2;
            }
            int port = int.Parse(args[0]);
            string folder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer listening on 127.0.0.1:" + port + ", data in " + folder);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => new TdsSession(client, folder).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
