// Stand-in for the game engine's web request, sign-in and leaderboard service, and analytics
// (UnityEngine, UnityEngine.SocialPlatforms, UnityEngine.Analytics). The web request goes to the
// host named in the WWW_HOST setting (default 127.0.0.1, a port may follow), never off this
// machine; sign-in and scores are kept in memory.
using System;
using System.Collections.Generic;
using System.Net.Http;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine {
	/// <summary>A GET of the url with its host replaced by WWW_HOST; done when the next frame resumes the caller.</summary>
	public class WWW {
		public Dictionary<string, string> responseHeaders;
		public string error;

		public WWW (string url) {
			var target = new UriBuilder (url);
			var host = (Environment.GetEnvironmentVariable ("WWW_HOST") ?? "127.0.0.1").Split (':');
			target.Host = host[0];
			if (host.Length > 1) target.Port = int.Parse (host[1]);
			try {
				using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds (3) }) {
					var response = client.Send (new HttpRequestMessage (HttpMethod.Get, target.Uri));
					responseHeaders = new Dictionary<string, string> (StringComparer.OrdinalIgnoreCase);
					foreach (var header in response.Headers) responseHeaders[header.Key] = string.Join (", ", header.Value);
				}
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}

	/// <summary>The platform's sign-in and leaderboard service.</summary>
	public static class Social {
		public static readonly LocalUser localUser = new LocalUser ();
		/// <summary>The best score reported to each board while signed in.</summary>
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			if (localUser.authenticated && (!scores.TryGetValue (board, out var best) || score > best)) scores[board] = score;
			callback (localUser.authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms.Impl {
	public class LocalUser {
		public string userName = "Rider";
		public string id = "1";
		public bool authenticated;
		/// <summary>Stand-in setting: when set, every sign-in is refused.</summary>
		public bool refuse;

		/// <summary>Calls back at once.</summary>
		public void Authenticate (Action<bool> callback) {
			authenticated = !refuse;
			callback (authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter {
	/// <summary>Named by a using directive only.</summary>
	public class GameCenterPlatform { }
}

namespace UnityEngine.Advertisements {
	/// <summary>Named by a using directive only.</summary>
	public static class Advertisement { }
}

namespace UnityEngine.SceneManagement {
	/// <summary>Named by a using directive only.</summary>
	public static class SceneManager { }
}

namespace UnityEngine.Analytics {
	public enum AnalyticsResult { Ok }

	public static class Analytics {
		/// <summary>Every event sent, with its parameters, in order.</summary>
		public static readonly List<KeyValuePair<string, IDictionary<string, object>>> events = new List<KeyValuePair<string, IDictionary<string, object>>> ();

		public static AnalyticsResult CustomEvent (string name, IDictionary<string, object> parameters) {
			events.Add (new KeyValuePair<string, IDictionary<string, object>> (name, parameters));
			return AnalyticsResult.Ok;
		}
	}
}
