/*
 * Calls the managers and view models behind the screens directly. It covers the tariff search,
 * counts by CM, label cutting, the very short stay flag, level filtering on the SMR sheet, SMR
 * root lists and list filters. The static constructor opens the home page once, before any test in
 * the class, so the start has built every manager these tests read.
 */
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Tests;

/// <summary>
/// The rules the jobs rest on, on the app's own managers as the start built them from the bundled
/// data.
/// </summary>
public class RulesTests
{
    static RulesTests() => Screen.Home();

    [Fact]
    public void TarifSearchMatchesCodeAccentFreeLabelExactGhsAndYear()
    {
        // Each tariff is joined with its year, so the order, the level and the year are all
        // checked at once.
        static List<string> Search(string pattern, int year) =>
            App.TarifMCOPublicMgr.GetTarif(pattern, year).Select(tarif => $"{tarif.Groupe1} {tarif.Annee}").ToList();

        // A code prefix matches, a label matches whatever its case, and a GHS matches only when
        // whole: 1574 finds a row, 157 finds none. A year without data gives nothing, and an empty
        // pattern gives all nine rows of that year.
        Assert.Equal(["05M091 2024", "05M092 2024", "05M09T 2024"], Search("05M09", 2024));
        Assert.Equal(["05M091 2023", "05M092 2023", "05M09T 2023"], Search("ÉTATS DE CHOC", 2023));
        Assert.Equal(["05M091 2024"], Search("1574", 2024));
        Assert.Empty(Search("157", 2024));
        Assert.Empty(Search("05M09", 2022));
        Assert.Equal(9, Search("", 2024).Count);
    }

    [Fact]
    public void CountsByCmCountTheYearsRowsUnderTheirCode()
    {
        // Counts are keyed by CM code and only list CMs that have rows. SMR has no 2023 rows at
        // all, and a CMD without rows, such as 02, counts 0.
        Assert.Equal(new Dictionary<string, int> { ["01"] = 4, ["05"] = 5 }, App.TarifMCOPublicMgr.db.GetItemsCountByCM(2024));
        Assert.Equal(new Dictionary<string, int> { ["01"] = 6, ["08"] = 3 }, App.TarifSSRPublicMgr.db.GetItemsCountByCM(2024));
        Assert.Empty(App.TarifSSRPublicMgr.db.GetItemsCountByCM(2023));
        Assert.Equal(5, App.CMDMCOMgr.getGroupe1CountFromCM("05"));
        Assert.Equal(0, App.CMDMCOMgr.getGroupe1CountFromCM("02"));
    }

    [Fact]
    public void SupprimerInfoNiveauCutsTheLabelAtItsLastComma()
    {
        var manager = App.CMDMCOMgr;
        // The text is cut at its last comma, and the comma goes with the cut part. A text without
        // a comma, or whose only comma is its first character, is kept whole, and both null and
        // empty give an empty string.
        Assert.Equal("Sepsis", manager.SupprimerInfoNiveau("Sepsis, âge supérieur à 17 ans"));
        Assert.Equal("A, B", manager.SupprimerInfoNiveau("A, B, C"));
        Assert.Equal("Sans virgule", manager.SupprimerInfoNiveau("Sans virgule"));
        Assert.Equal(",niveau 1", manager.SupprimerInfoNiveau(",niveau 1"));
        Assert.Equal("", manager.SupprimerInfoNiveau(""));
        Assert.Equal("", manager.SupprimerInfoNiveau(null));
    }

    [Fact]
    public void TresCourteDureeIsCutFromTheLabelAndFlaggedInBothSectors()
    {
        // The source lists still hold the label ending in ", très courte durée". The managers'
        // results for both sectors must cut that ending for level T and set TresCourteDuree, while
        // other levels keep their full label.
        var sources = GlobalVars.ListTarifMCOPublic.Concat<BusinessObjects.TarifMCO>(GlobalVars.ListTarifMCOPrive);
        Assert.Contains(sources, tarif => tarif.Libelle == "Insuffisances cardiaques et états de choc circulatoire, très courte durée");

        foreach (var tarifs in new[] { App.TarifMCOPublicMgr.GetTarif("05M09", 2024).Cast<BusinessObjects.TarifMCO>(), App.TarifMCOPriveMgr.GetTarif("05M09", 2024) })
        {
            var byLevel = tarifs.ToDictionary(tarif => tarif.Groupe1);
            Assert.Equal("Insuffisances cardiaques et états de choc circulatoire", byLevel["05M09T"].Libelle);
            Assert.True(byLevel["05M09T"].TresCourteDuree);
            Assert.Equal("Insuffisances cardiaques et états de choc circulatoire, niveau 1", byLevel["05M091"].Libelle);
            Assert.False(byLevel["05M091"].TresCourteDuree);
        }
    }

