/*
 * Shows a product's premium: a container whose background marks whether it is emphasized, an intro
 * text, an optional status pill, the amount with its frequency, and an info block of links. The
 * constructor inflates the layout and caches every child it needs. SetUp binds them from the view
 * model and finally builds a links view in code inside the info container. Because that links view
 * is added on each SetUp call, a second call leaves two of them in the container.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Pill;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements;

public class ElementProductPremiumView : ConstraintLayout
{
    private readonly ConstraintLayout _containerProductPremium;
    private readonly ConstraintLayout _containerProductPremiumInfo;
    private readonly TextView _labelProductPremiumAmount;
    private readonly TextView _labelProductPremiumFrequency;
    private readonly TextView _labelProductPremiumIntro;
    private readonly StatusPillView _statusPillProductPremium;

    public ElementProductPremiumView(Context context) : this(context, null)
    {
    }

    public ElementProductPremiumView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
    {
    }

    public ElementProductPremiumView(Context context, IAttributeSet attrs, int defStyleAttr) : base(
        context,
        attrs,
        defStyleAttr)
    {
        Inflate(Context, Resource.Layout.element_product_premium_view, this);
        _containerProductPremium = FindViewById<ConstraintLayout>(Resource.Id.ContainerProductPremium)!;
        _labelProductPremiumIntro = FindViewById<TextView>(Resource.Id.LabelProductPremiumIntro)!;
        _statusPillProductPremium = FindViewById<StatusPillView>(Resource.Id.StatusPillProductPremium)!;
        _labelProductPremiumAmount = FindViewById<TextView>(Resource.Id.LabelProductPremiumAmount)!;
        _labelProductPremiumFrequency = FindViewById<TextView>(Resource.Id.LabelProductPremiumFrequency)!;
        _containerProductPremiumInfo = FindViewById<ConstraintLayout>(Resource.Id.ContainerProductPremiumInfo)!;
    }

    public void SetUp(ElementProductPremiumViewModel viewModel)
    {
        // Emphasized premiums get their own background drawable; the choice is made again on every
        // SetUp, so it can switch both ways.
        var background = viewModel.IsEmphasized
            ? Resource.Drawable.background_product_premium_emphasized
            : Resource.Drawable.background_product_premium;

        _containerProductPremium!.SetBackgroundResource(background);
        _labelProductPremiumIntro!.Text = viewModel.Intro;

        // Status is a wrapper: its inner Status value configures the pill, and a null wrapper
        // hides the pill entirely.
        if (viewModel.Status is not null)
        {
            _statusPillProductPremium!.SetUp(viewModel.Status.Status);
            _statusPillProductPremium!.Visibility = ViewStates.Visible;
        }
        else
            _statusPillProductPremium!.Visibility = ViewStates.Gone;

        _labelProductPremiumAmount!.Text = viewModel.Premium;
        _labelProductPremiumFrequency!.Text = viewModel.Frequency;

        SetUpProductPremiumInfo(viewModel.InfoWithLinks);
    }

    public void SetMargins(ElementMargins margins)
    {
        // Margins go on the inner container's params rather than this view's, so the spacing is
        // applied inside this view around the container.
        if (_containerProductPremium.LayoutParameters is MarginLayoutParams layoutParams)
        {
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            _containerProductPremium.LayoutParameters = layoutParams;
        }
    }

    private void SetUpProductPremiumInfo(ElementLinksViewModel viewModel)
    {
        // Builds the links view in code, gives it a generated id so constraints can refer to it,
        // passes the brand primary colour resource to its setup, inserts it as the container's
        // first child and pins its top to the container's top.
        var constraintSet = new ConstraintSet();
        var linksView = new ElementLinksView(Context) { Id = GenerateViewId() };
        linksView.SetUp(viewModel, Resource.Color.BrandPrimary);

        // Index 0 puts the links view before the children already in the info container.
        _containerProductPremiumInfo.AddView(linksView, 0);
        // Clone must run after AddView so the snapshot includes the new child; ApplyTo then writes
        // the new top connection back while the other children keep their cloned constraints.
        constraintSet.Clone(_containerProductPremiumInfo);
        constraintSet.Connect(
            linksView.Id,
            ConstraintSet.Top,
            _containerProductPremiumInfo.Id,
            ConstraintSet.Top,
            0);

        constraintSet.ApplyTo(_containerProductPremiumInfo);
    }
}
