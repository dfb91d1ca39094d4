/*
 * Declares an empty shell view model with only a parameterless constructor.
 */
namespace OTAH_MAUI.ViewModels;

public class AppShellViewModel
{
    public AppShellViewModel()
    {
    }
}
