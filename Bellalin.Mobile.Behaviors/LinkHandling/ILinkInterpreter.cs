/*
 * Tests whether a Uri can be handled, then interprets it asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.LinkHandling
{
    public interface ILinkInterpreter
    {
        bool CanInterpret(Uri uri);

        Task Interpret(Uri uri);
    }
}
