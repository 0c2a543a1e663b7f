// Stand-in for the .NET MAUI platform (Android, iOS, Windows), which needs a workload and a device
// that this machine lacks. It plays the platform's part for this app and no more: it starts the app,
// shows the current page as text, taps the item whose number is typed, and prints alerts.
using System.Reflection;
using HomePantry;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace TextPlatform;

public class TextPlatform
{
    private readonly TextWriter output;
    private readonly List<View> tappable = new();

    public Shell Shell { get; }

    public Page CurrentPage => Shell.CurrentPage;

    public TextPlatform(TextWriter output)
    {
        this.output = output;
        DispatcherProvider.SetCurrent(new ImmediateDispatcher());
        var app = MauiProgram.CreateMauiApp();
        var context = new MauiContext(new PlatformServices(app.Services, ShowAlert));
        var window = (Window)app.Services.GetRequiredService<IApplication>().CreateWindow(new ActivationState(context));
        var windowHandler = new WindowHandler();
        windowHandler.SetMauiContext(context);
        window.Handler = windowHandler;
        Shell = (Shell)window.Page!;
        var shellHandler = new ShellHandler();
        shellHandler.SetMauiContext(context);
        Shell.Handler = shellHandler;
        ((IShellContentController)Shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
    }

    public void Show()
    {
        tappable.Clear();
        CurrentPage.IsPlatformEnabled = true;
        Show(CurrentPage);
        output.WriteLine();
    }

    private void Show(IVisualTreeElement element)
    {
        if (element is View view && (view is Button || view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
        {
            tappable.Add(view);
            output.Write($"[{tappable.Count}] ");
        }
        switch (element)
        {
            case Label label: output.WriteLine(label.Text); break;
            case Image image: output.WriteLine($"({image.Source})"); break;
            case Button button: output.WriteLine(button.Text); break;
        }
        foreach (var child in element.GetVisualChildren())
            Show(child);
    }

    public void Tap(int number)
    {
        var view = tappable[number - 1];
        if (view is IButton button)
            button.Clicked();
        else
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!
                    .Invoke(tap, new object?[] { view, null });
    }

    /// <summary>
    /// Here an alert is written as one text line and answers false at once, unlike MAUI, which
    /// shows a dialog and waits for the user's choice.
    /// </summary>
    private Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        output.WriteLine($"! {alert.Title}: {alert.Message} [{alert.Cancel}]");
        return Task.FromResult(false);
    }

    public static void Main()
    {
        var platform = new TextPlatform(Console.Out);
        platform.Show();
        while (Console.ReadLine() is { Length: > 0 } line)
        {
            if (int.TryParse(line, out var number) && number >= 1 && number <= platform.tappable.Count)
                platform.Tap(number);
            platform.Show();
        }
    }

    private class ImmediateDispatcher : IDispatcherProvider, IDispatcher
    {
        public bool IsDispatchRequired => false;
        public IDispatcher GetForCurrentThread() => this;
        public bool Dispatch(Action action) { action(); return true; }
        /// <summary>
        /// Here the action runs at once and the delay is ignored, unlike a MAUI dispatcher, which
        /// runs it after the delay.
        /// </summary>
        public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
        /// <summary>
        /// Here asking for a timer throws, whereas a MAUI dispatcher returns a working timer.
        /// </summary>
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    }

    private class PlatformServices(IServiceProvider appServices, Func<Page, AlertArguments, Task<bool>> alert)
        : IServiceProvider, IKeyedServiceProvider
    {
        public object? GetService(Type serviceType) => appServices.GetService(serviceType);
        public object? GetKeyedService(Type serviceType, object? serviceKey) =>
            "Microsoft.Maui.Controls.DisplayAlert".Equals(serviceKey) ? alert : (appServices as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);
        public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service {serviceType}");
    }

    private class WindowHandler() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow>())
    {
        protected override object CreatePlatformElement() => new();
    }

    private class ShellHandler() : ViewHandler<IView, object>(new PropertyMapper<IView>())
    {
        protected override object CreatePlatformView() => new();
    }
}
