#if (UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS))

namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Used to pass the results of callback methods back to the caller.
    /// </summary>
    /// <typeparam name="R">The Result subclass</typeparam>
    public interface ResultCallback<R> where R : Result
    {
        /// <summary>
        /// Called when a result is returned for an API operation.
        /// </summary>
        /// <param name="result">Result of the operation</param>
        void onResult(R result);
    }
}

#endif // defined(UNITY_ANDROID) || (UNITY_IPHONE && !NO_GPGS)
