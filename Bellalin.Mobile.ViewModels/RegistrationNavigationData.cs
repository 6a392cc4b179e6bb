/*
 * Holds a first name, last name, date of birth and postcode as settable properties, excluded from
 * code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels;

[ExcludeFromCodeCoverage]
public sealed class RegistrationNavigationData
{
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public DateTime DateOfBirth { get; set; }

    public string Postcode { get; set; }
}
