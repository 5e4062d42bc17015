namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines the video capture mode on Android devices.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// The video capture mode is unknown.
        /// </summary>
        Unknown     = -1,
        /// <summary>
        /// Captured video will be written to file.
        /// </summary>
        File        = 0,
        /// <summary>
        /// Captured video will be written into memory.
        /// </summary>
        Stream      = 1,
    }
}
