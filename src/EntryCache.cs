/*
 * Hands out one CacheEntry per ProfileKey, creating it on first request inside the lock, so
 * concurrent callers asking for an equal key all receive the same instance.
 */
using System;
using System.Collections.Generic;

internal sealed class EntryCache {
    private object syncRoot = new object();

    /// <summary>
    /// Left null until the first GetOrCreate call creates it inside the lock.
    /// </summary>
    private Dictionary<ProfileKey, CacheEntry> entries;

    public EntryCache() {
    }

    internal CacheEntry GetOrCreate(ProfileKey basicApi) {
        if (basicApi == null) {
            throw new ArgumentNullException();
        }
        lock (syncRoot) {
            if (entries == null) {
                entries = new Dictionary<ProfileKey, CacheEntry>();
            }
            CacheEntry api;
            if (!entries.TryGetValue(basicApi, out api)) {
                api = new CacheEntry(basicApi);
                entries[basicApi] = api;
            }
            return api;
        }
    }
}
