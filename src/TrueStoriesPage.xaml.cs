/*
 * Story list page that is its own binding source, so its XAML can bind to four commands. Each
 * command hands one fixed story URL to Device.OpenUri, which opens it outside the app. The
 * numbered constructor also records which tab the page belongs to.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelreRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrueStoriesPage : ContentPage
    {
        string nurl1 = @"https://www.stories-site.example/the-glass-of-water";
        string isurl1 = @"https://www.stories-site.example/the-red-yellow-coloured-liquids";
        string gburl1 = @"https://www.stories-site.example/story-three";
        string itturl1 = @"https://www.stories-site.example/story-four";
        /// <summary>
        /// The expression-bodied getter builds a new Command on every read, and the Uri is built
        /// only when the command runs.
        /// </summary>
        public ICommand narComm => new Command(() => Device.OpenUri(new Uri(nurl1)));
        public ICommand isCommand => new Command(() => Device.OpenUri(new Uri(isurl1)));
        public ICommand gbCommand => new Command(() => Device.OpenUri(new Uri(gburl1)));
        public ICommand itCommand => new Command(() => Device.OpenUri(new Uri(itturl1)));
        int pagenumber = 0;
        public TrueStoriesPage(int pageno)
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this object, which exposes the command
            // properties above.
            BindingContext = this;
            pagenumber = pageno;
        }

        public TrueStoriesPage()
        {
            InitializeComponent();
            BindingContext = this;
        }
    }
}
