/*
 * Wraps Newtonsoft's JsonConvert with its default settings. The user info file and the matchmaking
 * messages both go through it.
 */
using Newtonsoft.Json;

namespace AURORS_kernel
{
    public static class JSON
    {
        public static string serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
        public static T deserialize<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
