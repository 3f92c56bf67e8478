/*
 * Message data for moving a minion: its id, target location type and slot index.
 */
using System;
using UnityEngine;
using AURORS_kernel;

namespace Assets.Scenes.Game.GameManager_.GameManager_messages_
{
    struct GameManager_message_moveMinion_struct
    {
        public Guid minionId;
        public ENTITY_ON_FIELD_LOCATION_TYPE newLocation;
        public int newLocationIndex;
    }
}
