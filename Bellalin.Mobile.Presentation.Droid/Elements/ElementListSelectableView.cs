/*
 * Shows one selectable list row bound to a view model. The constructor inflates the layout and
 * looks up the label, the selection indicator and the bottom divider. SetUp stores the view model,
 * applies its text, divider and wrapping options, and then styles the row from the current
 * selection through RefreshState. A click only flips the view model's selection; OnClick does not
 * restyle the row itself, which happens when RefreshState runs.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements;

public class ElementListSelectableView : ConstraintLayout, View.IOnClickListener
{
    private readonly View? _dividerItemBottom;
    private readonly ImageView? _imageItemSelectedIndicator;
    private readonly TextView? _labelItem;
    /// <summary>
    /// Set by SetUp; RefreshState and OnClick dereference it with !, so calling them before SetUp
    /// throws.
    /// </summary>
    private ElementListSelectableViewModel? _viewModel;

    public ElementListSelectableView(Context? context) : this(context, null)
    {
    }

    public ElementListSelectableView(Context? context, IAttributeSet? attrs) : this(context, attrs, 0)
    {
    }

    public ElementListSelectableView(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(
        context,
        attrs,
        defStyleAttr)
    {
        Inflate(Context, Resource.Layout.element_list_selectable_view, this);
        _labelItem = FindViewById<TextView>(Resource.Id.LabelItem);
        _imageItemSelectedIndicator = FindViewById<ImageView>(Resource.Id.ImageItemSelectedIndicator);
        _dividerItemBottom = FindViewById<View>(Resource.Id.DividerItemBottom);
    }

    public void SetUp(ElementListSelectableViewModel viewModel)
    {
        _viewModel = viewModel;
        // The listener is registered only once a view model is stored, so OnClick never reaches a
        // null _viewModel through a click.
        SetOnClickListener(this);
        _labelItem!.Text = viewModel.Text;
        _dividerItemBottom!.Visibility = viewModel.ShowDivider ? ViewStates.Visible : ViewStates.Gone;

        // The single-line limit and ellipsis are only set here, never reset, so a row set up once
        // without wrapping stays on one line after a later SetUp asks for wrapping.
        if (!viewModel.WrapText)
        {
            _labelItem.SetMaxLines(1);
            _labelItem.Ellipsize = TextUtils.TruncateAt.End;
        }

        RefreshState();
    }

    public void RefreshState()
    {
        // Selected rows get the bold style and unselected rows the regular one; each call replaces
        // the label's appearance, so toggling works in both directions.
        var textAppearanceId = _viewModel!.IsSelected
            ? Resource.Style.BodyText_Bold_Secondary_Left
            : Resource.Style.BodyText_Regular_Secondary_Left;

        TextViewCompat.SetTextAppearance(
            _labelItem!,
            textAppearanceId);

        // The indicator needs both the option and the selection, so a selected row with
        // ShowSelectedIndicator false shows none.
        _imageItemSelectedIndicator!.Visibility = _viewModel.ShowSelectedIndicator && _viewModel.IsSelected
            ? ViewStates.Visible
            : ViewStates.Gone;
    }

    public void OnClick(View v)
    {
        _viewModel!.FlipIsSelectedState();
    }
}
