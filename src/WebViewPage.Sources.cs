/*
 * Shows one content section in the ctrlWebPreaching web view, chosen by a Preaching value, with
 * back and forward handlers that move through its history. The constructor chains to this() first,
 * since ctrlWebPreaching must exist before LoadMagazinePage sets its Source. A section gets either
 * a small inline HTML page with one link, a direct URL, or what MethodsClass.GetJesusWebSite
 * returns.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelreRel
{
    public partial class WebViewPage : ContentPage
    {
        public WebViewPage(Preaching preaching) : this()
        {
            this.preaching = preaching;
            LoadMagazinePage(preaching);
        }

        void LoadMagazinePage(Preaching preaching)
        {
            // Stores the section now shown; the constructor keeps the same value in preaching.
            loaded = preaching;
            var htmlSource = new HtmlWebViewSource();
            switch (preaching)
            {
                case Preaching.Preaching:
                    // Inline page with a heading and one link to an embedded Drive folder view in
                    // list layout; Magazine below uses grid layout.
                    htmlSource.Html = @"<html><body>
 <h1>Preaching</h1>
<p><a href=""https://drive.google.com/embeddedfolderview?hl=en&id=PREACHING_FOLDER_ID#list"">Preaching Collection</a></p>
</body>
</html>";
                    ctrlWebPreaching.Source = htmlSource;
                    break;
                case Preaching.Magazine:
                    htmlSource.Html = @"<html><body>
 <h1>Magazines</h1>
<p><a href=""https://drive.google.com/embeddedfolderview?hl=en&id=MAGAZINES_FOLDER_ID#grid"">Magazines Collection</a></p>
</body>
</html>";
                    ctrlWebPreaching.Source = htmlSource;
                    break;


                case Preaching.Weekpreaching:
                    // A Uri converts implicitly to a URL source, so these sections load the remote
                    // page directly.
                    ctrlWebPreaching.Source = new Uri("https://drive.google.com/drive/u/1/folders/WEEK_PREACHING_FOLDER_ID");
                    break;
                case Preaching.AudioMagazine:
                    ctrlWebPreaching.Source = new Uri("http://audiomagazine.example/2018/05/audio-magazine.html");
                    break;
                case Preaching.DailyDevotion:
                    ctrlWebPreaching.Source = new Uri("http://dailymessage.example/p/todays-message.html");
                    break;
                case Preaching.JesusComingMessage:
                    // The link passes a stream playlist URL to a player page as its url query
                    // parameter.
                    htmlSource.Html = @"<html><body>
 <h2>Jesus Coming Message</h2>
<p><a href=""http://player.example/tv/index.php?url=http://webtv.example:1935/7084/7084/playlist.m3u8"">Jesus Coming Message</a></p>
</body>
</html>";
                    ctrlWebPreaching.Source = htmlSource;
                    break;
                case Preaching.TrueStoreisWeb:
                    ctrlWebPreaching.Source = new Uri("https://drive.google.com/drive/u/0/folders/TRUE_STORIES_FOLDER_ID");
                    break;
                case Preaching.TrueStoriesPDF:
                    // Opens the same Drive folder as TrueStoreisWeb.
                    ctrlWebPreaching.Source = new Uri("https://drive.google.com/drive/u/0/folders/TRUE_STORIES_FOLDER_ID");
                    break;
                case Preaching.TrueStoriesAudio:
                    ctrlWebPreaching.Source = new Uri("https://truestories.example/");
                    break;
                default:
                    // Urlparameters, HomePage and Aboutus reach here, as does any cast value
                    // outside the enum.
                    ctrlWebPreaching.Source = MethodsClass.GetJesusWebSite(preaching);
                    break;
            }
        }

        void backClicked(object sender, EventArgs e)
        {
            // Checked first so a tap with no history left does nothing.
            if (ctrlWebPreaching.CanGoBack)
            {
                ctrlWebPreaching.GoBack();
            }
        }
      

        void forwardClicked(object sender, EventArgs e)
        {
            if (ctrlWebPreaching.CanGoForward)
            {
                ctrlWebPreaching.GoForward();
            }
        }
    }
}
