/*
 * Contract for showing a URL and loading pages by Preaching value.
 */
namespace BelreRel
{
    public interface IWebView
    {
        void Display(string url);
        void LoadNewUrl(Preaching preaching);
        void TestFunction(Preaching preaching);
        void AboutUs(Preaching preaching);
    }
}
