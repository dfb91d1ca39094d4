/*
 * Plain data holder pairing a category label with current and previous numeric values and three
 * display strings.
 */
namespace OTAH_MAUI.ViewModels;

public class BarData
{
    public string Category { get; set; }
    public double CurrentValue { get; set; }
    public double PreviousValue { get; set; }
    public string PercentageChange { get; set; }
    public string YearRange { get; set; }
    public string Info { get; set; }

}
