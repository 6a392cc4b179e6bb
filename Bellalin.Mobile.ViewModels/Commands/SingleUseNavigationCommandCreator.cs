/*
 * Wraps INavigationCommandCreator so each command it makes runs only once. It takes the same
 * commands from the wrapped creator, switches their execution mode to SingleUse and returns those
 * same instances rather than new wrappers.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.ViewModels.Commands
{
   public class SingleUseNavigationCommandCreator : ISingleUseNavigationCommandCreator
   {
      private readonly INavigationCommandCreator _navigationCommandCreator;

      public SingleUseNavigationCommandCreator(INavigationCommandCreator navigationCommandCreator)
      {
         _navigationCommandCreator = navigationCommandCreator;
      }

      public IAsyncCommand CreateProductNavigationCommand<T>(Product product, string analyticsTag = null) where T : BaseViewModel
      {
         return CreateSingleUseNavigationCommand(_navigationCommandCreator.CreateProductNavigationCommand<T>(product, analyticsTag));
      }

      public IAsyncCommand CreateGroupAccountNavigationCommand<T>(GroupAccount groupAccount, string analyticsTag = null) where T : BaseViewModel
      {
         return CreateSingleUseNavigationCommand(_navigationCommandCreator.CreateGroupAccountNavigationCommand<T>(groupAccount, analyticsTag));
      }

      private IAsyncCommand CreateSingleUseNavigationCommand(IAsyncCommand navigationCommand)
      {
         // Changes the existing command in place; the instance returned is the one the inner
         // creator built.
         navigationCommand.ResetExecution(AsyncCommandExecution.SingleUse);
         return navigationCommand;
      }
   }
}
