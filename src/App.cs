/*
 * Starts the app on the main page inside a navigation stack.
 */
using Xamarin.Forms;

namespace BelreRel
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
