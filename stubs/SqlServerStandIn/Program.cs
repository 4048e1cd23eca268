// Stand-in for Microsoft SQL Server (a server that can't be had here). It listens on 127.0.0.1,
// speaks the part of TDS 7.4 that System.Data.SqlClient uses, and runs the statements on SQLite
// files through Mono.Data.Sqlite, one file per database in the data folder. A database that does
// not exist yet is created from the project's schema script.
//
//   mono SqlServerStandIn.exe <port> <data folder> <schema script>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn <port> <data folder> <schema script>");
                return 2;
            }
            Server server = new Server(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread thread = new Thread(() => new TdsSession(client, server).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
