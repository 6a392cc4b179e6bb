/*
 * Contract for recording a login for the given app; it returns a service result with no payload.
 */
using Bellalin.Mobile.Models.Apps;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Login
{
    public interface IRecordLoginService
    {
        Task<ServiceResult> RecordLogin(
            MobileApp appName,
            CancellationToken cancellationToken);
    }
}
