using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelreRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        WebViewPage webViewPage = null;
        public AboutPage()
        {
            InitializeComponent();
            if (webViewPage == null)
            {
                webViewPage = new WebViewPage();
            }
        }

        bool aboutPushed = false;

        /// <summary>
        /// Runs on every layout pass, including rotation; only the first one pushes the Aboutus
        /// WebViewPage.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (!aboutPushed)
            {
                aboutPushed = true;
                Navigation.PushAsync(new WebViewPage(Preaching.Aboutus));
            }
        }
    }
}
