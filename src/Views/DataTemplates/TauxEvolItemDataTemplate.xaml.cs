namespace OTAH_MAUI.Views.DataTemplates;

/// <summary>
/// Row of the rate-change tab for one TauxEvolDetailModel, which the list gives it as binding
/// context: the past year's public and private tariffs and, when DisplayingCurrentYear, the current
/// year's tariffs with the overall rate and its three parts, rates stored as fractions.
/// </summary>
public partial class TauxEvolItemDataTemplate : ContentView
{
    public TauxEvolItemDataTemplate()
    {
        InitializeComponent();
    }
}
