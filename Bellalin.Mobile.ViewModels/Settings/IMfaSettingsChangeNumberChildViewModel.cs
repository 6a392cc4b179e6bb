/*
 * Declares the change-number part of MFA settings: a description, a contact action, and contact
 * days and hours as element view models.
 */
using System;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.ViewModels.Settings
{
    public interface IMfaSettingsChangeNumberChildViewModel
    {
        ElementTextViewModel DescriptionTextViewModel { get; }
        ElementDetailsActionViewModel ContactActionViewModel { get; }
        ElementTextViewModel ContactDaysTextViewModel { get; }
        ElementTextViewModel ContactHoursTextViewModel { get; }

        /// <summary>
        /// The callback defaults to null, so SetUp() with no argument is a valid call. As an
        /// optional parameter, its default is compiled into each caller.
        /// </summary>
        void SetUp(Action contactActionCallback = null);
    }
}
