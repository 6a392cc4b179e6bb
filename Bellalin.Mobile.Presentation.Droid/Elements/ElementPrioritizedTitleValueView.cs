/*
 * Lays out a title and an optional value as text views that take several links each, styled from a
 * view model. SetUp always fills the title with its links and style. It touches the value label
 * only when ValueText has content, so an empty or null value leaves that label as the layout or a
 * previous SetUp left it. SetMargins takes the spacing params from the inner container.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements;

public class ElementPrioritizedTitleValueView : FrameLayout
{
    private readonly TextView _labelPrioritizedTitleValueTitle;
    private readonly TextView _labelPrioritizedTitleValueValue;

    public ElementPrioritizedTitleValueView(Context context) : this(context, null)
    {
    }

    public ElementPrioritizedTitleValueView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
    {
    }

    public ElementPrioritizedTitleValueView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context,
        attrs, defStyleAttr, 0)
    {
    }

    public ElementPrioritizedTitleValueView(Context context, IAttributeSet attrs, int defStyleAttr,
        int defStyleRes) : base(
        context,
        attrs,
        defStyleAttr,
        defStyleRes)
    {
        Inflate(Context, Resource.Layout.element_prioritized_title_value_view, this);
        _labelPrioritizedTitleValueTitle = FindViewById<TextView>(Resource.Id.LabelPrioritizedTitleValueTitle);
        _labelPrioritizedTitleValueValue = FindViewById<TextView>(Resource.Id.LabelPrioritizedTitleValueValue);
    }

    public void SetUp(ElementPrioritizedTitleValueViewModel viewModel)
    {
        // The title text is set together with its list of links, then its style is applied on top.
        _labelPrioritizedTitleValueTitle.SetUpMultiClickableTextView(
            viewModel.TitleText,
            viewModel.TitleLinks);

        _labelPrioritizedTitleValueTitle.SetStyle(viewModel.TitleTextStyle);

        // Without value text neither the value's text nor its style is changed here.
        if (viewModel.ValueText.IsNotNullOrEmpty())
        {
            _labelPrioritizedTitleValueValue.SetUpMultiClickableTextView(
                viewModel.ValueText,
                viewModel.ValueLinks,
                alignment: Alignment.Right);

            _labelPrioritizedTitleValueValue.SetStyle(viewModel.ValueTextStyle);
        }
    }

    public void SetMargins(ElementMargins margins)
    {
        // The container is looked up on every call rather than cached in a field like the labels.
        var containerProductPremium =
            FindViewById<ConstraintLayout>(Resource.Id.LayoutContainer)!;

        // Only params that carry margins are changed; with any other type the call does nothing.
        if (containerProductPremium.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
        {
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            RootView.LayoutParameters = layoutParams;
        }
    }
}
