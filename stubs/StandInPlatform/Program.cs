// Stand-in for the Android platform: starts the app, waits for the shell to show the home page,
// prints that page's texts and exits.
using OTAH_MAUI.Stubs;

var platform = StandInPlatform.Start();
if (!platform.WaitFor(() => platform.CurrentPage is OTAH_MAUI.Views.MainPage))
{
    Console.Error.WriteLine("The home page was not shown.");
    return 1;
}
foreach (var text in platform.Texts(platform.CurrentPage))
{
    Console.WriteLine(text);
}
return 0;
