namespace Bellalin.Mobile.Services.Content
{
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Class used to describe what content is sought and where it can be found
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class ContentDescription
	{
		/// <summary>Gets the identifier of the content e.g. the identifier of the XML file</summary>
		public string Id { get; }

		/// <summary>Gets the content area e.g. ProductSummary or Agreement</summary>
		public string Area { get; }

		/// <summary>Gets the content version e.g. 2015.7</summary>
		public string Version { get; }

		/// <summary>Gets the culture info in RFC4646 format e.g. en-GB</summary>
		public string Locale { get; }

		/// <summary>Initializes a new instance of the <see cref="ContentDescription" /> class</summary>
		/// <param name="id">The identifier of the content you want to retrieve</param>
		/// <param name="area">The content area e.g. ProductSummary or Agreement</param>
		/// <param name="version">The version of the content e.g. "2015.7"</param>
		/// <param name="locale">The locale of the content in RFC4646 format e.g. "en-GB"</param>
		public ContentDescription(string id, string area, string version, string locale)
		{
			// Values are stored as given with no checks, so any of them may be null or empty.
			this.Id = id;
			this.Area = area;
			this.Version = version;
			this.Locale = locale;
		}
	}
}
