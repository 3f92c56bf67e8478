/*
 * Display data for one field minion: avatar name, location and slot, active flag, damage, health
 * and a behaviour script type.
 */
using System;
using AURORS_kernel;

namespace Assets.Scenes.Game.GameManager_.VIEW.field.MinionsOnField
{
    public struct MinionOnFieldStruct
    {
        public string avatarName;
        public ENTITY_ON_FIELD_LOCATION_TYPE location;
        public int locationIndex;
        public Boolean isActive;
        public int damage;
        public int health;
        public Type scriptBEHAVIOR;
    }
}
