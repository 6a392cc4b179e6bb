/*
 * Checks that the review-beneficiaries child view overwrites the margins on its first child's
 * layout parameters when SetMargins is called.
 */
using Android.Hosting;
using Android.Views;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Views.Droid.Mvx.Pension;
using Xunit;

namespace Midlife.Tests.Droid.Views
{
    public class PensionViewTests
    {
        [Fact]
        public void TheReviewStepTakesTheMarginsItIsGiven()
        {
            DroidTestHost.StartAndroid();
            AndroidHost.MainContext.BindToCurrentThread();
            var view = new ReviewBeneficiariesChildView(Android.App.Application.Context);
            var container = Assert.IsAssignableFrom<ViewGroup.MarginLayoutParams>(view.GetChildAt(0).LayoutParameters);
            // The margins start at non-zero values, so one that SetMargins left untouched would
            // still read 24 instead of 0.
            container.TopMargin = container.MarginStart = 24;

            // no margin resource is defined here, so every margin size comes out as 0 px
            view.SetMargins(new ElementMargins(ElementMargin.None));

            Assert.Equal(0, container.TopMargin);
            Assert.Equal(0, container.MarginStart);
        }
    }
}
