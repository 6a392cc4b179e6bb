/*
 * Checks how the element adapter turns a list of element view models into RecyclerView rows.
 * ShowElements starts Android, binds the test thread as the UI thread, gives the adapter the
 * elements and attaches it to a RecyclerView with a linear layout manager. The tests then read the
 * rows that were laid out, their view types and their commands.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Hosting;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.Presentation.Elements.Details;
using Google.Android.Material.Button;
using Xunit;
using PresentationResource = Bellalin.Mobile.Presentation.Droid.Resource;

namespace Midlife.Tests.Droid.Presentation
{
    public class ElementListAdapterTests
    {
        /// <summary>A list of elements shown as a screen shows it: the element adapter over a RecyclerView.</summary>
        private static (ElementBasedAdapter adapter, RecyclerView list) ShowElements(params ElementViewModel[] elements)
        {
            DroidTestHost.StartAndroid();
            // the test's thread is the UI thread, so the list lays its rows out at once
            AndroidHost.MainContext.BindToCurrentThread();
            var context = Android.App.Application.Context;
            var adapter = new ElementBasedAdapter(context, new ElementViewHolderFactory());
            // The data is given before the adapter is attached, so the rows exist as soon as the
            // list is set up.
            adapter.UpdateData(elements);
            var list = new RecyclerView(context);
            // Without a layout manager a RecyclerView lays out no children, and ChildCount would
            // stay 0.
            list.SetLayoutManager(new LinearLayoutManager(context));
            list.SetAdapter(adapter);
            return (adapter, list);
        }

        [Fact]
        public void EachElementGetsTheRowOfItsKindShowingItsContent()
        {
            // Records the data context that the command receives, so the click can be checked.
            string executedWith = null;
            var action = new ElementActionViewModel(
                new AsyncCommand<string>(dataContext => { executedWith = dataContext; return Task.CompletedTask; }),
                CallToActionStyleType.Primary, "Start the quiz", dataContext: "quiz");

            var (_, list) = ShowElements(new ElementTextViewModel("Your mid-life check"), action);

            // Two elements give two rows, in the order passed: text first, then the action.
            Assert.Equal(2, list.ChildCount);
            var textRow = Assert.IsType<ElementTextView>(list.GetChildAt(0));
            Assert.Equal("Your mid-life check", textRow.FindViewById<TextView>(PresentationResource.Id.LabelText).Text);

            var actionRow = Assert.IsType<ElementActionView>(list.GetChildAt(1));
            var button = actionRow.FindViewById<MaterialButton>(PresentationResource.Id.ButtonPrimary);
            Assert.Equal("Start the quiz", button.Text);

            // Clicking the primary button runs the action's command with its data context, here
            // quiz.
            button.PerformClick();
            Assert.Equal("quiz", executedWith);
        }

        [Fact]
        public void ADetailsActionGetsTheDetailsRowAndNotThePlainActionRowOfItsBaseKind()
        {
            var detailsAction = new ElementDetailsActionViewModel(
                new AsyncCommand<string>(_ => Task.CompletedTask), "Details");

            var (adapter, list) = ShowElements(detailsAction);

            // The details action gets its own view type, not the action type of the kind it builds
            // on.
            Assert.Equal((int)ElementViewType.DetailsAction, adapter.GetItemViewType(0));
            Assert.IsType<ElementDetailsActionView>(list.GetChildAt(0));
        }

        [Fact]
        public void AnUnsupportedElementIsRefusedAndTheListShownBeforeIsKept()
        {
            var (adapter, _) = ShowElements(new ElementTextViewModel("Kept"));

            // The new list holds a card image header, which the adapter does not support, so
            // UpdateData throws ArgumentException.
            Assert.Throws<ArgumentException>(() => adapter.UpdateData(new List<ElementViewModel>
            {
                new ElementTextViewModel("New"),
                new ElementCardImageHeaderViewModel("https://127.0.0.1/header.png", "https://127.0.0.1/logo.png")
            }));

            // One item is left, the earlier Kept row; the New row that came before the unsupported
            // one was not applied either.
            Assert.Equal(1, adapter.ItemCount);
        }
    }
}
