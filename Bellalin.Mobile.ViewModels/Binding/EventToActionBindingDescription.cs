/*
 * Input for Binder.BindEventToAction: the object raising the event, the event name and the action.
 */
using System;

namespace Bellalin.Mobile.ViewModels.Binding
{
   public class EventToActionBindingDescription
   {
      public object SourceObject { get; set; }

      public string EventName { get; set; }

      public Action Action { get; set; }
   }
}
