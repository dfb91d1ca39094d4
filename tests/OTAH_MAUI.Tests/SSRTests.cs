/*
 * Drives the SMR consultation screens the way a user would, through the shared Screen helpers.
 * Each test starts from the home page with Screen.Open, so it doesn't depend on where an earlier
 * test left the navigation. Tests check both the view model's bound collections and the texts the
 * screen shows. Filtering and sheet loading finish after the search text or button changes, so the
 * tests poll with Screen.Wait rather than asserting at once. The expected counts, labels and
 * prices are those of the 2024 SMR data loaded at start.
 */
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.Views;

namespace OTAH_MAUI.Tests;

public class SSRTests
{
    [Fact]
    public void CmListShowsEveryCmWithItsCountAndFiltersItBySearch()
    {
        // Open goes home, clicks the "SMR", "2024" and "CM" buttons, then waits until a
        // ListeSSRCMPage is shown.
        var page = Screen.Open<ListeSSRCMPage>("SMR", "2024", "CM");
        var cms = ((ListeSSRCMViewModel)page.BindingContext).CMListModels;

        // Assert.Equal compares the two sequences element by element, so the list must keep the
        // manager's order as well as all of its keys.
        Assert.Equal(App.CMSSRMgr.getAllCM().Keys, cms.Select(cm => cm.CMKey));
        Assert.Contains(["01", "Affections du système nerveux", "6"], Screen.Rows(page));
        Assert.Contains(["08", "Affections et traumatismes du système ostéoarticulaire", "3"], Screen.Rows(page));
        // A CM with nothing under it is still listed, with a counter of 0.
        Assert.Equal(0, cms.Single(cm => cm.CMKey == "27").CMCounter);

        // The typed text has no accent but still matches "ostéoarticulaire".
        Screen.Type(page, "osteoarticulaire");
        Screen.Wait(() => cms.Count == 1 && cms[0].CMKey == "08");
        // Clearing the search restores the whole list of 15.
        Screen.Type(page, "");
        Screen.Wait(() => cms.Count == 15);
        Screen.Type(page, "zzz");
        Screen.Wait(() => cms.Count == 0);
    }

    [Fact]
    public void TappingACmListsItsGmeRootsWithSearch()
    {
        Screen.TapRow(Screen.Open<ListeSSRCMPage>("SMR", "2024", "CM"), "08");
        var page = Screen.WaitFor<ListeSSRGMEPage>();
        var roots = ((ListeSSRGMEViewModel)page.BindingContext).GMEListModels;

        Assert.Equal(["08", "Affections et traumatismes du système ostéoarticulaire"], Screen.Texts(page).Take(2));
        // The view model holds the full key, such as "0840", while each row shows only the root
        // part, such as "40".
        Assert.Equal(App.CMSSRMgr.getAllGroupe1RacineFromCM("08").Keys, roots.Select(root => root.CMKey));
        Assert.Contains(["40", "Arthroses de la hanche avec implant articulaire"], Screen.Rows(page));

        Screen.Type(page, "hanche");
        Screen.Wait(() => roots.Count == 1 && roots[0].CMKey == "0840");
        Screen.Type(page, "");
        Screen.Wait(() => roots.Count == 23);
    }

