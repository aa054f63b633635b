namespace UnityEngine.Advertisements
{
    /// <summary>
    /// <para>Possible return types from AddImage:string.</para>
    /// </summary>
    public enum ImageURLType {
        /// <summary>
        /// <para>Return value is for a local path.</para>
        /// </summary>
        Local=0,
        /// <summary>
        /// <para>Return value is for a web url.</para>
        /// </summary>
        Remote=1
    }
}
