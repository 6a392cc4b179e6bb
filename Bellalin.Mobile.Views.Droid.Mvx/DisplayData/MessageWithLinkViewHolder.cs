/*
 * Binds a message item to a single text view and makes its call-to-action clickable.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Views.Droid.Mvx.DisplayData
{
	public class MessageWithLinkViewHolder : BaseViewHolder<MessageWithLinkDisplayData>
	{
		private readonly TextView _labelMessage;

		public MessageWithLinkViewHolder(View view) : base(view)
		{
			_labelMessage = view.FindViewById<TextView>(Resource.Id.LabelMessage);
		}

		public override void BindViewHolder(MessageWithLinkDisplayData dataSource)
		{
			_labelMessage.ContentDescription = dataSource.Tag;

			// Both parts of the CallToAction pair are passed, with the message, to the extension
			// that sets up the clickable text; the item's Tag is set first as the content
			// description.
			_labelMessage.SetUpClickableTextView(dataSource.Message, dataSource.CallToAction.Item1, dataSource.CallToAction.Item2);
		}
	}
}
