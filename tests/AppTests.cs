/*
 * Drives the app through the console host's Phone: it taps buttons, toolbar items and tabs by
 * their text and reads back the printed page. xUnit creates a new instance for each test, so every
 * test gets a fresh Phone, which points Xamarin.Forms' static platform at itself and starts a new
 * App. Each test calls Show first so the home page is laid out before any tap. The checks cover
 * the home buttons, the addresses they load, web view history, layout at landscape size and the
 * True Stories tab page.
 */
using System.Linq;
using BelreRel;
using Host;
using Xamarin.Forms;
using Xunit;

// One class, so that the tests, which share Xamarin.Forms' static platform, run one at a time.
public class AppTests
{
    readonly Phone phone = new Phone();

    [Fact]
    public void HomePageHasItsButtonsAndAboutUs()
    {
        var home = phone.Show();
        Assert.StartsWith("== MainPage \"Hand of Jesus\"", home);
        Assert.Equal(9, phone.Find<Button>().Count());
        Assert.Contains("toolbar item: About us", home);
    }

    [Theory]
    [InlineData("Preaching", ">Preaching Collection</a>")]
    [InlineData("Magazine", ">Magazines Collection</a>")]
    [InlineData("Week Preaching", "https://drive.google.com/drive/u/1/folders/WEEK_PREACHING_FOLDER_ID")]
    [InlineData("Audio Magazine", "http://audiomagazine.example/2018/05/audio-magazine.html")]
    [InlineData("Daily Devotion", "http://dailymessage.example/p/todays-message.html")]
    [InlineData("Jesus Coming Messages", ">Jesus Coming Message</a>")]
    [InlineData("True Stories-I", "https://drive.google.com/drive/u/0/folders/TRUE_STORIES_FOLDER_ID")]
    public void HomeButtonShowsItsSource(string tap, string source)
    {
        // Do taps the button whose text matches and returns the printed page, whose web view line
        // holds the source's Url or its Html.
        phone.Show();
        var shown = phone.Do(tap);
        Assert.IsType<WebViewPage>(phone.Shown);
        // The expected text is either part of the loaded HTML or a URL, because Browser keeps
        // whichever of the two the source carries.
        Assert.Contains(source, shown);
    }

    [Fact]
    public void AboutUsButtonAndToolbarItemShowTheAboutAddress()
    {
        phone.Show();
        ((IButtonController)phone.Find<Button>().Last()).SendClicked();
        // The tap bypasses Do, so Show is called to lay out and print the page it pushed.
        Assert.Contains("web view: https://www.preaching-site.example/jesus-1", phone.Show());
        phone.Do("pop");
        var about = phone.Shown;
        // A landscape layout of the home page must leave that same page shown.
        about.Layout(new Rectangle(0, 0, 640, 360));
        Assert.Same(about, phone.Shown);
        // With only the home page left on the stack, this pop removes nothing, so the toolbar item
        // activated next is the home page's.
        phone.Do("pop");
        ((IMenuItemController)phone.Shown.ToolbarItems.Single()).Activate();
        Assert.Contains("web view: https://www.preaching-site.example/jesus-1", phone.Show());
    }

    [Fact]
    public void BackAndForwardAskTheWebViewOnlyOnceThereIsHistory()
    {
        phone.Show();
        phone.Do("Preaching");
        var controller = (IWebViewController)phone.Find<WebView>().Single();
        int backs = 0, forwards = 0;
        controller.GoBackRequested += (s, e) => backs++;
        controller.GoForwardRequested += (s, e) => forwards++;
        // Do refuses a disabled button before clicking it, so these taps raise no request and
        // leave both counters at zero.
        Assert.Contains("refused: Back is disabled", phone.Do("Back"));
        Assert.Contains("refused: Forward is disabled", phone.Do("Forward"));
        // Browser.Go adds a second history entry and sets CanGoBack, so the Back tap that follows
        // is expected to go through.
        phone.Do("link https://drive.google.com/x");
        Assert.Contains(">Preaching Collection</a>", phone.Do("Back"));
        Assert.Contains("web view: https://drive.google.com/x", phone.Do("Forward"));
        // Each enabled tap must raise exactly one request, and Browser's own handlers move its
        // position so the printed address follows.
        Assert.Equal((1, 1), (backs, forwards));
    }

    [Fact]
    public void RotationKeepsTheBrowsedPageAndLoadNewUrlShowsAtTheNextSizeAllocation()
    {
        phone.Show();
        phone.Do("Preaching");
        var page = (WebViewPage)phone.Shown;
        phone.Do("link https://drive.google.com/x");
        // The landscape layout must keep the link that was followed before it.
        page.Layout(new Rectangle(0, 0, 640, 360));
        Assert.Contains("web view: https://drive.google.com/x", phone.Show());
        phone.Do("Back");
        // The new address is expected to stay hidden until the next layout: the old entry still
        // prints, and the landscape layout brings the new one.
        page.LoadNewUrl(Preaching.DailyDevotion);
        Assert.Contains(">Preaching Collection</a>", phone.Show());
        page.Layout(new Rectangle(0, 0, 640, 360));
        Assert.Contains("web view: http://dailymessage.example/p/todays-message.html", phone.Show());
    }

    [Fact]
    public void TrueStoriesTwoOpensTheTabPageWithStyledStoryButtons()
    {
        phone.Show();
        var home = phone.Shown;
        phone.Do("True Stories-II");
        var tabs = (TrueStoriesTabPage)phone.Shown;
        // Opening the tab page is expected to hide the home page's navigation bar.
        Assert.False(NavigationPage.GetHasNavigationBar(home));
        Assert.Equal(new[] { "PDF", "Audio", "True Stories-I", "True Stories-II" }, tabs.Children.Select(c => c.Title));
        Assert.Contains("web view: https://drive.google.com/drive/u/0/folders/TRUE_STORIES_FOLDER_ID", phone.Show());
        Assert.Contains("web view: https://truestories.example/", phone.Do("tab Audio"));
        foreach (var story in new[] { "True Stories-I", "True Stories-II" })
        {
            // The tab command sets CurrentPage, and Find then searches only inside that tab.
            phone.Do("tab " + story);
            var buttons = phone.Find<Button>().ToList();
            Assert.Equal(new[] { "Truth Stories-I", "Truth Stories-II", "Truth Stories-III", "Truth Stories-IV" }, buttons.Select(b => b.Text));
            // Every story button must use the very style object held in the tab page's resources.
            Assert.All(buttons, b => Assert.Same(tabs.Resources["ButtonStyle"], b.Style));
        }
    }

    [Fact]
    public void StoryButtonOpensItsAddress()
    {
        phone.Show();
        phone.Do("True Stories-II");
        phone.Do("tab True Stories-I");
        // Story buttons open their address through OpenUriAction, which Phone prints as an open
        // line ahead of the page.
        Assert.StartsWith("open https://www.stories-site.example/story-three", phone.Do("Truth Stories-III"));
    }
}
