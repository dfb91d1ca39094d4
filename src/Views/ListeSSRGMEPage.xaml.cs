/*
 * Shows the items for one CMListModel: the constructor stores it and builds the
 * ListeSSRGMEViewModel binding context, search-box edits go to that view model's FilterTarifs, and
 * the back button pops this page.
 */
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Views;
public partial class ListeSSRGMEPage : ContentPage
{

    public CMListModel SelectedCM { get; set; }

    public ListeSSRGMEPage(CMListModel selectedCM)
    {
        InitializeComponent();
        SelectedCM = selectedCM;
        BindingContext = new ListeSSRGMEViewModel(selectedCM);
    }

    private void OnBackButtonClicked(object sender, EventArgs e)
    {
        Navigation.PopAsync();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        Console.WriteLine("Received CM: " + SelectedCM.CMKey + " " + SelectedCM.CMValue);
    }

    private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
    {
        // If BindingContext is not a ListeSSRGMEViewModel, the cast gives null and filtering is
        // skipped.
        var viewModel = BindingContext as ListeSSRGMEViewModel;
        viewModel?.FilterTarifs(e.NewTextValue);
    }
}
