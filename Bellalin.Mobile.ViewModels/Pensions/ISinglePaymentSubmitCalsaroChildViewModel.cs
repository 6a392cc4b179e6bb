/*
 * Describes the Calsaro single-payment submit step as one list of elements instead of named
 * properties. DataSetUpdated carries no data and can tell listeners to re-read Elements. SetUp
 * takes a plain continue command and a string need-help command.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// These are the only two tap kinds that OnUserEvent reports.
    /// </summary>
    public enum SinglePaymentSubmitEventType
    {
        TaxReliefTitleTapped,
        TaxReliefInfoLinkTapped
    }
    
    public interface ISinglePaymentSubmitCalsaroChildViewModel
    {
        event EventHandler<SinglePaymentSubmitEventType> OnUserEvent;
        event EventHandler DataSetUpdated;
        void SetUp(IAsyncCommand continueCommand, IAsyncCommand<string> needHelpCommand);
        IList<ElementViewModel> Elements { get; }
    }
}
