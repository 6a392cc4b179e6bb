/*
 * Signals a binding setup failure, such as finding no binding function builder for either type.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Binding
{
   [ExcludeFromCodeCoverage]
   public sealed class BindingException : Exception
   {
      public BindingException(string message) : base(message)
      {
      }

      public BindingException(string message, Exception inner) : base(message, inner)
      {
      }
   }
}
