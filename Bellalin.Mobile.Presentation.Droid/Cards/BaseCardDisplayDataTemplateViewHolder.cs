/*
 * Binds a card's list of element view models to one fixed card layout. Each optional section is
 * shown only when a matching element is present and is hidden or reset otherwise. The constructor
 * looks up every child view once. BindViewHolder can then run many times on the same holder: it
 * walks the elements section by section and finally passes the whole list to the subclass through
 * BindNonGenericElements. Commands taken from the elements are kept in fields and read later by
 * the click handlers, so each handler runs the command of the card most recently bound.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Bellalin.Mobile.Presentation.Droid.Pill;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public abstract class BaseCardDisplayDataTemplateViewHolder : BaseViewHolder<CardDisplayData>
    {
        /// <summary>
        /// Protected, like the logo, background and branding group fields, so a subclass can change
        /// these views from BindNonGenericElements after the shared binding.
        /// </summary>
        protected readonly RoundedIconView _imageIcon;
        private readonly View _viewClickableArea;
        private readonly TextView _labelCardTitle;
        private readonly StatusPillView _statusPillCard;
        private readonly TextView _labelCardTitleItemOne;
        private readonly TextView _labelCardValueItemOne;
        private readonly TextView _labelCardMessage;
        private readonly TextView _labelCardTitleItemTwo;
        private readonly TextView _labelCardValueItemTwo;
        private readonly TextView _labelCardSubtitle;
        private readonly View _dividerCard;
        private readonly Google.Android.Material.Button.MaterialButton _buttonCallToActionOne;
        private readonly Google.Android.Material.Button.MaterialButton _buttonCallToActionTwo;
        private readonly Google.Android.Material.Button.MaterialButton _buttonCallToActionSingle;
        private readonly View _dividerButtonBar;
        protected readonly Android.Widget.ImageView _imageLogo;
        protected readonly Android.Widget.ImageView _imageBackground;
        protected readonly AndroidX.ConstraintLayout.Widget.Group _groupBrandingHeaderVisibility;
        /// <summary>
        /// Command for a tap anywhere on the card. It is set only when the bound card has one and
        /// is read by ViewClickableArea_Click.
        /// </summary>
        private IAsyncCommand _cardTappedCommand;
        /// <summary>
        /// The three call-to-action commands are replaced only on binds that show their buttons;
        /// the matching click handlers read them.
        /// </summary>
        private IAsyncCommand _callToActionOneCommand;
        private IAsyncCommand _callToActionTwoCommand;
        private IAsyncCommand _callToActionSingleCommand;

        /// <summary>
        /// Looks up every child once so that binding only sets properties. Each ID has to exist in
        /// the inflated layout; otherwise FindViewById returns null and the first bind that touches
        /// that field fails with a null reference.
        /// </summary>
        protected BaseCardDisplayDataTemplateViewHolder(View view) : base(view)
        {
            // Clickable Area
            _viewClickableArea = view.FindViewById(Resource.Id.ViewClickableArea);

            // Icon
            _imageIcon = view.FindViewById<RoundedIconView>(Resource.Id.ImageIcon);

            // Title
            _labelCardTitle = view.FindViewById<TextView>(Resource.Id.LabelCardTitle);

            // Subtitle
            _labelCardSubtitle = view.FindViewById<TextView>(Resource.Id.LabelCardSubtitle);

            // Status Pill
            _statusPillCard = view.FindViewById<StatusPillView>(Resource.Id.StatusPillCard);

            // Title-Value
            _labelCardTitleItemOne = view.FindViewById<TextView>(Resource.Id.LabelCardTitleItemOne);
            _labelCardValueItemOne = view.FindViewById<TextView>(Resource.Id.LabelCardValueItemOne);
            _labelCardTitleItemTwo = view.FindViewById<TextView>(Resource.Id.LabelCardTitleItemTwo);
            _labelCardValueItemTwo = view.FindViewById<TextView>(Resource.Id.LabelCardValueItemTwo);

            // Message
            _labelCardMessage = view.FindViewById<TextView>(Resource.Id.LabelCardMessage);

            // Divider
            _dividerCard = view.FindViewById(Resource.Id.DividerCard);

            // Button Bar
            _buttonCallToActionOne = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonCallToActionOne);
            _buttonCallToActionTwo = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonCallToActionTwo);
            _buttonCallToActionSingle = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonCallToActionSingle);
            _dividerButtonBar = view.FindViewById<View>(Resource.Id.DividerButtonBar);

            // Image
            _imageLogo = view.FindViewById<Android.Widget.ImageView>(Resource.Id.ImageLogo);
            _imageBackground = view.FindViewById<Android.Widget.ImageView>(Resource.Id.ImageBackground);
            _groupBrandingHeaderVisibility = view.FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.GroupBrandingHeader);
        }

        /// <summary>
        /// Example: a card with one title element, two title-value elements and a button bar shows
        /// its title, both value rows, both bar buttons and the bar divider. The message, the
        /// single button and the branding header are hidden, the card divider is made invisible,
        /// and the status pill is set up with CardStatus.None.
        /// </summary>
        public override void BindViewHolder(CardDisplayData dataSource)
        {
            // Only a card with a tap command gets a visible clickable overlay. Without one the
            // overlay is Gone, so the previous command still held in _cardTappedCommand cannot be
            // reached by a tap.
            if (dataSource.DisplayDataTappedCommand != null)
            {
                _cardTappedCommand = dataSource.DisplayDataTappedCommand;
                _viewClickableArea.Visibility = ViewStates.Visible;
                // Removing the handler before adding it keeps exactly one subscription however
                // often this holder is rebound. Removing a handler that is not attached does
                // nothing.
                _viewClickableArea.Click -= ViewClickableArea_Click;
                _viewClickableArea.Click += ViewClickableArea_Click;
                _viewClickableArea.ContentDescription = dataSource.ContentDescription;
            }
            else
            {
                _viewClickableArea.Visibility = ViewStates.Gone;
            }

            // Bind Title View
            BindTitleView(dataSource.Elements.OfType<ElementCardTitleSubTitleImageViewModel>().Single());

            // Bind Status Pill View
            if (dataSource.Elements.TrySingle(out var cardStatusIndicatorViewModel, e => e is ElementCardStatusIndicatorViewModel))
            {
                _statusPillCard.SetUp(((ElementCardStatusIndicatorViewModel)cardStatusIndicatorViewModel).Status);
            }
            else
            {
                _statusPillCard.SetUp(CardStatus.None);
            }

            // Bind Title-Value Views
            BindTitleValueViews(dataSource.Elements.OfType<ElementCardTitleValueViewModel>().ToList());

            // Bind Message View
            if (dataSource.Elements.TrySingle(out var elementViewModel, e => e is ElementTextViewModel))
            {
                _labelCardMessage.Visibility = ViewStates.Visible;
                _labelCardMessage.Text = ((ElementTextViewModel)elementViewModel).Text;
            }
            else
            {
                _labelCardMessage.Visibility = ViewStates.Gone;
            }

            // Bind Divider View
            _dividerCard.Visibility = dataSource.Elements.OfType<ElementDividerViewModel>().Any() ? ViewStates.Visible : ViewStates.Invisible;

            // Bind Button Bar View
            if (dataSource.Elements.TrySingle(out var btnBarElementViewModel, e => e is ElementCardButtonBarViewModel))
            {
                BindButtonBarView((ElementCardButtonBarViewModel)btnBarElementViewModel);
            }
            else
            {
                _buttonCallToActionOne.Visibility = ViewStates.Gone;
                _buttonCallToActionTwo.Visibility = ViewStates.Gone;
                _dividerButtonBar.Visibility = ViewStates.Gone;
            }

            // Bind Image Header if present
            if (dataSource.Elements.TrySingle(out var imageHeaderElementViewModel, e => e is ElementCardImageHeaderViewModel))
            {
                var imageHeaderViewModel = (ElementCardImageHeaderViewModel)imageHeaderElementViewModel;
                _groupBrandingHeaderVisibility.Visibility = ViewStates.Visible;
                _imageLogo.LoadImage(imageHeaderViewModel.LogoImageUrl);
                _imageBackground.LoadImage(imageHeaderViewModel.BackgroundImageUrl);
            }
            else
            {
                _groupBrandingHeaderVisibility.Visibility = ViewStates.Gone;
            }

            // Bind Call To Action Single
            if (dataSource.Elements.TrySingle(out var callToActionElementViewModel, e => e is ElementCardCallToActionViewModel))
            {
                BindCallToActionView((ElementCardCallToActionViewModel)callToActionElementViewModel);
            }
            else
            {
                _buttonCallToActionSingle.Visibility = ViewStates.Gone;
            }

            // Runs last, after every shared section is bound, so the subclass sees the full
            // element list and the final state of the shared views.
            BindNonGenericElements(dataSource.Elements);
        }

        /// <summary>
        /// Receives all elements, including those already bound above; a subclass picks out the
        /// element types this shared layout does not cover.
        /// </summary>
        protected abstract void BindNonGenericElements(System.Collections.Generic.IList<ElementViewModel> elements);

        /// <summary>
        /// The icon and the subtitle are hidden when their text is null or empty. The title is
        /// always set, even when empty. Content descriptions are built from the text together with
        /// the element's DataContext.
        /// </summary>
        private void BindTitleView(ElementCardTitleSubTitleImageViewModel viewModel)
        {
            if (viewModel.ImageName.IsNotNullOrEmpty())
            {
                _imageIcon.Visibility = ViewStates.Visible;
                _imageIcon.SetIconImage(viewModel.ImageName);
            }
            else
            {
                _imageIcon.Visibility = ViewStates.Gone;
            }

            _labelCardTitle.Text = viewModel.Title;
            _labelCardTitle.SetContentDescription(viewModel.Title, viewModel.DataContext);

            if (viewModel.SubTitle.IsNotNullOrEmpty())
            {
                _labelCardSubtitle.Text = viewModel.SubTitle;
                _labelCardSubtitle.Visibility = ViewStates.Visible;
                _labelCardSubtitle.SetContentDescription(viewModel.SubTitle, viewModel.DataContext);
            }
            else
            {
                _labelCardSubtitle.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Example: with zero elements all four labels are Gone. With one element, row one is shown
        /// and row two is Gone. With three elements, the first two fill both rows and the third is
        /// not shown.
        /// </summary>
        private void BindTitleValueViews(System.Collections.Generic.IList<ElementCardTitleValueViewModel> viewModels)
        {
            switch (viewModels.Count)
            {
                case 0:
                    _labelCardTitleItemOne.Visibility = ViewStates.Gone;
                    _labelCardValueItemOne.Visibility = ViewStates.Gone;
                    _labelCardTitleItemTwo.Visibility = ViewStates.Gone;
                    _labelCardValueItemTwo.Visibility = ViewStates.Gone;
                    break;
                case 1:
                    BindTitleValueView(viewModels[0], _labelCardTitleItemOne, _labelCardValueItemOne);
                    _labelCardTitleItemTwo.Visibility = ViewStates.Gone;
                    _labelCardValueItemTwo.Visibility = ViewStates.Gone;
                    break;
                default:
                    BindTitleValueView(viewModels[0], _labelCardTitleItemOne, _labelCardValueItemOne);
                    BindTitleValueView(viewModels[1], _labelCardTitleItemTwo, _labelCardValueItemTwo);
                    break;
            }
        }

        /// <summary>
        /// Makes both labels visible, because an earlier bind may have hidden them.
        /// </summary>
        private void BindTitleValueView(ElementCardTitleValueViewModel viewModel, TextView titleView, TextView valueView)
        {
            titleView.Visibility = ViewStates.Visible;
            titleView.Text = viewModel.Title;
            titleView.SetContentDescription(viewModel.Title, viewModel.DataContext);

            valueView.Visibility = ViewStates.Visible;
            valueView.Text = viewModel.Value;
            valueView.SetContentDescription(viewModel.Value, viewModel.DataContext);
        }

        /// <summary>
        /// Both bar buttons are always shown together. Item1 of each tuple is the label, and Item2
        /// is the command saved for the click handler.
        /// </summary>
        private void BindButtonBarView(ElementCardButtonBarViewModel viewModel)
        {
            _callToActionOneCommand = viewModel.CallToActionOne.Item2;
            _callToActionTwoCommand = viewModel.CallToActionTwo.Item2;

            _buttonCallToActionOne.Visibility = ViewStates.Visible;
            _buttonCallToActionOne.Text = viewModel.CallToActionOne.Item1;
            _buttonCallToActionOne.Click -= ButtonCallToActionOne_Click;
            _buttonCallToActionOne.Click += ButtonCallToActionOne_Click;
            _buttonCallToActionOne.SetContentDescription(viewModel.CallToActionOne.Item1, viewModel.DataContext);

            _buttonCallToActionTwo.Visibility = ViewStates.Visible;
            _buttonCallToActionTwo.Text = viewModel.CallToActionTwo.Item1;
            _buttonCallToActionTwo.Click -= ButtonCallToActionTwo_Click;
            _buttonCallToActionTwo.Click += ButtonCallToActionTwo_Click;
            _buttonCallToActionTwo.SetContentDescription(viewModel.CallToActionTwo.Item1, viewModel.DataContext);

            _dividerButtonBar.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// IsEnabled sets Enabled on every bind, so a disabled state from one card does not carry
        /// over to the next.
        /// </summary>
        private void BindCallToActionView(ElementCardCallToActionViewModel viewModel)
        {
            _callToActionSingleCommand = viewModel.CallToAction.Item2;

            _buttonCallToActionSingle.Visibility = ViewStates.Visible;
            _buttonCallToActionSingle.Text = viewModel.CallToAction.Item1;
            _buttonCallToActionSingle.Enabled = viewModel.IsEnabled;
            _buttonCallToActionSingle.Click -= ButtonCallToActionSingle_Click;
            _buttonCallToActionSingle.Click += ButtonCallToActionSingle_Click;
            _buttonCallToActionSingle.SetContentDescription(viewModel.CallToAction.Item1, viewModel.DataContext);
        }

        /// <summary>
        /// The returned task is discarded, so the click returns at once without waiting for the
        /// command. The ?. skips the call when no command has been stored yet.
        /// </summary>
        private void ButtonCallToActionSingle_Click(object sender, System.EventArgs eventArgs)
        {
            _ = _callToActionSingleCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }

        /// <summary>
        /// Reachable only while the clickable area is visible, which happens only on binds that set
        /// _cardTappedCommand.
        /// </summary>
        private void ViewClickableArea_Click(object sender, System.EventArgs e)
        {
            _ = _cardTappedCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }

        private void ButtonCallToActionOne_Click(object sender, System.EventArgs eventArgs)
        {
            // The two bar buttons pass false as the command parameter, while the card tap and the
            // single button pass null.
            _ = _callToActionOneCommand?.ExecuteAsync(false).ConfigureAwait(false);
        }

        private void ButtonCallToActionTwo_Click(object sender, System.EventArgs eventArgs)
        {
            _ = _callToActionTwoCommand?.ExecuteAsync(false).ConfigureAwait(false);
        }
    }
}
