/*
 * A reusable view exposing five string bindable properties, with its own XAML bound to itself. A
 * tap reads the gesture's parameter and pushes an SSR or MCO tariff page, chosen by the
 * parameter's runtime type and built from that object's fields.
 */
using OTAH_MAUI.BusinessObjects;

namespace OTAH_MAUI.Views.DataTemplates;

public partial class RechercheDataTemplate : ContentView
{
    /// <summary>
    /// None of these properties sets a default value, so each reads null until it is set or bound.
    /// </summary>
    public static readonly BindableProperty Groupe1TitleProperty =
        BindableProperty.Create(nameof(Groupe1Title), typeof(string), typeof(RechercheDataTemplate));

    public static readonly BindableProperty Groupe2TitleProperty =
        BindableProperty.Create(nameof(Groupe2Title), typeof(string), typeof(RechercheDataTemplate));

    public static readonly BindableProperty Groupe1Property =
        BindableProperty.Create(nameof(Groupe1), typeof(string), typeof(RechercheDataTemplate));

    public static readonly BindableProperty Groupe2Property =
        BindableProperty.Create(nameof(Groupe2), typeof(string), typeof(RechercheDataTemplate));

    public static readonly BindableProperty LibelleProperty =
        BindableProperty.Create(nameof(Libelle), typeof(string), typeof(RechercheDataTemplate));

    public string Groupe1Title
    {
        get => (string)GetValue(Groupe1TitleProperty);
        set => SetValue(Groupe1TitleProperty, value);
    }

    public string Groupe2Title
    {
        get => (string)GetValue(Groupe2TitleProperty);
        set => SetValue(Groupe2TitleProperty, value);
    }

    public string Groupe1
    {
        get => (string)GetValue(Groupe1Property);
        set => SetValue(Groupe1Property, value);
    }

    public string Groupe2
    {
        get => (string)GetValue(Groupe2Property);
        set => SetValue(Groupe2Property, value);
    }

    public string Libelle
    {
        get => (string)GetValue(LibelleProperty);
        set => SetValue(LibelleProperty, value);
    }

    public RechercheDataTemplate()
    {
        InitializeComponent();
        // Makes the XAML bindings read this view's own properties rather than an inherited
        // context.
        BindingContext = this;
    }

    private async void OnItemTapped(object sender, EventArgs e)
    {
        // This direct cast throws if the event arguments are not TappedEventArgs.
        var args = (TappedEventArgs)e;
        if (args.Parameter is TarifSSR tarifSSR)
        {
            // int.Parse throws FormatException unless Groupe1Group is an integer string; for
            // example, "12" gives 12.
            await Navigation.PushAsync(new SSRTarifPage(tarifSSR.Racine, int.Parse(tarifSSR.Groupe1Group)));
        }
        else if (args.Parameter is TarifMCO tarifMCO)
        {
            // The range keeps the first five characters of Groupe1, so "ABCDEFG" gives "ABCDE",
            // and it throws if Groupe1 is shorter; any other parameter type pushes no page.
            await Navigation.PushAsync(new MCOTarifPage(tarifMCO.Groupe1[..5], tarifMCO.Groupe1Group, false));
        }
        
    }
}
