namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The state of the video-capture overlay UI on Android devices.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// The capture state is undefined. 
        /// If this is the case, there's probably a problem with the video capture setup..
        /// </summary>
        Unknown     = -1,
        /// <summary>
        /// The capture overlay is showing.
        /// </summary>
        Shown       = 1,
        /// <summary>
        /// The capture overlay is showing and the user has started capturing video.
        /// </summary>
        Started     = 2,
        /// <summary>
        /// The capture overlay is showing but video capture has stopped.
        /// </summary>
        Stopped     = 3,
        /// <summary>
        /// The capture overlay is dismissed and no video is being captured.
        /// </summary>
        Dismissed   = 4,
    }
}
