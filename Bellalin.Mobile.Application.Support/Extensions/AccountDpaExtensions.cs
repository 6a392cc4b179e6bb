/*
 * Decides whether an account stays locked under the caller's authorized Dpa level, and builds a
 * new list of only the locked accounts.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.PlatformAccount;


namespace Bellalin.Mobile.Application.Support.Extensions
{
	public static class AccountDpaExtensions
	{
		public static bool IsDpaLocked(this Account account, DpaLevel authorizedDpaLevel)
		{
			bool isLocked = false;
			// An InPerson authorization unlocks every account, whatever level the account
			// requires.
			if (authorizedDpaLevel != DpaLevel.InPerson)
			{
                // Otherwise the account is unlocked only if one of the two levels is Uncertified
                // and the required level's enum value is not above the authorized one. Both
                // Uncertified gives unlocked, and any pair of other levels locks.
                isLocked = !((authorizedDpaLevel == DpaLevel.Uncertified) ||
                         (account.RequiredDpaLevel == DpaLevel.Uncertified)) ||
                       ((int)account.RequiredDpaLevel > (int)authorizedDpaLevel);
            }

            return isLocked;
		}

		public static IList<Account> GetDpaLockedAccounts(this IList<Account> accounts, DpaLevel authorizedDpaLevel)
		{
			return accounts.Where(account => account.IsDpaLocked(authorizedDpaLevel)).ToList();
		}
	}
}
