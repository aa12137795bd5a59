namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents a delegate to a callback for when an an invitation is received.
    /// </summary>
    /// <param name="invitation">The invitation.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> implementations may
    ///      choose to accept the invite on the client immediately.</param>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
