/*
 * Names the sections WebViewPage switches on to pick which page or link it loads.
 */
namespace BelreRel
{
    public enum Preaching
    {
        Preaching,
        Magazine,
        Weekpreaching,
        AudioMagazine,
        DailyDevotion,
        JesusComingMessage,
        TrueStoreisWeb,
        TrueStoriesPDF,
        TrueStoriesAudio,
        Urlparameters,
        HomePage,
        Aboutus
    }
}
