/*
 * Holds the layout of the blank spacer between document sections; binding leaves it unchanged
 * because the spacer shows no item data.
 */
using Android.Views;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.DisplayData.Documents;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	public class DocumentsSectionSpacerViewHolder : BaseViewHolder<DocumentsSectionSpacerDisplayData>
	{
		public DocumentsSectionSpacerViewHolder(View view) : base(view)
		{ }

		public override void BindViewHolder(DocumentsSectionSpacerDisplayData sectionSpacerDisplayData) { }
	}
}
