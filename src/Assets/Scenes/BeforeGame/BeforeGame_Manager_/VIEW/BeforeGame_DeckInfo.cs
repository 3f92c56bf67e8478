/*
 * Shows the chosen deck's hero, three helpers and card list. render first destroys the tiles from
 * the previous render. It then hides both panels for a null deck, or shows them and fills in the
 * hero and helper details plus one cloned tile per card under cardsContent. The tile list persists
 * between calls so the next render can destroy exactly the tiles it made. Each tile's name carries
 * its card id for the hover behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using AURORS_kernel.Deck_;
using AURORS_kernel.Deck_.Deck_Card_;
using AURORS_kernel.Deck_.Deck_Hero_;
using AURORS_kernel.Deck_.Deck_Helper_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_.VIEW
{
    public class BeforeGame_DeckInfo
    {
        GameObject infoPanel;

        GameObject avatarHero;
        GameObject characteristicsHero;
        GameObject descriptionHero;

        GameObject helperFirst;
        GameObject helperSecond;
        GameObject helperThird;

        GameObject cardsPanel;
        GameObject cardsContent;
        GameObject cardTemplate;
        /// <summary>
        /// Tiles made by the last render. It stays null until a non-null deck is rendered, and
        /// removeAllCardTiles treats null as nothing to remove.
        /// </summary>
        List<GameObject> cardTiles;

        /// <summary>
        /// Each missing key leaves its field null. Only infoPanel and cardsPanel are null-checked
        /// later, in changeVisibilityDeckInfo.
        /// </summary>
        public BeforeGame_DeckInfo(Dictionary<string, GameObject> prefabs)
        {
            infoPanel = prefabs.ContainsKey("infoPanel") ? prefabs["infoPanel"] : null;

            avatarHero = prefabs.ContainsKey("avatarHero") ? prefabs["avatarHero"] : null;
            characteristicsHero = prefabs.ContainsKey("characteristicsHero") ? prefabs["characteristicsHero"] : null;
            descriptionHero = prefabs.ContainsKey("descriptionHero") ? prefabs["descriptionHero"] : null;

            helperFirst = prefabs.ContainsKey("helperFirst") ? prefabs["helperFirst"] : null;
            helperSecond = prefabs.ContainsKey("helperSecond") ? prefabs["helperSecond"] : null;
            helperThird = prefabs.ContainsKey("helperThird") ? prefabs["helperThird"] : null;

            cardsPanel = prefabs.ContainsKey("cardsPanel") ? prefabs["cardsPanel"] : null;
            cardsContent = prefabs.ContainsKey("cardsContent") ? prefabs["cardsContent"] : null;
            cardTemplate = prefabs.ContainsKey("cardTemplate") ? prefabs["cardTemplate"] : null;
        }
        public void render(Deck deck)
        {
            // Clearing comes before the null check, so a null deck also leaves no stale tiles from
            // an earlier deck.
            removeAllCardTiles();

            if (deck == null)
            {
                changeVisibilityDeckInfo(false);
                return;
            }

            changeVisibilityDeckInfo(true);

            renderHeroHelpersInfo(deck.hero, deck.helpers);
            renderCardTiles(deck.cards, deck.cardCountMapById);
        }

        /* -------------------------------- 
         *       MAIN RENDER METHODS       
         * -------------------------------- */

        private void changeVisibilityDeckInfo(bool value)
        {
            // Each panel is checked on its own, so a missing panel doesn't stop the other from
            // toggling.
            if (cardsPanel != null)
            {
                cardsPanel.SetActive(value);
            }
            if (infoPanel != null)
            {
                infoPanel.SetActive(value);
            }
        }
        private void renderHeroHelpersInfo(Deck_Hero hero, Dictionary<Guid, Deck_Helper> helpers)
        {
            //Hero info
            string heroPathAvatar = "Images/CardAvatars/" + hero.getAvatar();
            avatarHero.GetComponent<Image>().sprite = Resources.Load<Sprite>(heroPathAvatar);
            // For example, health 30 and salary 5 give "Здоровье 30 Мифрил 5".
            string heroCharacteristics = "Здоровье " + hero.getHealth() + " Мифрил " + hero.getSalary();
            characteristicsHero.GetComponent<Text>().text = heroCharacteristics;
            string heroDescription = hero.getDisplayName() + "\n" + hero.getDescription();
            descriptionHero.GetComponent<Text>().text = heroDescription;

            //Helper info
            List<Guid> helpersKeys = helpers.Keys.ToList();

            // Helpers are taken by position in the dictionary's key order. At least three are
            // required, since fewer throws ArgumentOutOfRangeException, and any beyond the third
            // are not shown.
            string helperFirstPathAvatar = "Images/CardAvatars/" + helpers[helpersKeys[0]].getAvatar();
            helperFirst.GetComponent<Image>().sprite = Resources.Load<Sprite>(helperFirstPathAvatar);
            string helperSecondPathAvatar = "Images/CardAvatars/" + helpers[helpersKeys[1]].getAvatar();
            helperSecond.GetComponent<Image>().sprite = Resources.Load<Sprite>(helperSecondPathAvatar);
            string helperThirdPathAvatar = "Images/CardAvatars/" + helpers[helpersKeys[2]].getAvatar();
            helperThird.GetComponent<Image>().sprite = Resources.Load<Sprite>(helperThirdPathAvatar);
        }
        private void renderCardTiles(Dictionary<Guid, Deck_Card> cards, Dictionary<Guid, int> cardCountMapById)
        {
            // A fresh list each render; the previous one was emptied by removeAllCardTiles.
            cardTiles = new List<GameObject>();
            foreach (Guid id in cards.Keys)
            {
                Deck_Card card = cards[id];
                // A card without an entry in the count map shows a quantity of 0.
                int currentQuantity = cardCountMapById.ContainsKey(id) ? cardCountMapById[id] : 0;

                GameObject tile = getFilledCardTemplate(card, currentQuantity);
                tile.gameObject.transform.SetParent(cardsContent.transform);

                cardTiles.Add(tile);
            }
        }

        /* --------------------------------- 
         *        DESTROY METHODS  
         * --------------------------------- */

        private void removeAllCardTiles()
        {
            if (cardTiles == null)
            {
                return;
            }

            foreach (GameObject cardTile in cardTiles)
            {
                // Unity's Destroy takes effect at the end of the frame, so old tiles stay under
                // cardsContent briefly beside the new ones.
                UnityEngine.Object.Destroy(cardTile);
            }
            cardTiles.Clear();
        }

        /* ----------------------------------
         *      TEMPLATE FILLING METHODS        
         * ---------------------------------- */

        private GameObject getFilledCardTemplate(Deck_Card deckCard, int quantity)
        {
            GameObject tile = MonoBehaviour.Instantiate(cardTemplate);
            // The Guid string is parsed back by BeforeGame_CardTileTemplate_BEHAVIOR on hover to
            // show this card enlarged.
            tile.name = deckCard.getId().ToString();

            // The template needs children named "Title" and "Quantity" that carry Text components,
            // plus an Image on its root.
            tile.transform.Find("Title").gameObject.GetComponent<Text>().text = deckCard.getDisplayName();
            tile.transform.Find("Quantity").gameObject.GetComponent<Text>().text = quantity.ToString();

            // Resources.Load returns null when no sprite exists at this path, which leaves the
            // Image with no sprite.
            string path = "Images/CardAvatars/" + deckCard.getAvatarName();
            tile.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);

            return tile;
        }
    }
}
