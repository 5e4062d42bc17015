namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines the placement of popups on the screen. <see cref="https://developer.android.com/reference/android/view/Gravity.html"/>.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Popup at the top of the screen.
        /// </summary>
        TOP = 48,

        /// <summary>
        /// Popup at the bottom of the screen.
        /// </summary>
        BOTTOM = 80,

        /// <summary>
        /// Popup at the left of the screen.
        /// </summary>
        LEFT = 3,

        /// <summary>
        /// Popup at the right of the screen.
        /// </summary>
        RIGHT = 5,

        /// <summary>
        /// Popup at the center-horizontal part of the screen.
        /// </summary>
        CENTER_HORIZONTAL = 1
    }
}
