using OTAH_MAUI.Models;
using OTAH_MAUI.Views;

namespace OTAH_MAUI.Tests;

public class StartTests
{
    [Fact]
    public void StartShowsTheSplashThenTheShellWithTheHomePageOnTheBundledData()
    {
        var splash = Assert.IsType<NavigationPage>(Screen.FirstPage);
        Assert.IsType<SplashScreen>(splash.CurrentPage);

        var home = Screen.Home();
        Screen.Click(home, "MCO");

        Assert.IsType<AppShell>(Screen.Platform.Window.Page);
        Assert.Equal(["Choisir le champ PMSI", "MCO", "SMR", "Choisir l'année", "2023", "2024", "Consulter les tarifs par", "CMD", "Libellé", "Sources"],
            Screen.Texts(home));
        Assert.Equal(9, GlobalVars.ListActivite.Count);
        Assert.Equal(18, GlobalVars.ListTarifMCOPublic.Count);
        Assert.Equal(18, GlobalVars.ListTarifMCOPrive.Count);
        Assert.Equal(9, GlobalVars.ListTauxEvolMCOPublic.Count);
        Assert.Equal(9, GlobalVars.ListTauxEvolMCOPrive.Count);
        Assert.Equal(9, GlobalVars.ListTarifSSRPublic.Count);
        Assert.Equal(8, GlobalVars.ListTarifSSRPrive.Count);
        Assert.Equal(18, App.TarifMCOPublicMgr.GetTarifCount());
        Assert.Equal(9, App.TarifSSRPublicMgr.GetTarifCount());
    }
}
