/*
 * Holds the fields parsed from a customer web journey JSON reply; Usernames may hold zero, one or
 * several names.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    public class CustomerResponse
    {
        public IList<string> Usernames { get; set; }
        public string Password { get; set; }
        public string Pin { get; set; }
        public string ErrorMessage { get; set; }
        public string Response { get; set; }
    }
}
