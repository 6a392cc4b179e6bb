/*
 * Offers one primary button that raises DeleteAccountTapped when pressed. SetUp does nothing, so
 * the view model is usable right after construction.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Support;

public class DeleteAccountOverviewChildViewModel : BaseChildViewModel, IDeleteAccountOverviewChildViewModel
{
    private const string ButtonDeleteOnlineAccount = nameof(ButtonDeleteOnlineAccount);

    public event EventHandler DeleteAccountTapped;

    /// <summary>
    /// Every read builds a new element and command. The command ignores its string argument. The
    /// button's constant name is passed as the last constructor argument.
    /// </summary>
    public ElementActionViewModel DeleteAccount
    {
        get => new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ProceedToDeleteAction),
                                        CallToActionStyleType.Primary,
                                        Resources.Support.DeleteAccountStrings.ButtonDeleteOnlineAccount, null, Presentation.Elements.ElementTextStyle.R5,
                                        null, ButtonDeleteOnlineAccount);
    }

    public void SetUp()
    {
    }

    private Task ProceedToDeleteAction(string context)
    {
        DeleteAccountTapped?.Invoke(this, new EventArgs());
        return Task.CompletedTask;
    }
}
