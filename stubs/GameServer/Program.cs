// Stand-in for the game server, so that the library's jobs run on this machine: it is no game
// server, only a plain program that speaks the library's frames on 127.0.0.1 and answers from the
// request and its own state (accounts, users, channels, rooms).
using System;
using System.Linq;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// Arguments: TCP port, WebSocket port, and optionally the channel ids, comma-separated.
        /// Then it reads console commands: forcelogout, forceleave, movechannel ID, mute, quit.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: GameServer TCP_PORT WS_PORT [CHANNEL,CHANNEL...]");
                Environment.Exit(2);
            }
            string[] channels = args.Length > 2 ? args[2].Split(',') : new[] { "ch1", "ch2" };
            var server = new StandInServer(int.Parse(args[0]), int.Parse(args[1]), channels);
            server.Start();
            Console.WriteLine("listening on 127.0.0.1: tcp " + server.TcpPort + ", ws " + server.WsPort + "/jalmetor, channels " + string.Join(",", channels));
            string line;
            while ((line = Console.ReadLine()) != "quit")
            {
                if (line == null)
                {
                    // No console (started in the background): serve until killed.
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
                if (line.Trim().Length > 0)
                {
                    Console.WriteLine(server.Command(line.Trim()));
                }
            }
            server.Stop();
        }
    }
}
