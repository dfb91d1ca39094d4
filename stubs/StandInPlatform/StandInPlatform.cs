// Stand-in for the Android platform, which does not exist on plain net10.0: it does the platform's
// part and no more. It owns the main thread and its dispatcher, creates the app's local data
// folder, gives the Application and its window a handler context that serves the app's services
// and animations, creates and starts the window, shows the shell's content and the app's alerts,
// and realizes and taps list rows and buttons as the platform's views would.
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;

namespace OTAH_MAUI.Stubs;

public sealed class StandInPlatform : IDispatcherProvider, IDispatcher
{
    private readonly BlockingCollection<Action> queue = new();
    private readonly Thread mainThread;
    private readonly List<View> realizedRows = new();

    public Application App { get; private set; }
    public Window Window { get; private set; }

    private StandInPlatform()
    {
        mainThread = new Thread(RunQueue) { IsBackground = true, Name = "Main thread" };
    }

    /// <summary>
    /// Starts the app as MainApplication does, through MauiProgram.CreateMauiApp(), on a main
    /// thread of its own, then brings the window to the Created and Activated states, which runs
    /// App.OnStart.
    /// </summary>
    public static StandInPlatform Start()
    {
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        var platform = new StandInPlatform();
        DispatcherProvider.SetCurrent(platform);
        platform.mainThread.Start();
        platform.Invoke(() =>
        {
            MauiApp mauiApp = MauiProgram.CreateMauiApp();
            platform.App = (Application)mauiApp.Services.GetRequiredService<IApplication>();
            platform.App.Handler = new ElementHandler(mauiApp.Services);
            platform.Window = (Window)((IApplication)platform.App).CreateWindow(null);
            platform.Window.Handler = new ElementHandler(mauiApp.Services);
            platform.Window.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Window.Page) && platform.Window.Page is Shell shell)
                {
                    platform.Dispatch(() => ShowContent(shell));
                }
            };
            platform.ShowPage();
            ((IWindow)platform.Window).Created();
            ((IWindow)platform.Window).Activated();
            return 0;
        });
        return platform;
    }

    /// <summary>
    /// The first page, the splash, is shown on the platform, and the window takes alerts from it.
    /// </summary>
    private void ShowPage()
    {
        typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)!.SetValue(Window.Page, true);
        var alerts = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(Window);
        alerts!.GetType().GetMethod("Subscribe")!.Invoke(alerts, null);
    }

    /// <summary>
    /// The page on screen: the top of the shell's navigation stack, or the window's page.
    /// </summary>
    public Page CurrentPage => Invoke(() => Window.Page is Shell shell ? shell.CurrentPage : Window.Page);

    /// <summary>
    /// Runs the function on the main thread and returns its result.
    /// </summary>
    public T Invoke<T>(Func<T> function)
    {
        if (!IsDispatchRequired)
        {
            return function();
        }
        var done = new TaskCompletionSource<T>();
        Dispatch(() =>
        {
            try { done.SetResult(function()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task.GetAwaiter().GetResult();
    }

    public void Invoke(Action action) => Invoke(() => { action(); return 0; });

    /// <summary>
    /// Waits until the condition, read on the main thread, holds; false when the time is out.
    /// </summary>
    public bool WaitFor(Func<bool> condition, int milliseconds = 10000)
    {
        var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
        while (!Invoke(condition))
        {
            if (DateTime.UtcNow > end)
            {
                return false;
            }
            Thread.Sleep(20);
        }
        return true;
    }

    /// <summary>
    /// The page the shell shows is created by the platform when it shows it.
    /// </summary>
    private static void ShowContent(Shell shell)
    {
        var content = shell.CurrentItem?.CurrentItem?.CurrentItem;
        if (content != null)
        {
            ((IShellContentController)content).GetOrCreateContent();
        }
    }

    /// <summary>
    /// The rows a list shows for its current items, made as the platform makes them: from the item
    /// template, as logical children of the list, each with its item as binding context. The rows
    /// made before for that list are let go first, as the platform recycles them.
    /// </summary>
    public IList<View> Rows(ItemsView list) => Invoke(() =>
    {
        foreach (var old in realizedRows.Where(row => row.Parent == list).ToList())
        {
            list.RemoveLogicalChild(old);
            realizedRows.Remove(old);
        }
        var rows = new List<View>();
        foreach (var item in list.ItemsSource?.Cast<object>() ?? [])
        {
            var row = (View)list.ItemTemplate.CreateContent();
            list.AddLogicalChild(row);
            row.BindingContext = item;
            realizedRows.Add(row);
            rows.Add(row);
        }
        return rows;
    });

    /// <summary>
    /// A tap on a row: its tap gesture raises Tapped with the gesture's command parameter.
    /// </summary>
    public void Tap(View row) => Invoke(() =>
    {
        var view = Descendants<View>(row).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
        var gesture = view.GestureRecognizers.OfType<TapGestureRecognizer>().First();
        var tapped = (EventHandler<TappedEventArgs>)typeof(TapGestureRecognizer)
            .GetField(nameof(TapGestureRecognizer.Tapped), BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(gesture);
        tapped?.Invoke(view, new TappedEventArgs(gesture.CommandParameter));
    });

    public void Click(Button button) => Invoke(() => ((IButtonController)button).SendClicked());

    /// <summary>
    /// The element and every element below it, of the given type.
    /// </summary>
    public static IEnumerable<T> Descendants<T>(Element root) where T : Element
    {
        var elements = new List<Element> { root };
        elements.AddRange(((IVisualTreeElement)root).GetVisualTreeDescendants().OfType<Element>());
        return elements.OfType<T>().Distinct();
    }

    /// <summary>
    /// What the screen shows of an element: the texts of its visible labels and buttons, in order,
    /// with the rows made for its lists.
    /// </summary>
    public IList<string> Texts(Element root) => Invoke(() =>
    {
        var texts = new List<string>();
        void Walk(IVisualTreeElement element)
        {
            if (element is VisualElement { IsVisible: false })
            {
                return;
            }
            var text = element switch { Label label => label.Text, Button button => button.Text, _ => null };
            if (!string.IsNullOrEmpty(text))
            {
                texts.Add(text);
            }
            foreach (var child in element.GetVisualChildren())
            {
                Walk(child);
            }
        }
        Walk(root);
        return texts;
    });

    private void RunQueue()
    {
        SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
        foreach (var action in queue.GetConsumingEnumerable())
        {
            action();
        }
    }

    public IDispatcher GetForCurrentThread() => this;

    public bool IsDispatchRequired => Environment.CurrentManagedThreadId != mainThread.ManagedThreadId;

    public bool Dispatch(Action action)
    {
        queue.Add(action);
        return true;
    }

    /// <summary>
    /// Nothing in the app asks for a delayed dispatch or a dispatcher timer.
    /// </summary>
    public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException();

    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();

    /// <summary>
    /// Awaits in the app's event handlers resume on the main thread, as they do on the platform.
    /// </summary>
    private sealed class MainThreadContext(StandInPlatform platform) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback callback, object state) => platform.Dispatch(() => callback(state));

        public override void Send(SendOrPostCallback callback, object state) => platform.Invoke(() => callback(state));

        public override SynchronizationContext CreateCopy() => this;
    }

    /// <summary>
    /// The handler of the Application and of its window: its context serves the app's own
    /// services, the animation manager that the fades of SplashScreen and MainPage look for, and
    /// the alert dialog, which writes the alert to the output and is closed at once.
    /// </summary>
    private sealed class ElementHandler(IServiceProvider appServices) : IElementHandler, IKeyedServiceProvider
    {
        private readonly IAnimationManager animationManager = new AnimationManager(new Ticker());

        private readonly Func<Page, AlertArguments, Task<bool>> showAlert = (_, alert) =>
        {
            Console.WriteLine($"{alert.Title}: {alert.Message} [{alert.Cancel}]");
            return Task.FromResult(false);
        };

        public IMauiContext MauiContext { get; private set; }
        public IElement VirtualView { get; private set; }
        public object PlatformView => null;

        public object GetService(Type serviceType) =>
            serviceType == typeof(IAnimationManager) ? animationManager : appServices.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey) =>
            Equals(serviceKey, "Microsoft.Maui.Controls.DisplayAlert") ? showAlert : ((IKeyedServiceProvider)appServices).GetKeyedService(serviceType, serviceKey);

        public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No {serviceType} for {serviceKey}.");

        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;

        public void SetVirtualView(IElement view)
        {
            VirtualView = view;
            MauiContext ??= new MauiContext(this);
        }

        public void UpdateValue(string property) { }

        public void Invoke(string command, object args = null) { }

        public void DisconnectHandler() => VirtualView = null;
    }
}
