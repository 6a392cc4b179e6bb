/*
 * Shows a circular progress ring with a percentage, a title and a description from a view model,
 * coloured by status. The constructor inflates the layout, finds the ring and three labels, and
 * fixes the ring geometry and track colour once. SetUp then pushes the angles, progress, colour
 * and text into those views. The ring's own value display is turned off, so the percentage appears
 * only in the separate label.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.Core.Content;
using AndroidX.ConstraintLayout.Widget;
using Syncfusion.Android.ProgressBar;
using System;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementProgressView : ConstraintLayout
    {
        /// <summary>
        /// Both radii are applied to the indicator and to the track alike, so the coloured arc and
        /// its background track occupy the same band.
        /// </summary>
        private const float InnerRadius = 0.80f;
        private const float OuterRadius = 0.65f;
        private readonly SfCircularProgressBar _progressBar;
        private readonly TextView _labelProgressPercentage;
        private readonly TextView _labelProgressTitle;
        private readonly TextView _labelProgressDescription;

        public ElementProgressView(Context context) : this(context, null)
        {
        }

        public ElementProgressView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementProgressView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.element_progress_view, this);

            _progressBar = FindViewById<SfCircularProgressBar>(Resource.Id.ProgressBar);
            _labelProgressPercentage = FindViewById<TextView>(Resource.Id.LabelProgressPercentage);
            _labelProgressTitle = FindViewById<TextView>(Resource.Id.LabelProgressTitle);
            _labelProgressDescription = FindViewById<TextView>(Resource.Id.LabelProgressDescription);
            
            _progressBar.IndicatorInnerRadius = InnerRadius;
            _progressBar.IndicatorOuterRadius = OuterRadius;
            _progressBar.TrackInnerRadius = InnerRadius;
            _progressBar.TrackOuterRadius = OuterRadius;
            _progressBar.TrackColor = new Color(ContextCompat.GetColor(Context, Resource.Color.Standard100));
            // Hidden because SetUp writes the percentage into its own label instead.
            _progressBar.ShowProgressValue = false;
            
        }
        
        public void SetUp(ElementProgressViewModel viewModel)
        {
            _progressBar.StartAngle = viewModel.StartAngle;
            _progressBar.EndAngle = viewModel.EndAngle;
            _progressBar.Progress = viewModel.Progress;
            // An unknown status throws here, after the angles and progress are already applied but
            // before any label text changes.
            _progressBar.ProgressColor = GetProgressColor(viewModel.ProgressStatus);
            // A progress of 40 shows as "40%". The value is printed as it is, with no rounding or
            // clamping.
            _labelProgressPercentage.Text = $"{viewModel.Progress}%";  
            _labelProgressTitle.Text = viewModel.Title;
            _labelProgressDescription.Text = viewModel.Body;
        }

        /// <summary>
        /// Maps only Success, Warning and Error to status colour resources and resolves them
        /// through ContextCompat against this view's context. Any other value throws
        /// ArgumentException naming the status.
        /// </summary>
        private Color GetProgressColor(ProgressStatus progressStatus)
        {
            int colorResourceId = progressStatus switch
            {
                ProgressStatus.Success => Resource.Color.StatusSuccess,
                ProgressStatus.Warning => Resource.Color.StatusWarning,
                ProgressStatus.Error => Resource.Color.StatusError,
                _ => throw new ArgumentException($"Unexpected status encountered: {progressStatus}"),
            };

            return new Color(ContextCompat.GetColor(Context, colorResourceId));
        }        
    }
}
