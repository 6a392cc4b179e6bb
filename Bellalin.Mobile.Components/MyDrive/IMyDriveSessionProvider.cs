using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Signs a driving-behaviour session: gives the signed token for an unsigned one.
    /// </summary>
    public interface IMyDriveSessionProvider
    {
        Task<string> CreateSession(string unsignedSessionJsonWebToken);
    }
}
