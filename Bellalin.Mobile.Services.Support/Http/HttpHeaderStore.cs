/*
 * Keeps a set of HTTP headers keyed by name, each with a list of values. Adding a name that is
 * already present replaces its values rather than merging them, and reads return a copy of the
 * entries.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Services.Support.Http
{
    public class HttpHeaderStore : IHttpHeaderStore
    {
        private readonly IDictionary<string, IEnumerable<string>> _headers = new Dictionary<string, IEnumerable<string>>();

        public void AddHeader(KeyValuePair<string, IEnumerable<string>> header)
        {
            // Removing before adding makes a repeated key overwrite the old values; Dictionary.Add
            // alone would throw on the duplicate.
            if (_headers.ContainsKey(header.Key))
            {
                _headers.Remove(header.Key);
            }

            _headers.Add(header.Key, header.Value);
        }

        public void AddHeaders(IList<KeyValuePair<string, IEnumerable<string>>> headers)
        {
            foreach (var header in headers)
            {
                AddHeader(header);
            }
        }

        public IList<KeyValuePair<string, IEnumerable<string>>> GetHeaders() =>
            new List<KeyValuePair<string, IEnumerable<string>>>(_headers);

        public void RemoveAllHeaders() => _headers.Clear();

        public void RemoveHeader(string key) => _headers.Remove(key);
    }
}
