using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Html
{
	/// <summary>
	/// Contract that loads HTML content asynchronously from a model and answers, per URL, through
	/// the bool from HandleUrl.
	/// </summary>
	public interface IEmbeddedHtmlOperation : IViewModelOperation
	{
		string HtmlContent { get; }

		Task Initialize(EmbeddedHtmlOperationModel model);

		Task<bool> HandleUrl(string url);
	}
}
