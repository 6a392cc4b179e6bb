using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Renew
{
	/// <summary>
	/// Contract for the policy renewal screen. Initialize takes the model asynchronously, and
	/// Elements holds the rows to show.
	/// </summary>
	public interface IRenewYourPolicyOperation : IViewModelOperation
	{
		IList<ElementViewModel> Elements { get; }

		Task Initialize(RenewYourPolicyOperationModel model);
	}
}
