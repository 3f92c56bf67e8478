/*
 * Shows and hides three scene objects for the deck-choice stage. It reveals the opponent-choice
 * button once a deck is chosen, swaps that button for the search-opponent object when searching
 * starts, and hides the deck panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AURORS_kernel;

namespace Assets.Scenes.BeforeGame
{
    public class BeforeGame_CanvasElements
    {
        GameObject choiceOpponentButton;
        GameObject searchOpponent;
        GameObject panelChoiceDeck;

        /// <summary>
        /// A key missing from the map leaves its field null, and the method that toggles that
        /// object then has nothing to act on.
        /// </summary>
        public BeforeGame_CanvasElements(Dictionary<string, GameObject> prefabs)
        {
            choiceOpponentButton = prefabs.ContainsKey("choiceOpponentButton") ? prefabs["choiceOpponentButton"] : null;
            searchOpponent = prefabs.ContainsKey("searchOpponent") ? prefabs["searchOpponent"] : null;
            panelChoiceDeck = prefabs.ContainsKey("panelChoiceDeck") ? prefabs["panelChoiceDeck"] : null;
        }

        public void setActiveChoiceOpponentButton()
        {
            choiceOpponentButton.SetActive(true);
        }
        public void openSearchOpponent()
        {
            choiceOpponentButton.SetActive(false);
            searchOpponent.SetActive(true);
        }
        public void closePanelChoiceDeck()
        {
            panelChoiceDeck.SetActive(false);
        }
    }
}
