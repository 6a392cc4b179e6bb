/*
 * Portrait activity that shows a PDF for its view model by binding the view model's DocumentData
 * bytes and DocumentName to the view's properties of the same names, then starting the view
 * model's setup.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Operations.Documents;
using Bellalin.Mobile.Views.Droid.Mvx.Pdf;

namespace Bellalin.Mobile.Views.Droid.Mvx.Documents
{
	[Activity(Theme = "@style/Theme.Primary.Light", ScreenOrientation = ScreenOrientation.Portrait)]
	public class WebPdfViewerView : PdfViewerView<WebPdfViewerViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Both bindings are registered before SetUp starts, so they are already in place by
			// the time setup can set these properties.
			Binder.BindPropertyToProperty(
				new PropertyToPropertyBindingDescription<WebPdfViewerViewModel, WebPdfViewerView, byte[]>
				{
					SourceObject = ViewModel,
					DestinationObject = this,
					SourcePropertyExpression = vm => vm.DocumentData,
					DestinationPropertyExpression = v => v.DocumentData,
				});
			Binder.BindPropertyToProperty(
				new PropertyToPropertyBindingDescription<WebPdfViewerViewModel, WebPdfViewerView, string>
				{
					SourceObject = ViewModel,
					DestinationObject = this,
					SourcePropertyExpression = vm => vm.DocumentName,
					DestinationPropertyExpression = v => v.DocumentName,
				});

			// The setup task is not awaited, so OnCreate returns while setup is still running.
			ViewModel.SetUp().ConfigureAwait(false);
		}
	}
}
