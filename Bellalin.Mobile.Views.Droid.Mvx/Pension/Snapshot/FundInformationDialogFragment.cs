/*
 * Presents a full-screen dialog listing fund information, with a panel that slides up on start and
 * slides down before closing. OnCreateDialog inflates the layout and builds a transparent,
 * title-less AlertDialog around it. It also wires the close button and the dark backdrop to
 * CloseAction and fills a collection view with the fund elements given at construction. Closing
 * starts the exit animation, and the fragment listens for its end to call Dismiss, so the dialog
 * stays up while the panel slides away. A flag set in Show and cleared in CloseAction makes Show
 * return early while the dialog is presented.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Elements;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;
using SnapshotStrings = Bellalin.Mobile.ViewModels.Resources.Pension.SnapshotStrings;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class FundInformationDialogFragment : DialogFragment, Animation.IAnimationListener
    {
        private View _container;
        private ConstraintLayout _fundInformation;
        private Animation _exitAnimation;
        private bool _isFragmentPresented;
        /// <summary>
        /// Elements shown in the sheet. The parameterless constructor, which Android uses when it
        /// recreates a fragment, starts with an empty list.
        /// </summary>
        private readonly IList<ElementExpandableViewModel> _fundElements;

        public FundInformationDialogFragment() : this(new List<ElementExpandableViewModel>())
        {
        }

        public FundInformationDialogFragment(IList<ElementExpandableViewModel> fundElements)
        {
            _fundElements = fundElements;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            base.OnCreateDialog(savedInstanceState);
            _container = Activity
                .LayoutInflater
                .Inflate(Resource.Layout.fund_information_dialog_fragment, null);

            _container.SetFitsSystemWindows(false);
            var dialog = new AlertDialog
                .Builder(Activity, Resource.Style.FullscreenAlertDialogStyle)
                .SetView(_container)
                .Create();

            // A transparent window background and match-parent size let the inflated layout,
            // including its dark backdrop, cover the whole screen. The status bar colour is copied
            // from the hosting activity.
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.Window.SetStatusBarColor(new Color(Activity.Window.StatusBarColor));
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            var container = _container.FindViewById<View>(Resource.Id.ViewDarkBackground);
            _fundInformation = _container.FindViewById<ConstraintLayout>(Resource.Id.FundInformation);
            var titleLabel = _container.FindViewById<TextView>(Resource.Id.LabelFundBreakdownTitle);
            titleLabel.Text = SnapshotStrings.FundSheetTitle;
            var buttonAction = _container.FindViewById<ElementActionView>(Resource.Id.ButtonClose);
            var viewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(CloseAction),
                CallToActionStyleType.Tertiary,
                ViewModels.Resources.CommonStrings.Close);

            buttonAction.SetUp(viewModel);
            // Tapping the dark backdrop closes the dialog the same way as the close button; null
            // is passed because CloseAction ignores its argument.
            container.Click += (s, e) => CloseAction(null);
            var elementCollectionView = _container.FindViewById<ElementCollectionView>(Resource.Id.ElementHolderFundBreakdown);
            // The fund elements go into a single collection group, and copying them into a new
            // List<ElementViewModel> converts each ElementExpandableViewModel to the base element
            // type.
            var elements = new List<ElementCollectionViewModel>
            {
                new()
                {
                    Elements = new List<ElementViewModel>(_fundElements)
                }
            };

            elementCollectionView.Populate(elements, this.Context, new ElementDetailsViewFactory(true));

            return dialog;
        }

        /// <summary>
        /// OnStart runs each time the fragment starts, so the panel slides in on every start, not
        /// only the first.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            SlideViewsIn();
        }

        /// <summary>
        /// Returns early while the flag says the dialog is presented, so repeated Show calls, such
        /// as quick double taps, do not add a second instance.
        /// </summary>
        public override void Show(FragmentManager manager, string tag)
        {
            if (_isFragmentPresented)
            {
                return;
            }

            _isFragmentPresented = true;
            base.Show(manager, tag);
        }

        /// <summary>
        /// Returns a completed task to fit the async command's signature. The actual dismissal
        /// happens later, in OnAnimationEnd, after the slide-out finishes.
        /// </summary>
        private Task CloseAction(string arg)
        {
            _isFragmentPresented = false;
            SlideViewsOut();
            return Task.CompletedTask;
        }

        private void SlideViewsIn()
        {
            // Clearing the current animation first detaches any earlier one before the new one is
            // attached.
            _fundInformation.Animation = null;
            var animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_up_from_bottom);
            _fundInformation.Animation = animation;
            animation?.Start();
        }

        private void SlideViewsOut()
        {
            _fundInformation.Animation = null;
            // The exit animation is kept in a field and has this fragment as its listener, so
            // OnAnimationEnd dismisses the dialog once the slide-down finishes.
            _exitAnimation = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_down_off_bottom);
            _fundInformation.Animation = _exitAnimation;
            _fundInformation.RequestLayout();
            _exitAnimation.SetAnimationListener(this);
            _exitAnimation?.Start();
        }
        /// <summary>
        /// Dismiss runs when an animation that has this fragment as its listener ends, which in
        /// this code is only the exit animation.
        /// </summary>
        public void OnAnimationEnd(Animation animation) => Dismiss();
        public void OnAnimationRepeat(Animation animation) { }
        public void OnAnimationStart(Animation animation) { }
    }
}
