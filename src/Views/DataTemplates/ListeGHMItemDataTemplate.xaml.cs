/*
 * A view with two bindable string properties that binds to itself, so its XAML reads its own CMKey
 * and CMValue. A tap pushes an MCOTarifPage for the tapped model's key.
 */
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Views.DataTemplates;

public partial class ListeGHMItemDataTemplate : ContentView
{
    public static readonly BindableProperty CMKeyProperty = BindableProperty.Create(
    nameof(CMKey), typeof(string), typeof(ListeGHMItemDataTemplate), defaultValue: null);

    public static readonly BindableProperty CMValueProperty = BindableProperty.Create(
        nameof(CMValue), typeof(string), typeof(ListeGHMItemDataTemplate), defaultValue: null);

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
    public ListeGHMItemDataTemplate()
	{
		InitializeComponent();
        // Bindings in the XAML resolve against this view, and this replaces any context a parent
        // list would pass down.
        BindingContext = this;
	}

    private async void OnItemTapped(object sender, EventArgs e)
    {
        // Taps without a GHMGMEListModel parameter do nothing. The key comes from the tapped
        // model, not from this view's CMKey property.
        if (e is TappedEventArgs args && args.Parameter is GHMGMEListModel gme)
        {
            await Navigation.PushAsync(new MCOTarifPage(gme.CMKey, "1", true));
        }
    }
}
