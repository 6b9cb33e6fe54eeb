/*
 * Interface for loading and updating per-slot state bytes, with results reported to an
 * OnStateLoadedListener.
 */
namespace GooglePlayGames.Native
{
    using GooglePlayGames.BasicApi;

    internal interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}
