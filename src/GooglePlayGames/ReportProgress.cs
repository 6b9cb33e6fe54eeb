/*
 * Callback type taking a string id, a double progress value and a bool callback.
 */
namespace GooglePlayGames
{
    using System;

    internal delegate void ReportProgress(
        String id,
        double progress,
        System.Action<bool> callback);
}
