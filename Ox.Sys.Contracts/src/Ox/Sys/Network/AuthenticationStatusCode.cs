namespace Ox.Sys.Network {
  using System;

  /// <summary>
  /// Represents code status of the authentication state process.
  /// </summary>
  [global::System.Serializable]
  public enum AuthenticationStatusCode {
    /// <summary>
    /// Get code status that indicate the operation is authentified and authorized.
    /// </summary>
    Authorized = 200,
    /// <summary>
    /// Get code status that indicating an expired token.
    /// </summary>
    ExpiredToken = 502,
    /// <summary>
    /// Get code status that indicating a no permission.
    /// </summary>
    Unauthorized = 503,
    /// <summary>
    /// Get code status that indicating that the limit quote has been reached.
    /// </summary>
    QuotaReached = 504,
    /// <summary>
    /// Get code status that indicating that a error service.
    /// </summary>
    ErrorService = 500,
    /// <summary>
    /// Get code status that indicating that the service is not available (no identity).
    /// </summary>
    ServiceUnavailable = 505,
    /// <summary>
    /// Get code status that indicating that the account has not subscribed to the SDK.
    /// </summary>
    SdkNotSubscribe = 506
  }//end enum AuthenticationStatusCode

}//end namespace Ox.Sys.Network
