using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A callback function for receiving invitations.
    /// </summary>
    /// <param name="invitation">The received <see cref="Invitation"/>.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> the invitation could be automatically 
    /// accepted and handled (i.e. due to previous <see cref="GooglePlayGames.IPlayGamesClientConfiguration"/>
    /// enablement of account switching or quick-game-switch).</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
