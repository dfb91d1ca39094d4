/*
 * Drives the home page's field and year buttons and the Sources page, checking the choices kept in
 * GlobalVars and the style each button wears. Each click's expectations build on the clicks before
 * it, so the order of the steps matters.
 */
using OTAH_MAUI.Models;
using OTAH_MAUI.Views;
using static OTAH_MAUI.Models.Enums;

namespace OTAH_MAUI.Tests;

public class HomeTests
{
    [Fact]
    public void FieldAndYearButtonsSetTheChoicesAndWearTheSelectedStyles()
    {
        var home = Screen.Home();
        Screen.Click(home, "MCO");
        Screen.Click(home, "2023");
        Screen.Click(home, "SMR");
        // With SMR chosen, 2023 is expected to be disabled and the year to read Annee_Courante,
        // although 2023 was clicked just before. The root-list button reads CM for SMR and CMD for
        // MCO.
        Assert.False(Screen.Button(home, "2023").IsEnabled);
        Assert.Same(Screen.Style("HomeYearSelectedButtonStyle"), Screen.Button(home, "2024").Style);
        Assert.Same(Screen.Style("HomeYearButtonStyle"), Screen.Button(home, "2023").Style);
        Assert.Same(Screen.Style("HomeSelectedButtonStyle"), Screen.Button(home, "SMR").Style);
        Assert.Same(Screen.Style("HomeButtonStyle"), Screen.Button(home, "MCO").Style);
        Assert.Equal("CM", Screen.Named<Button>(home, "CMButton").Text);
        Assert.Equal((Types.SMR, Years.Annee_Courante), (GlobalVars.SelectedType, GlobalVars.SelectedYear));

        // A second click on the field already chosen keeps it chosen rather than toggling it off.
        Screen.Click(home, "SMR");
        Assert.Equal(Types.SMR, GlobalVars.SelectedType);
        Assert.Same(Screen.Style("HomeSelectedButtonStyle"), Screen.Button(home, "SMR").Style);

        // Going back to MCO enables 2023 again, so only now does a click on it give
        // Annee_Precedente.
        Screen.Click(home, "MCO");
        Assert.True(Screen.Button(home, "2023").IsEnabled);
        Assert.Equal("CMD", Screen.Named<Button>(home, "CMButton").Text);
        Screen.Click(home, "2023");
        Assert.Equal((Types.MCO, Years.Annee_Precedente), (GlobalVars.SelectedType, GlobalVars.SelectedYear));
        Assert.Same(Screen.Style("HomeYearSelectedButtonStyle"), Screen.Button(home, "2023").Style);
        Screen.Click(home, "2024");
        Assert.Equal(Years.Annee_Courante, GlobalVars.SelectedYear);

        // A new home page starts on MCO and 2024, as the shown one now stands.
        var fresh = Screen.Platform.Invoke(() => new MainPage());
        Assert.Same(Screen.Style("HomeSelectedButtonStyle"), Screen.Button(fresh, "MCO").Style);
        Assert.Same(Screen.Style("HomeYearSelectedButtonStyle"), Screen.Button(fresh, "2024").Style);
        // These are the values the clicks above left in GlobalVars, so this check holds whether
        // the new page resets them or reads them.
        Assert.Equal((Types.MCO, Years.Annee_Courante), (GlobalVars.SelectedType, GlobalVars.SelectedYear));
    }

    [Fact]
    public void SourcesShowsTheDecreesAndItsToolbarItemGoesBack()
    {
        Screen.Click(Screen.Home(), "Sources");
        var sources = Screen.WaitFor<SourcesPage>();

        // The page shows an HTML string through a WebView, so the test reads that string rather
        // than rendered text.
        var html = ((HtmlWebViewSource)Screen.Find<WebView>(sources).Source).Html;
        Assert.Contains("<h1>Tarifs MCO</h1>", html);
        Assert.Contains("<h1>Tarifs SSR</h1>", html);
        Assert.Contains("Arrêté du 15 avril 2024", html);

        // The only toolbar item is activated on the main thread, as a tap would be, and the test
        // then waits for MainPage to be on top again.
        Screen.Platform.Invoke(() => ((IMenuItemController)sources.ToolbarItems.Single()).Activate());
        Screen.WaitFor<MainPage>();
    }
}
