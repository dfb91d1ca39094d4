using OTAH_MAUI.Models;
using System;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Controls;

namespace OTAH_MAUI.Views.DataTemplates;

public partial class ListeGMEItemDataTemplate : ContentView
{
    public static readonly BindableProperty CMKeyProperty =
        BindableProperty.Create(nameof(CMKey), typeof(string), typeof(ListeGMEItemDataTemplate), null, BindingMode.OneWay);

    public static readonly BindableProperty CMValueProperty =
        BindableProperty.Create(nameof(CMValue), typeof(string), typeof(ListeGMEItemDataTemplate), null, BindingMode.OneWay);

    public string CMKey
    {
        get => (string)GetValue(CMKeyProperty);
        set => SetValue(CMKeyProperty, value);
    }

    public string CMValue
    {
        get => (string)GetValue(CMValueProperty);
        set => SetValue(CMValueProperty, value);
    }

    public ListeGMEItemDataTemplate()
    {
        InitializeComponent();
        // Used alone, the bindings read CMKey and CMValue set on the view itself; in a list, the
        // row's item replaces this context, so the bindings and the tap parameter read the item.
        BindingContext = this; // Assurer que le contexte de liaison est correct
    }

    private async void OnItemTapped(object sender, EventArgs e)
    {

        // The direct cast assumes the event comes from a TapGestureRecognizer. Any other parameter
        // type becomes null.
        var item = ((TappedEventArgs)e).Parameter as GHMGMEListModel;

        // A null or non-GHMGMEListModel parameter leaves the tap without effect.
        if (item != null)
        {
            await Navigation.PushAsync(new SSRTarifPage(item.CMKey, 0));
        }
    }


}
