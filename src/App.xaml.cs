/*
 * Starts the app on a splash page, then, on a background thread, loads seven tables from the local
 * SQLite database into lists in GlobalVars and builds the static tariff, rate and activity
 * managers. The constructor only prepares SQLite, the theme and the splash page; OnStart drives
 * the load. InitDBAsync fills the lists and then calls InitManagers. The shell replaces the splash
 * page only when that chain ends without an exception.
 */
using System.Collections.Concurrent;
using System.Resources;
using System.Runtime.Versioning;

using OTAH_MAUI.Databases;
using OTAH_MAUI.Managers;
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.Views;

namespace OTAH_MAUI
{
    public partial class App : Application
    {
        /// <summary>
        /// Assigned only in InitManagers, so every one of these stays null until the database load
        /// has finished.
        /// </summary>
        public static TarifManager<BusinessObjects.TarifMCOPublic, TarifMCOPublicInMemory> TarifMCOPublicMgr { get; set; }
        public static TarifManager<BusinessObjects.TarifMCOPrive, TarifMCOPriveInMemory> TarifMCOPriveMgr { get; set; }
        public static TauxEvolMCOPublicManager TauxEvolMCOPublicMgr { get; set; }
        public static TauxEvolMCOPriveManager TauxEvolMCOPriveMgr { get; set; }
        public static ActiviteManager ActiviteMgr { get; set; }
        public static CMMCOManager? CMDMCOMgr { get; set; }

        public static TarifManager<BusinessObjects.TarifSSRPublic, TarifSSRPublicInMemory> TarifSSRPublicMgr { get; set; }
        public static TarifManager<BusinessObjects.TarifSSRPrive, TarifSSRPriveInMemory> TarifSSRPriveMgr { get; set; }
        public static CMSSRManager? CMSSRMgr { get; set; }


        /// <summary>
        /// Kept from the constructor so OnStart can hand the same view model to the shell it
        /// builds.
        /// </summary>
        private AppShellViewModel AppShellViewModel { get; set; }
        public App(AppShellViewModel appShellViewModel)
        {
            this.AppShellViewModel = appShellViewModel;

            // Sets up the SQLite native provider before any database is opened, which InitDBAsync
            // depends on.
            SQLitePCL.Batteries.Init();

            InitializeComponent();

            // Forces the light theme whatever the device setting is.
            Application.Current.UserAppTheme = AppTheme.Light;

            // Placeholder while OnStart loads data; it is replaced by AppShell, or stays in place
            // under an error alert if loading fails.
            MainPage = new NavigationPage(new SplashScreen());
        }


