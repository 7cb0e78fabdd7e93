using UnityEngine;

namespace Facebook.Unity {
  /// Parameter names used for logging app events.
  public static class AppEventParameterName {
    /// Parameter key used to specify id for an item for an app event. This could be an
    /// SKU, an article identifier, etc. Depending on the nature of your app, you may want
    /// to select which values to pass via the `logEvent` or `logPurchase` calls as
    /// `parameters`, and which to leave to the automated code.
    public const string ContentID = "fb_content_id";

    /// Parameter key used to specify a generic content type/family for the logged event,
    /// e.g. "music", "photo", "video".
    public const string ContentType = "fb_content_type";

    /// Parameter key used to specify currency used with logged event, e.g. "USD", "EUR",
    /// "GBP". See ISO-4217 for specific values. This is used in conjunction with a
    /// valueToSum.
    public const string Currency = "fb_currency";

    /// Parameter key used to specify the string provided by the user for a search operation.
    public const string SearchString = "fb_search_string";

    /// Parameter key used to specify whether some action succeeded or failed.
    public const string Success = "fb_success";

    /// Parameter key used to specify whether payment info is available for `StartTrial` or
    /// `SubmitApplication` event.
    public const string PaymentInfoAvailable = "fb_payment_info_available";

    /// Parameter key used to specify method user has successfully registered with,
    /// e.g. "Facebook", "email", "Twitter".
    public const string RegistrationMethod = "fb_registration_method";

    /// Parameter key used to specify level achieved in a game, e.g. "5". Max 2
    /// digits
    public const string Level = "fb_level";

    /// Parameter key used to specify max rating available on a rating activity,
    /// e.g. "5" in an app that lets users rate from 1 to 5.
    public const string MaxRatingValue = "fb_max_rating_value";

    /// Parameter key used to specify how many items are being processed for an
    /// `AppEventName.InitiatedCheckout` or `AppEventName.Purchased` event, e.g. "3".
    public const string NumItems = "fb_num_items";

    /// Parameter key used to specify a description appropriate for the event being logged,
    /// e.g. the name of the level achieved in a game. Max 100 characters.
    public const string Description = "fb_description";
  }
}
