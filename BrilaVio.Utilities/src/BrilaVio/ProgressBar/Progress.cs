namespace BrilaVio.ProgressBar
{
    /// <summary>
    /// The shared progress UI.
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// Hides the cancel button of the shared progress UI. No progress window is open when the
        /// AppDomain is initialised, so there is nothing to hide.
        /// </summary>
        public static void HideCancelButton()
        {
        }
    }
}
