namespace Bellalin.Mobile.ViewModels.Operations.Documents
{
	/// <summary>
	/// Contract that is initialized from a model and exposes a PDF's raw bytes and its name.
	/// </summary>
	public interface IViewDocumentPdfOperation : IViewModelOperation
	{
		byte[] DocumentData { get; }

		string DocumentName { get; }

		void Initialize(ViewDocumentPdfOperationModel context);
	}
}
