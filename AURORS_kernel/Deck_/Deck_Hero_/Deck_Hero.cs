/*
 * A deck's hero, read-only once loaded. MemberSerialization.Fields makes Newtonsoft fill the
 * private fields by name, and a key missing from the JSON leaves its field at null or zero.
 */
using Newtonsoft.Json;

namespace AURORS_kernel.Deck_.Deck_Hero_
{
    [JsonObject(MemberSerialization.Fields)]
    public class Deck_Hero
    {
        string avatar;
        int health;
        int salary;
        string displayName;
        string description;

        public string getAvatar()
        {
            return avatar;
        }
        public int getHealth()
        {
            return health;
        }
        public int getSalary()
        {
            return salary;
        }
        public string getDisplayName()
        {
            return displayName;
        }
        public string getDescription()
        {
            return description;
        }
    }
}
