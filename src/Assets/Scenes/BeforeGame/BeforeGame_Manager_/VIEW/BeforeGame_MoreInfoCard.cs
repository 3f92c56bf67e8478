/*
 * Shows one card large while it is hovered. createMoreInfoCard copies the largeCard template and
 * fills its title, description and sprite from the card found through ClientMetadata. It then
 * parents the copy under panelChoiceDeck, which makes it visible. Each creation first destroys the
 * previous copy, so only one is kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AURORS_kernel.Deck_.Deck_Card_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_.VIEW
{
    public class BeforeGame_MoreInfoCard
    {
        GameObject largeCard;
        GameObject panelChoiceDeck;
        GameObject moreInfoCard;

        /// <summary>
        /// A missing key leaves its field null, and that fails only when a card is created.
        /// </summary>
        public BeforeGame_MoreInfoCard(Dictionary<string, GameObject> prefabs)
        {
            largeCard = prefabs.ContainsKey("largeCard") ? prefabs["largeCard"] : null;
            panelChoiceDeck = prefabs.ContainsKey("panelChoiceDeck") ? prefabs["panelChoiceDeck"] : null;
        }
        public void createMoreInfoCard(Guid deckId, Guid cardId)
        {
            destroyMoreInfoCard();

            // An unknown deck gives null from getDeckByDeckId, and an unknown card makes the
            // dictionary throw, so both ids must come from a loaded deck.
            Deck_Card card = ClientMetadata.getDeckByDeckId(deckId).cards[cardId];

            moreInfoCard = MonoBehaviour.Instantiate(largeCard);
            moreInfoCard.transform.Find("Title").gameObject.GetComponent<Text>().text = card.getDisplayName();
            moreInfoCard.transform.Find("Description").gameObject.GetComponent<Text>().text = card.getDescription();

            string path = "Images/CardAvatars/" + card.getAvatarName();
            moreInfoCard.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);

            moreInfoCard.transform.SetParent(panelChoiceDeck.transform);
        }
        public void destroyMoreInfoCard()
        {
            if (moreInfoCard == null)
            {
                return;
            }

            UnityEngine.Object.Destroy(moreInfoCard);
        }
    }
}
