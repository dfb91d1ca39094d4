/*
 * Backs a searchable list page: it creates its own view model, pops itself on back, and passes
 * each search-box text change to FilterTarifs.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;
using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Views;

public partial class ListeSSRCMPage : ContentPage
{
    public ListeSSRCMPage()
    {
        InitializeComponent();
        BindingContext = new ListeSSRCMViewModel();
    }

    private void OnBackButtonClicked(object sender, EventArgs e)
    {
        Navigation.PopAsync();
    }

    /// <summary>
    /// If the binding context is not a ListeSSRCMViewModel, the filter call is skipped.
    /// </summary>
    private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
    {
        (BindingContext as ListeSSRCMViewModel)?.FilterTarifs(e.NewTextValue);
    }
}
