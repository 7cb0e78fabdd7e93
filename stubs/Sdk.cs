// Stand-ins for the SDK types that the vendored Facebook and Play Games declarations in src/ name.
// Nobody calls their members, so they are empty.
namespace Facebook.Unity {
	public interface IResult { }

	public class AccessToken { }
}

namespace Facebook.MiniJSON {
	/// <summary>Named by a using directive only.</summary>
	public static class Json { }
}

namespace Com.Google.Android.Gms.Common.Api {
	public class Status { }

	public class GoogleApiClient { }

	public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats {
	public class Stats_LoadPlayerStatsResultObject { }
}
