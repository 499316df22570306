namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Represents data to being loaded.
	/// </summary>
	public enum DataSource
	{
		/// <summary>
		/// Chooses whether a load may use cached data or must go to the network.
		/// </summary>
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}
}
