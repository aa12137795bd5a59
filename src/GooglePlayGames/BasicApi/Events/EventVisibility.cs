namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// There is no 0 member, so default(EventVisibility) is an unnamed value.
    /// </summary>
    public enum EventVisibility
    {

        /// <summary>
        /// Event is hidden from the user until it is the first time it is incremented.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event is always displayed to the user.
        /// </summary>
        Revealed = 2
    }
}
