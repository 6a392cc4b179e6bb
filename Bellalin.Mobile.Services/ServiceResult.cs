/*
 * Wraps the outcome of a service call. A result holds either a ServiceError or, in the generic
 * form, typed data. A result built without an error has a null Error, which IsResultAvailable
 * reads as success.
 */
using Bellalin.Mobile.Services.Errors;

namespace Bellalin.Mobile.Services
{
    public class ServiceResult
    {
        public const string GenericSuccessDiagnosticsTag = "Success";

        public ServiceError Error { get; }

        public ServiceResult()
        {

        }

        public ServiceResult(ServiceError error)
        {
            Error = error;
        }

        /// <summary>
        /// A ready-made failure carrying UnknownServiceError, for when no specific cause is known.
        /// </summary>
        public static ServiceResult Default() => new ServiceResult(new UnknownServiceError());
    }

    public class ServiceResult<T> : ServiceResult
    {
        public T ResultData { get; }

        /// <summary>
        /// Chains to the parameterless base constructor, so Error stays null.
        /// </summary>
        public ServiceResult(T resultData)
        {
            ResultData = resultData;
        }

        public ServiceResult(ServiceError error) 
            : base(error)
        {

        }

        /// <summary>
        /// Hides the base Default so that generic callers get a typed ServiceResult&lt;T&gt;.
        /// </summary>
        public static new ServiceResult<T> Default() => new ServiceResult<T>(new UnknownServiceError());

        /// <summary>
        /// True when the call succeeded and returned data.
        /// </summary>
        public bool IsResultAvailable() => Error == null && ResultData != null;
    }
}
