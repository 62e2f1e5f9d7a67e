namespace BrilaVio.Utilities.XMLUtils
{
    /// <summary>
    /// Status of ReadXmlPath method
    /// </summary>
    public enum ReadResult
    {
        /// <summary>
        /// The success
        /// </summary>
        Success,
        /// <summary>
        /// The failed
        /// </summary>
        Failed
    }
}
