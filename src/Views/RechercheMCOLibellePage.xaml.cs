using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Views;

public partial class RechercheMCOLibellePage : ContentPage
{
    /// <summary>
    /// The view model reads the year chosen on the home page when it is built.
    /// </summary>
    public RechercheMCOLibellePage()
    {
        InitializeComponent();
        BindingContext = new RechercheMCOLibelleViewModel();
    }

    private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
    {
        (BindingContext as RechercheMCOLibelleViewModel)?.FilterTarifs(e.NewTextValue);
    }
}
