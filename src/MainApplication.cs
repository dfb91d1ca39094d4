/*
 * Android application entry point; it builds the MAUI app by delegating to
 * MauiProgram.CreateMauiApp.
 */
using Android.App;
using Android.Runtime;

namespace OTAH_MAUI
{
    [Application]
    public class MainApplication : MauiApplication
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
    }
}
