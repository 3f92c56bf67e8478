/*
 * Closes the matchmaking socket on click, and the socket's close handler then loads the main menu.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_;

namespace Assets.Scenes.BeforeGame.BeforeGame_Manager_
{
    public class BeforeGame_CancelButton_BEHAVIOR : MonoBehaviour, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData e)
        {
            BeforeGame_Manager.closeWebSocket();
        }
    }
}