        protected override void OnStart()
        {
            base.OnStart();
            // Not awaited, so OnStart returns at once and the UI thread stays free to draw the
            // splash page while this runs on the thread pool.
            Task.Run(async () =>
            {
                //index merged resource dictionaries by name
                InitResourceDictionary();

                //launch db init
                try
                {
                    Task.Run(async () =>
                    {
                        // Wait blocks this background thread until the load ends, so the shell
                        // never opens with empty lists or unset managers. An exception from the
                        // load surfaces here, is shown on the splash screen and stops the switch
                        // to the shell.
                        await InitDBAsync(Constants.DatabasePath);
                    }).Wait();
                }
                catch (Exception ex)
                {
                    // The alert must run on the main thread; GetBaseException unwraps the
                    // AggregateException thrown by Wait to show the innermost message.
                    await MainThread.InvokeOnMainThreadAsync(() => MainPage.DisplayAlertAsync("Erreur",
                        $"Les données n'ont pas pu être chargées : {ex.GetBaseException().Message}", "OK"));
                    // Leaves the splash page in place; no shell is built after a failed load.
                    return;
                }

                // Runs after the load, so the splash page stays up for the load time plus two
                // seconds.
                await Task.Delay(2000);//min display time

                //move to main page
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    // Page changes must happen on the main thread, hence the marshalled call.
                    MainPage = new AppShell(AppShellViewModel);
                });

            });

        }

        static void InitResourceDictionary()
        {
            GlobalVars.ResourceDictionary = new Dictionary<String, ResourceDictionary>();

            foreach (ResourceDictionary rd in Current.Resources.MergedDictionaries)
            {
                // Keeps only the file name, without its path, extension or anything after the
                // first semicolon; for example, "Resources/Styles/Colors.xaml;assembly=App" gives
                // "Colors".
                String text = rd.Source.OriginalString.Split(';').First().Split('/').Last().Split('.').First();
                // Add throws if two merged dictionaries reduce to the same name.
                GlobalVars.ResourceDictionary.Add(text, rd);
            }
        }

        /// <summary>
        /// Reads the tables one after another, each on a thread-pool task, and stores the lists in
        /// GlobalVars before building the managers.
        /// </summary>
        public static async Task InitDBAsync(string dBPath)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            DatabaseService databaseService = new DatabaseService(dBPath);

            GlobalVars.ListActivite = await Task.Run(databaseService.GetAllItemsActivite);// save db values into memory
            GlobalVars.ListTarifMCOPrive = await Task.Run(databaseService.GetAllItemsTarifMCOPrive);
            GlobalVars.ListTarifMCOPublic = await Task.Run(databaseService.GetAllItemsTarifMCOPublic);
            GlobalVars.ListTarifSSRPrive = await Task.Run(databaseService.GetAllItemsTarifSSRPrive);
            GlobalVars.ListTarifSSRPublic = await Task.Run(databaseService.GetAllItemsTarifSSRPublic);
            GlobalVars.ListTauxEvolMCOPrive = await Task.Run(databaseService.GetAllItemsTauxEvolMCOPrive);
            GlobalVars.ListTauxEvolMCOPublic = await Task.Run(databaseService.GetAllItemsTauxEvolMCOPublic);


            // Logs row counts; the printed order differs from the load order.
            Console.WriteLine("\n**********" +
                              $"\nSaved in memory that much data in respective order: " +
                              $"\n{GlobalVars.ListActivite.Count} ListActivite" +
                              $"\n{GlobalVars.ListTarifMCOPrive.Count} ListTarifMCOPrive" +
                              $"\n{GlobalVars.ListTarifMCOPublic.Count} ListTarifMCOPublic" +
                              $"\n{GlobalVars.ListTauxEvolMCOPrive.Count} ListTauxEvolMCOPrive" +
                              $"\n{GlobalVars.ListTauxEvolMCOPublic.Count} ListTauxEvolMCOPublic" +
                              $"\n{GlobalVars.ListTarifSSRPrive.Count} ListTarifSSRPrive" +
                              $"\n{GlobalVars.ListTarifSSRPublic.Count} ListTarifSSRPublic " +
                              "\n**********");

            stopwatch.Stop();
            Console.WriteLine($"Time elapsed for DB: {stopwatch.ElapsedMilliseconds} ms");
            // Called last, so the managers are built only after every list above is assigned.
            InitManagers();
        }

        public static void InitManagers()
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            TarifMCOPublicMgr = new TarifManager<BusinessObjects.TarifMCOPublic, TarifMCOPublicInMemory>();
            TarifMCOPriveMgr = new TarifManager<BusinessObjects.TarifMCOPrive, TarifMCOPriveInMemory>();
            TauxEvolMCOPublicMgr = new TauxEvolMCOPublicManager();
            TauxEvolMCOPriveMgr = new TauxEvolMCOPriveManager();
            ActiviteMgr = new ActiviteManager();
            TarifSSRPublicMgr = new TarifManager<BusinessObjects.TarifSSRPublic, TarifSSRPublicInMemory>();
            TarifSSRPriveMgr = new TarifManager<BusinessObjects.TarifSSRPrive, TarifSSRPriveInMemory>();

            // Every manager is created before any is loaded; the CM managers below receive a
            // tariff manager that has already been loaded.
            TarifMCOPublicMgr.LoadData();
            TarifMCOPriveMgr.LoadData();
            TauxEvolMCOPublicMgr.LoadData();
            TauxEvolMCOPriveMgr.LoadData();
            ActiviteMgr.LoadData();
            // Built only after TarifMCOPublicMgr.LoadData, with the year fixed at the current one.
            CMDMCOMgr = new CMMCOManager(TarifMCOPublicMgr, (int)Enums.Years.Annee_Courante);


            TarifSSRPublicMgr.LoadData();
            TarifSSRPriveMgr.LoadData();
            // Same order rule as for MCO: the SSR public tariffs are loaded first, year fixed at
            // the current one.
            CMSSRMgr = new CMSSRManager(TarifSSRPublicMgr, (int)Enums.Years.Annee_Courante);

            stopwatch.Stop();
            Console.WriteLine($"Time elapsed for InitManagers: {stopwatch.ElapsedMilliseconds} ms");
        }
    }
}
