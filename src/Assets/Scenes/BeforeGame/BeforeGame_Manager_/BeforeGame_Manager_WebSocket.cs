/*
 * Links this scene to the matchmaking socket through API. The message handler parses each payload
 * as MATCHMAKING and acts only on OPPONENTFOUND: it stores the enemy id and the first-move flag in
 * ClientMetadata, then loads the game scene. The close handler loads the main menu. searchOpponent
 * sends an INSERT request carrying the user id and the selected deck id.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using AURORS_kernel;
using AURORS_kernel.Deck_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_
{
    public class BeforeGame_Manager_WebSocket
    {
        public void setCallBack()
        {
            // Replaces any earlier callbacks; API forwards socket events to whichever set was
            // registered last.
            API.SetWebSocketCallBack(new WebSocketCallBacks
            {
                onReceivedCallback = onReceivedCallback,
                onCloseCallback = openMainMenu
            });
        }
        public void closeWebSocket()
        {
            API.CloseWebSocket();
        }
        public void searchOpponent()
        {
            MATCHMAKING matchmaking = new MATCHMAKING();
            matchmaking.userId = ClientMetadata.userInfo.guid;
            matchmaking.wherefromType = WEB_SOCKET_WHEREFROM_TYPE.CLIENT;
            matchmaking.operationType = MATCHMAKING_OPERATION_TYPE.INSERT;
            // This is whatever setActiveDeck last stored, so the deck chosen on screen is the one
            // queued.
            matchmaking.deckId = ClientMetadata.beforeGame_selectedDeckId;

            API.SendWebSocket(JSON.serialize(matchmaking));
        }
        void onReceivedCallback(String value)
        {
            MATCHMAKING matchmaking = JSON.deserialize<MATCHMAKING>(value);

            switch (matchmaking.operationType)
            {
                case MATCHMAKING_OPERATION_TYPE.OPPONENTFOUND:
                    ClientMetadata.enemyId = matchmaking.enemyId;
                    ClientMetadata.firstGameToClient = matchmaking.firstGameToClient;
                    openGameScene();
                    break;
                // Every other operation type is ignored.
                default:
                    break;
            }
        }
        void openGameScene()
        {
            SceneManager.LoadScene("Scenes/Game/Game");
        }
        /// <summary>
        /// The clean-close flag is not used: any close, including one started by the Cancel button,
        /// returns to the main menu.
        /// </summary>
        void openMainMenu(bool value)
        {
            SceneManager.LoadScene("Scenes/MainMenu/MainMenu");
        }
    }
}
