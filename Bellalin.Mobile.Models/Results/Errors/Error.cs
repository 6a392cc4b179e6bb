/*
 * Defines the specific error kinds as empty subclasses of Error. They carry no data of their own,
 * so code tells them apart only by runtime type, for example with an "is ServerError" check.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Results.Errors
{
    [ExcludeFromCodeCoverage]
    public class AuthenticationError : Error { }

    [ExcludeFromCodeCoverage]
    public class ConnectionError : Error { }

    [ExcludeFromCodeCoverage]
    public class DeceasedCustomerError : Error { }
    
    [ExcludeFromCodeCoverage]
    public class NoResultError : Error { }

    [ExcludeFromCodeCoverage]
    public class ServerError : Error { }

    [ExcludeFromCodeCoverage]
    public class ServerUnderMaintenanceError : Error { }

    [ExcludeFromCodeCoverage]
    public class UnknownError : Error { }
}
