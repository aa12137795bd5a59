namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Placement of the popups shown by the games client.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// These values match Android Gravity bits and can be combined, for example
        /// TOP|CENTER_HORIZONTAL = 48|1 = 49.
        /// </summary>
        TOP = 48,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1
    }
}
