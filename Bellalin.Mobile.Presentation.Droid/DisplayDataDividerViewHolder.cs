using Android.Views;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid
{
    /// <summary>
    /// A divider row: it spans the whole list width, or is inset by the standard external spacing
    /// on both sides when the data is not full width.
    /// </summary>
    public class DisplayDataDividerViewHolder : BaseViewHolder<DividerDisplayData>
    {
        public DisplayDataDividerViewHolder(View view) : base(view)
        {
        }

        public override void BindViewHolder(DividerDisplayData dataSource)
        {
            // Margins are set on every bind because a recycled row may carry the other width.
            if (ItemView.LayoutParameters is ViewGroup.MarginLayoutParams layoutParameters)
            {
                var inset = dataSource.IsFullWidth
                    ? 0
                    : ItemView.Resources.GetDimensionPixelSize(Resource.Dimension.StandardExternalSpacing);
                layoutParameters.MarginStart = inset;
                layoutParameters.MarginEnd = inset;
                ItemView.LayoutParameters = layoutParameters;
            }
        }
    }
}
