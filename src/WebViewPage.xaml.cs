using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelreRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage : ContentPage
    {
        /// <summary>
        /// Stays Preaching when the parameterless constructor is used.
        /// </summary>
        Preaching preaching = Preaching.Preaching;
        public WebViewPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the new page type; the web view picks it up on the next size allocation, not
        /// at once.
        /// </summary>
        public void LoadNewUrl(Preaching pagetype)
        {
            preaching = pagetype; 
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            
            // Set on every size allocation, so a resize or rotation reloads the page from its
            // start address.
            LoadMagazinePage(preaching);
        }
    }
}
