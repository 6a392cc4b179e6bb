/*
 * Wraps an HttpConnectionErrorType and derives its tag from that value; the parameterless
 * constructor stands for an unknown connection problem.
 */
using Bellalin.Mobile.Components.Http.Connection;
using System;

namespace Bellalin.Mobile.Services.Http.Errors
{
    public sealed class ConnectionServiceError : ServiceError
    {
        private readonly HttpConnectionErrorType _connectionErrorType;

        public override string ErrorTag => GetErrorTag();

        public ConnectionServiceError()
        {
            _connectionErrorType = HttpConnectionErrorType.Unknown;
        }

        public ConnectionServiceError(HttpConnectionErrorType connectionErrorType)
        {
            _connectionErrorType = connectionErrorType;
        }

        /// <summary>
        /// Unknown maps to "UnknownConnectionError". Other values use their enum name with "Error"
        /// appended unless it is already there, so ConnectionTimeOut gives
        /// "ConnectionTimeOutError".
        /// </summary>
        private string GetErrorTag()
        {
            string tag = _connectionErrorType == HttpConnectionErrorType.Unknown
                ? "UnknownConnectionError"
                : $"{_connectionErrorType}";

            if (!tag.EndsWith("Error", StringComparison.InvariantCulture))
            {
                tag += "Error";
            }
            return tag;
        }
    }
}
