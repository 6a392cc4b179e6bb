/*
 * Builds the screen for asking the user to allow push notifications, and records what the user
 * chose. CreateElementSections stores the caller's PushOnboardingOperationModel and returns two
 * sections: a title and message, then Allow and Don't Allow buttons. Initialize then writes the
 * authorization callback into that stored model, so it has to run after CreateElementSections. The
 * Allow button notifies INotificationsBehavior and then runs that callback; Don't Allow hands off
 * to the model's own callback. ResponseToNotificationsDialogCommand saves the user's answer to the
 * decisions repository and marks the permission prompt as shown in the activity repository.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Notifications;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Notifications
{
    [ExcludeFromIntegrationCoverage]
    public class PushOnboardingOperation : BaseViewModelOperation, IPushOnboardingOperation
    {
        /// <summary>
        /// Section keys tell the two returned sections apart: 0 holds the text, 1 holds the
        /// buttons.
        /// </summary>
        const int MainSectionKey = 0;
        const int SecondSectionKey = 1;
        /// <summary>
        /// Stays null until CreateElementSections runs; Initialize and both button handlers read or
        /// write this same instance.
        /// </summary>
        PushOnboardingOperationModel _operationModel;

        readonly IBasicRepository<UserDecisions> _userDecisionsRepository;
        readonly IBasicRepository<UserActivity> _userActivityRepository;
        readonly INotificationsBehavior _notificationsBehavior;
        readonly IPushOnboardingResources _pushOnboardingResources;

        /// <summary>
        /// Each read builds a new command around the same handler, so a caller that keeps the
        /// result holds a separate instance from a later read.
        /// </summary>
        public IAsyncCommand<bool> ResponseToNotificationsDialogCommand => new NonMvvmCrossAsyncCommand<bool>(DoResponseToNotificationsDialog);

        public PushOnboardingOperation(IBasicRepository<UserDecisions> userDecisionsRepository,
                                       INotificationsBehavior notificationsBehavior,
                                       IBasicRepository<UserActivity> userActivityRepository,
                                       IPushOnboardingResources pushOnboardingResources)
        {
            _userDecisionsRepository = userDecisionsRepository;
            _userActivityRepository = userActivityRepository;
            _notificationsBehavior = notificationsBehavior;
            _pushOnboardingResources = pushOnboardingResources;
        }

        /// <summary>
        /// Writes into the model stored by CreateElementSections, which means that call must come
        /// first; the Allow button runs the action set here.
        /// </summary>
        public void Initialize(Action requestNotificationAuthorization) => 
            _operationModel.RequestNotificationAuthorization = requestNotificationAuthorization;
 
        /// <summary>
        /// Two read-modify-write steps run in sequence, decisions first. If the first update
        /// throws, the await passes the exception on and the activity flag is not saved.
        /// </summary>
        async Task DoResponseToNotificationsDialog(bool response)
        {
            var model = await _userDecisionsRepository.Get<UserDecisions>();
            model.NotificationsAccepted = response;

            await _userDecisionsRepository.Update(model);

            var userActivity = await _userActivityRepository.Get<UserActivity>();
            userActivity.NotificationsPermissionShown = true;

            await _userActivityRepository.Update(userActivity);
        }

        /// <summary>
        /// Keeps the model for Initialize and the button handlers, then builds a new list on every
        /// call.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(PushOnboardingOperationModel operationModel)
        {
            _operationModel = operationModel;

            // Shared with the title; the message below uses the same values with the second and
            // fourth swapped.
            var bottomMargins = new ElementMargins(
                ElementMargin.Large,
                ElementMargin.Small, 
                ElementMargin.Large,
                ElementMargin.ExtraSmall);

            // Only the keys 0 and 1 identify the sections; the layout comes from the element order
            // inside each collection.
            var newElementSection = new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = MainSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(text: _pushOnboardingResources.NotificationsTitle,
                                    style: ElementTextStyle.Primary16Black1Left,
                                    elementMargins: bottomMargins,
                                    alignment: Alignment.Center),
                                new ElementTextViewModel(text: _pushOnboardingResources.ViewDetailMessage,
                                    style: ElementTextStyle.Primary16Grey4Left,
                                    elementMargins: new ElementMargins(
                                        ElementMargin.Large,
                                        ElementMargin.ExtraSmall,
                                        ElementMargin.Large,
                                        ElementMargin.Small),
                                    alignment: Alignment.Center)
                            }
                        }
                    }
                },

                new ElementSectionViewModel
                {
                    SectionKey = SecondSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Both buttons take a string command argument that their handlers
                            // ignore.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementActionViewModel(
                                    command: new NonMvvmCrossAsyncCommand<string>(AllowNotificationsAction),
                                    styleType: CallToActionStyleType.Primary,
                                    text: _pushOnboardingResources.AllowNotifications,
                                    textStyle: ElementTextStyle.Primary16Grey4Left,
                                    elementMargins: new ElementMargins(
                                        ElementMargin.Large,
                                        ElementMargin.None,
                                        ElementMargin.Large,
                                        ElementMargin.ExtraSmall)
                                ),
                                new ElementActionViewModel(
                                    command: new NonMvvmCrossAsyncCommand<string>(DontAllowNotificationsAction),
                                    styleType: CallToActionStyleType.Divider,
                                    text: _pushOnboardingResources.DontAllowNotifications,
                                    textStyle: ElementTextStyle.Primary16Grey4Left,
                                    elementMargins: new ElementMargins(
                                        ElementMargin.Large,
                                        ElementMargin.None,
                                        ElementMargin.Large,
                                        ElementMargin.Large)
                                )
                            }
                        }
                    }
                }
            };

            return newElementSection;
        }
        
        /// <summary>
        /// The behavior is notified before the caller's authorization request runs. The request is
        /// skipped when no model has been stored.
        /// </summary>
        async Task AllowNotificationsAction(string context)
        {
            await _notificationsBehavior.UserDidAcceptNotifications();
            _operationModel?.RequestNotificationAuthorization();
        }

        /// <summary>
        /// The whole response depends on the caller's callback; this class keeps no state here.
        /// </summary>
        async Task DontAllowNotificationsAction(string context) 
        {
            await _operationModel.DontAllowNotifications();
        }
    }

    /// <summary>
    /// Holds callbacks that the caller provides; this operation fills
    /// RequestNotificationAuthorization itself through Initialize.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PushOnboardingOperationModel
    {
         public Action RequestNotificationAuthorization { get; set; }
         public Func<Task> DontAllowNotifications { get; set; }
    }
}
