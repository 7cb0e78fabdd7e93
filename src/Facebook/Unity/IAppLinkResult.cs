using Facebook.MiniJSON;
using System.Collections.Generic;

namespace Facebook.Unity {
  /// <summary>
  /// Result for fetching deferred App Links
  /// </summary>
  public interface IAppLinkResult : IResult {
    /// <summary>
    /// The url for the deeplink
    /// </summary>
    string Url { get; }

    /// <summary>
    /// The uri the link points to.
    /// </summary>
    string TargetUrl { get; }

    /// <summary>
    /// An optional referer data used for analytics. The referer parameter defaults to "app_links" if it is not specified
    /// </summary>
    string Ref { get; }

    /// <summary>
    /// The dictionary containing any other information contained in the App Link
    /// </summary>
    IDictionary<string, object> Extras { get; }

  }
}
