/*
 * Android launcher activity that hosts the MAUI app in portrait only. It handles the listed
 * configuration changes itself instead of being recreated. On API level 21 and above, it also sets
 * the status bar color.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace OTAH_MAUI
{
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if ((int)Build.VERSION.SdkInt >= 21)
                this.Window.SetStatusBarColor(Android.Graphics.Color.Rgb(51, 159, 215));
        }
    }
}
