/*
 * Selects a deck on click by parsing the tile's name, which is the deck id written when the tile
 * was built.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_.BEHAVIOR
{
    public class BeforeGame_DeckTile_BEHAVIOR : MonoBehaviour, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData e)
        {
            BeforeGame_Manager.selectDeck(new Guid(name));
        }
    }
}
