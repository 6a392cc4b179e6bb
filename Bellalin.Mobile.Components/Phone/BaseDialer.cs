/*
 * Base phone dialer that checks a number before passing it to a platform-specific MakeCall. It
 * reports whether calls can be made through an overridable check that returns true by default.
 */
using System.Text.RegularExpressions;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Components.Phone
{
    public abstract class BaseDialer : IPhoneDialer
    {
        /// <summary>
        /// The range A-z also covers the characters between Z and a, such as [ and _, so those
        /// characters make a number invalid too.
        /// </summary>
        private const string AlphabetRegex = "[A-z]+";

        public bool DialNumber(string phoneNumber)
        {
            Exception.Throw.IfNullOrEmpty(phoneNumber, nameof(phoneNumber));

            var success = false;

            // Any match anywhere rejects the number. For example, 0800-FLOWERS returns false and
            // MakeCall is never reached.
            if (IsValidPhoneNumber(phoneNumber))
            {
                success = MakeCall(phoneNumber);
            }

            return success;
        }

        protected abstract bool MakeCall(string phoneNumber);

        public bool CanMakeCalls()
        {
            return IsPhoneDialerFunctionalityAvailable();
        }

        protected virtual bool IsPhoneDialerFunctionalityAvailable()
        {
            return true;
        }

        private bool IsValidPhoneNumber(string phoneNumber)
        {
            return !Regex.IsMatch(phoneNumber, AlphabetRegex);
        }
    }
}
