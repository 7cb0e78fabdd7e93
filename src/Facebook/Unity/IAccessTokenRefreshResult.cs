using Facebook.MiniJSON;

namespace Facebook.Unity {
  /// <summary>
  /// Result of a refresh current access token call.
  ///
  /// <see href="https://developers.facebook.com/docs/facebook-login/permissions#renewing"/>
  /// for more information on when to refresh access tokens.
  /// </summary>
  public interface IAccessTokenRefreshResult : IResult {
    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    AccessToken AccessToken { get; }
  }
}
