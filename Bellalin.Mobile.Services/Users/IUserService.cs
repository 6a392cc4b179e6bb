using Bellalin.Mobile.Services.Users.Models;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Users
{
    /// <summary>
    /// Keeps the signed-in user and the device id.
    /// </summary>
    public interface IUserService
    {
        Task CreateUser(User userToInsert);

        Task<User> GetUser();

        Task UpdateUser(User userToUpdate);

        Task<string> GetUserDeviceId();
    }
}
