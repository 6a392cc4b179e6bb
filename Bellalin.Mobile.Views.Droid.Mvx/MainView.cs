using Android.App;
using AndroidX.AppCompat.App;

namespace Bellalin.Mobile.Views.Droid.Mvx
{
    /// <summary>
    /// The framework's main screen, named as the parent activity that detail screens go back to
    /// with the Up button.
    /// </summary>
    [Activity(Label = "", Theme = "@style/BellalinTheme")]
    public class MainView : AppCompatActivity
    {
    }
}
