/*
 * Offers a Close button and an exit command that both come from outside. SetUp stores the
 * commands, and Close forwards to the continue command. Close must not be pressed before SetUp
 * runs, or the forward meets a null command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Support;

public class DeleteAccountSuccessChildViewModel : BaseChildViewModel, IDeleteAccountSuccessChildViewModel
{
    private const string ButtonClose = "Close";

    private IAsyncCommand _continueCommand;


    /// <summary>
    /// Every read builds a new element, and the DataContext is set to the constant name.
    /// </summary>
    public ElementActionViewModel ContinueActionViewModel
    {
        get => new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ContinueAction),
                                        CallToActionStyleType.Primary,
                                        Resources.CommonStrings.Close)
        {
            DataContext = ButtonClose
        };
    }
    public IAsyncCommand ExitCommand { get; private set; }

    public void SetUp(IAsyncCommand continueCommand, IAsyncCommand exitCommand)
        {
            _continueCommand = continueCommand;
            ExitCommand = exitCommand;
        }

        /// <summary>
        /// Ignores the context string and awaits the continue command that SetUp stored.
        /// </summary>
        private async Task ContinueAction(string context)
        {
            await _continueCommand.ExecuteAsync();
        }
    }
