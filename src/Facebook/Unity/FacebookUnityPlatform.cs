/**
 * PRIVATE
 */
namespace Facebook.Unity {

  /// <summary>
  /// Platforms the code can tell apart; Unknown is first, so it is the default value.
  /// </summary>
  internal enum FacebookUnityPlatform {
    Unknown,
    Android,
    IOS,
    WebGL,
    WebPlayer,
  }
}
