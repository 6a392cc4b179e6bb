/*
 * Fluent contract: WithPath returns a builder for chaining, and Build yields a Uri.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Resource
{
    public interface IUriBuilder
    {
        IUriBuilder WithPath(string path);
        Uri Build(string baseUri);
    }
}
