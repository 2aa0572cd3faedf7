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
        Preaching? loaded;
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
            
            // Loads only a page type that is not loaded yet, so a resize or rotation keeps the
            // page the user browsed to.
            if (loaded != preaching)
            {
                LoadMagazinePage(preaching);
            }
        }
    }
}
