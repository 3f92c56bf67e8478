/*
 * A helper's avatar name. MemberSerialization.Fields lets Newtonsoft fill this private field from
 * JSON.
 */
using Newtonsoft.Json;

namespace AURORS_kernel.Deck_.Deck_Helper_
{
    [JsonObject(MemberSerialization.Fields)]
    public class Deck_Helper
    {
        string avatar;

        public string getAvatar()
        {
            return avatar;
        }
    }
}
