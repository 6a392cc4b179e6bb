/*
 * Persists simple values in the app's default SharedPreferences. Each write opens an editor,
 * applies one change and commits it synchronously, then returns whether the commit succeeded,
 * while reads go straight to the preferences object. A single lock serialises all calls on one
 * instance, and DateTime values are stored as tick counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Preferences;

namespace Bellalin.Mobile.Components.Data.KeyValue.Droid
{
    public class SharedPreferencesStore : IKeyValueStore
    {
        private readonly ISharedPreferences _sharedPrefs;
        /// <summary>
        /// This lock covers only this instance; other instances or other code writing the same
        /// preferences file aren't covered.
        /// </summary>
        private readonly object _locker = new object();

        public SharedPreferencesStore()
        {
            _sharedPrefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        }

        public bool PutString(string key, string value)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                editor.PutString(key, value);
                // Commit writes to disk before returning and reports false on failure, unlike
                // Apply.
                return editor.Commit();
            }
        }

        public bool PutBool(string key, bool value)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                editor.PutBoolean(key, value);
                return editor.Commit();
            }
        }

        public bool PutFloat(string key, float value)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                editor.PutFloat(key, value);
                return editor.Commit();
            }
        }

        public bool PutInt(string key, int value)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                editor.PutInt(key, value);
                return editor.Commit();
            }
        }

        public bool PutDateTime(string key, DateTime value)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                // Only the ticks are stored, not the Kind, so a UTC value reads back as
                // Unspecified.
                editor.PutLong(key, value.Ticks);
                return editor.Commit();
            }
        }

        public bool PutStringArray(string key, string[] value)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                // The value is stored as a Java string set, so duplicates collapse and element
                // order isn't kept; { "a", "b", "a" } reads back as two entries in any order.
                editor.PutStringSet(key, value);
                return editor.Commit();
            }
        }

        public string GetString(string key, string defaultValue)
        {
            lock (_locker)
            {
                return _sharedPrefs.GetString(key, defaultValue);
            }
        }

        public bool GetBool(string key, bool defaultValue)
        {
            lock (_locker)
            {
                return _sharedPrefs.GetBoolean(key, defaultValue);
            }
        }

        public float GetFloat(string key, float defaultValue)
        {
            lock (_locker)
            {
                return _sharedPrefs.GetFloat(key, defaultValue);
            }
        }

        public int GetInt(string key, int defaultValue)
        {
            lock (_locker)
            {
                return _sharedPrefs.GetInt(key, defaultValue);
            }
        }

        public DateTime GetDateTime(string key, DateTime defaultValue)
        {
            lock (_locker)
            {
                // Zero ticks is read as absent, so a stored DateTime.MinValue also comes back as
                // defaultValue.
                long ticks = _sharedPrefs.GetLong(key, 0L);
                return ticks == 0L ? defaultValue : new DateTime(ticks);
            }
        }

        public string[] GetStringArray(string key, string[] defaultValue)
        {
            lock (_locker)
            {
                // A missing key returns defaultValue, and a null default gives a null array.
                var stringSet = _sharedPrefs.GetStringSet(key, defaultValue);
                return stringSet?.ToArray();
            }
        }

        public bool Remove(string key)
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                editor.Remove(key);
                return editor.Commit();
            }
        }

        public bool RemoveAll()
        {
            lock (_locker)
            {
                ISharedPreferencesEditor editor = _sharedPrefs.Edit();
                // Clear removes every key in the default preferences file, including keys written
                // outside this class.
                editor.Clear();
                return editor.Commit();
            }
        }

        public bool ContainsKey(string key)
        {
            lock (_locker)
            {
                // Returns true whatever type was stored under the key.
                return _sharedPrefs.Contains(key);
            }
        }
    }
}
