namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The predefined locations for banners within the screen view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// By order, Top is 0 and Bottom is 1.
        /// </summary>
        Top,
        Bottom
    }
}
