using System.Globalization;
using OTAH_MAUI.Stubs;
using OTAH_MAUI.Views;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OTAH_MAUI.Tests;

/// <summary>
/// The app, started once for the whole run through the stand-in platform (Application.Current and
/// the managers are static), and what a user does on its screen.
/// </summary>
public static class Screen
{
    public static readonly StandInPlatform Platform;

    /// <summary>
    /// The page the window showed right after the start, before the shell.
    /// </summary>
    public static readonly Page FirstPage;

    static Screen()
    {
        // Numbers are shown with a decimal point whatever the machine's culture.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Platform = StandInPlatform.Start();
        FirstPage = Platform.CurrentPage;
    }

    /// <summary>
    /// Back to the home page, as the back button does.
    /// </summary>
    public static MainPage Home()
    {
        Platform.Invoke(() => Platform.CurrentPage.Navigation.PopToRootAsync());
        return WaitFor<MainPage>();
    }

    public static T WaitFor<T>() where T : Page
    {
        Assert.True(Platform.WaitFor(() => Platform.CurrentPage is T), $"{typeof(T).Name} is not shown");
        return (T)Platform.CurrentPage;
    }

    public static void Wait(Func<bool> condition) => Assert.True(Platform.WaitFor(condition), "the screen did not change");

    public static Button Button(Element root, string text) =>
        Platform.Invoke(() => StandInPlatform.Descendants<Button>(root).First(button => button.Text == text));

    public static T Find<T>(Element root) where T : Element =>
        Platform.Invoke(() => StandInPlatform.Descendants<T>(root).First());

    /// <summary>
    /// The element that the XAML names so (x:Name sets StyleId).
    /// </summary>
    public static T Named<T>(Element root, string name) where T : Element =>
        Platform.Invoke(() => StandInPlatform.Descendants<T>(root).First(element => element.StyleId == name));

    public static void Click(Element root, string text) => Platform.Click(Button(root, text));

    public static void Type(Page page, string text) => Platform.Invoke(() => Find<SearchBar>(page).Text = text);

    public static IList<string> Texts(Element root) => Platform.Texts(root);

    /// <summary>
    /// The rows that the first list of a page or tab shows, each as its texts.
    /// </summary>
    public static List<IList<string>> Rows(Element root) =>
        Platform.Rows(Find<CollectionView>(root)).Select(row => Platform.Texts(row)).ToList();

    /// <summary>
    /// Taps the row of the page's first list whose texts hold the given text.
    /// </summary>
    public static void TapRow(Page page, string text)
    {
        var rows = Platform.Rows(Find<CollectionView>(page));
        Platform.Tap(rows.First(row => Platform.Texts(row).Contains(text)));
    }

    /// <summary>
    /// Chooses the field and the year on the home page, then opens a consultation.
    /// </summary>
    public static T Open<T>(string field, string year, string by) where T : Page
    {
        var home = Home();
        Click(home, field);
        Click(home, year);
        Click(home, by);
        return WaitFor<T>();
    }

    public static Style Style(string key) => (Style)Models.GlobalVars.ResourceDictionary["Styles"][key];
}
