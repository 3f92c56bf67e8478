/*
 * Builds one clickable tile per deck under the decks parent and marks the selected one. render
 * destroys the previous tiles and clones deckTemplate for each deck, naming each tile with its
 * deck id. setActiveDeck compares each tile's name with the chosen id to show only that tile's
 * Border. It then records the id in ClientMetadata for matchmaking and the card preview.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AURORS_kernel.Deck_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_.VIEW
{
    public class BeforeGame_Decks
    {
        GameObject parent;
        GameObject deckTemplate;
        List<GameObject> deckTiles;

        public BeforeGame_Decks(Dictionary<string, GameObject> prefabs)
        {
            // A null map leaves both fields null, but construction still succeeds.
            if (prefabs == null)
            {
                return;
            }
            parent = prefabs.ContainsKey("decksParent") ? prefabs["decksParent"] : null;
            deckTemplate = prefabs.ContainsKey("decksDeckTemplate") ? prefabs["decksDeckTemplate"] : null;
        }
        public void setActiveDeck(Guid deckId)
        {
            // Before the first render there are no tiles, and the method returns without recording
            // the selection.
            if (deckTiles == null)
            {
                return;
            }

            foreach (GameObject tile in deckTiles)
            {
                Guid tileDeckId = new Guid(tile.name);
                // Only the tile whose parsed name equals deckId gets its Border shown; every other
                // tile's Border is hidden.
                bool visibilityFlag = tileDeckId == deckId ? true : false;

                tile.transform.Find("Border").gameObject.SetActive(visibilityFlag);
            }

            ClientMetadata.beforeGame_selectedDeckId = deckId;
        }
        public void render(Dictionary<Guid, Deck> decksByDeckId)
        {
            removeAll();

            deckTiles = new List<GameObject>();
            foreach (Guid deckId in decksByDeckId.Keys)
            {
                Deck deck = decksByDeckId[deckId];
                GameObject deckTile = getFilledDeckTemplate(deck);
                deckTile.gameObject.transform.SetParent(parent.transform);

                deckTiles.Add(deckTile);
            }
        }

        private GameObject getFilledDeckTemplate(Deck deck)
        {
            GameObject tile = MonoBehaviour.Instantiate(deckTemplate);
            // setActiveDeck and BeforeGame_DeckTile_BEHAVIOR both parse this name back into a
            // Guid, so it must stay the deck id.
            tile.name = deck.info.getDeckId().ToString();

            tile.transform.Find("Title").gameObject.GetComponent<Text>().text = deck.info.getDisplayName();

            string heroPathAvatar = "Images/CardAvatars/" + deck.hero.getAvatar();
            tile.transform.Find("Avatar").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(heroPathAvatar);

            return tile;
        }
        private void removeAll()
        {
            if (deckTiles == null)
            {
                return;
            }

            foreach (GameObject deckTile in deckTiles)
            {
                // Unity defers the destruction until the end of the frame.
                MonoBehaviour.Destroy(deckTile);
            }
            deckTiles.Clear();
        }
    }
}
