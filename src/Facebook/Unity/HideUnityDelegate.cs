using System;

namespace Facebook.Unity {

  /// <summary>
  /// Delegate invoked when Unity is hidden by the launching a browser window for Facebook dialogs.
  /// </summary>
  public delegate void HideUnityDelegate(bool isUnityShown);
}
