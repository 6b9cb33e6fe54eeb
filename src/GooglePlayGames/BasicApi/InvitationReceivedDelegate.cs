namespace GooglePlayGames.BasicApi
{
    using System;

    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Delegate used to indicate invitations received.
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
