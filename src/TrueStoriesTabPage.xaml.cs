/*
 * Builds a tabbed container holding two TrueStoriesPage instances, numbered 1 and 2, whose titles
 * label the tabs.
 */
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
            LoadTabPages();
            TrueStoriesPage page = new TrueStoriesPage(1);
            page.Title = "True Stories-I";
            // Tabs appear in the order they are added, so True Stories-I comes first.
            Children.Add(page);
            TrueStoriesPage page2 = new TrueStoriesPage(2);
            page2.Title = "True Stories-II";
            Children.Add(page2);

            

        }
    }
}
