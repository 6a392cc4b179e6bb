/*
 * Combines a header label, a nested picker and an optional detail button into one control bound to
 * a view model. SetUp fills the header and hands the picker its own view model. It shows the
 * button with the view model's icon only when an icon command exists, and hides it otherwise.
 * Tapping the button starts that command without waiting for it. SetMargins lets the parent apply
 * element spacing to this view's layout params.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements;

public class ElementPickerWithTextAndIconView : ConstraintLayout
{
    private readonly ImageButton? _buttonPickerTextIconDetail;
    private readonly TextView? _labelPickerTextIconHeader;
    private readonly ElementPickerView? _inputPickerTextIcon;
    /// <summary>
    /// Stored by SetUp and read by the click handler, which is only attached inside SetUp, so a tap
    /// never finds it null.
    /// </summary>
    private ElementPickerWithTextAndIconViewModel? _viewModel;

    public ElementPickerWithTextAndIconView(Context? context) : this(context, null)
    {
    }

    public ElementPickerWithTextAndIconView(Context? context, IAttributeSet? attrs) : this(context, attrs, 0)
    {
    }

    public ElementPickerWithTextAndIconView(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(
        context,
        attrs,
        defStyleAttr)
    {
        Inflate(Context, Resource.Layout.element_picker_with_text_and_icon_view, this);
        _labelPickerTextIconHeader = FindViewById<TextView>(Resource.Id.LabelPickerTextIconHeader);
        _buttonPickerTextIconDetail = FindViewById<ImageButton>(Resource.Id.ButtonPickerTextIconDetail);
        _inputPickerTextIcon = FindViewById<ElementPickerView>(Resource.Id.InputPickerTextIcon);
    }

    public void SetUp(ElementPickerWithTextAndIconViewModel viewModel)
    {
        _viewModel = viewModel;
        _labelPickerTextIconHeader!.Text = _viewModel.Text;
        // The nested picker is configured from its own view model, so it is set up again on every
        // SetUp call here.
        _inputPickerTextIcon!.SetUp(_viewModel.PickerViewModel);

        // The button's presence depends on the command, not the icon: a view model with an icon
        // but no command hides the button.
        if (viewModel.IconCommand is not null)
        {
            _buttonPickerTextIconDetail!.Visibility = ViewStates.Visible;
            _buttonPickerTextIconDetail.LoadImageData(_viewModel.Icon, Context);
            // Detaching before attaching keeps repeated SetUp calls from stacking handlers, so one
            // tap runs the command once.
            _buttonPickerTextIconDetail.Click -= ButtonPickerTextIconDetail_OnClick;
            _buttonPickerTextIconDetail.Click += ButtonPickerTextIconDetail_OnClick;
        }
        else
        {
            _buttonPickerTextIconDetail!.Visibility = ViewStates.Gone;
        }
    }

    public void SetMargins(ElementMargins margins)
    {
        // Margins apply only when this view's layout params support them; otherwise nothing
        // changes. Reassigning the params makes the new margins take effect.
        if (LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
        {
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            LayoutParameters = layoutParams;
        }
    }

    private void ButtonPickerTextIconDetail_OnClick(object? sender, EventArgs e)
    {
        // The returned awaitable is discarded, so the handler returns at once without waiting for
        // the command to finish; the null-conditional skips the call when no command is set.
        _ = _viewModel!.IconCommand?.ExecuteAsync().ConfigureAwait(false);
    }
}