    [Fact]
    public void FilterTarifsByLastDigitPicksTheSectorByButtonAndTheLevelByLastCharacter()
    {
        // A sheet for root 0103 at level 1 shows the public DAF row 0103A1.
        var viewModel = new SSRTarifViewModel("0103", 1);
        Screen.Wait(() => !viewModel.IsLoading && viewModel.TarifsSSR is [{ Groupe1: "0103A1" }]);
        Assert.Equal("Tarifs DAF 2024", viewModel.TarifCellBoldTitle);

        // The button name picks the sector and the digit picks the level, so OQN with 2 gives the
        // private row 0103A2 and its title.
        viewModel.FilterTarifsByLastDigit(2, "ButtonTarifsOQN");
        Screen.Wait(() => !viewModel.IsLoading && viewModel.TarifsSSR is [{ Groupe1: "0103A2" }] && viewModel.TarifsSSR[0] is BusinessObjects.TarifSSRPrive);
        Assert.Equal("Tarifs OQN 2024", viewModel.TarifCellBoldTitle);

        var shown = viewModel.TarifsSSR;
        // Digit 0 leaves the shown list instance as it was.
        viewModel.FilterTarifsByLastDigit(0, "Button0");
        Screen.Wait(() => !viewModel.IsLoading);
        Assert.Same(shown, viewModel.TarifsSSR);

        // A level without a row leaves HasTarifs false instead of keeping the previous row.
        viewModel.FilterTarifsByLastDigit(3, "ButtonTarifsDAF");
        Screen.Wait(() => !viewModel.IsLoading && !viewModel.HasTarifs);
    }

    [Fact]
    public void SmrRootListsAndCountsFollowTheCmCode()
    {
        var manager = App.CMSSRMgr;
        // There are 15 SMR CMs, and each root key starts with its CM code. A CM without roots,
        // such as 07, gives null rather than an empty dictionary, and counts 0.
        Assert.Equal(15, manager.getAllCM().Count);
        var roots = manager.getAllGroupe1RacineFromCM("01");
        Assert.All(roots.Keys, root => Assert.StartsWith("01", root));
        Assert.Equal("Accidents vasculaires cérébraux avec hémiplégie", roots["0147"]);
        Assert.Null(manager.getAllGroupe1RacineFromCM("07"));
        Assert.Equal(6, manager.getGroupe1CountFromCM("01"));
        Assert.Equal(0, manager.getGroupe1CountFromCM("07"));
    }

    [Fact]
    public async Task ListFiltersSkipAnUnchangedTextAndGiveTheWholeListBackWhenEmptied()
    {
        var viewModel = new ListeSSRCMViewModel();
        var changes = 0;
        viewModel.CMListModels.CollectionChanged += (_, _) => changes++;

        // The filters are awaited here off the main thread, on a view model built for this test.
        await viewModel.FilterTarifs("nerveux");
        Assert.Equal(["01"], viewModel.CMListModels.Select(cm => cm.CMKey));
        changes = 0;
        // Surrounding spaces are trimmed, so the same text again raises no change, and null gives
        // back all 15 CMs.
        await viewModel.FilterTarifs("  nerveux ");
        Assert.Equal(0, changes);
        await viewModel.FilterTarifs(null);
        Assert.Equal(15, viewModel.CMListModels.Count);

        // The two filters run at once, and the later one's result must be what stays.
        var first = viewModel.FilterTarifs("08");
        var second = viewModel.FilterTarifs("19");
        await Task.WhenAll(first, second);
        Assert.Equal(["19"], viewModel.CMListModels.Select(cm => cm.CMKey));

        var roots = new ListeSSRGMEViewModel(new CMListModel { CMKey = "08" });
        await roots.FilterTarifs("hanche");
        Assert.Equal(["0840"], roots.GMEListModels.Select(root => root.CMKey));
        // A blank text counts as empty and gives back all 23 roots of CM 08.
        await roots.FilterTarifs(" ");
        Assert.Equal(23, roots.GMEListModels.Count);
    }
}
