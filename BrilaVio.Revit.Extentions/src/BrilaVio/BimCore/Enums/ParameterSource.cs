namespace BrilaVio.BimCore.Enums
{
    /// <summary>
    /// Where a parameter comes from.
    /// </summary>
    public enum ParameterSource
    {
        /// <summary>
        /// A shared parameter.
        /// </summary>
        SharedParameter
    }
}
