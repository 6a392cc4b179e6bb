/*
 * Sealed exception offering the three usual Exception constructors: no arguments, a message, or a
 * message plus an inner exception, each passed to the base class.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Models.Animation
{
    [ExcludeFromCodeCoverage]
    public sealed class AnimationViewException : Exception
    {
        public AnimationViewException() : base()
        {
        }

        public AnimationViewException(string message) : base(message)
        {
        }

        public AnimationViewException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
