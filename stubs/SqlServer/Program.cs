// Stand-in for Microsoft SQL Server, which cannot run on these machines. It speaks TDS 7.4 to
// System.Data.SqlClient on 127.0.0.1, accepts one SQL login (a sysadmin), keeps each database in a
// SQLite file of the data folder (master always exists), and runs T-SQL batches and stored
// procedures: control flow is interpreted, each query runs on SQLite after rewriting.
//   SqlServer [--port 1433] [--data DIR] --login NAME --password PW
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 1433;
            string data = "data", login = null, password = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--login": login = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                }
            }
            if (login == null || password == null)
            {
                Console.Error.WriteLine("usage: SqlServer [--port 1433] [--data DIR] --login NAME --password PW");
                return 2;
            }

            Server server = new Server(data, login, password, port);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + " (data: " + server.DataDir + ")");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread t = new Thread(() =>
                {
                    using (client)
                        new TdsConnection(client.GetStream(), server).Run();
                });
                t.IsBackground = true;
                t.Start();
            }
        }
    }
}
