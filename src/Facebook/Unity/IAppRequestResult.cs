using Facebook.MiniJSON;
using System.Collections.Generic;

namespace Facebook.Unity {
  /// <summary>
  /// Result of AppRequest.
  /// </summary>
  public interface IAppRequestResult : IResult {
    /// <summary>
    /// Gets the request ID.
    /// </summary>
    /// <value>The request ID.</value>
    string RequestID { get; }

    /// <summary>
    /// Gets an enumerable collection of maps that represent the recipients.
    /// </summary>
    /// <value>A collection of recipients.</value>
    IEnumerable<string> To { get; }
  }
}
