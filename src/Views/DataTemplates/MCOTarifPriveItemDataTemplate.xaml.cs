/*
 * A reusable view that shows one private MCO tariff row. Bindable properties carry two labelled
 * groups, a lower and upper bound, three nullable tariff amounts, the previous year's TarifMCO, a
 * global evolution rate and a year. The constructor loads the XAML and then makes the view its own
 * binding context, so the markup reads these properties directly. Values reach it through the
 * bindable properties, set by the host page or by bindings on the element.
 */
using OTAH_MAUI.BusinessObjects;

namespace OTAH_MAUI.Views.DataTemplates;
public partial class MCOTarifPriveItemDataTemplate : ContentView
{
    #region Properties
    /// <summary>
    /// The registered name string must match the CLR property name exactly, or bindings and XAML
    /// setters will not reach the backing store; this holds for every pair below.
    /// </summary>
    public static readonly BindableProperty Groupe2TitleProperty
       = BindableProperty.Create("Groupe2Title", typeof(string), typeof(MCOTarifPriveItemDataTemplate), default(string));
    public string Groupe2Title
    {
        get => (string)GetValue(Groupe2TitleProperty);
        set => SetValue(Groupe2TitleProperty, value);
    }

    public static readonly BindableProperty Groupe2Property
       = BindableProperty.Create("Groupe2", typeof(string), typeof(MCOTarifPriveItemDataTemplate), default(string));
    public string Groupe2
    {
        get => (string)GetValue(Groupe2Property);
        set => SetValue(Groupe2Property, value);
    }

    public static readonly BindableProperty Groupe1TitleProperty
       = BindableProperty.Create("Groupe1Title", typeof(string), typeof(MCOTarifPriveItemDataTemplate), default(string));
    public string Groupe1Title
    {
        get => (string)GetValue(Groupe1TitleProperty);
        set => SetValue(Groupe1TitleProperty, value);
    }

    public static readonly BindableProperty Groupe1Property
       = BindableProperty.Create("Groupe1", typeof(string), typeof(MCOTarifPriveItemDataTemplate), default(string));
    public string Groupe1
    {
        get => (string)GetValue(Groupe1Property);
        set => SetValue(Groupe1Property, value);
    }

    /// <summary>
    /// A null default on an int property gives 0, because BindableProperty uses the value type's
    /// default; the cast in the getter therefore never meets null.
    /// </summary>
    public static readonly BindableProperty BorneBasseProperty
       = BindableProperty.Create("BorneBasse", typeof(int), typeof(MCOTarifPriveItemDataTemplate), null);
    public int BorneBasse
    {
        get => (int)GetValue(BorneBasseProperty);
        set => SetValue(BorneBasseProperty, value);
    }

    public static readonly BindableProperty BorneHauteProperty
       = BindableProperty.Create("BorneHaute", typeof(int), typeof(MCOTarifPriveItemDataTemplate), null);
    public int BorneHaute
    {
        get => (int)GetValue(BorneHauteProperty);
        set => SetValue(BorneHauteProperty, value);
    }

    /// <summary>
    /// The tariff amounts are nullable, so a missing amount stays null instead of showing as 0.
    /// </summary>
    public static readonly BindableProperty TarifEuroProperty
       = BindableProperty.Create("TarifEuro", typeof(double?), typeof(MCOTarifPriveItemDataTemplate), default(double?));
    public double? TarifEuro
    {
        get => (double?)GetValue(TarifEuroProperty);
        set => SetValue(TarifEuroProperty, value);
    }

    public static readonly BindableProperty TarifEXBProperty
       = BindableProperty.Create("TarifEXB", typeof(double?), typeof(MCOTarifPriveItemDataTemplate), default(double?));
    public double? TarifEXB
    {
        get => (double?)GetValue(TarifEXBProperty);
        set => SetValue(TarifEXBProperty, value);
    }

    public static readonly BindableProperty TarifEXHProperty
       = BindableProperty.Create("TarifEXH", typeof(double?), typeof(MCOTarifPriveItemDataTemplate), default(double?));
    public double? TarifEXH
    {
        get => (double?)GetValue(TarifEXHProperty);
        set => SetValue(TarifEXHProperty, value);
    }

    /// <summary>
    /// A reference type that stays null until a value is assigned, so markup bound to its members
    /// must allow for null.
    /// </summary>
    public static readonly BindableProperty TarifPrivePastYearProperty
       = BindableProperty.Create("TarifPrivePastYear", typeof(TarifMCO), typeof(MCOTarifPriveItemDataTemplate), default(TarifMCO));
    public TarifMCO TarifPrivePastYear
    {
        get => (TarifMCO)GetValue(TarifPrivePastYearProperty);
        set => SetValue(TarifPrivePastYearProperty, value);
    }

    public static readonly BindableProperty TauxEvolGlobalProperty
       = BindableProperty.Create("TauxEvolGlobal", typeof(double?), typeof(MCOTarifPriveItemDataTemplate), default(double?));
    public double? TauxEvolGlobal
    {
        get => (double?)GetValue(TauxEvolGlobalProperty);
        set => SetValue(TauxEvolGlobalProperty, value);
    }

    public static readonly BindableProperty AnneeProperty
       = BindableProperty.Create("Annee", typeof(int), typeof(MCOTarifPriveItemDataTemplate), null);
    public int Annee
    {
        get => (int)GetValue(AnneeProperty);
        set => SetValue(AnneeProperty, value);
    }
    #endregion
    #region Constructeur
    public MCOTarifPriveItemDataTemplate()
	{
		InitializeComponent();

		// Runs after InitializeComponent and replaces any inherited binding context, so paths in
		// the XAML resolve against this view's own properties rather than against the item it
		// displays.
		BindingContext = this;
	}
    #endregion
}
