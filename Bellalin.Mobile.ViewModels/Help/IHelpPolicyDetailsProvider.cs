/*
 * Supplies help policy content: a title and a subtitle, a description with a command label and an
 * asynchronous command delegate, and a default phone number with default business hours.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Customer.Models;

namespace Bellalin.Mobile.ViewModels.Help
{
    public interface IHelpPolicyDetailsProvider
    {
        string Title { get; }
        string Description { get; }
        string DescriptionCommandText { get; }
        Func<Task> DescriptionCommand { get; }
        string SubTitle { get; }
        string DefaultNumber { get; }
        IList<BusinessHours> DefaultOpenHours { get; }
    }
}
