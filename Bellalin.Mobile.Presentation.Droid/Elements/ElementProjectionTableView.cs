/*
 * Fills a three-column table of low, medium and high projections from an
 * ElementProjectionTableViewModel. Initialize inflates the layout and caches the three title
 * labels and three value labels, and SetUp then writes each column's Key as its title and Value as
 * its figure. The titles are then passed to SetUpStyledTextView with the SnapshotStrings header
 * and text for their column. The value labels are either restyled with the column footer or just
 * set to the large bold font, depending on whether a footer exists.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementProjectionTableView : FrameLayout
    {
        /// <summary>
        /// Passed as scalePercentage to SetUpStyledTextView for each value label when a column
        /// footer is present.
        /// </summary>
        public const float FooterScalePercentage = 0.7f;

        private TextView _labelLowEstimateTextTitle;
        private TextView _labelMediumEstimateTextTitle;
        private TextView _labelHighEstimateTextTitle;
        private TextView _labelLowEstimateTextValue;
        private TextView _labelMediumEstimateTextValue;
        private TextView _labelHighEstimateTextValue;

        public ElementProjectionTableView(Context context)
            : base(context)
        {
            Initialize();
        }

        public ElementProjectionTableView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Initialize();
        }

        public ElementProjectionTableView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Uses the Context property, which the base constructor has already set by the time
            // Initialize runs.
            Inflate(Context, Resource.Layout.element_projection_table_view, this);

            _labelLowEstimateTextTitle = FindViewById<TextView>(Resource.Id.LabelLowTextView);
            _labelMediumEstimateTextTitle = FindViewById<TextView>(Resource.Id.LabelMediumTextView);
            _labelHighEstimateTextTitle = FindViewById<TextView>(Resource.Id.LabelHighTextView);

            _labelLowEstimateTextValue = FindViewById<TextView>(Resource.Id.LabelLowTextValue);
            _labelMediumEstimateTextValue = FindViewById<TextView>(Resource.Id.LabelMediumTextValue);
            _labelHighEstimateTextValue = FindViewById<TextView>(Resource.Id.LabelHighTextValue);
        }

        public void SetUp(ElementProjectionTableViewModel elementProjectionTableViewModel)
        {
            // Each projection is a key/value pair: the Key becomes the column title and the Value
            // becomes the figure beneath it.
            _labelLowEstimateTextTitle.Text = elementProjectionTableViewModel.LowProjectionTitleValue.Key;
            _labelLowEstimateTextValue.Text = elementProjectionTableViewModel.LowProjectionTitleValue.Value;

            _labelMediumEstimateTextTitle.Text = elementProjectionTableViewModel.MediumProjectionTitleValue.Key;
            _labelMediumEstimateTextValue.Text = elementProjectionTableViewModel.MediumProjectionTitleValue.Value;

            _labelHighEstimateTextTitle.Text = elementProjectionTableViewModel.HighProjectionTitleValue.Key;
            _labelHighEstimateTextValue.Text = elementProjectionTableViewModel.HighProjectionTitleValue.Value;

            _labelLowEstimateTextTitle.SetUpStyledTextView(SnapshotStrings.LowEstimationHeader, SnapshotStrings.LowEstimationText, FontStyle.TableDivider);
            _labelMediumEstimateTextTitle.SetUpStyledTextView(SnapshotStrings.MediumEstimationHeader, SnapshotStrings.MediumEstimationText, FontStyle.TableDivider);
            _labelHighEstimateTextTitle.SetUpStyledTextView(SnapshotStrings.HighEstimationHeader, SnapshotStrings.HighEstimationText, FontStyle.TableDivider);

            // The same ColumnFooter is passed with every column's value, so all three columns get
            // the same footer whenever the check passes.
            if (elementProjectionTableViewModel.ColumnFooter.IsNotNullOrWhitespace())
            {
                // Also passes TypefaceStyle.Normal, a 0 argument and the 0.7 scale, and the other
                // two columns use identical settings.
                _labelLowEstimateTextValue.SetUpStyledTextView(elementProjectionTableViewModel.LowProjectionTitleValue.Value, elementProjectionTableViewModel.ColumnFooter, FontStyle.BoldBody, TypefaceStyle.Normal, 0, scalePercentage: FooterScalePercentage);
                _labelMediumEstimateTextValue.SetUpStyledTextView(elementProjectionTableViewModel.MediumProjectionTitleValue.Value, elementProjectionTableViewModel.ColumnFooter, FontStyle.BoldBody, TypefaceStyle.Normal, 0, scalePercentage: FooterScalePercentage);
                _labelHighEstimateTextValue.SetUpStyledTextView(elementProjectionTableViewModel.HighProjectionTitleValue.Value, elementProjectionTableViewModel.ColumnFooter, FontStyle.BoldBody, TypefaceStyle.Normal, 0, scalePercentage: FooterScalePercentage);
            }
            else
            {
                // With no footer, only the font changes, and the plain Value text set above is
                // what the label shows.
                _labelLowEstimateTextValue.SetFont(FontStyle.LargeBold);
                _labelMediumEstimateTextValue.SetFont(FontStyle.LargeBold);
                _labelHighEstimateTextValue.SetFont(FontStyle.LargeBold);
            }
        }
    }
}
