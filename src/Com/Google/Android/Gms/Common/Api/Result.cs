#if (UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS))

namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Represents the completion of an API action, and the outcome of that action.
    /// </summary>
    public interface Result
    {
        /// <summary>
        /// Gets the Status from this operation.
        /// </summary>
        /// <returns> The Status</returns>
        Status getStatus();
    }
}

#endif // defined(UNITY_ANDROID) || (UNITY_IPHONE && !NO_GPGS)
