/*
 * Exception type that carries a message and, optionally, a wrapped cause; it is excluded from
 * code-coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Application.Engine
{
	[ExcludeFromCodeCoverage]
	public class AppEngineException : System.Exception
	{
        #region Constructors

        public AppEngineException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the original failure as InnerException so its stack trace remains available to
		/// callers.
		/// </summary>
		public AppEngineException(string message, System.Exception innerException) : base(message, innerException)
		{
		}

        #endregion
    }
}
