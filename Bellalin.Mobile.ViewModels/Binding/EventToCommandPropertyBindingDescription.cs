/*
 * Input for Binder.BindEventToCommandProperty: event source and name, plus the object and property
 * that supply the command.
 */
using System.Reflection;

namespace Bellalin.Mobile.ViewModels.Binding
{
   public class EventToCommandPropertyBindingDescription
   {
      public object SourceObject { get; set; }

      public string EventName { get; set; }

      public object DestinationObject { get; set; }

      public PropertyInfo CommandPropertyInfo { get; set; }
   }
}
