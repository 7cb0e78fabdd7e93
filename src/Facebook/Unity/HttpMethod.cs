/*
 * Three HTTP request methods as an enum; GET is first, so it is the default value.
 */
namespace Facebook.Unity {
  public enum HttpMethod {
    GET,
    POST,
    DELETE,
  }
}
