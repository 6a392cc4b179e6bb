// Stand-in for the Acr.Core.Extensions namespace (the Acr.Core package is not served here). The one
// file of this repository that names it calls none of its members, so it is declared empty.
namespace Acr.Core.Extensions
{
}
