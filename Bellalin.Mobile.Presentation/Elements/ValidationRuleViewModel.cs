/*
 * Pairs a message with a string predicate and tracks the latest result as Status, which changes
 * only through UpdateStatus.
 */
using System;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Presentation.Elements
{
  public class ValidationRuleViewModel
  {
    public string Message { get; }
    public Func<string, bool> Validator { get; }
    public bool OnlyShowWhenInvalid { get; }
    private ValidationStatus _status;

    public EventHandler<ValidationStatus> StatusChanged;

    public ValidationStatus Status
    {
      get => _status;
      // StatusChanged runs before the field is stored, so a handler reading Status still sees the
      // old value and should use the event argument.
      private set
      {
        StatusChanged?.Invoke(this, value);
        _status = value;
      }
    }

    public ValidationRuleViewModel(string message,
      Func<string, bool> validator, bool onlyShowWhenInvalid = false)
    {
      Message = message;
      Validator = validator;
      OnlyShowWhenInvalid = onlyShowWhenInvalid;
    }

    /// <summary>
    /// Example: with a three-character minimum, "ab" gives Invalid and "abc" gives Valid; the event
    /// fires on each call even when the result repeats.
    /// </summary>
    public void UpdateStatus(string input)
    {
      // Input for which IsNullOrEmpty holds becomes Unknown without calling Validator.
      Status = input.IsNullOrEmpty()? (Status = ValidationStatus.Unknown) : Validator(input) ? ValidationStatus.Valid: ValidationStatus.Invalid;
    }


  }
}
