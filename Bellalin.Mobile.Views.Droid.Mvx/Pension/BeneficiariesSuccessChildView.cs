/*
 * Builds a success panel: the constructor chain inflates a fixed layout into this linear layout
 * and looks up its image, two labels and close action once. SetUp then fills them, so it has to
 * run after construction, since the fields it uses are assigned only in the constructor. The title
 * and detail come from static strings; only the close action goes through the binding builder.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using static Bellalin.Mobile.ViewModels.Resources.Pension.PensionStrings;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class BeneficiariesSuccessChildView : LinearLayout
    {
        private readonly ImageView _imageSuccess;
        private readonly TextView _labelTitle;
        private readonly ElementActionView _buttonClose;
        private readonly TextView _labelDetailText;

        /// <summary>
        /// Each shorter constructor passes null attributes or zero style values down the chain, so
        /// only the four-argument constructor inflates the layout and assigns the fields.
        /// </summary>
        public BeneficiariesSuccessChildView(Context context) : this(context, null)
        {
        }

        public BeneficiariesSuccessChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public BeneficiariesSuccessChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public BeneficiariesSuccessChildView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Passing this as root adds the layout's children to this view, which is what lets the
            // FindViewById calls below find them; the lookups must follow the inflate.
            Inflate(context, Resource.Layout.beneficiaries_success_child_view, this);

            _imageSuccess = FindViewById<ImageView>(Resource.Id.SuccessImage);
            _labelTitle = FindViewById<TextView>(Resource.Id.TitleTextView);
            _labelDetailText = FindViewById<TextView>(Resource.Id.DetailTextView);
            _buttonClose = FindViewById<ElementActionView>(Resource.Id.CloseAction);
        }

        public void SetUp(IBeneficiariesSuccessChildViewModel viewModel, IBindingBuilder bindingBuilder)
        {
            // HeaderImageData is read only once here, whereas the close action below is connected
            // through the binding builder.
            _imageSuccess.LoadImageData(viewModel.HeaderImageData, Context);
            _labelTitle.Text = BeneficiarySuccessTitle;
            _labelDetailText.Text = BeneficiarySuccessDescription;

            // The close action is the only view tied to the view model by a binding; the chain
            // ends in Apply.
            bindingBuilder.Using<ElementActionView, IBeneficiariesSuccessChildViewModel>().Bind(_buttonClose)
                .To(viewModel, x => x.DoneActionViewModel)
                .Apply();
        }
    }
}
