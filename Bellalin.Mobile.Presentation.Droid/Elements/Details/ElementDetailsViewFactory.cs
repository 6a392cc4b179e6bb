/*
 * Registers Android view builders for each details-screen element view model type in the inherited
 * CreationFunctions table, which maps a view model type to a function producing a view from the
 * view model, its position context and a margin flag. The constructor saves the inherited builder
 * for ElementActionViewModel before overwriting that entry. CreateAction and CreateDetailAction
 * then delegate to it for the cases they do not handle themselves. Most builders follow one
 * pattern: create the view, call SetUp with the cast view model, then apply margins when asked. A
 * view model's own ElementMargins take precedence over margins derived from its position context.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Bellalin.Mobile.Components;
using Bellalin.Mobile.Components.Droid;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Models;
using MvvmCross.Commands;

#pragma warning disable IDE1006

namespace Bellalin.Mobile.Presentation.Droid.Elements.Details
{
    public class ElementDetailsViewFactory : ElementViewFactory
    {
        /// <summary>
        /// The inherited builder for plain action view models, captured before this class replaces
        /// that entry.
        /// </summary>
        private readonly Func<ElementViewModelWithPositionContext, Context, bool, View> _baseCreateActionMethod;

        /// <summary>
        /// Detail styles rendered by ElementDetailsActionView. Every other detail style goes to the
        /// inherited action builder.
        /// </summary>
        private readonly IList<DetailsActionStyleType> _customDetailsActionStyles = new List<DetailsActionStyleType>
        {
            DetailsActionStyleType.Call,
            DetailsActionStyleType.Details,
            DetailsActionStyleType.FactSheets,
            DetailsActionStyleType.PDF
        };

        public ElementDetailsViewFactory(bool requiresMarginSupport = true)
            : base(requiresMarginSupport)
        {
            // This read must come before the ElementActionViewModel entry is replaced below. Read
            // afterwards, it would return CreateAction itself, and CreateAction would then call
            // itself without end.
            _baseCreateActionMethod = CreationFunctions[typeof(ElementActionViewModel)];
            // Each assignment adds a builder for that type or replaces the one the base registered
            // for it.
            CreationFunctions[typeof(ElementActionChipViewModel)] = CreateChip;
            CreationFunctions[typeof(ElementActionViewModel)] = CreateAction;
            CreationFunctions[typeof(ElementContextualNotificationViewModel)] = CreateContextualStatus;
            CreationFunctions[typeof(ElementBeneficiaryViewModel)] = CreateBeneficiary;
            CreationFunctions[typeof(ElementDetailsActionViewModel)] = CreateDetailAction;
            CreationFunctions[typeof(ElementDividerViewModel)] = CreateDivider;
            CreationFunctions[typeof(ElementExpandableViewModel)] = CreateExpandable;
            CreationFunctions[typeof(ElementColoredEdgeContainerViewModel)] = CreateColoredEdgeContainer;
            CreationFunctions[typeof(ElementLinksViewModel)] = CreateLinks;
            CreationFunctions[typeof(ElementPercentageInputViewModel)] = CreatePercentageInput;
            CreationFunctions[typeof(ElementRoundActionViewModel)] = CreateRoundAction;
            CreationFunctions[typeof(ElementTabsViewModel)] = CreateTabs;
            CreationFunctions[typeof(ElementTitleValueViewModel)] = CreateTitleValue;
            CreationFunctions[typeof(ElementTitleValueCardViewModel)] = CreateTitleValueCard;
            CreationFunctions[typeof(ElementEditableBeneficiaryViewModel)] = CreateElementBeneficiaryView;
            CreationFunctions[typeof(ElementLinksWithLeadingImageViewModel)] = CreateLinksWithLeadingImage;
            CreationFunctions[typeof(ElementTextWithLeadingImageViewModel)] = CreateTextWithLeadingImage;
        }

        /// <summary>
        /// Custom-style actions are built by the inherited builder and then get the standard
        /// external spacing as padding. All other styles are returned exactly as the inherited
        /// builder made them.
        /// </summary>
        private View CreateAction(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var action = (ElementActionViewModel)vmContext.CurrentViewModel;
            View actionView;

            if (action.StyleType == CallToActionStyleType.Custom)
            {
                // The direct cast throws if the inherited builder returns anything other than an
                // ElementActionView for a Custom action.
                var elementActionView = (ElementActionView)_baseCreateActionMethod.Invoke(vmContext, context, setMargins);
                elementActionView.SetPadding(Resource.Dimension.StandardExternalSpacing);

                actionView = elementActionView;
            }
            else
            {
                actionView = _baseCreateActionMethod.Invoke(vmContext, context, setMargins);
            }

            return actionView;
        }

        private View CreateBeneficiary(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var beneficiaryView = new ElementBeneficiaryView(context);
            var viewModel = (ElementBeneficiaryViewModel)vmContext.CurrentViewModel;

            beneficiaryView.SetUp(viewModel);

            if (setMargins)
            {
                // A margin set on the view model wins. Only when it is null are margins taken from
                // the position context. When setMargins is false, no margins are applied at all.
                beneficiaryView.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return beneficiaryView;
        }

        private View CreateElementBeneficiaryView(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var view = new ElementEditableBeneficiaryView(context);
            var viewModel = (ElementEditableBeneficiaryViewModel)vmContext.CurrentViewModel;

            view.SetUp(viewModel);

            if (setMargins)
            {
                view.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return view;
        }

        /// <summary>
        /// Details actions whose style is in _customDetailsActionStyles get the dedicated view. Any
        /// other style is passed to the inherited action builder with the same context and flag, so
        /// it is drawn as a plain action.
        /// </summary>
        private View CreateDetailAction(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var action = (ElementDetailsActionViewModel)vmContext.CurrentViewModel;
            View actionView;

            if (_customDetailsActionStyles.Contains(action.DetailStyleType))
            {
                var elementDetailsActionView = new ElementDetailsActionView(context);
                // SetUp must come before SetMargins, because SetMargins edits the child view that
                // SetUp inflates.
                elementDetailsActionView.SetUp(action);

                if (setMargins)
                {
                    elementDetailsActionView.SetMargins(action.ElementMargins ?? vmContext.GetMargins());
                }

                actionView = elementDetailsActionView;
            }
            else
            {
                // setMargins is forwarded unchanged, so margin handling for these styles is left
                // to the inherited builder.
                actionView = _baseCreateActionMethod.Invoke(vmContext, context, setMargins);
            }

            return actionView;
        }

        private View CreateDivider(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var dividerView = new ElementDividerView(context);
            var dividerViewModel = (ElementDividerViewModel)vmContext.CurrentViewModel;

            // The line gets the light divider color while the view's background is made
            // transparent below, so only the line itself shows.
            var lineColor = new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.DividerLight));

            if (setMargins)
            {
                dividerView.SetMargins(dividerViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            dividerView.SetBackgroundColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, global::Android.Resource.Color.Transparent)));
            dividerView.SetDividerColor(lineColor);

            return dividerView;
        }

        private View CreateExpandable(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var expandableView = new ElementExpandableView(context);
            var expandableViewModel = (ElementExpandableViewModel)vmContext.CurrentViewModel;
            // Unlike most builders here, this one always calls SetMargins. The conditional is
            // tested before the ?? fallback, so when setMargins is false a default-constructed
            // ElementMargins is used even if the view model has its own margins. When setMargins
            // is true, the view model's margins win and the position context fills in only when
            // they are null.
            var margins = setMargins ? expandableViewModel.ElementMargins ?? vmContext.GetMargins() : new ElementMargins();

            expandableView.SetUp(expandableViewModel);
            expandableView.SetMargins(margins);

            return expandableView;
        }

        private View CreateColoredEdgeContainer(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var coloredView = new ElementColoredEdgeContainerView(context);
            var coloredViewModel = (ElementColoredEdgeContainerViewModel)vmContext.CurrentViewModel;
            // This follows the same rule as CreateExpandable: SetMargins is always called, with
            // default-constructed margins when setMargins is false.
            var margins = setMargins ? coloredViewModel.ElementMargins ?? vmContext.GetMargins() : new ElementMargins();

            coloredView.SetUp(coloredViewModel);
            coloredView.SetMargins(margins);

            return coloredView;
        }

        private View CreateLinks(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var linksViewModel = (ElementLinksViewModel)vmContext.CurrentViewModel;
            var view = new ElementLinksView(context);
            view.SetUp(linksViewModel);

            if (setMargins)
            {
                view.SetMargins(linksViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return view;
        }

        private View CreateRoundAction(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var roundActionView = new ElementRoundActionView(context);
            var roundActionViewModel = (ElementRoundActionViewModel)vmContext.CurrentViewModel;
            roundActionView.SetUp(roundActionViewModel);

            if (setMargins)
            {
                roundActionView.SetMargins(roundActionViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return roundActionView;
        }

        private View CreateTabs(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var tabsView = new ElementTabsView(context);
            var tabsViewModel = (ElementTabsViewModel)vmContext.CurrentViewModel;
            tabsView.SetUp(tabsViewModel);

            if (setMargins)
            {
                tabsView.SetMargins(tabsViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return tabsView;
        }

        private View CreateTitleValue(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var elementTitleValueView = new ElementTitleValueView(context);
            var elementTitleValueViewModel = (ElementTitleValueViewModel)vmContext.CurrentViewModel;
            elementTitleValueView.SetUp(elementTitleValueViewModel);

            if (setMargins)
            {
                elementTitleValueView.SetMargins(elementTitleValueViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return elementTitleValueView;
        }
        
        private View CreateTitleValueCard(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var elementTitleValueCardView = new ElementTitleValueCardView(context);
            var elementTitleValueCardViewModel = (ElementTitleValueCardViewModel)vmContext.CurrentViewModel;
            elementTitleValueCardView.SetUp(elementTitleValueCardViewModel);

            if (setMargins)
            {
                elementTitleValueCardView.SetMargins(elementTitleValueCardViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return elementTitleValueCardView;
        }

        private View CreateContextualStatus(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var contextuaStatusView = new ElementContextualNotificationView(context);
            var contextualNotificationViewModel = (ElementContextualNotificationViewModel)vmContext.CurrentViewModel;
            contextuaStatusView.SetUp(contextualNotificationViewModel);

            if (setMargins)
            {
                contextuaStatusView.SetMargins(contextualNotificationViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return contextuaStatusView;
        }

        private View CreatePercentageInput(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var statisticView = new ElementPercentageInputView(context);
            var statisticViewModel = (ElementPercentageInputViewModel)vmContext.CurrentViewModel;
            statisticView.SetUp(statisticViewModel);

            if (setMargins)
            {
                statisticView.SetMargins(statisticViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return statisticView;
        }

        private View CreateChip(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var actionChipView = new ElementActionChipView(context);
            var actionChipViewModel = (ElementActionChipViewModel)vmContext.CurrentViewModel;
            actionChipView.SetUp(actionChipViewModel);

            if (setMargins)
            {
                actionChipView.SetMargins(actionChipViewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return actionChipView;
        }

        private View CreateLinksWithLeadingImage(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            // Like every builder that constructs its view here, this one creates a new view on
            // each call and keeps no reference to it.
            var view = new ElementLinksWithLeadingImageView(context);
            var viewModel = (ElementLinksWithLeadingImageViewModel)vmContext.CurrentViewModel;
            view.SetUp(viewModel);

            if (setMargins)
            {
                view.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return view;
        }

        private View CreateTextWithLeadingImage(ElementViewModelWithPositionContext vmContext, Context context, bool setMargins)
        {
            var view = new ElementTextWithLeadingImageView(context);
            var viewModel = (ElementTextWithLeadingImageViewModel)vmContext.CurrentViewModel;
            view.SetUp(viewModel);

            if (setMargins)
            {
                view.SetMargins(viewModel.ElementMargins ?? vmContext.GetMargins());
            }

            return view;
        }
    }
}
