using System.Globalization;
using System.Resources;

namespace BrilaVio.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager("BrilaVio.Utilities.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Default product folder name under the roaming application data folder.
        /// </summary>
        internal static string ApplicationData_ProductF71
        {
            get { return _resourceManager.GetString("ApplicationData_ProductF71", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Default subproduct folder name below the product folder.
        /// </summary>
        internal static string ApplicationData_SubProductF71
        {
            get { return _resourceManager.GetString("ApplicationData_SubProductF71", CultureInfo.InvariantCulture); }
        }
    }
}
