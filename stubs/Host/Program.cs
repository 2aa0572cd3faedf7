// Stand-in for the phone platform (Android/iOS), which cannot run here: a console program that
// starts the app, lays out the shown page at a phone size, prints it, and takes taps from
// standard input. Only what the app calls does work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BelreRel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class Phone : IPlatformServices, ISystemResourcesProvider
    {
        readonly StringBuilder output = new StringBuilder();
        readonly Dictionary<WebView, Browser> browsers = new Dictionary<WebView, Browser>();
        public readonly App App;

        public Phone()
        {
            Device.PlatformServices = this;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(this);
            App = new App();
        }

        public static void Main()
        {
            var phone = new Phone();
            Console.Write(phone.Show());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.Write(phone.Do(line));
            }
        }

        public Page Shown => ((NavigationPage)App.MainPage).CurrentPage;

        public IEnumerable<T> Find<T>() => All(Shown is TabbedPage tabs ? tabs.CurrentPage : Shown).OfType<T>();

        static IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(All));

        Browser BrowserOf(WebView view)
        {
            if (!browsers.TryGetValue(view, out var browser))
            {
                browsers[view] = browser = new Browser(view);
            }
            return browser;
        }

        /// <summary>Takes one line of input and returns what it printed and the shown page.</summary>
        public string Do(string line)
        {
            var button = Find<Button>().FirstOrDefault(b => b.Text == line);
            var item = Shown.ToolbarItems.FirstOrDefault(i => i.Text == line);
            if (button != null && !button.IsEnabled)
                output.AppendLine($"refused: {line} is disabled");
            else if (button != null)
                ((IButtonController)button).SendClicked();
            else if (item != null)
                ((IMenuItemController)item).Activate();
            else if (line.StartsWith("tab ") && Shown is TabbedPage tabs)
                tabs.CurrentPage = tabs.Children.First(c => c.Title == line.Substring(4));
            else if (line.StartsWith("link "))
                BrowserOf(Find<WebView>().First()).Go(line.Substring(5));
            else if (line == "pop")
                App.MainPage.SendBackButtonPressed();
            else
                output.AppendLine($"nothing to do for: {line}");
            return Show();
        }

        /// <summary>Lays out the shown page until it stays the same, and returns it printed.</summary>
        public string Show()
        {
            Page page;
            do
            {
                page = Shown;
                page.Layout(new Rectangle(0, 0, 360, 640));
            } while (page != Shown);
            output.AppendLine($"== {page.GetType().Name} \"{page.Title}\"");
            foreach (var item in page.ToolbarItems)
                output.AppendLine($"toolbar item: {item.Text}");
            if (page is TabbedPage tabs)
                foreach (var tab in tabs.Children)
                    output.AppendLine($"tab: {tab.Title}{(tab == tabs.CurrentPage ? " (current)" : "")}");
            foreach (var button in Find<Button>())
                output.AppendLine($"button: {button.Text}{(button.IsEnabled ? "" : " (disabled)")}");
            foreach (var view in Find<WebView>())
                output.AppendLine($"web view: {BrowserOf(view).Current}");
            var printed = output.ToString();
            output.Clear();
            return printed;
        }

        /// <summary>
        /// Only prints the address, where a phone platform would hand it to another app to open.
        /// </summary>
        public void OpenUriAction(Uri uri) => output.AppendLine($"open {uri}");

        /// <summary>
        /// Runs the action at once on the calling thread, where Xamarin.Forms platforms queue it on
        /// the UI thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        /// <summary>
        /// Gives every view the constraints capped at 100 by 40 without measuring its content,
        /// unlike a native control's real measurement.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 40)));

        /// <summary>
        /// Gives 14 for every named size and element type, where phone platforms return a size that
        /// depends on both.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public string RuntimePlatform => "Host";

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public Assembly[] GetAssemblies() => new Assembly[0];

        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public Ticker CreateTicker() => throw new NotImplementedException();
        public string GetHash(string input) => throw new NotImplementedException();
        public string GetMD5Hash(string input) => throw new NotImplementedException();
        public Color GetNamedColor(string name) => throw new NotImplementedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
        public void QuitApplication() => throw new NotImplementedException();
    }

    /// <summary>A web view's history, as a browser keeps it: loads and followed links.</summary>
    public class Browser
    {
        readonly IWebViewController controller;
        readonly List<string> pages = new List<string>();
        int at = -1;

        public Browser(WebView view)
        {
            controller = view;
            Go(Address(view.Source));
            view.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == WebView.SourceProperty.PropertyName)
                    Go(Address(view.Source));
            };
            controller.GoBackRequested += (s, e) => Move(-1);
            controller.GoForwardRequested += (s, e) => Move(1);
        }

        public string Current => pages[at];

        static string Address(WebViewSource source) =>
            source is UrlWebViewSource url ? url.Url : (source as HtmlWebViewSource)?.Html;

        public void Go(string address)
        {
            if (at >= 0 && pages[at] == address)
                return;
            pages.RemoveRange(at + 1, pages.Count - at - 1);
            pages.Add(address);
            Move(1);
        }

        void Move(int step)
        {
            at += step;
            controller.CanGoBack = at > 0;
            controller.CanGoForward = at < pages.Count - 1;
        }
    }
}
