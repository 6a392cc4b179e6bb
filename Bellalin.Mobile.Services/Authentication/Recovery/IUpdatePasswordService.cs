/*
 * Contract for setting a new password with an activation token; the outcome comes back as an
 * UpdatePasswordResult in a service result.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    public interface IUpdatePasswordService
    {
        Task<ServiceResult<UpdatePasswordResult>> UpdatePassword(
            string activationToken,
            string newPassword,
            CancellationToken cancellationToken);
    }

}
