// SQL Server stand-in (stubs/SqlServer): a small TDS server for the code's System.Data.SqlClient
// connections. It listens on 127.0.0.1 (TCP port from --port, default 1433), answers the SQL Browser
// on UDP 1434 for any instance name, and runs the T-SQL the code sends on SQLite files (one file per
// database, <name>.db, in the data folder given with --data), translating it to SQLite first.
// It is not SQL Server and not a general T-SQL engine: only the statements this code sends are handled;
// anything else is answered with SQL Server's error for it.
//
// Usage: dotnet stubs/SqlServer/bin/Debug/SqlServer.dll [--port 1433] [--data <folder>] [--browser-port 1434] [--parent-pid <pid>]
//   (settings may also come from SQLSTANDIN_PORT, SQLSTANDIN_DATA). --browser-port 0 disables the browser;
//   --parent-pid makes it exit when that process ends.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static string DataFolder;
        public static int Port = 1433;

        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int browserPort = 1434, parentPid = 0;
            DataFolder = Environment.GetEnvironmentVariable("SQLSTANDIN_DATA");
            string envPort = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT");
            if (!string.IsNullOrEmpty(envPort)) Port = int.Parse(envPort);
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": Port = int.Parse(args[++i]); break;
                    case "--data": DataFolder = args[++i]; break;
                    case "--browser-port": browserPort = int.Parse(args[++i]); break;
                    case "--parent-pid": parentPid = int.Parse(args[++i]); break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            if (string.IsNullOrEmpty(DataFolder)) DataFolder = Path.Combine(Directory.GetCurrentDirectory(), "sqldata");
            DataFolder = Path.GetFullPath(DataFolder);
            Directory.CreateDirectory(DataFolder);
            Databases.EnsureExists("master");

            var listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;

            if (browserPort > 0)
            {
                try
                {
                    var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, browserPort));
                    new Thread(() => Browser(udp)) { IsBackground = true }.Start();
                }
                catch (SocketException ex)
                {
                    Console.Error.WriteLine("SQL Browser not started on UDP " + browserPort + ": " + ex.Message);
                }
            }

            if (parentPid > 0)
                new Thread(() =>
                {
                    // ends with the process that started it (a test run), so none is left behind
                    while (true)
                    {
                        Thread.Sleep(2000);
                        try { if (System.Diagnostics.Process.GetProcessById(parentPid).HasExited) break; }
                        catch (ArgumentException) { break; }
                    }
                    Environment.Exit(0);
                }) { IsBackground = true }.Start();

            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + Port + ", data " + DataFolder);
            Console.Out.Flush();
            int spid = 50;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                int id = Interlocked.Increment(ref spid);
                new Thread(() => new TdsSession(client, id).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>SSRP: CLNT_UCAST_INST (0x04) asks for one instance; the reply names this listener's port.</summary>
        static void Browser(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req;
                try { req = udp.Receive(ref from); } catch (SocketException) { continue; }
                if (req.Length < 1) continue;
                string inst = "MSSQLSERVER";
                if (req[0] == 0x04 && req.Length > 1)
                    inst = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                else if (req[0] != 0x02 && req[0] != 0x03) continue;
                string text = "ServerName;" + Environment.MachineName + ";InstanceName;" + inst.ToUpperInvariant() +
                              ";IsClustered;No;Version;10.50.1600.1;tcp;" + Port + ";;";
                byte[] body = Encoding.ASCII.GetBytes(text);
                byte[] resp = new byte[3 + body.Length];
                resp[0] = 0x05;
                resp[1] = (byte)(body.Length & 0xFF);
                resp[2] = (byte)(body.Length >> 8);
                Buffer.BlockCopy(body, 0, resp, 3, body.Length);
                udp.Send(resp, resp.Length, from);
            }
        }
    }
}
