namespace OTAH_MAUI.Views;

/// <summary>
/// Statistics tab of the MCO tariff sheet; MCOTarifPage gives it a StatsViewModel as binding
/// context.
/// </summary>
public partial class StatsPage : ContentView
{
    public StatsPage()
    {
        InitializeComponent();
    }
}
