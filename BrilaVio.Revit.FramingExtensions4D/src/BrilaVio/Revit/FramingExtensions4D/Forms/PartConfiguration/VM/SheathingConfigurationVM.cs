/*
 * Holds the settings sections for two-layer sheathing and splits most of them by layer. Dimensions
 * and CNC nailing stay single sections, while layout, marks and opening offsets split into inner
 * and outer. L and V split by corner and layer into four sets, the free end keeps start/end and
 * free sets, and T wraps one inner section. Every section and every nested section is created at
 * construction, so getters return null only if a caller assigns null.
 */
using BrilaVio.Repository.Configuration;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Configuration of two-layer sheathing, shown in the sheathing settings tree. Most sections keep
    /// one set of settings per layer. Each setting raises PropertyChanged when it is replaced.
    /// </summary>
    public class SheathingConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>
    {
        private ConfigurationSection _sheatingDimensionSettings = new ConfigurationSection();
        private LayeredSection _sheatingLayoutSettings = new LayeredSection();
        private LayeredSection _sheatingMarkSettings = new LayeredSection();
        private LayeredSection _additionalOpeningOffsets = new LayeredSection();
        private LayeredCornerConnectionSection _lConnectionSettings = new LayeredCornerConnectionSection();
        private LayeredCornerConnectionSection _vConnectionSettings = new LayeredCornerConnectionSection();
        private LayeredEndConnectionSection _freeEndConnectionSettings = new LayeredEndConnectionSection();
        private TConnectionSection _tConnectionSettings = new TConnectionSection();
        private ConfigurationSection _cncNailingSettings = new ConfigurationSection();

        /// <summary>
        /// Setters swap the whole section; replacing a nested layer section inside one of these
        /// objects raises nothing here, because the layered section types use plain
        /// auto-properties.
        /// </summary>
        public ConfigurationSection SheatingDimensionSettings { get { return _sheatingDimensionSettings; } set { SetProperty(ref _sheatingDimensionSettings, value); } }
        public LayeredSection SheatingLayoutSettings { get { return _sheatingLayoutSettings; } set { SetProperty(ref _sheatingLayoutSettings, value); } }
        public LayeredSection SheatingMarkSettings { get { return _sheatingMarkSettings; } set { SetProperty(ref _sheatingMarkSettings, value); } }
        public LayeredSection AdditionalOpeningOffsets { get { return _additionalOpeningOffsets; } set { SetProperty(ref _additionalOpeningOffsets, value); } }
        public LayeredCornerConnectionSection LConnectionSettings { get { return _lConnectionSettings; } set { SetProperty(ref _lConnectionSettings, value); } }
        public LayeredCornerConnectionSection VConnectionSettings { get { return _vConnectionSettings; } set { SetProperty(ref _vConnectionSettings, value); } }
        public LayeredEndConnectionSection FreeEndConnectionSettings { get { return _freeEndConnectionSettings; } set { SetProperty(ref _freeEndConnectionSettings, value); } }
        public TConnectionSection TConnectionSettings { get { return _tConnectionSettings; } set { SetProperty(ref _tConnectionSettings, value); } }
        public ConfigurationSection CncNailingSettings { get { return _cncNailingSettings; } set { SetProperty(ref _cncNailingSettings, value); } }
    }
}
