// Stand-in for the game's matchmaking server, which is not rebuilt here: it pairs the players who ask for an opponent.
using System;
using System.Collections.Generic;
using System.Threading;
using WebSocketSharp;
using WebSocketSharp.Server;
using AURORS_kernel;

namespace MatchmakingServer
{
    public class Matchmaking : WebSocketBehavior
    {
        static List<Matchmaking> waitingPlayers = new List<Matchmaking>();
        Guid userId;

        protected override void OnMessage(MessageEventArgs e)
        {
            MATCHMAKING matchmaking = JSON.deserialize<MATCHMAKING>(e.Data);
            if (matchmaking.operationType != MATCHMAKING_OPERATION_TYPE.INSERT)
            {
                return;
            }

            userId = matchmaking.userId;
            Matchmaking opponent;
            lock (waitingPlayers)
            {
                if (waitingPlayers.Count == 0)
                {
                    waitingPlayers.Add(this);
                    return;
                }
                opponent = waitingPlayers[0];
                waitingPlayers.RemoveAt(0);
            }
            opponent.sendOpponentFound(userId, true);
            sendOpponentFound(opponent.userId, false);
        }
        protected override void OnClose(CloseEventArgs e)
        {
            lock (waitingPlayers)
            {
                waitingPlayers.Remove(this);
            }
        }
        void sendOpponentFound(Guid enemyId, bool firstGameToClient)
        {
            MATCHMAKING matchmaking = new MATCHMAKING();
            matchmaking.userId = userId;
            matchmaking.operationType = MATCHMAKING_OPERATION_TYPE.OPPONENTFOUND;
            matchmaking.enemyId = enemyId;
            matchmaking.firstGameToClient = firstGameToClient;

            Send(JSON.serialize(matchmaking));
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            start(args.Length > 0 ? args[0] : "ws://localhost:8080/matchmaking");
            Thread.Sleep(Timeout.Infinite);
        }
        public static void start(string address)
        {
            Uri uri = new Uri(address);
            WebSocketServer server = new WebSocketServer(uri.GetLeftPart(UriPartial.Authority));
            server.AddWebSocketService<Matchmaking>(uri.AbsolutePath);
            server.Start();
            Console.WriteLine("Matchmaking server at " + address);
        }
    }
}
