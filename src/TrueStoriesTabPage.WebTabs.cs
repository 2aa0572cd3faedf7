/*
 * Builds the true-stories tabs, a PDF WebViewPage and an Audio WebViewPage, under a fixed bar
 * colour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelreRel
{
    public partial class TrueStoriesTabPage : TabbedPage
    {
        private void LoadTabPages()
        {
            BarBackgroundColor = Color.FromHex("#6ddfbf");

            var PDFPage = new WebViewPage(Preaching.TrueStoriesPDF)
            {
                Title = "PDF"
            };
            var AudioPage = new WebViewPage(Preaching.TrueStoriesAudio)
            {
                Title = "Audio"
            };
          

            // Tabs show in the order added, so PDF is the first tab.
            Children.Add(PDFPage);
            Children.Add(AudioPage);

        }
    }
}
