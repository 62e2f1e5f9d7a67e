/*
 * Holds the settings sections for single-layer parts, one object per section, each created empty
 * at construction so every getter returns a usable section before any settings are loaded. The
 * properties wrap the fields through SetProperty from the base class, and InitDisplayAttributes
 * then works on whichever sections are assigned at that moment. Sections should therefore be
 * assigned or loaded first and InitDisplayAttributes called afterwards, because a section swapped
 * in later has not been through it.
 */
using BrilaVio.Repository.Configuration;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Configuration of single-layer parts, shown in the part settings tree. Each setting raises
    /// PropertyChanged when it is replaced.
    /// </summary>
    public class PartConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>
    {
        /// <summary>
        /// Every section starts as a fresh empty instance; most are plain ConfigurationSection,
        /// while split, L, V and free end use SplitSection, CornerConnectionSection and
        /// EndConnectionSection.
        /// </summary>
        private ConfigurationSection _sheatingDimensionSettings = new ConfigurationSection();
        private ConfigurationSection _sheatingLayoutSettings = new ConfigurationSection();
        /// <summary>
        /// Code that reads SplitSettings.SplitS must handle null, since this new SplitSection
        /// leaves it unset.
        /// </summary>
        private SplitSection _splitSettings = new SplitSection();
        private ConfigurationSection _sheatingMarkSettings = new ConfigurationSection();
        private ConfigurationSection _openingsSettings = new ConfigurationSection();
        private CornerConnectionSection _lConnectionSettings = new CornerConnectionSection();
        private CornerConnectionSection _vConnectionSettings = new CornerConnectionSection();
        private EndConnectionSection _freeEndConnectionSettings = new EndConnectionSection();
        private ConfigurationSection _tConnectionSettings = new ConfigurationSection();
        private ConfigurationSection _cncNailingSettings = new ConfigurationSection();

        /// <summary>
        /// Each setter replaces the whole section object; changing values inside a section does not
        /// go through these setters.
        /// </summary>
        public ConfigurationSection SheatingDimensionSettings { get { return _sheatingDimensionSettings; } set { SetProperty(ref _sheatingDimensionSettings, value); } }
        public ConfigurationSection SheatingLayoutSettings { get { return _sheatingLayoutSettings; } set { SetProperty(ref _sheatingLayoutSettings, value); } }
        public SplitSection SplitSettings { get { return _splitSettings; } set { SetProperty(ref _splitSettings, value); } }
        public ConfigurationSection SheatingMarkSettings { get { return _sheatingMarkSettings; } set { SetProperty(ref _sheatingMarkSettings, value); } }
        public ConfigurationSection OpeningsSettings { get { return _openingsSettings; } set { SetProperty(ref _openingsSettings, value); } }
        public CornerConnectionSection LConnectionSettings { get { return _lConnectionSettings; } set { SetProperty(ref _lConnectionSettings, value); } }
        public CornerConnectionSection VConnectionSettings { get { return _vConnectionSettings; } set { SetProperty(ref _vConnectionSettings, value); } }
        public EndConnectionSection FreeEndConnectionSettings { get { return _freeEndConnectionSettings; } set { SetProperty(ref _freeEndConnectionSettings, value); } }
        public ConfigurationSection TConnectionSettings { get { return _tConnectionSettings; } set { SetProperty(ref _tConnectionSettings, value); } }
        public ConfigurationSection CncNailingSettings { get { return _cncNailingSettings; } set { SetProperty(ref _cncNailingSettings, value); } }

        /// <summary>
        /// Sets up how each section displays, as the sheathing tree does for its sections: the V
        /// connection with the V attributes, every other section with the plain ones.
        /// </summary>
        public void InitDisplayAttributes()
        {
            // Only the V connection passes true; dimensions and L pass false explicitly, and the
            // remaining sections call it with no argument.
            SheatingDimensionSettings.InitDisplayAttributes(false);
            LConnectionSettings.InitDisplayAttributes(false);
            VConnectionSettings.InitDisplayAttributes(true);
            TConnectionSettings.InitDisplayAttributes();
            FreeEndConnectionSettings.InitDisplayAttributes();
            SheatingLayoutSettings.InitDisplayAttributes();
            SheatingMarkSettings.InitDisplayAttributes();
            OpeningsSettings.InitDisplayAttributes();
        }
    }
}
