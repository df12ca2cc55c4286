/*
 * Requires three parameterless void methods: ShowSplash, HideSplash and LoadComplete.
 */
namespace VALRELIO.View
{
    public interface ISplashScreen
    {
        void HideSplash();

        void ShowSplash();

        void LoadComplete();
    }
}
