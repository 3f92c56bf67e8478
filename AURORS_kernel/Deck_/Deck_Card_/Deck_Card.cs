/*
 * One card of a deck, read from JSON. MemberSerialization.Fields makes Newtonsoft fill the private
 * fields by their own names, so renaming a field changes the JSON key it reads. The getters only
 * read these fields.
 */
using System;
using Newtonsoft.Json;

namespace AURORS_kernel.Deck_.Deck_Card_
{
    [JsonObject(MemberSerialization.Fields)]
    public class Deck_Card
    {
        Guid id;
        string displayName;
        string avatarName;
        string description;

        public Guid getId()
        {
            return id;
        }
        public string getDisplayName()
        {
            return displayName;
        }
        public string getAvatarName()
        {
            return avatarName;
        }
        public string getDescription()
        {
            return description;
        }
    }
}
