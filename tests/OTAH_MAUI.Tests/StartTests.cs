/*
 * Checks how the app starts. The first test uses the in-process app shared through Screen and
 * checks three things: the splash shown inside a NavigationPage, the shell with the home page, and
 * the number of rows loaded into GlobalVars and the managers. The second test starts the platform
 * as a separate process, so it gets a fresh start with a data folder where the database can't be
 * written. It then reads the process output until the error line appears.
 */
using System.Diagnostics;
using OTAH_MAUI.Models;
using OTAH_MAUI.Views;

namespace OTAH_MAUI.Tests;

public class StartTests
{
    [Fact]
    public void StartShowsTheSplashThenTheShellWithTheHomePageOnTheBundledData()
    {
        // FirstPage is captured in Screen's static constructor, so this still sees the splash even
        // when other tests ran first.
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

    [Fact]
    public void StartWithADatabaseThatCannotBeWrittenShowsTheErrorOnTheSplash()
    {
        // A folder holds the database's path, so the bundled database can't be copied there.
        var data = Directory.CreateTempSubdirectory().FullName;
        var path = Directory.CreateDirectory(Path.Combine(data, Constants.DatabaseFilename)).FullName;
        // A new process is needed because the in-process app starts only once per run and keeps
        // static state.
        var start = new ProcessStartInfo("dotnet", [Path.Combine(AppContext.BaseDirectory, "StandInPlatform.dll")]) { RedirectStandardOutput = true };
        // On Linux, .NET takes the local application data folder from XDG_DATA_HOME, so the app
        // looks for its database under the temporary folder.
        start.Environment["XDG_DATA_HOME"] = data;
        using var platform = Process.Start(start)!;
        string line;
        // If the output ends without an error line, line is null and the assertion below fails.
        while ((line = platform.StandardOutput.ReadLine()) != null && !line.StartsWith("Erreur"))
        {
        }
        // The app keeps running after showing the error, so the process is killed.
        platform.Kill();

        Assert.StartsWith("Erreur: Les données n'ont pas pu être chargées : ", line);
        // The message must name the path that could not be written.
        Assert.Contains(path, line);
    }
}
