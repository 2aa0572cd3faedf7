using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelreRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrueStoriesTabPage : TabbedPage
    {
        public TrueStoriesTabPage()
        {
            InitializeComponent();
            // LoadTabPages must run after InitializeComponent. Tabs appear in the order they are
            // added, so PDF is first and shows on open.
            LoadTabPages();
        }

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
          

            Children.Add(PDFPage);
            Children.Add(AudioPage);

        }
    }
}
