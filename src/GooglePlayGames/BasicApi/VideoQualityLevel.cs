namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines the video quality on Android devices.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// The video quality is unknown.
        /// </summary>
        Unknown     = -1,
        /// <summary>
        /// Standard Definition - Up to 480 x 720 pixels
        /// </summary>
        SD          = 0,
        /// <summary>
        ///  High Definition - Up to 720 x 1280 pixels
        /// </summary>
        HD          = 1,
        /// <summary>
        /// Extra-high definition - Up to 1080 x 1920 pixels
        /// </summary>
        XHD         = 2,
        /// <summary>
        /// Full-high definition - Up to 1080 x 1920 pixels
        /// </summary>
        FullHD      = 3,
    }
}
