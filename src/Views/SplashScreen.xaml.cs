/*
 * Splash page that fades SplashImage in over 500 ms each time it appears, holds for 1.5 s, then
 * fades it out.
 */
namespace OTAH_MAUI.Views;

public partial class SplashScreen : ContentPage
{
    public SplashScreen()
    {
        InitializeComponent();
        this.Appearing += SplashScreen_Appearing;
    }

    private async void SplashScreen_Appearing(object sender, EventArgs e)
    {
        await SplashImage.FadeTo(1, 500, Easing.Linear);
        await Task.Delay(1500);
        await SplashImage.FadeTo(0, 500, Easing.Linear);
    }
}
