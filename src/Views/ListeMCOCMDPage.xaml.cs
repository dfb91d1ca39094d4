using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Views;

public partial class ListeMCOCMDPage : ContentPage
{
    /// <summary>
    /// MCO twin of ListeSSRCMPage: each new page builds its own view model.
    /// </summary>
    public ListeMCOCMDPage()
    {
        InitializeComponent();
        BindingContext = new ListeMCOCMDViewModel();
    }

    private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
    {
        (BindingContext as ListeMCOCMDViewModel)?.FilterTarifs(e.NewTextValue);
    }
}
