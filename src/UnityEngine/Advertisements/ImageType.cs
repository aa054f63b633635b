namespace UnityEngine.Advertisements
{
    /// <summary>
    /// <para>Possible types of images eligible to be returned from AddImageResults and AddImage:callback:image embedding within Unity UI for Ads Pro Ad Units.</para>
    /// </summary>
    public enum ImageType {
        /// <summary>
        /// <para>Image is a background image.</para>
        /// </summary>
        Frame=0,
        /// <summary>
        /// <para>Image is a smaller image used as anchor or body of the Ad Unit.</para>
        /// </summary>
        Base=1,
        /// <summary>
        /// <para>Image is a close button.</para>
        /// </summary>
        Close=2,
        /// <summary>
        /// <para>Image replaces the default close button as the close button.</para>
        /// </summary>
        CloseActiveArea=3
    }
}
