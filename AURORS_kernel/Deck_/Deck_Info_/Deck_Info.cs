/*
 * A deck's id and display name. Newtonsoft fills these private fields from JSON by name, and the
 * getters only read them.
 */
using System;
using Newtonsoft.Json;

namespace AURORS_kernel.Deck_.Deck_Info_
{
    [JsonObject(MemberSerialization.Fields)]
    public class Deck_Info
    {
        Guid deckId;
        string displayName;

        public Guid getDeckId()
        {
            return deckId;
        }
        public string getDisplayName()
        {
            return displayName;
        }
    }
}
