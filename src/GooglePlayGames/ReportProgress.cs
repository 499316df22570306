/*
 * Delegate shape for reporting progress on an identified item, with a boolean result callback.
 */
namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
