// Stand-in for the game's matchmaking server, which is not rebuilt here: it pairs the players who ask for an opponent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using AURORS_kernel;

namespace MatchmakingServer
{
    public class Matchmaking
    {
        static List<Matchmaking> waitingPlayers = new List<Matchmaking>();
        WebSocket webSocket;
        Guid userId;

        public Matchmaking(WebSocket webSocket)
        {
            this.webSocket = webSocket;
        }
        public async void receive()
        {
            byte[] buffer = new byte[4096];
            try
            {
                while (true)
                {
                    MemoryStream message = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await webSocket.ReceiveAsync(buffer, CancellationToken.None);
                        message.Write(buffer, 0, result.Count);
                    }
                    while (!result.EndOfMessage);

                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                        return;
                    }
                    onMessage(Encoding.UTF8.GetString(message.ToArray()));
                }
            }
            catch (WebSocketException)
            {
            }
            finally
            {
                lock (waitingPlayers)
                {
                    waitingPlayers.Remove(this);
                }
            }
        }
        void onMessage(string value)
        {
            MATCHMAKING matchmaking = JSON.deserialize<MATCHMAKING>(value);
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
        void sendOpponentFound(Guid enemyId, bool firstGameToClient)
        {
            MATCHMAKING matchmaking = new MATCHMAKING();
            matchmaking.userId = userId;
            matchmaking.operationType = MATCHMAKING_OPERATION_TYPE.OPPONENTFOUND;
            matchmaking.enemyId = enemyId;
            matchmaking.firstGameToClient = firstGameToClient;

            webSocket.SendAsync(Encoding.UTF8.GetBytes(JSON.serialize(matchmaking)), WebSocketMessageType.Text, true, CancellationToken.None);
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
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address.Replace("ws://", "http://") + "/");
            listener.Start();
            accept(listener);
            Console.WriteLine("Matchmaking server at " + address);
        }
        static async void accept(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                new Matchmaking((await context.AcceptWebSocketAsync(null)).WebSocket).receive();
            }
        }
    }
}
