/*
 * Mirrors the Calsaro submit step for MyMoney with an Elements list, DataSetUpdated and tax relief
 * tap events. Its SetUp, however, takes a continue command that has a string parameter.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentSubmitMyMoneyChildViewModel
    {
        event System.EventHandler<SinglePaymentSubmitEventType> UserEvent;
        event System.EventHandler DataSetUpdated;
        void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand);
        IList<ElementViewModel> Elements { get; }
    }
}
