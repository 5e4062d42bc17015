using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    // Defines a delegate used to report the progress of achievement unlocking.
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
