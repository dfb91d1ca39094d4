/*
 * Code-behind for a MAUI view whose layout comes from XAML.
 */
namespace OTAH_MAUI.Views
{
    public partial class TarifPublicPage : ContentView
    {
        public TarifPublicPage()
        {
            // Without this call, none of the XAML controls exist.
            this.InitializeComponent();
        }
    }
}
