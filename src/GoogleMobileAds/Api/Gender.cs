namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so a default Gender is Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
