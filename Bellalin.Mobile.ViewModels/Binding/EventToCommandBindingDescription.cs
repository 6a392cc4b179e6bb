/*
 * Input for Binder.BindEventToCommand; when both AsyncCommand and Command are set, only
 * AsyncCommand is used.
 */
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Binding
{
   public class EventToCommandBindingDescription
   {
      public object SourceObject { get; set; }

      public string EventName { get; set; }

      public IAsyncCommand AsyncCommand { get; set; }

      public ICommand Command { get; set; }
   }
}
