/*
 * Message data for playing a deck card onto a field location type and slot index.
 */
using System;
using UnityEngine;
using AURORS_kernel;

namespace Assets.Scenes.Game.GameManager_.GameManager_messages_
{
    struct GameManager_message_playCard_struct
    {
        public Guid deckCardId;
        public ENTITY_ON_FIELD_LOCATION_TYPE location;
        public int locationIndex;
    }
}
