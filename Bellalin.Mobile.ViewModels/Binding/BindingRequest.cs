/*
 * Carries one binding's inputs to a function builder: the control-side object with an optional
 * member expression, its bind target with an optional expression, the invert flag and the
 * characteristic.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace Bellalin.Mobile.ViewModels.Binding
{
   [ExcludeFromCodeCoverage]
   public class BindingRequest<TUIControl, TBindToType>
   {
      public TUIControl UIControl { get; set; }
		
      public Expression<Func<TUIControl, object>> UIControlExpression { get; set; }

      public TBindToType BindTo { get; set; }

      public Expression<Func<TBindToType, object>> BindToExpression { get; set; }

      public bool Invert { get; set; }

      public BoundCharacteristic BoundCharacteristic { get; set; }
   }
}
