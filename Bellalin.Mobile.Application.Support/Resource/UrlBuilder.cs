/*
 * A fluent builder that stores one path and resolves it against a base address on Build. The path
 * stays on the instance across builds until WithPath replaces it.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Application.Support.Resource
{
    public class UrlBuilder : IUriBuilder
    {
        private string _path;

        public IUriBuilder WithPath(string path)
        {
            Throw.IfNullOrEmpty(path, nameof(path));

            _path = path;
            return this;
        }

        public Uri Build(string baseUri)
        {
            Throw.IfNullOrEmpty(baseUri, nameof(baseUri));

            // Without a path, the base address is returned as given.
            return _path.IsNotNullOrEmpty() ? new Uri(new Uri(baseUri), _path) : new Uri(baseUri);
        }
    }
}
