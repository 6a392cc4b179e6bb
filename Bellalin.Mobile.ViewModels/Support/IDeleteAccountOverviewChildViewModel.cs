/*
 * Declares a delete-account overview with one action element, a parameterless SetUp, and a plain
 * EventHandler event that carries no typed payload.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Support
{
    public interface IDeleteAccountOverviewChildViewModel
    {
        event EventHandler DeleteAccountTapped;

        ElementActionViewModel DeleteAccount { get; }

        void SetUp();
    }
}
