// Stand-in for the game's server: the console program; `GameServer [port] [--client-version V] [--maintenance TEXT]`
// listens on 127.0.0.1 (default port 7773). --client-version sets the version the server accepts and announces (above
// the game's 1.0, the game shows its update notice); --maintenance puts the server in maintenance with that notice.
using System;
using System.Threading;

namespace GameServerStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 && int.TryParse(args[0], out int given) ? given : 7773;
            GameServer server = new GameServer();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--client-version")
                    server.ClientVersion = args[++i];
                else if (args[i] == "--maintenance")
                    server.MaintainNotice = args[++i];
            }
            server.Start(port);
            Console.WriteLine("GameServer listening on http://127.0.0.1:" + server.Port + "/ (Ctrl+C stops it)");
            if (server.MaintainNotice != null)
                Console.WriteLine("GameServer in maintenance: " + server.MaintainNotice);
            Console.WriteLine("GameServer accepts client version " + server.ClientVersion);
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
