/*
 * Shows the enlarged card while the pointer is over a card tile and removes it on exit. The tile's
 * name holds the card id, written when the tile was filled from the template.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_
{
    public class BeforeGame_CardTileTemplate_BEHAVIOR : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public void OnPointerEnter(PointerEventData e)
        {
            BeforeGame_Manager.showLargeCard(new Guid(name));
        }
        public void OnPointerExit(PointerEventData e)
        {
            BeforeGame_Manager.destroyLargeCard();
        }
    }
}
