using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	/// <summary>
	/// An interface to map <see cref="Frequency" /> enumeration to a more user friendly name.
	/// </summary>
	public interface IFrequencyNameMapper
	{
		/// <summary>
		/// Gets the name for a frequency.
		/// </summary>
		/// <param name="frequency">The frequency to get the name for.</param>
		/// <returns>A user-friendly name for that frequency.</returns>
		string GetFrequencyName(Frequency frequency);
	}
}
