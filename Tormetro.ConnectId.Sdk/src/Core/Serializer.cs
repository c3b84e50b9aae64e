using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core
{
    /// <summary>
    /// JSON text of the models, for logs and messages; default settings, so nulls are written.
    /// </summary>
    internal static class Serializer
    {
        public static string ToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
