using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Testing.Bdd.Shortcut
{
    /// <summary>
    /// A test shortcut that puts the app straight into a known state; data is optional and may be
    /// ignored.
    /// </summary>
    public interface IBddShortcut
    {
        Task TakeShortcut(JObject data = null);
    }
}
