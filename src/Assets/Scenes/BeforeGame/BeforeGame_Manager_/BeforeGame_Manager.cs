/*
 * Static entry point that the scene's pointer behaviours call. createObj must run first: it builds
 * the view helpers, renders the user's decks and registers the socket callbacks, which also
 * connects the socket if it is not open. Selecting a deck stores its id in ClientMetadata through
 * the decks view. The card preview and the matchmaking request both read that stored id.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using AURORS_kernel.Deck_;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_.VIEW;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_
{
    public static class BeforeGame_Manager
    {
        static BeforeGame_ViewDistributor VIEW;
        static BeforeGame_Manager_WebSocket webSocketMananager;

        /* -------------------------------------------------------- *
         *      Важные методы для передачи в вспомогательные        *
         * -------------------------------------------------------- */

        public static void createObj(Dictionary<string, Dictionary<string, GameObject>> prefabReporitory)
        {
            VIEW = new BeforeGame_ViewDistributor(prefabReporitory);
            webSocketMananager = new BeforeGame_Manager_WebSocket();

            // Every deck in the user's info gets a tile as soon as the scene starts.
            VIEW.decks.render(ClientMetadata.userInfo.decks.value);
            webSocketMananager.setCallBack();
        }
        public static void selectDeck(Guid deckId)
        {
            Deck deck = ClientMetadata.getDeckByDeckId(deckId);

            VIEW.deckInfo.render(deck);
            // Besides moving the highlight, this writes beforeGame_selectedDeckId, which
            // searchOpponent and showLargeCard read later.
            VIEW.decks.setActiveDeck(deckId);
            VIEW.canvasElements.setActiveChoiceOpponentButton();
        }
        public static void searchOpponent()
        {
            // The request is sent before the panels swap, so the search view appears only after
            // the send call returns.
            webSocketMananager.searchOpponent();

            VIEW.canvasElements.closePanelChoiceDeck();
            VIEW.canvasElements.openSearchOpponent();
        }
        public static void closeWebSocket()
        {
            webSocketMananager.closeWebSocket();
        }
        public static void showLargeCard(Guid cardId)
        {
            Guid deckId = ClientMetadata.beforeGame_selectedDeckId;
            VIEW.moreInfoCard.createMoreInfoCard(deckId, cardId);
        }
        public static void destroyLargeCard()
        {
            VIEW.moreInfoCard.destroyMoreInfoCard();
        }
    }
}