    [Fact]
    public void TappingARootOpensItsSheetWithLevelsAndDafOqnTabs()
    {
        Screen.TapRow(Screen.Open<ListeSSRCMPage>("SMR", "2024", "CM"), "01");
        Screen.TapRow(Screen.WaitFor<ListeSSRGMEPage>(), "47");
        var sheet = Screen.WaitFor<SSRTarifPage>();
        var viewModel = (SSRTarifViewModel)sheet.BindingContext;
        // The sheet loads after it appears, so this waits for loading to end and for exactly one
        // tariff, the one for 0147A0.
        Screen.Wait(() => !viewModel.IsLoading && viewModel.TarifsSSR is [{ Groupe1: "0147A0" }]);

        // Level 0 and the DAF tab start out selected.
        Assert.Same(Screen.Style("TarifDetailSelectedButtonStyle"), Screen.Button(sheet, "0").Style);
        Assert.Same(Screen.Style("TarifDetailSelectedButtonStyle"), Screen.Button(sheet, "Tarifs DAF").Style);
        Screen.Rows(sheet);
        // Texts come in tree order: the title, the level and tab buttons, then the single row's
        // fields with their units.
        Assert.Equal(["Accidents vasculaires cérébraux avec hémiplégie", "0", "1", "2", "Tarifs DAF", "Tarifs OQN",
            "GMT", "2101", "|", "GME", "0147A0", "Tarifs DAF 2024", "DZF", "8 J", "FZF", "35 J", "TZB", "963 €", "SZB", "128.4 €",
            "TZF1", "3210 €", "TZF2", "2889 €", "TZF3", "2568 €", "SZH", "96.3 €"], Screen.Texts(sheet));

        // OQN prices differ from DAF ones, for example TZF1 is 2632.2 here against 3210 € under
        // DAF.
        Screen.Click(sheet, "Tarifs OQN");
        Screen.Wait(() => viewModel.TarifCellBoldTitle == "Tarifs OQN 2024" && viewModel.TarifsSSR is [{ Groupe1: "0147A0", TZF1: 2632.2 }]);
        // Level 2 has no OQN tariff for this root, so the list gives way to "Aucun tarif".
        Screen.Click(sheet, "2");
        Screen.Wait(() => !viewModel.HasTarifs);
        Assert.Equal(["Accidents vasculaires cérébraux avec hémiplégie", "0", "1", "2", "Tarifs DAF", "Tarifs OQN", "Aucun tarif"], Screen.Texts(sheet));

        // Clicking the level and tab that are already selected must not reload anything: the same
        // collection instance is still bound afterwards. Sleep is used because there is no change
        // to wait for.
        var shown = viewModel.TarifsSSR;
        Screen.Click(sheet, "2");
        Screen.Click(sheet, "Tarifs OQN");
        Thread.Sleep(300);
        Assert.Same(shown, viewModel.TarifsSSR);
        Assert.Same(Screen.Style("TarifDetailSelectedButtonStyle"), Screen.Button(sheet, "2").Style);
        Assert.Same(Screen.Style("TarifDetailButtonStyle"), Screen.Button(sheet, "0").Style);
    }

    [Fact]
    public void SearchByLabelFiltersTheTariffsAndOpensTheSheetAtTheRowLevel()
    {
        var page = Screen.Open<RechercheSSRLibellePage>("SMR", "2024", "Libellé");
        var viewModel = (RechercheSSRLibelleViewModel)page.BindingContext;
        Screen.Wait(() => !viewModel.IsLoading);

        Assert.Equal(9, viewModel.TarifsLibelleSSR.Count);
        Assert.Contains(["GMT", "2402", "-", "GME", "0840A1", "Arthroses de la hanche avec implant articulaire, niveau 1"], Screen.Rows(page));
        // Matching works without accents, on the GMT number, and on a lowercase GME code, where
        // "0840a" keeps three rows.
        Screen.Type(page, "hemiplegie");
        Screen.Wait(() => viewModel.TarifsLibelleSSR.Count == 3);
        Screen.Type(page, "2402");
        Screen.Wait(() => viewModel.TarifsLibelleSSR is [{ Groupe1: "0840A1" }]);
        Screen.Type(page, "0840a");
        Screen.Wait(() => viewModel.TarifsLibelleSSR.Count == 3);
        Screen.Type(page, "");
        Screen.Wait(() => viewModel.TarifsLibelleSSR.Count == 9);

        Screen.TapRow(page, "0840A1");
        var sheet = Screen.WaitFor<SSRTarifPage>();
        var sheetModel = (SSRTarifViewModel)sheet.BindingContext;
        // The root label is filled separately from the tariffs, so the wait also needs it to be
        // non-null.
        Screen.Wait(() => sheetModel.TarifsSSR is [{ Groupe1: "0840A1" }] && sheetModel.LibelleRacine != null);
        Assert.Equal("Arthroses de la hanche avec implant articulaire", sheetModel.LibelleRacine);
        Assert.Same(Screen.Style("TarifDetailSelectedButtonStyle"), Screen.Button(sheet, "1").Style);
    }
}
