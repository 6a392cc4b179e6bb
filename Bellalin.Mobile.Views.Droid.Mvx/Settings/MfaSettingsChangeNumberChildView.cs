/*
 * Inflates the change-number layout for the multi factor authentication settings into itself,
 * keeps four child element views, and links each one to a child view model of the given view
 * model. Every constructor chains down to the four-argument one, so inflation and lookups happen
 * once however Android creates the view. SetUp must be called after construction, because the
 * fields are only filled by then.
 */
using Android.Content;
using Android.Util;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Settings;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    /// <summary>
    /// View for the Change Number screen of the multi factor authentication settings.
    /// </summary>
    public class MfaSettingsChangeNumberChildView : ConstraintLayout
    {
        /// <summary>
        /// Filled only in the constructor, from the inflated layout.
        /// </summary>
        private readonly ElementTextView _descriptionTextView;
        private readonly ElementDetailsActionView _contactActionView;
        private readonly ElementTextView _contactDaysTextView;
        private readonly ElementTextView _contactHoursTextView;

        public MfaSettingsChangeNumberChildView(Context context)
            : this(context, null) { }

        public MfaSettingsChangeNumberChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0) { }

        public MfaSettingsChangeNumberChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0) { }

        public MfaSettingsChangeNumberChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflating with this view as the root attaches the layout's children here, which is
            // why the FindViewById calls below must come after it and search this view.
            Inflate(context, Resource.Layout.mfa_settings_change_number_child_view, this);

            _descriptionTextView = FindViewById<ElementTextView>(Resource.Id.ChangeNumberDescription);
            _contactActionView = FindViewById<ElementDetailsActionView>(Resource.Id.ChangeNumberContactAction);
            _contactDaysTextView = FindViewById<ElementTextView>(Resource.Id.ChangeNumberContactDays);
            _contactHoursTextView = FindViewById<ElementTextView>(Resource.Id.ChangeNumberContactHours);
        }

        public void SetUp(IMfaSettingsChangeNumberChildViewModel childViewModel, IBindingBuilder bindingBuilder)
        {
            // Each of the four chains has the same shape: Using names the view type and view-model
            // interface, Bind picks the view, To selects the child view model by expression, and
            // Apply completes that link.
            bindingBuilder
                .Using<ElementTextView, IMfaSettingsChangeNumberChildViewModel>()
                .Bind(_descriptionTextView)
                .To(childViewModel, x => x.DescriptionTextViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementDetailsActionView, IMfaSettingsChangeNumberChildViewModel>()
                .Bind(_contactActionView)
                .To(childViewModel, x => x.ContactActionViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementTextView, IMfaSettingsChangeNumberChildViewModel>()
                .Bind(_contactDaysTextView)
                .To(childViewModel, x => x.ContactDaysTextViewModel)
                .Apply();

            bindingBuilder
                .Using<ElementTextView, IMfaSettingsChangeNumberChildViewModel>()
                .Bind(_contactHoursTextView)
                .To(childViewModel, x => x.ContactHoursTextViewModel)
                .Apply();
        }
    }
}
