using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Views;

public partial class RechercheSSRLibellePage : ContentPage
{
    /// <summary>
    /// The view model reads the year chosen on the home page when it is built.
    /// </summary>
    public RechercheSSRLibellePage()
    {
        InitializeComponent();
        BindingContext = new RechercheSSRLibelleViewModel();
    }

    private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
    {
        (BindingContext as RechercheSSRLibelleViewModel)?.FilterTarifs(e.NewTextValue);
    }
}
