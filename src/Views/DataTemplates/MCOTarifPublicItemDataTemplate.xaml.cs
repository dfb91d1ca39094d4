/*
 * A reusable view shows one tariff row from values that a parent page or list binds into it. Each
 * value is a bindable property: a static BindableProperty field plus a CLR wrapper around GetValue
 * and SetValue. Every property defaults to TwoWay binding, so a change made on this view's side
 * flows back to the bound source. The constructor makes the view its own BindingContext, so the
 * XAML inside it binds straight to these properties.
 */
using OTAH_MAUI.BusinessObjects;

namespace OTAH_MAUI.Views.DataTemplates;

public partial class MCOTarifPublicItemDataTemplate : ContentView
{
    /// <summary>
    /// Registering with nameof keeps the registered name equal to the wrapper's name, and XAML
    /// bindings resolve by that name. No default value is passed, so Groupe2Title reads null until
    /// something sets it.
    /// </summary>
    public static readonly BindableProperty Groupe2TitleProperty = BindableProperty.Create(
    propertyName: nameof(Groupe2Title),
    returnType: typeof(string),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public string Groupe2Title
    {
        // Bindings and styles call GetValue and SetValue on the BindableProperty directly and skip
        // this wrapper, so logic added here would not run for bound updates.
        get => (string)GetValue(Groupe2TitleProperty);
        set => SetValue(Groupe2TitleProperty, value);
    }


    public static readonly BindableProperty Groupe2Property = BindableProperty.Create(
    propertyName: nameof(Groupe2),
    returnType: typeof(string),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public string Groupe2
    {
        get => (string)GetValue(Groupe2Property);
        set => SetValue(Groupe2Property, value);
    }

    public static readonly BindableProperty Groupe1TitleProperty = BindableProperty.Create(
    propertyName: nameof(Groupe1Title),
    returnType: typeof(string),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public string Groupe1Title
    {
        get => (string)GetValue(Groupe1TitleProperty);
        set => SetValue(Groupe1TitleProperty, value);
    }

    public static readonly BindableProperty Groupe1Property = BindableProperty.Create(
    propertyName: nameof(Groupe1),
    returnType: typeof(string),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public string Groupe1
    {
        get => (string)GetValue(Groupe1Property);
        set => SetValue(Groupe1Property, value);
    }

    /// <summary>
    /// The int properties cannot hold null, so a source value of null cannot mean "no value" here
    /// the way it can for the double? properties.
    /// </summary>
    public static readonly BindableProperty BorneBasseProperty = BindableProperty.Create(
    propertyName: nameof(BorneBasse),
    returnType: typeof(int),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public int BorneBasse
    {
        get => (int)GetValue(BorneBasseProperty);
        set => SetValue(BorneBasseProperty, value);
    }

    public static readonly BindableProperty BorneHauteProperty = BindableProperty.Create(
    propertyName: nameof(BorneHaute),
    returnType: typeof(int),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public int BorneHaute
    {
        get => (int)GetValue(BorneHauteProperty);
        set => SetValue(BorneHauteProperty, value);
    }

    /// <summary>
    /// Being nullable lets an absent amount stay null instead of being shown as 0.
    /// </summary>
    public static readonly BindableProperty TarifEuroProperty = BindableProperty.Create(
    propertyName: nameof(TarifEuro),
    returnType: typeof(double?),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public double? TarifEuro
    {
        get => (double?)GetValue(TarifEuroProperty);
        set => SetValue(TarifEuroProperty, value);
    }

    public static readonly BindableProperty TarifEXBProperty = BindableProperty.Create(
    propertyName: nameof(TarifEXB),
    returnType: typeof(double?),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public double? TarifEXB
    {
        get => (double?)GetValue(TarifEXBProperty);
        set => SetValue(TarifEXBProperty, value);
    }

    public static readonly BindableProperty TarifEXHProperty = BindableProperty.Create(
    propertyName: nameof(TarifEXH),
    returnType: typeof(double?),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public double? TarifEXH
    {
        get => (double?)GetValue(TarifEXHProperty);
        set => SetValue(TarifEXHProperty, value);
    }

    /// <summary>
    /// Holds a whole TarifMCO object, not a single number, so the XAML can bind to its members
    /// through paths. This type is why the BusinessObjects using directive is needed.
    /// </summary>
    public static readonly BindableProperty TarifPublicPastYearProperty = BindableProperty.Create(
    propertyName: nameof(TarifPublicPastYear),
    returnType: typeof(TarifMCO),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public TarifMCO TarifPublicPastYear
    {
        get => (TarifMCO)GetValue(TarifPublicPastYearProperty);
        set => SetValue(TarifPublicPastYearProperty, value);
    }

    public static readonly BindableProperty TauxEvolGlobalProperty = BindableProperty.Create(
    propertyName: nameof(TauxEvolGlobal),
    returnType: typeof(double?),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public double? TauxEvolGlobal
    {
        get => (double?)GetValue(TauxEvolGlobalProperty);
        set => SetValue(TauxEvolGlobalProperty, value);
    }

    public static readonly BindableProperty AnneeProperty = BindableProperty.Create(
    propertyName: nameof(Annee),
    returnType: typeof(int),
    declaringType: typeof(MCOTarifPublicItemDataTemplate),
    defaultBindingMode: BindingMode.TwoWay);

    public int Annee
    {
        get => (int)GetValue(AnneeProperty);
        set => SetValue(AnneeProperty, value);
    }

    /// <summary>
    /// Builds the child elements from the XAML, then points their bindings at this instance.
    /// </summary>
    public MCOTarifPublicItemDataTemplate()
	{
		InitializeComponent();
        // Replacing the context stops the view from inheriting its parent's item. A binding placed
        // on one of these properties from outside therefore also resolves against this view,
        // unless it names its own Source.
        BindingContext = this;
    }
}
