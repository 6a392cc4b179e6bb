// Stand-in for Xamarin.Essentials' Android Platform class: Init keeps the application that the
// Essentials helpers would act on (no helper of it is called by the app).
using Android.App;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Application AppContext { get; private set; }

        public static void Init(Application application)
        {
            AppContext = application;
        }
    }
}
