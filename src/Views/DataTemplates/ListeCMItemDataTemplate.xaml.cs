/*
 * Defines a list-row view that shows a key, a value and a counter, which a parent sets through
 * bindable properties because the view binds its own markup to itself. Tapping the row opens a
 * detail page for the tapped item, and the globally selected type decides which page.
 */
using System;
using Microsoft.Maui.Controls;
using OTAH_MAUI.Models;
using OTAH_MAUI.Views;

namespace OTAH_MAUI.Views.DataTemplates;

public partial class ListeCMItemDataTemplate : ContentView
{
    public static readonly BindableProperty CMKeyProperty =
        BindableProperty.Create(nameof(CMKey), typeof(string), typeof(ListeCMItemDataTemplate), null, BindingMode.OneWay);

    public static readonly BindableProperty CMValueProperty =
        BindableProperty.Create(nameof(CMValue), typeof(string), typeof(ListeCMItemDataTemplate), null, BindingMode.OneWay);

    public static readonly BindableProperty CMCounterProperty =
        BindableProperty.Create(nameof(CMCounter), typeof(int), typeof(ListeCMItemDataTemplate), 0, BindingMode.OneWay);

    public string CMKey
    {
        get { return (string)GetValue(CMKeyProperty); }
        set { SetValue(CMKeyProperty, value); }
    }

    public string CMValue
    {
        get { return (string)GetValue(CMValueProperty); }
        set { SetValue(CMValueProperty, value); }
    }

    public int CMCounter
    {
        get { return (int)GetValue(CMCounterProperty); }
        set { SetValue(CMCounterProperty, value); }
    }

    public ListeCMItemDataTemplate()
    {
        InitializeComponent();
        // The view uses itself as the binding context, so its XAML reads CMKey, CMValue and
        // CMCounter from this view rather than from the parent's item.
        BindingContext = this;
    }

    async void OnItemTapped(object sender, EventArgs e)
    {
        // The hard cast expects the handler to come from a tap gesture. If the parameter is null
        // or not a CMListModel, the tap does nothing.
        if(((TappedEventArgs)e).Parameter is CMListModel cm)
        {
            // Every selected type other than MCO opens the SSR/GME detail page.
            if (GlobalVars.SelectedType == Enums.Types.MCO)
            {
                await Navigation.PushAsync(new ListeMCOGHMPage(cm));
            }
            else
            {
                await Navigation.PushAsync(new ListeSSRGMEPage(cm));
            }
        }
    }
}
