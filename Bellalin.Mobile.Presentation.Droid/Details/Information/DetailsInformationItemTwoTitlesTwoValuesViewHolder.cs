/*
 * Binds a row with two titles and two values taken from a single information item view model. The
 * constructor looks up the four labels once. BindViewHolder sets the titles as plain text and sets
 * both values through SetTextAndFont with the medium DinPro font.
 */
using Android.Content;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationItemTwoTitlesTwoValuesViewHolder : RecyclerView.ViewHolder
	{
		readonly Context _context;
		readonly TextView _labelTitleOne;
		readonly TextView _labelTitleTwo;
		readonly TextView _labelValueOne;
		readonly TextView _labelValueTwo;

		public DetailsInformationItemTwoTitlesTwoValuesViewHolder(Android.Views.View view, Context context)
			: base(view)
		{
			_context = context;

			_labelTitleOne = view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemTitleOne);
			_labelTitleTwo = view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemTitleTwo);
			_labelValueOne = view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemValueOne);
			_labelValueTwo = view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationItemValueTwo);
		}

		public void BindViewHolder(DetailsInformationItemViewModel viewModel)
		{
			// Titles get text only and keep whatever style the layout gives them.
			_labelTitleOne.Text = viewModel.Title;
			_labelTitleTwo.Text = viewModel.TitleTwo;
			// Only the values get an explicit font here, so they are styled differently from the
			// titles.
			_labelValueOne.SetTextAndFont(viewModel.Value, FontStyle.DinPro_Medium);
			_labelValueTwo.SetTextAndFont(viewModel.ValueTwo, FontStyle.DinPro_Medium);
		}
	}
}
