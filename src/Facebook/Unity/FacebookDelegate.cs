namespace Facebook.Unity {
  /// <summary>
  /// Facebook delegate that takes an IResult as argument.
  /// </summary>
  /// <param name="result">An IResult</param>
  /// <typeparam name="T">The 1st type parameter.</typeparam>
  public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
