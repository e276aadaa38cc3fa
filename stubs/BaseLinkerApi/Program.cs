// Stand-in for the BaseLinker web API: serves it on 127.0.0.1 until Enter or the process ends.
using System;
using System.IO;
using System.Threading;

namespace BaseLinkerApi
{
    public static class Program
    {
        /// <summary>BaseLinkerApi.exe PORT TOKEN [seed.json]</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: BaseLinkerApi.exe PORT TOKEN [seed.json]");
                return 2;
            }
            var seed = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            using (var server = new BaseLinkerApiServer(port, args[1], seed))
            {
                server.Start();
                Console.WriteLine($"BaseLinker stand-in: Base URL {server.BaseUrl}, token {args[1]}");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
