/*
 * Shows a title, a links view and an icon taken from an ElementStepOverviewViewModel. All
 * constructors chain to the four-argument one, which inflates the layout. SetUp looks up the
 * children, fills them, and stores the parent ConstraintLayout that SetMargins relies on, so
 * SetMargins must be called after SetUp.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
	public class ElementStepOverviewView : FrameLayout
	{
		private ConstraintLayout _elementParent;

		public ElementStepOverviewView(Context context)
			: this(context, null)
		{
		}

		public ElementStepOverviewView(Context context, IAttributeSet attrs)
			: this(context, attrs, 0)
		{
		}

		public ElementStepOverviewView(Context context, IAttributeSet attrs, int defStyleAttr)
			: this(context, attrs, defStyleAttr, 0)
		{
		}

		public ElementStepOverviewView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
			Inflate(Context, Resource.Layout.element_step_overview, this);
		}

		public void SetUp(ElementStepOverviewViewModel viewModel)
		{
			// The parent is looked up here rather than in the constructor, so _elementParent stays
			// null until SetUp runs.
			_elementParent = FindViewById<ConstraintLayout>(Resource.Id.ElementStepOverviewParent);
			var labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
			// The subtitle slot holds an ElementLinksView, set up with the view model's
			// Description rather than plain text.
			var linksView = FindViewById<ElementLinksView>(Resource.Id.LabelSubtitle);
			var imageView = FindViewById<ImageView>(Resource.Id.ImageViewIcon);

			labelTitle.Text = viewModel.Text;

			linksView.SetUp(viewModel.Description);

			imageView.LoadImageData(viewModel.ImageData, Context, true);
		}

		public void SetMargins(ElementMargins margins)
		{
			// The margins apply to the inner ConstraintLayout, and only when its parameters carry
			// margins.
			if (_elementParent.LayoutParameters is ViewGroup.MarginLayoutParams layout)
			{
				layout.TopMargin = margins.Top.GetValue();
				layout.BottomMargin = margins.Bottom.GetValue();
				layout.MarginStart = margins.Left.GetValue();
				layout.MarginEnd = margins.Right.GetValue();

				_elementParent.LayoutParameters = layout;
			}
		}
	}
}
