/*
 * Walks the MCO screens from the CMD list, through a CMD's GHM roots, to the tariff sheet, and
 * runs the label search for both years. It checks both the texts the rows show and the view-model
 * lists behind them. Lists filter asynchronously, so each Screen.Type is followed by a Screen.Wait
 * on the expected result rather than an immediate assertion. The sheet has four tabs: rate change,
 * public, private and statistics. ShowsOnly is the condition that all four have loaded the same
 * single GHM.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.Views;

namespace OTAH_MAUI.Tests;

public class MCOTests
{
    /// <summary>
    /// ToList copies the view model's current list, so a later filter cannot change the list an
    /// assertion is reading.
    /// </summary>
    private static List<CMListModel> Cmds(ListeMCOCMDPage page) => ((ListeMCOCMDViewModel)page.BindingContext).CMListModels.ToList();

    /// <summary>
    /// Every tab of the sheet has loaded the one row of that GHM.
    /// </summary>
    private static bool ShowsOnly(MCOTarifViewModel sheet, string ghm) =>
        !sheet.IsLoading && sheet.TauxEvolViewModel.HasEvols && sheet.TauxEvolViewModel.TauxEvols is [var evol] && evol.GHM == ghm
        && sheet.TarifPublicViewModel.TarifsMCO is [var tarifPublic] && tarifPublic.Groupe1 == ghm
        && sheet.TarifPriveViewModel.TarifsMCO is [var tarifPrive] && tarifPrive.Groupe1 == ghm
        && sheet.StatsViewModel.Activites is [var activite] && activite.GHM == ghm;

    [Fact]
    public void CmdListShowsEveryCmdWithItsCountAndFiltersItBySearch()
    {
        // The three texts name the home buttons for the field, the year and the list to open.
        var page = Screen.Open<ListeMCOCMDPage>("MCO", "2024", "CMD");

        // The list keeps every CMD key in the manager's order. Each row shows the code, the label
        // and the number of roots, and a CMD without rows shows 0 instead of being dropped.
        Assert.Equal(App.CMDMCOMgr.getAllCM().Keys, Cmds(page).Select(cmd => cmd.CMKey));
        Assert.Contains(["05", "Affections de l'appareil circulatoire", "5"], Screen.Rows(page));
        Assert.Contains(["01", "Affections du système nerveux", "4"], Screen.Rows(page));
        Assert.Equal(0, Cmds(page).Single(cmd => cmd.CMKey == "02").CMCounter);

        // The search ignores accents and case ("systeme nerveux" finds "système nerveux") and
        // matches codes as well as labels. An empty text gives back all 27 CMDs, and a text with
        // no match empties the list.
        Screen.Type(page, "circulatoire");
        Screen.Wait(() => Cmds(page).Count == 1);
        Assert.Equal("05", Cmds(page).Single().CMKey);
        Screen.Type(page, "systeme nerveux");
        Screen.Wait(() => Cmds(page).Count == 1 && Cmds(page)[0].CMKey == "01");
        Screen.Type(page, "05");
        Screen.Wait(() => Cmds(page).Count == 1 && Cmds(page)[0].CMKey == "05");
        Screen.Type(page, "");
        Screen.Wait(() => Cmds(page).Count == 27);
        Screen.Type(page, "zzz");
        Screen.Wait(() => Cmds(page).Count == 0);
    }

    [Fact]
    public void TappingACmdListsItsGhmRootsWithSearch()
    {
        var cmds = Screen.Open<ListeMCOCMDPage>("MCO", "2024", "CMD");
        Screen.TapRow(cmds, "05");
        var page = Screen.WaitFor<ListeMCOGHMPage>();
        var roots = ((ListeMCOGHMViewModel)page.BindingContext).GHMGMEListModels;

        // The page starts with the chosen CMD's code and label. Rows show a root's code without
        // its CMD prefix, while the model's CMKey keeps it: M09 is shown, 05M09 is stored.
        Assert.Equal(["05", "Affections de l'appareil circulatoire"], Screen.Texts(page).Take(2));
        Assert.Equal(App.CMDMCOMgr.getAllGroupe1RacineFromCM("05").Keys, roots.Select(root => root.CMKey));
        Assert.Contains(["M09", "Insuffisances cardiaques et états de choc circulatoire"], Screen.Rows(page));

        Screen.Type(page, "etats de choc");
        Screen.Wait(() => roots.Count == 1 && roots[0].CMKey == "05M09");
        // A lower-case code prefix matches the upper-case keys, and eight roots of CMD 05 start
        // with 05C0.
        Screen.Type(page, "05c0");
        Screen.Wait(() => roots.Count == 8 && roots.All(root => root.CMKey.StartsWith("05C0")));
    }

    [Fact]
    public void TappingARootOpensItsSheetWhoseLevelsRefreshEveryTab()
    {
        Screen.TapRow(Screen.Open<ListeMCOCMDPage>("MCO", "2024", "CMD"), "05");
        Screen.TapRow(Screen.WaitFor<ListeMCOGHMPage>(), "M09");
        var sheet = Screen.WaitFor<MCOTarifPage>();
        var viewModel = (MCOTarifViewModel)sheet.BindingContext;
        // Clicks a tab button, takes the only visible child of ChildPagesContainer, expected to be
        // the tab just opened, and flattens the texts of all its rows into one list.
        IList<string> Tab(string name)
        {
            Screen.Platform.Click(Screen.Named<Button>(sheet, name));
            var tab = Screen.Platform.Invoke(() => Screen.Named<Grid>(sheet, "ChildPagesContainer").Children.OfType<View>().Single(tab => tab.IsVisible));
            return Screen.Rows(tab).SelectMany(row => row).ToList();
        }
        // The sheet opens at level 1 of the tapped root, GHM 05M091, and every tab must have
        // loaded that one row before the texts are read.
        Screen.Wait(() => ShowsOnly(viewModel, "05M091"));

        Assert.Equal("Insuffisances cardiaques et états de choc circulatoire", Screen.Texts(sheet)[0]);
        // The level buttons are 1, 2 and T, where T is the very short stay level, and the sheet
        // opens with 1 selected.
        Assert.Equal(["1", "2", "T"], Screen.Named<Grid>(sheet, "NumberPickerGrid").Children.OfType<Button>().Select(button => button.Text));
        Assert.Same(Screen.Style("TarifMCODetailSelectedButtonStyle"), Screen.Button(sheet, "1").Style);
        var evol = Tab("ButtonTauxEvol");
        // From 2480.66 to 2530.27 is a 2 % rise. Its three parts, 0.1, 1.2 and 0.7 %, add up to
        // that same 2 %.
        Assert.Equal(["GHS", "1574", "|", "GHM", "05M091", "Public", "Tarif 2023", "2480.66 €", "Tarif 2024", "2530.27 €", "Evolution globale", "2 %"], evol.Take(12));
        Assert.Equal(["  dont réintégration de la liste en sus", "0.1 %", "  dont mesures de soutien spécifiques", "1.2 %", "  dont autres mesures", "0.7 %", "Privé"], evol.Skip(12).Take(7));
        Assert.Equal(["Tarif", "2530.27 €", "  ∆ = 2%"], Tab("ButtonTarifPublic").SkipWhile(text => text != "Tarif").Take(3));
        Assert.Contains("Public 2023", Tab("ButtonTarifPublic"));
        Assert.Equal(["Privé 2024", "Borne basse", "2 J"], Tab("ButtonTarifPrive").Skip(5).Take(3));
        Assert.Contains("  ∆ = 1.5%", Tab("ButtonTarifPrive"));
        Assert.Equal(["GHS", "1574", "|", "GHM", "05M091", "Public (ex-DGF)", "Nb Etab", "712", "Nb séjours", "749"], Tab("ButtonStats").Take(10));

        // Counts collection changes raised off the main thread. Every PropertyChanged of a tab
        // view model hooks a handler on that tab's list as it then stands, so a list replaced on
        // reload is watched too. Handlers can pile up on a list that is kept, which may count one
        // change more than once but still leaves a zero count at zero.
        var changesOffTheMainThread = 0;
        void Watch(INotifyPropertyChanged tab, Func<INotifyCollectionChanged> list) => tab.PropertyChanged += (_, _) =>
            list().CollectionChanged += (_, _) => changesOffTheMainThread += Screen.Platform.IsDispatchRequired ? 1 : 0;
        Watch(viewModel.TauxEvolViewModel, () => viewModel.TauxEvolViewModel.TauxEvols);
        Watch(viewModel.TarifPublicViewModel, () => viewModel.TarifPublicViewModel.TarifsMCO);
        Watch(viewModel.TarifPriveViewModel, () => viewModel.TarifPriveViewModel.TarifsMCO);
        // Choosing level T reloads every tab. A count of zero means each list the screen is bound
        // to was changed on the main thread.
        Screen.Click(sheet, "T");
        Screen.Wait(() => ShowsOnly(viewModel, "05M09T"));
        Assert.Equal(0, changesOffTheMainThread);
        // At level T the EXB and EXH tariffs show a dash rather than an amount. The euro sign is
        // removed before comparing, so the check passes whether or not a sign follows the dash.
        Assert.Equal(["Tarif EXB", "-", "Tarif EXH", "-"], Tab("ButtonTarifPublic").SkipWhile(text => text != "Tarif EXB").Take(4).Select(text => text.Replace(" €", "")));

        var evols = viewModel.TauxEvolViewModel.TauxEvols;
        // Clicking the level already chosen is expected to load nothing. After a fixed pause, the
        // rate-change list must still be the same instance, and the public tab, clicked meanwhile,
        // must be visible and wear the selected style.
        Screen.Click(sheet, "T");
        Screen.Platform.Click(Screen.Named<Button>(sheet, "ButtonTarifPublic"));
        Thread.Sleep(500);
        Assert.Same(evols, viewModel.TauxEvolViewModel.TauxEvols);
        Assert.True(viewModel.IsTarifPublicVisible);
        Assert.Same(Screen.Style("TarifMCODetailSelectedButtonStyle"), Screen.Named<Button>(sheet, "ButtonTarifPublic").Style);
    }

    [Fact]
    public void SearchByLabelFiltersTheYearsTariffsAndOpensTheSheetAtTheRowLevel()
    {
        // The label search loads the chosen year's tariff rows, nine of them for 2024.
        var page = Screen.Open<RechercheMCOLibellePage>("MCO", "2024", "Libellé");
        var viewModel = (RechercheMCOLibelleViewModel)page.BindingContext;
        Screen.Wait(() => !viewModel.IsLoading);

        Assert.Equal(9, viewModel.TarifsLibelleMCO.Count(tarif => tarif.Annee == 2024));
        // A search row shows the GHS, a dash, the GHM and the full label, including its level.
        Assert.Contains(["GHS", "1575", "-", "GHM", "05M092", "Insuffisances cardiaques et états de choc circulatoire, niveau 2"], Screen.Rows(page));
        // "etats de choc" matches the three levels of 05M09, GHS 1575 matches one row, and "01c03"
        // matches 01C031 and 01C032 in that order.
        Screen.Type(page, "etats de choc");
        Screen.Wait(() => viewModel.TarifsLibelleMCO.Count == 3);
        Screen.Type(page, "1575");
        Screen.Wait(() => viewModel.TarifsLibelleMCO.Count == 1);
        Screen.Type(page, "01c03");
        Screen.Wait(() => viewModel.TarifsLibelleMCO.Select(tarif => tarif.Groupe1).SequenceEqual(["01C031", "01C032"]));

        // Tapping a level row opens the sheet at that row's level, so for 01C032 button 2 is
        // selected and button 1 is not.
        Screen.TapRow(page, "01C032");
        var sheet = Screen.WaitFor<MCOTarifPage>();
        var sheetModel = (MCOTarifViewModel)sheet.BindingContext;
        // LibelleRacine can arrive after the public tariffs, so the wait also requires it to be
        // set. It is expected to be the label without its level suffix.
        Screen.Wait(() => sheetModel.TarifPublicViewModel.TarifsMCO is [{ Groupe1: "01C032" }] && sheetModel.LibelleRacine != null);
        Assert.Equal("Craniotomies pour traumatisme, âge supérieur à 17 ans", sheetModel.LibelleRacine);
        Assert.Same(Screen.Style("TarifMCODetailSelectedButtonStyle"), Screen.Button(sheet, "2").Style);
        Assert.Same(Screen.Style("TarifMCODetailButtonStyle"), Screen.Button(sheet, "1").Style);
    }

    [Fact]
    public void With2023ChosenTheSearchAndTheSheetShowThe2023Rows()
    {
        // With 2023 chosen, the search lists the 2023 rows and the sheet shows them.
        var page = Screen.Open<RechercheMCOLibellePage>("MCO", "2023", "Libellé");
        var viewModel = (RechercheMCOLibelleViewModel)page.BindingContext;
        Screen.Wait(() => !viewModel.IsLoading);
        Assert.Equal(9, viewModel.TarifsLibelleMCO.Count(tarif => tarif.Annee == 2023));

        Screen.TapRow(page, "05M091");
        var sheet = Screen.WaitFor<MCOTarifPage>();
        var sheetModel = (MCOTarifViewModel)sheet.BindingContext;
        Screen.Wait(() => sheetModel.TauxEvolViewModel.HasEvols && sheetModel.TarifPublicViewModel.HasTarifs);

        var evol = Screen.Rows(Screen.Find<TauxEvolPage>(sheet)).Single();
        // For the past year, the rate-change row holds only the 2023 public and private tariffs,
        // with no current-year tariff and no evolution parts.
        Assert.Equal(["GHS", "1574", "|", "GHM", "05M091", "Public", "Tarif 2023", "2480.66 €", "Privé", "Tarif 2023", "1538.01 €"], evol);
        var publicRow = Screen.Rows(Screen.Find<TarifPublicPage>(sheet)).Single();
        Assert.Equal(["GHS", "1574", "|", "GHM", "05M091", "Public 2023", "Borne basse", "2 J", "Borne haute", "12 J", "Tarif", "2480.66 €",
            "Tarif EXB", "446.52 €", "Tarif EXH", "62.02 €"], publicRow);
    }
}
