/*
 * Wraps an operation's outcome as either data or an Error.
 */
using System;

namespace Bellalin.Mobile.Models.Results
{
    public class Error
    {
        public Type EnclosedErrorType { get; set; }
    }

    /// <summary>
    /// Error is set only through the constructor, so a Result made with the empty constructor
    /// always has a null Error.
    /// </summary>
    public class Result
    {
        public Result() { }

        public Result(Error error)
        {
            Error = error;
        }

        public Error Error { get; }
    }

    /// <summary>
    /// One constructor sets ResultData and leaves Error null. The other sets Error and leaves
    /// ResultData at default(T). Callers tell success from failure by testing Error for null.
    /// </summary>
    public class Result<T> : Result
    {
        public T ResultData { get; }

        public Result(T resultData)
        {
            ResultData = resultData;
        }

        public Result(Error error) : base(error) { }
    }
}
