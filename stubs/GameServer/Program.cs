// Stand-in for the game's server: the console program; `GameServer [port]` listens on 127.0.0.1 (default port 7773).
using System;
using System.Threading;

namespace GameServerStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7773;
            GameServer server = new GameServer();
            server.Start(port);
            Console.WriteLine("GameServer listening on http://127.0.0.1:" + server.Port + "/ (Ctrl+C stops it)");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.WaitOne();
            server.Stop();
        }
    }
}
