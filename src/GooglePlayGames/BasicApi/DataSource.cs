using System.Linq;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Data source.  Indicates if we should fetch data from the cache or from the network.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the cache or the network.
        /// </summary>
        ReadCacheOrNetwork,
        /// <summary>
        /// Read from the network only.
        /// </summary>
        ReadNetworkOnly
    };
}
