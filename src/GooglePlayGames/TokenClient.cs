/*
 * Declares retrieval of an email, access token, authorization code and ID token, plus setting a
 * rationale string.
 */
namespace GooglePlayGames
{
	internal interface TokenClient
	{
		string GetEmail();
		string GetAccessToken();
		string GetAuthorizationCode(string serverClientId);
		string GetIdToken(string serverClientId);
		void SetRationale(string rationale);
	}
}
