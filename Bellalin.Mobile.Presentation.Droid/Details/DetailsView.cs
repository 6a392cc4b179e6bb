using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Droid.Details.CallToAction;
using Bellalin.Mobile.Presentation.Droid.Details.Header;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using AndroidX.RecyclerView.Widget;
using System;

namespace Bellalin.Mobile.Presentation.Droid.Details
{
	/// <summary>
	///     Displays a header, a call to action and a list of detail information.
	/// </summary>
	public class DetailsView : LinearLayout
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="DetailsView" /> class.
		/// </summary>
		/// <param name="context">Required so the inflated view has a context.</param>
		public DetailsView(Context context) : base(context)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="DetailsView" /> class.
		/// </summary>
		/// <param name="context">Required so the inflated view has a context.</param>
		/// <param name="attrs">Required so the layouts can be inflated by the system.</param>
		public DetailsView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		/// <summary>
		///     Initialize the view model.
		/// </summary>
		/// <param name="detailsViewModel">A DetailsViewModel.</param>
		public void Initialize(DetailsViewModel detailsViewModel)
		{
			// Checked before inflating, so a null view model throws without adding any child views
			// to this layout.
			Application.Support.Error.Exception.Throw.IfNull(detailsViewModel, nameof(detailsViewModel));

			// The children are inflated here rather than in the constructors, and attached to this
			// view; the FindViewById lookups below only succeed after this call.
			Inflate(Context, Resource.Layout.details_view, this);

			var headerView = FindViewById<DetailsHeaderView>(Resource.Id.HeaderView);
			var callToActionView = FindViewById<DetailsCallToActionView>(Resource.Id.CallToActionView);
			var recyclerView = FindViewById<RecyclerView>(Resource.Id.DetailsInformationRecyclerView);

			// A RecyclerView lays out no items until it has a layout manager.
			recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
			recyclerView.Focusable = false;

			// Disable Nested Scrolling so that the view displays correctly on the nested scroll view.
			recyclerView.SetNestedScrolling(false);

			if (detailsViewModel.HeaderViewModel != null)
			{
				headerView.Initialize(detailsViewModel.HeaderViewModel);
			}
			else
			{
				// Gone, unlike Invisible, also frees the header's space so the remaining content
				// moves up.
				headerView.Visibility = ViewStates.Gone;
			}

			if (detailsViewModel.CallToActionViewModel != null)
			{
				callToActionView.Initialize(detailsViewModel.CallToActionViewModel);
			}

			var detailsAdapter = new DetailsAdapter(Context, detailsViewModel.StatusViewModel,
				detailsViewModel.InformationViewModel);
			recyclerView.SetAdapter(detailsAdapter);
		}
	}
}
