/*
 * Base type for service failures; each subclass names itself through ErrorTag.
 */
namespace Bellalin.Mobile.Services
{
    public abstract class ServiceError
    {
        public abstract string ErrorTag { get; }
    }
}
