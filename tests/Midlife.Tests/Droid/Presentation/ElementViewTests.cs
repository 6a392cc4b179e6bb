/*
 * Builds element views on the test thread after binding the Android main context to it, and checks
 * what SetUp leaves on screen: the card form's pay button, a check box reused for a second model,
 * and an expandable card reused for a card with no elements.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Hosting;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Google.Android.Material.Button;
using Xunit;
using PresentationResource = Bellalin.Mobile.Presentation.Droid.Resource;

namespace Midlife.Tests.Droid.Presentation
{
    /// <summary>Element views set up as the element list sets them up, and set up again when the list reuses them.</summary>
    public class ElementViewTests
    {
        /// <summary>
        /// Starts a fresh Android host and makes the test thread its UI thread, so views can be
        /// built and set up here directly.
        /// </summary>
        private static Context StartAndroid()
        {
            DroidTestHost.StartAndroid();
            AndroidHost.MainContext.BindToCurrentThread();
            return Android.App.Application.Context;
        }

        [Fact]
        public void TheCardFormSetsUpItsPayButtonDisabled()
        {
            var view = new ElementAdyenCardDetailsView(StartAndroid());

            // Past the pay button the form needs the card SDK's Java side (its response serializer),
            // which no stand-in plays, so SetUp stops there; the button is set up before that.
            Record.Exception(() => view.SetUp(new ElementAdyenCardDetailsViewModel(25m, "Pay £25.00", "test_client_key",
                "{\"paymentMethods\":[{\"type\":\"scheme\",\"name\":\"Card\"}]}", false, false, false,
                new AsyncCommand<ElementAdyenCardDetailsResult>(_ => Task.CompletedTask),
                new AsyncCommand<ElementAdyenThreeDs2Result>(_ => Task.CompletedTask))));

            // The button's text comes from the view model's pay label, and the button starts
            // disabled.
            var button = view.FindViewById<MaterialButton>(PresentationResource.Id.ButtonPrimary);
            Assert.Equal("Pay £25.00", button.Text);
            Assert.False(button.Enabled);
        }

        [Fact]
        public void AReusedCheckBoxShowsTheNewStateAndLeavesItAsItWas()
        {
            var view = new ElementCheckBoxView(StartAndroid());
            var first = new ElementCheckBoxViewModel(new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), "Keep me posted"));
            var second = new ElementCheckBoxViewModel(new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), "I agree to the terms"));
            // Only the second model starts checked, so a box still showing the first model's state
            // would fail the first assertion.
            second.SetCheckBoxState(true);

            view.SetUp(first);
            view.SetUp(second);

            var box = view.FindViewById<CheckBox>(PresentationResource.Id.CheckBoxOptIn);
            Assert.True(box.Checked);
            Assert.True(second.CheckBoxState);
            // Binding the second model must not write its checked state back into the first model.
            Assert.False(first.CheckBoxState);

            // PerformClick toggles the box, and the change must reach only the model bound last.
            box.PerformClick();
            Assert.False(second.CheckBoxState);
        }

        [Fact]
        public void AReusedExpandableCardShowsNoneOfThePreviousCardsElements()
        {
            var view = new ElementExpandableView(StartAndroid());
            view.SetUp(new ElementExpandableViewModel("Sleep", "3 steps",
                new List<ElementViewModel> { new ElementTextViewModel("Go to bed at the same time") }, "#FFFFFF"));

            // The second card has no elements, so any child left in the internal list came from
            // the first card.
            view.SetUp(new ElementExpandableViewModel("Movement", "No steps yet", new List<ElementViewModel>(), "#FFFFFF"));

            var list = view.FindViewById<LinearLayout>(PresentationResource.Id.InternalElementCollectionView);
            Assert.Equal(0, list.ChildCount);
        }
    }
}
