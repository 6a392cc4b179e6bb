/*
 * Produces a fresh Guid.NewGuid value behind the IGuidProvider interface.
 */
using System;

namespace Bellalin.Mobile.Application.Support.GuidProvider
{
    public class GuidProvider : IGuidProvider
    {
        /// <inheritdoc />
        public Guid CreateGuid() => Guid.NewGuid();
    }
}
