/*
 * Declares a disposable binding that starts on Bind and can end itself when tied to a given
 * object.
 */
using System;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public interface IBinding : IDisposable
    {
        void Bind();

        void UnbindIfRelatedTo(object boundObject);
    }
}
