/*
 * Service error carrying an OutOfHoursInfo value, set once in the constructor and reported under
 * the tag "OutOfHoursErrorTag".
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class OutOfHoursError : ServiceError
    {
        public override string ErrorTag => "OutOfHoursErrorTag";
        public OutOfHoursInfo OutOfHoursInfo { get; }

        public OutOfHoursError(OutOfHoursInfo outOfHoursInfo)
        {
            OutOfHoursInfo = outOfHoursInfo;
        }
    }
}
