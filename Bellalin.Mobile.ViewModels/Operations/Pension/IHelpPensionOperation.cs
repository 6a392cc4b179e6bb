using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// Contract for a pension help screen. Initialize takes a policy number, a dialer command that
	/// takes a string, a URL command and an optional single-payment flag that defaults to false. It
	/// returns a model of the type that CreateElementSections accepts.
	/// </summary>
	public interface IHelpPensionOperation
        : Elements.IElementSectionViewModelOperation<HelpPensionOperationModel>, IViewModelOperation
	{
        Task<HelpPensionOperationModel> Initialize(
			string policyNumber,
            IAsyncCommand<string> dialerAction,
            IAsyncCommand openUrlAction,
			bool makeSinglePayment = false);
	}
}
