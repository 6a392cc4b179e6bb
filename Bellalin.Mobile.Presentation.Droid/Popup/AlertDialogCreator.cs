/*
 * Turns popup view models into AppCompat alert dialogs. CreateAlert shows a plain title and
 * message. CreateElementBasedAlertPopup inflates a layout and fills it with one view per element
 * from the given factory. Both pass the three optional actions to AddButtons before building, and
 * the dialogs are returned unshown, so the caller decides when to show them.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Bellalin.Mobile.Presentation.Droid.Popup
{
    /// <summary>
    /// Builds the alert dialogs the popup presenter shows. Each action given as a text and command
    /// becomes a button that runs the command; an action left null gives no button.
    /// </summary>
    public static class AlertDialogCreator
    {
        public static AlertDialog CreateAlert(Context context, AlertViewModel viewModel)
        {
            var builder = new AlertDialog.Builder(context)
                .SetTitle(viewModel.Title)
                .SetMessage(viewModel.Message);

            AddButtons(builder, viewModel.PositiveAction, viewModel.NegativeAction, viewModel.NeutralAction);

            return builder.Create();
        }

        /// <summary>
        /// Shows the elements one under another, each built by the factory with its neighbours as
        /// position context.
        /// </summary>
        public static AlertDialog CreateElementBasedAlertPopup(Context context, ElementBasedAlertViewModel viewModel,
            IDroidElementViewFactory elementViewFactory)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.element_based_alert_popup, null);
            var containerElements = view.FindViewById<LinearLayout>(Resource.Id.ContainerElements);

            var elements = viewModel.ElementViewModels;
            // A null element list runs no iterations and leaves the container empty. With three
            // elements, index 0 gets no previous and element 1 as next, and index 2 gets element 1
            // as previous and no next. A single element gets neither.
            for (var index = 0; index < (elements?.Count ?? 0); index++)
            {
                var previous = index > 0 ? elements[index - 1] : null;
                var next = index < elements.Count - 1 ? elements[index + 1] : null;
                var positionContext = new ElementViewModelWithPositionContext(elements[index], previous, next);

                containerElements.AddView(elementViewFactory.CreateView(positionContext, context));
            }

            // Unlike CreateAlert, which leaves cancelability at the builder's default, this dialog
            // takes it from the view model.
            var builder = new AlertDialog.Builder(context)
                .SetView(view)
                .SetCancelable(viewModel.IsCancelable);

            AddButtons(builder, viewModel.PositiveAction, viewModel.NegativeAction, viewModel.NeutralAction);

            return builder.Create();
        }

        private static void AddButtons(AlertDialog.Builder builder, Tuple<string, IAsyncCommand> positiveAction,
            Tuple<string, IAsyncCommand> negativeAction, Tuple<string, IAsyncCommand> neutralAction)
        {
            if (positiveAction != null)
            {
                // The lambda keeps the tuple, so the command is read from it only when the button
                // is clicked.
                builder.SetPositiveButton(positiveAction.Item1, (sender, args) => Execute(positiveAction.Item2));
            }

            if (negativeAction != null)
            {
                builder.SetNegativeButton(negativeAction.Item1, (sender, args) => Execute(negativeAction.Item2));
            }

            if (neutralAction != null)
            {
                builder.SetNeutralButton(neutralAction.Item1, (sender, args) => Execute(neutralAction.Item2));
            }
        }

        /// <summary>
        /// The returned task is not awaited, so the click handler returns at once while the command
        /// runs on. A null command makes the button run nothing.
        /// </summary>
        private static void Execute(IAsyncCommand command) => command?.ExecuteAsync().ConfigureAwait(false);
    }
}
