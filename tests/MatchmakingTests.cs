/*
 * Runs the matchmaking server stub in-process and checks the scene's web socket flow. A second
 * WebSocketSharp client plays the opponent. The order in which the two clients send INSERT decides
 * which one receives firstGameToClient true.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using WebSocketSharp;
using AURORS_kernel;
using Xunit;

public class MatchmakingTests
{
    const string address = "ws://localhost:28080/matchmaking";

    /// <summary>
    /// Starts the server once for the whole class, on its own port.
    /// </summary>
    static MatchmakingTests()
    {
        MatchmakingServer.Program.start(address);
    }

    GameObject canvas;
    Guid opponentId = Guid.NewGuid();
    string opponentReceived;

    public MatchmakingTests()
    {
        API.webSocketAddress = address;
        // Cleared so that each wait sees only this test's scene load.
        SceneManager.loadedScene = null;
        canvas = Program.createScene("../../../../example/userInfo.json");
        // Selecting the first deck shows choiceOpponentButton, which the tests then click.
        Program.sendEvent(canvas, "click 00000000-0000-0000-0000-0000000000d1");
    }

    void opponentSearches()
    {
        WebSocket opponent = new WebSocket(address);
        opponent.OnMessage += (sender, e) => opponentReceived = e.Data;
        opponent.Connect();

        MATCHMAKING matchmaking = new MATCHMAKING();
        matchmaking.userId = opponentId;
        matchmaking.operationType = MATCHMAKING_OPERATION_TYPE.INSERT;
        opponent.Send(JSON.serialize(matchmaking));
    }

    [Fact]
    public void searchingSendsTheUserAndOpensTheSearchPanel()
    {
        // The opponent waits first. When the scene's client arrives, the server answers the
        // opponent with enemyId set to the scene user's guid.
        opponentSearches();
        Program.sendEvent(canvas, "click choiceOpponentButton");

        Assert.Null(Program.find(canvas.transform, "panelChoiceDeck"));
        Assert.Null(Program.find(canvas.transform, "choiceOpponentButton"));
        Assert.NotNull(Program.find(canvas.transform, "cancelButton"));
        Assert.True(SpinWait.SpinUntil(() => opponentReceived != null, 10000));
        Assert.Equal(ClientMetadata.userInfo.guid, JSON.deserialize<MATCHMAKING>(opponentReceived).enemyId);
    }

    [Fact]
    public void foundOpponentIsStoredAndTheGameSceneLoaded()
    {
        // Here the scene's client waits first, so it is told the opponent's id along with
        // firstGameToClient true.
        Program.sendEvent(canvas, "click choiceOpponentButton");
        opponentSearches();

        Assert.True(SpinWait.SpinUntil(() => SceneManager.loadedScene == "Scenes/Game/Game", 10000));
        Assert.Equal(opponentId, ClientMetadata.enemyId);
        Assert.True(ClientMetadata.firstGameToClient);
    }

    [Fact]
    public void cancelClosesTheWebSocketAndLoadsTheMainMenu()
    {
        Program.sendEvent(canvas, "click choiceOpponentButton");
        Program.sendEvent(canvas, "click cancelButton");

        Assert.True(SpinWait.SpinUntil(() => SceneManager.loadedScene == "Scenes/MainMenu/MainMenu", 10000));
    }
}
