// SQL Server stand-in for the CALDERA program, its library and its controls: a small TDS server on
// 127.0.0.1 that hands the T-SQL it receives to SQLite (Microsoft.Data.Sqlite). It stands in for a
// SQL Server with one database; a new database file is filled from the schema script first.
//   dotnet run --project stubs/SqlServer -- --port 11433 --user sa --password caldera --catalog CALDERA
//       --file CALDERA.db --script CALDERA/db/CALDERA.sql
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var opt = new Options();
            for (int i = 0; i < args.Length; i++)
            {
                string v = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--port": opt.Port = int.Parse(v); i++; break;
                    case "--user": opt.User = v; i++; break;
                    case "--password": opt.Password = v; i++; break;
                    case "--catalog": opt.Catalog = v; i++; break;
                    case "--file": opt.File = Path.GetFullPath(v); i++; break;
                    case "--script": opt.Script = v; i++; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            if (!File.Exists(opt.File) && opt.Script != null)
            {
                try
                {
                    using (var engine = new Engine(opt.File, opt.Catalog)) engine.RunScript(File.ReadAllText(opt.Script));
                }
                catch (Exception e)
                {
                    Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                    foreach (string f in new[] { opt.File, opt.File + "-wal", opt.File + "-shm" }) File.Delete(f);
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }
                Console.WriteLine("created " + opt.File + " from " + opt.Script);
            }
            var listener = new TcpListener(IPAddress.Loopback, opt.Port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + opt.Port + " (database " + opt.Catalog + " in " + opt.File + ")");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new TdsSession(client.GetStream(), opt).Run) { IsBackground = true }.Start();
            }
        }
    }
}
