/*
 * Home page of the app, whose buttons push new pages onto the navigation stack. The shared
 * preaching handler turns the tapped button's Text into a Preaching value and pushes a WebViewPage
 * for it. The About button pushes an AboutPage, which in turn pushes the Aboutus WebViewPage on
 * its first layout. The True Stories button hides this page's navigation bar before pushing the
 * tabbed story page, and OnAppearing turns the bar back on when the user returns.
 */
using Xamarin.Forms;

namespace BelreRel
{
    public partial class MainPage : ContentPage
    {
        WebViewPage webViewPage = null;
        public MainPage()
        {
            InitializeComponent();
            if(webViewPage == null)
            {
                webViewPage = new WebViewPage();
            }
        }

        /// <summary>
        /// The home buttons that push a WebViewPage share this handler, so the page is picked from
        /// the button's visible Text; renaming a button in MainPage.xaml without changing its case
        /// here sends it to the default.
        /// </summary>
        private void ctrlBtnPreaching_Clicked(object sender, System.EventArgs e)
        {
            // Starts at Weekpreaching, so a button text with no matching case below opens the
            // weekly page, just as the default branch does.
            Preaching pagetype = Preaching.Weekpreaching;
            // The sender is cast straight to Button, so wiring this handler to any other control
            // throws InvalidCastException. Matching is an exact, case-sensitive comparison:
            // "Magazine" gives Preaching.Magazine, but "magazine" falls to the default.
            switch(((Button)sender).Text)
            {
                case "Preaching":
                    {
                        pagetype = Preaching.Preaching;
                    }
                    break;
                case "Magazine":
                    {
                        pagetype = Preaching.Magazine;
                    }
                    break;
                case "Week Preaching":
                    {
                        pagetype = Preaching.Weekpreaching;
                    }
                    break;
                case "Audio Magazine":
                    {
                        pagetype = Preaching.AudioMagazine;
                    }
                    break;
                case "Daily Devotion":
                    {
                        pagetype = Preaching.DailyDevotion;
                    }
                    break;
                case "Jesus Coming Messages":
                    {
                        pagetype = Preaching.JesusComingMessage;
                    }
                    break;
                case "True Stories-I":
                    {
                        pagetype = Preaching.TrueStoreisWeb;
                    }
                    break;
                default:
                    {
                        pagetype = Preaching.Weekpreaching;
                    }
                    break;


            }
            // The push is not awaited, so the handler returns before the navigation finishes.
            Navigation.PushAsync(new WebViewPage(pagetype));
        }

        private void ctrlBtnAboutus_Clicked(object sender, System.EventArgs e)
        {
            // Each tap builds a new AboutPage, so repeated taps stack separate About pages.
            Navigation.PushAsync(new AboutPage());

        }

        private void ctrlBtnTrueStories_Clicked(object sender, System.EventArgs e)
        {
            // The bar is hidden before the push; OnAppearing sets it back to visible.
            NavigationPage.SetHasNavigationBar(this, false);
            Navigation.PushAsync(new TrueStoriesTabPage());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Shows the navigation bar again when the user comes back from the tabbed story page.
            NavigationPage.SetHasNavigationBar(this, true);
        }
    }
}
