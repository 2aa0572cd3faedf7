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

        /// <summary>
        /// Runs on every layout pass, including rotation, and each run pushes another Aboutus
        /// WebViewPage; base.OnSizeAllocated is not called here.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            Navigation.PushAsync(new WebViewPage(Preaching.Aboutus));
        }
    }
}
