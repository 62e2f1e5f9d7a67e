namespace BrilaVio.Revit.FramingExtensions4D
{
    /// <summary>
    /// Settings of the running framing tool.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node and tab of the settings trees, whatever the host and tool would hide.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }
}
