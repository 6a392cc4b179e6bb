using System;

namespace Bellalin.Mobile.Components.Data
{
    /// <summary>
    /// Keeps small values by key on the device (shared preferences on Android).
    /// Put methods return whether the value was written; Get methods return the default when the key is missing.
    /// </summary>
    public interface IKeyValueStore
    {
        bool PutString(string key, string value);

        bool PutBool(string key, bool value);

        bool PutFloat(string key, float value);

        bool PutInt(string key, int value);

        bool PutDateTime(string key, DateTime value);

        bool PutStringArray(string key, string[] value);

        string GetString(string key, string defaultValue = null);

        bool GetBool(string key, bool defaultValue = default);

        float GetFloat(string key, float defaultValue = default);

        int GetInt(string key, int defaultValue = default);

        DateTime GetDateTime(string key, DateTime defaultValue = default);

        string[] GetStringArray(string key, string[] defaultValue = null);

        bool Remove(string key);

        bool RemoveAll();

        bool ContainsKey(string key);
    }
}
