// Stand-in for the outside web services (see ExternalServicesHost): the program's start. Reads
// the port from App.config (Port) or "--port N", the storage folder from StorageDir or
// "--storage DIR", the data folder from "--data DIR", then serves until stopped.
using System;
using System.Configuration;
using System.Threading;

namespace ExternalServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = int.TryParse(ConfigurationManager.AppSettings["Port"], out var p) ? p : 33190;
            string storage = ConfigurationManager.AppSettings["StorageDir"];
            string data = null;
            for (int i = 0; i < args.Length - 1; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--storage": storage = args[++i]; break;
                    case "--data": data = args[++i]; break;
                }
            }

            using (var host = ExternalServicesHost.Start(port, data, storage))
            {
                Console.WriteLine("External services stand-in listening on {0}/ (data: {1}, storage: {2})",
                    host.BaseUrl, host.Store.DataDir, host.Store.StorageDir);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
