/*
 * Builds the MAUI app. It sets App as the root, registers the shell, pages and view models in the
 * dependency container, and maps font files to the aliases used in markup. Each Register method
 * returns the same builder, so the calls chain.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.LifecycleEvents;
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.Views;

namespace OTAH_MAUI
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            // App is created by the container, which is how it receives an AppShellViewModel in
            // its constructor.
            builder
                .UseMauiApp<App>()
                .RegisterViewModels()
                .RegisterViews()
                .RegisterServices()
                .ConfigureFonts(fonts =>
                {
                    // The first argument is the bundled font file; the second is the alias that
                    // XAML refers to through FontFamily.
                    fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                    fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                    fonts.AddFont("Raleway-Regular.ttf", "RalewayRegular");
                    fonts.AddFont("Raleway-Bold.ttf", "RalewayBold");
                    fonts.AddFont("Raleway-Medium.ttf", "RalewayMedium");
                    fonts.AddFont("Raleway-ExtraBold.ttf", "RalewayExtrabold");
                });

            return builder.Build();
        }

        /// <summary>
        /// AddTransient creates a new instance on every resolution, so no page instance is shared.
        /// </summary>
        public static MauiAppBuilder RegisterViews(this MauiAppBuilder builder)
        {
            //Shell
            builder.Services.AddTransient<AppShell>();
            //Views
            builder.Services.AddTransient<MainPage>();
            builder.Services.AddTransient<RechercheMCOLibellePage>();
            builder.Services.AddTransient<RechercheSSRLibellePage>();
            builder.Services.AddTransient<ListeMCOCMDPage>();
            builder.Services.AddTransient<ListeMCOGHMPage>();
            builder.Services.AddTransient<ListeSSRCMPage>();
            builder.Services.AddTransient<ListeSSRGMEPage>();
            builder.Services.AddTransient<SSRTarifPage>();
            return builder;
        }
        /// <summary>
        /// Also transient: each page or shell that asks for a view model gets its own instance.
        /// </summary>
        public static MauiAppBuilder RegisterViewModels(this MauiAppBuilder builder)
        {
            //ViewModels
            builder.Services.AddTransient<AppShellViewModel>();
            builder.Services.AddTransient<RechercheMCOLibelleViewModel>();
            builder.Services.AddTransient<RechercheSSRLibelleViewModel>();
            builder.Services.AddTransient<ListeMCOCMDViewModel>();
            builder.Services.AddTransient<ListeMCOGHMViewModel>();
            builder.Services.AddTransient<ListeSSRCMViewModel>();
            builder.Services.AddTransient<ListeSSRGMEViewModel>();
            builder.Services.AddTransient<SSRTarifViewModel>();
            return builder;
        }
        public static MauiAppBuilder RegisterServices(this MauiAppBuilder builder)
        {
            // Registers nothing and returns the builder, so the chain in CreateMauiApp continues.
            return builder;
        }
    }
}
