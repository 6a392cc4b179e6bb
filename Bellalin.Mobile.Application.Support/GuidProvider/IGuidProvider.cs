/*
 * Injectable source of new Guid values, one per CreateGuid call.
 */
using System;

namespace Bellalin.Mobile.Application.Support.GuidProvider
{
    public interface IGuidProvider
    {
        Guid CreateGuid();
    }
}
