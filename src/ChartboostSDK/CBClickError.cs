namespace ChartboostSDK {
    /// <summary>
    /// Possible click error types.
    /// </summary>
    public enum CBClickError {
       /// <summary>
       /// Values follow declaration order, 0 to 3; reordering changes the numbers.
       /// </summary>
       UriInvalid,          /// The URI of the click is malformed or missing.
       UriUnrecognized,     /// The URI of the click is unrecognized by this device.
       AgeGateFailure,      /// The user has failed the age-gate validation for accessing certain content.
       Internal,            /// There was an internal error.
    }

}
