/*
 * Session-level key/value store: data is added singly or in bulk, removed by key, and read back as
 * a dictionary.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Analytics.Session
{
    public interface ISessionDataStore
    {
        void AddData(string key, object data);
        void AddData(IDictionary<string, object> sessionData);
        void RemoveData(string key);
        IDictionary<string, object> Get();
    }
}
