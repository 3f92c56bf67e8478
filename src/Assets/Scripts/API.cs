/*
 * Holds one shared websocket to the matchmaking endpoint. It routes the socket's messages and
 * close events to whichever WebSocketCallBacks was registered last. SetWebSocketCallBack must run
 * before SendWebSocket or CloseWebSocket, since that is where the socket is created and connected.
 */
using System;
using WebSocketSharp;

public enum APIRequesType
{
    GET,
    POST,
    PUT,
    DELETE
};

public class WebSocketCallBacks
{
    public Action<String> onReceivedCallback;
    public Action<bool> onCloseCallback;
}

public static class API
{
    public static string webSocketAddress = "ws://localhost:8080/matchmaking";
    static WebSocket webSocket;
    static WebSocketCallBacks webSocketCallBacks;

    public static void SetWebSocketCallBack(WebSocketCallBacks callBacks)
    {
        webSocketCallBacks = callBacks;
        // An open socket is reused. The handlers read the static callbacks field, so newly set
        // callbacks take effect without subscribing again.
        if (webSocket == null || webSocket.ReadyState != WebSocketState.Open)
        {
            webSocket = new WebSocket(webSocketAddress);
            webSocket.OnMessage += (sender, e) => webSocketCallBacks.onReceivedCallback(e.Data);
            webSocket.OnClose += (sender, e) => webSocketCallBacks.onCloseCallback(e.WasClean);
            webSocket.Connect();
        }
    }
    public static void SendWebSocket(String value)
    {
        webSocket.Send(value);
    }
    public static void CloseWebSocket()
    {
        webSocket.Close();
    }
}
