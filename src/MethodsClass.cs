/*
 * Maps each Preaching value to the web address that its page loads, through one static lookup with
 * no state. Callers pass a page type and get back a URL string. The address is chosen by a switch,
 * and a value with no case keeps the initial string. For example,
 * GetJesusWebSite(Preaching.Magazine) enters the Magazine case and returns the magazine-index
 * address on the preaching site.
 */
namespace BelreRel
{
    public class MethodsClass
    {
        public static string GetJesusWebSite(Preaching preaching)
        {
            // Stays at this starting value for any Preaching that has no case below, and that
            // value is what gets returned.
            string urlStr = "";
            switch (preaching)
            {
                // Each case only assigns urlStr and breaks, so the cases are independent and their
                // order does not change the result.
                case Preaching.Preaching:
                    {
                        urlStr = "https://www.preaching-site.example/preachings-index";
                    }
                    break;
                case Preaching.Magazine:
                    {
                        urlStr = "https://www.preaching-site.example/magazine-index";
                    }
                    break;
                case Preaching.Weekpreaching:
                    {
                        urlStr = "https://www.weekly-site.example/weekpreachings";
                    }
                    break;
                case Preaching.AudioMagazine:
                    {
                        urlStr = "https://www.preaching-site.example/audio-magazine-index";
                    }
                    break;
                case Preaching.DailyDevotion:
                    {
                        urlStr = "https://www.preaching-site.example/dailymanna-gospel-index";
                    }
                    break;
                case Preaching.JesusComingMessage:
                    {
                        urlStr = "https://www.preaching-site.example/jesus-coming-messages-index";
                    }
                    break;
                case Preaching.TrueStoreisWeb:
                    {
                        urlStr = "https://www.stories-site.example/true-stories-index";
                    }
                    break;
                case Preaching.Urlparameters:
                    {
                        urlStr = "www.weekly-site.example";
                    }
                    break;
                case Preaching.HomePage:
                    {
                        urlStr = "https://www.weekly-site.example";
                    }
                    break;
                case Preaching.Aboutus:
                    {
                        urlStr = "https://www.preaching-site.example/jesus-1";
                    }
                    break;
            }
            // The value returns as a plain string, and callers build any Uri from it themselves.
            return urlStr;

        }
    }
}
