namespace UnityEngine.Advertisements
{
    /// <summary>
    /// <para>Specifies which image is returned when using platform tag adaptive scaling.</para>
    /// </summary>
    public enum ImageOrientation {
        /// <summary>
        /// <para>If a landscape image is returned.</para>
        /// </summary>
        Landscape=0,
        /// <summary>
        /// <para>If a portrait image is returned.</para>
        /// </summary>
        Portrait=1
    }
}
