/*
 * Builds the main shell from its markup and binds it to the view model passed in by App.
 */
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.Views;

namespace OTAH_MAUI
{
    public partial class AppShell : Shell
    {

        public AppShell(AppShellViewModel appShellViewModel)
        {

            InitializeComponent();

            BindingContext = appShellViewModel;
        }
    }
}
