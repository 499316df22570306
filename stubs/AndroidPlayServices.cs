// Stand-in for the Android Play-services bindings: no Android here and nothing calls their members, so the
// types that the plug-in's declarations in src/Com name are empty.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }

    public class PendingResult<R> { }

    public class GoogleApiClient { }
}
