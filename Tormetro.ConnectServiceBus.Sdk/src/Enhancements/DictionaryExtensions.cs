/*
 * Copies every entry from a second dictionary into the first, in the second dictionary's
 * enumeration order.
 */
using System.Collections.Generic;

namespace Tormetro.ConnectServiceBus.Sdk.Enhancements
{
    public static class DictionaryExtensions
    {
        public static void Add<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> otherDictionary)
        {
            foreach (var kvp in otherDictionary)
            {
                // Dictionary.Add throws ArgumentException on a key that is already present, and
                // entries copied before that point stay in place.
                dictionary.Add(kvp.Key, kvp.Value);
            }
        }
    }
}
