/*
 * Builds the bindable pieces of a deceased-customer support panel: SetUp fills an icon, a subtitle
 * with clickable links, support hours and a call button, and the properties stay null until it
 * runs. Every link and button command first raises OnUserEvent with its own event type. The phone
 * actions then dial the help number through the confirmation dialer, and the web link opens the
 * contact-us page inside the app. Both of those URLs are built from the base URLs passed to SetUp.
 */
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Services.Customer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.ViewModels.Support;

public class DeceasedCustomerChildViewModel : BaseChildViewModel, IDeceasedCustomerChildViewModel
{
    private const string ImagePathContactUsIcon = "assets/icons/v1/product/badge/png/phone-badge.png";

    private readonly Navigation.IWebNavigator _webNavigator;
    private readonly ConfirmationDialer.IConfirmationDialer _confirmationDialer;
    private readonly IDeviceInfo _deviceInfo;
    private ImageData _image;
    private ElementLinksViewModel _subtitleViewModel;
    private ElementOpenHoursViewModel _supportTimes;
    private ElementActionViewModel _callUsCta;

    public DeceasedCustomerChildViewModel(Navigation.IWebNavigator webNavigator, ConfirmationDialer.IConfirmationDialer confirmationDialer,
                                          IDeviceInfo deviceInfo)
    {
        _webNavigator = webNavigator;
        _confirmationDialer = confirmationDialer;
        _deviceInfo = deviceInfo;
    }

    public ImageData Image
    {
        get => _image;
        private set => SetPropertyIfChanged(ref _image, value);
    }

    public ElementLinksViewModel SubtitleViewModel
    {
        get => _subtitleViewModel;
        private set => SetPropertyIfChanged(ref _subtitleViewModel, value);
    }

    public ElementOpenHoursViewModel SupportTimes
    {
        get => _supportTimes;
        private set => SetPropertyIfChanged(ref _supportTimes, value);
    }

    public ElementActionViewModel CallUsCta
    {
        get => _callUsCta;
        private set => SetPropertyIfChanged(ref _callUsCta, value);
    }

    public event EventHandler<DeceasedCustomerEventType> OnUserEvent;

    public void SetUp(string baseUrl, string contentBaseUrl)
    {
        Image = new ImageData(Presentation.Elements.ImageSource.FileSystem, UriConcatenator.CreateUri(contentBaseUrl, ImagePathContactUsIcon).AbsoluteUri);
        var subtitle = string.Format(Resources.Support.DeceasedCustomerStrings.SubtitleFormat, Products.Cards.PhoneNumberStrings.DeceasedCustomerHelpNumber);
        var commands = new List<KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>>();
        // Hidden only when both conditions hold. A Windows phone is not a Tablet, so the link
        // shows. An Android tablet is not Windows, so the link shows. Only a Windows tablet hides
        // it.
        var isSubtitlePhoneLinkVisible = _deviceInfo.DeviceIdiom != DeviceIdiom.Tablet || _deviceInfo.Platform != Platform.Windows;
        if (isSubtitlePhoneLinkVisible)
        {
            // Keyed by the help number text and wired to the same dial action as the call button,
            // but it reports SubtitlePhoneLinkClicked.
            commands.Add(new KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>(Products.Cards.PhoneNumberStrings.DeceasedCustomerHelpNumber, new NonMvvmCrossAsyncCommand(
                                                     () => SubtitlePhoneLinkAction(DeceasedCustomerEventType.SubtitlePhoneLinkClicked))));
        }

        // Always added, after the phone link when that exists, so the list holds one or two
        // entries.
        commands.Add(new KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>(Resources.Support.DeceasedCustomerStrings.SubtitleWebLink,
                                                 new NonMvvmCrossAsyncCommand(() => SubtitleWebLinkAction(baseUrl))));

        SubtitleViewModel = new ElementLinksViewModel(commands, subtitle);

        var supportTimes = CreateDefaultSupportTimes();

        // Turns each BusinessHours into a day/time pair in list order.
        SupportTimes = new ElementOpenHoursViewModel(supportTimes
                                                     .Select(x => new KeyValuePair<string, string>(x.Day, x.Time))
                                                     .ToList());

        // The command ignores its string argument. It dials the same number as the subtitle link
        // but reports CallUsCtaClicked, so listeners can tell the two entry points apart.
        CallUsCta = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(_ => SubtitlePhoneLinkAction(DeceasedCustomerEventType.CallUsCtaClicked)),
                                               CallToActionStyleType.NarrowTertiary,
                                               Resources.CommonStrings.CallUs);
    }

    /// <summary>
    /// The event fires before dialing. The work is synchronous, so an already completed task is
    /// returned.
    /// </summary>
    private Task SubtitlePhoneLinkAction(DeceasedCustomerEventType eventType)
    {
        OnUserEvent?.Invoke(this, eventType);

        _confirmationDialer.Dial(new ConfirmationDialer.ConfirmationDialerCallModel
        {
            PhoneNumber = Products.Cards.PhoneNumberStrings.DeceasedCustomerHelpNumber
        });
        return Task.CompletedTask;
    }

    /// <summary>
    /// Appends the contact-us path to baseUrl and opens the absolute URI with the in-app web
    /// navigator.
    /// </summary>
    private Task SubtitleWebLinkAction(string baseUrl)
    {
        OnUserEvent?.Invoke(this, DeceasedCustomerEventType.SubtitleWebLinkClicked);

        var url = new UrlBuilder().WithPath(Resources.Help.SupportPaths.ContactUsPath)
                         .Build(baseUrl)
                         .AbsoluteUri;

        _webNavigator.OpenUrlInternally(url);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Returns a single weekday entry with its availability text.
    /// </summary>
    private IList<BusinessHours> CreateDefaultSupportTimes()
    {
        return new List<BusinessHours>
        {
            new()
            {
                Day = Resources.Support.DeceasedCustomerStrings.SupportWeekDays,
                Time = Resources.Support.DeceasedCustomerStrings.SupportWeekDaysAvailability
            }
        };
    }
}
