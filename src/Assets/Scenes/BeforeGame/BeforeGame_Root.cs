/*
 * Scene entry point. In Awake it gathers the scene objects assigned in the Inspector into per-view
 * maps, keyed by the strings each view constructor looks up. It hands the result to
 * BeforeGame_Manager.createObj, which renders the decks and connects the matchmaking socket.
 * panelChoiceDeck is registered under both moreInfoCard and canvasElements. On application quit it
 * closes the socket.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_;

namespace Assets.Scenes.BeforeGame
{
    class BeforeGame_Root : MonoBehaviour
    {
        /// <summary>
        /// An unassigned field is still added to its map as null. The key is then present, so the
        /// views' ContainsKey checks pass and the field stays null.
        /// </summary>
        [SerializeField]
        GameObject decksContent;
        [SerializeField]
        GameObject decksTemplate;
        [SerializeField]
        GameObject infoPanel;
        [SerializeField]
        GameObject avatarHero;
        [SerializeField]
        GameObject characteristicsHero;
        [SerializeField]
        GameObject descriptionHero;
        [SerializeField]
        GameObject helperFirst;
        [SerializeField]
        GameObject helperSecond;
        [SerializeField]
        GameObject helperThird;
        [SerializeField]
        GameObject cardsPanel;
        [SerializeField]
        GameObject cardsContent;
        [SerializeField]
        GameObject cardTemplate;
        [SerializeField]
        GameObject largeCard;
        [SerializeField]
        GameObject panelChoiceDeck;
        [SerializeField]
        GameObject choiceOpponentButton;
        [SerializeField]
        GameObject searchOpponent;

        void Awake()
        {
            // Inner keys must match the view constructors' strings exactly; a misspelt key leaves
            // that view's field null.
            Dictionary<string, Dictionary<string, GameObject>> prefabReporitory = new Dictionary<string, Dictionary<string, GameObject>>();

            Dictionary<string, GameObject> decks = new Dictionary<string, GameObject>();
            decks.Add("decksParent", decksContent);
            decks.Add("decksDeckTemplate", decksTemplate);
            prefabReporitory.Add("decks", decks);

            Dictionary<string, GameObject> deckInfo = new Dictionary<string, GameObject>();
            deckInfo.Add("infoPanel", infoPanel);
            deckInfo.Add("avatarHero", avatarHero);
            deckInfo.Add("characteristicsHero", characteristicsHero);
            deckInfo.Add("descriptionHero", descriptionHero);
            deckInfo.Add("helperFirst", helperFirst);
            deckInfo.Add("helperSecond", helperSecond);
            deckInfo.Add("helperThird", helperThird);
            deckInfo.Add("cardsPanel", cardsPanel);
            deckInfo.Add("cardsContent", cardsContent);
            deckInfo.Add("cardTemplate", cardTemplate);
            prefabReporitory.Add("deckInfo", deckInfo);

            Dictionary<string, GameObject> moreInfoCard = new Dictionary<string, GameObject>();
            moreInfoCard.Add("largeCard", largeCard);
            // The same panel object is also given to canvasElements below.
            moreInfoCard.Add("panelChoiceDeck", panelChoiceDeck);
            prefabReporitory.Add("moreInfoCard", moreInfoCard);

            Dictionary<string, GameObject> canvasElements = new Dictionary<string, GameObject>();
            canvasElements.Add("searchOpponent", searchOpponent);
            canvasElements.Add("choiceOpponentButton", choiceOpponentButton);
            canvasElements.Add("panelChoiceDeck", panelChoiceDeck);
            prefabReporitory.Add("canvasElements", canvasElements);

            // Running this in Awake builds the views before the tile and button behaviours can
            // receive pointer events.
            BeforeGame_Manager.createObj(prefabReporitory);
        }
        void OnApplicationQuit()
        {
            BeforeGame_Manager.closeWebSocket();
        }
    }
}
