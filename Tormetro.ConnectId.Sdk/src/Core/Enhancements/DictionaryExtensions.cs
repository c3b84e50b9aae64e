/*
 * Dictionary lookups that return the stored value when the key is present. Otherwise they return a
 * fallback: either the type's default (null, zero or false) or a value the caller supplies.
 */
namespace Tormetro.ConnectId.Sdk.Core.Enhancements
{
    using System.Collections.Generic;

    public static class DictionaryExtensions
	{
		public static TValue GetValueOrDefault<TKey, TValue>(
			this IDictionary<TKey, TValue> dictionary,
			TKey key)
		{
			return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
		}

		public static TValue GetValueOrDefault<TKey, TValue>(
			this IDictionary<TKey, TValue> dictionary,
			TKey key,
			TValue defaultValue)
		{
			return dictionary.TryGetValue(key, out var value) ? value : defaultValue;
		}
	}
}
