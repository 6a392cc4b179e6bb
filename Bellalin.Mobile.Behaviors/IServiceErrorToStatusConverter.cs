/*
 * Contract for turning a service error into a customer ErrorStatus value.
 */
using System;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors
{
    public interface IServiceErrorToStatusConverter
    {
        ErrorStatus Convert(ServiceError error);
    }
}
