using System.Collections.Generic;

namespace Bellalin.Mobile.Services.Support.Http
{
    /// <summary>
    /// Headers are stored as name to value-list pairs, so one name may carry several values.
    /// </summary>
    public interface IHttpHeaderStore
    {
        /// <summary>
        /// set the new headers
        /// </summary>
        /// <param name="headers">the headers</param>
        void AddHeaders(IList<KeyValuePair <string, IEnumerable<string>>> headers);

        /// <summary>
        /// set a new header
        /// </summary>
        /// <param name="header">the header</param>
        void AddHeader(KeyValuePair <string, IEnumerable<string>> header);

        /// <summary>
        /// gets the list of headers
        /// </summary>
        /// <returns>The list of headers </returns>
        IList<KeyValuePair <string, IEnumerable<string>>> GetHeaders();

        /// <summary>
        /// remove the header with the corresponding key
        /// </summary>
        /// <param name="key">the key for the header</param>
        void RemoveHeader(string key);

        /// <summary>
        /// remove all headers
        /// </summary>
        void RemoveAllHeaders();
    }
}
