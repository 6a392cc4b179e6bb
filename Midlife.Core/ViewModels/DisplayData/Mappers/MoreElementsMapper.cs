/*
 * Builds the element list for the More screen. It holds a terms-of-use item, a rate-the-app item,
 * and a share-the-app item that is added only when the device can send email. Dividers separate
 * these, and the app version text comes last. The arrangement depends on device idiom. On tablets,
 * dividers sit only between entries. On other idioms, dividers also appear above the first item
 * and after every selectable item. The terms item is always flagged IsFirstItem, and whichever
 * selectable item ends up last gets IsLastItem.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Components.Email;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class MoreElementsMapper : IMoreElementsMapper
    {
        private readonly IMoreCommandCreator _moreCommandCreator;
        private readonly IEmailComposer _emailComposer;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAppInfo _appInfo;

        public MoreElementsMapper(IMoreCommandCreator moreCommandCreator,
                                       IEmailComposer emailComposer,
                                       IDeviceInfo deviceInfo,
                                       IAppInfo appInfo)
        {
            _moreCommandCreator = moreCommandCreator;
            _emailComposer = emailComposer;
            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
        }

        public IList<ElementViewModel> GetElements()
        {
            // The terms item is first in both layouts, so IsFirstItem is set when it is created.
            var firstSelectableListItem = new ElementSelectableListItemViewModel(MoreStrings.TermsOfUse,
                                                                                 iconName: null, tappedCommand: _moreCommandCreator.CreateTermsAndConditionsCommand())
            {
                IsFirstItem = true
            };

            // IsLastItem on this item is set further down, and only when no share item follows it.
            var secondSelectableListItem = new ElementSelectableListItemViewModel(MoreStrings.RateTheApp,
                                                                                 iconName: null, tappedCommand: _moreCommandCreator.CreateRateTheAppCommand());
            // The app version is inserted into the localized Version format string.
            var appVersion = new ElementTextViewModel(string.Format(MoreStrings.Version, _appInfo.AppVersion));

            IList<ElementViewModel> elements;

            // Tablet order: terms, divider, rate, then optionally a divider and share, then a
            // divider and the version text.
            if (_deviceInfo.DeviceIdiom == DeviceIdiom.Tablet)
            {

                elements = new List<ElementViewModel>()
                            {
                                firstSelectableListItem,
                                new ElementDividerViewModel(),
                                secondSelectableListItem
                            };

                // When email is available, the share item becomes the last selectable item and is
                // preceded by its own divider.
                if (_emailComposer.CanSendEmail)
                {
                    elements.Add(new ElementDividerViewModel());
                    elements.Add(new ElementSelectableListItemViewModel(MoreStrings.ShareApp,
                                                                        iconName: null, tappedCommand: _moreCommandCreator.CreateShareTheAppCommand())
                    { IsLastItem = true });
                }
                else
                {
                    // Without a share item, the rate item closes the selectable group.
                    secondSelectableListItem.IsLastItem = true;
                }
                // This divider separates the version text from the selectable items in either
                // branch.
                elements.Add(new ElementDividerViewModel());
                elements.Add(appVersion);
            }
            else
            {
                // Non-tablet order opens with a divider above the first item and puts a divider
                // after each selectable item.
                elements = new List<ElementViewModel>()
                            {
                                new ElementDividerViewModel(),
                                firstSelectableListItem,
                                new ElementDividerViewModel(),
                                secondSelectableListItem,
                                new ElementDividerViewModel()
                            };

                // The share item gets a trailing divider, which keeps the pattern of a divider
                // after every selectable item.
                if (_emailComposer.CanSendEmail)
                {
                    elements.Add(new ElementSelectableListItemViewModel(MoreStrings.ShareApp,
                                                                        iconName: null, tappedCommand: _moreCommandCreator.CreateShareTheAppCommand())
                    { IsLastItem = true });

                    elements.Add(new ElementDividerViewModel());
                }
                else
                {
                    // Same rule as the tablet branch: without email, the rate item is last.
                    secondSelectableListItem.IsLastItem = true;
                }

                // The version text ends the list in both layouts.
                elements.Add(appVersion);
            }

            return elements;
        }
    }
}
