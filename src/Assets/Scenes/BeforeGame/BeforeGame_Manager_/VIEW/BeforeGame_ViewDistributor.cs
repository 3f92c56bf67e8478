/*
 * Splits the scene's two-level object map among the four view helpers. Each helper receives the
 * inner map stored under its own key, or null when that key is absent. BeforeGame_Manager reaches
 * every view through these public fields.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_.VIEW
{
    public class BeforeGame_ViewDistributor
    {
        public BeforeGame_Decks decks;
        public BeforeGame_DeckInfo deckInfo;
        public BeforeGame_MoreInfoCard moreInfoCard;
        public BeforeGame_CanvasElements canvasElements;

        public BeforeGame_ViewDistributor(Dictionary<string, Dictionary<string, GameObject>> prefabReporitory)
        {
            Dictionary<string, GameObject> decksPrefabs = prefabReporitory.ContainsKey("decks") ? prefabReporitory["decks"] : null;
            // BeforeGame_Decks returns early on a null map. BeforeGame_DeckInfo and
            // BeforeGame_CanvasElements call ContainsKey on theirs directly.
            decks = new BeforeGame_Decks(decksPrefabs);

            Dictionary<string, GameObject> deckInfoPrefabs = prefabReporitory.ContainsKey("deckInfo") ? prefabReporitory["deckInfo"] : null;
            deckInfo = new BeforeGame_DeckInfo(deckInfoPrefabs);

            Dictionary<string, GameObject> moreInfoCardPrefabs = prefabReporitory.ContainsKey("moreInfoCard") ? prefabReporitory["moreInfoCard"] : null;
            moreInfoCard = new BeforeGame_MoreInfoCard(moreInfoCardPrefabs);

            Dictionary<string, GameObject> canvasElementsPrefabs = prefabReporitory.ContainsKey("canvasElements") ? prefabReporitory["canvasElements"] : null;
            canvasElements = new BeforeGame_CanvasElements(canvasElementsPrefabs);
        }
    }
}
