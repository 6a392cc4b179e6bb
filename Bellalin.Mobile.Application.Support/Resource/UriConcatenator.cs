/*
 * Resolves a relative path against a base address, in a form that returns false on failure and a
 * form that throws.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Application.Support.Resource
{
    public static class UriConcatenator
    {
        public static bool TryCreateUri(string baseUri, string relativePath, out Uri uri)
        {
            Throw.IfNullOrEmpty(baseUri, nameof(baseUri));
            Throw.IfNullOrEmpty(relativePath, nameof(relativePath));

            var success = false;
            try
            {
                // A malformed base makes the Uri constructor throw UriFormatException, a
                // FormatException, which is caught so the method returns false. A base ending in
                // 'api/' plus 'items' gives 'api/items'. A base ending in 'api' has that segment
                // replaced.
                success |= Uri.TryCreate(new Uri(baseUri), relativePath, out uri);
            }
            catch (FormatException)
            {
                uri = null;
            }

            return success;
        }

        public static Uri CreateUri(string baseUri, string relativePath)
        {
            Throw.IfNullOrEmpty(baseUri, nameof(baseUri));
            Throw.IfNullOrEmpty(relativePath, nameof(relativePath));

            return new Uri(new Uri(baseUri), relativePath);
        }
    }
}
