/*
 * Root of the Smart Assemblies dimensioning settings, marked up for XmlSerializer. Scalar options
 * raise PropertyChanged through OnPropertyChanged on every assignment. The four nested settings
 * objects are plain auto-properties created at construction, so replacing one of them notifies
 * nothing here; their own flags notify through their own events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Prism.Events;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Settings of the Smart Assemblies dimensioning, edited in the Smart Assemblies tree window.
    /// </summary>
    public class SmartAssembliesSettingsVM : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to HorizontalAndVertical, the enum's first value, because the field is left
        /// unset.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Starts at 0.0, and the join flags start at false, because none of these fields is
        /// initialized.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen;

        /// <summary>
        /// Aggregator of the window that edits these settings; may be null.
        /// </summary>
        [XmlIgnore]
        public IEventAggregator EventAggregator;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// XmlIgnore on the public EventAggregator field is needed because XmlSerializer writes
        /// public fields as well as properties; these four objects, by contrast, are written as
        /// nested elements.
        /// </summary>
        public MainElementPrioritiesSettings MainElementPriorities { get; set; } = new MainElementPrioritiesSettings();

        public VisibilityMainElementSettings VisibilityMainElement { get; set; } = new VisibilityMainElementSettings();

        public SplitOnEqualitySettings MainElementSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        /// <summary>
        /// Holds the dimension priority list and the note settings; its Priority list is written
        /// through PriorityXml, which replaces the default entries on load.
        /// </summary>
        public DimensionPrioritySettings DimesnionPrioritys { get; set; } = new DimensionPrioritySettings();

        public DimensionPositioningRules PositioningRule
        {
            get { return _positioningRule; }
            set { _positioningRule = value; OnPropertyChanged(); }
        }

        public bool JoinNonStandartCuts
        {
            get { return _joinNonStandartCuts; }
            set { _joinNonStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinStandartCuts
        {
            get { return _joinStandartCuts; }
            set { _joinStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinStandartAndNonStandartCuts
        {
            get { return _joinStandartAndNonStandartCuts; }
            set { _joinStandartAndNonStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinOpeningsInOneLine
        {
            get { return _joinOpeningsInOneLine; }
            set { _joinOpeningsInOneLine = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// A cut deeper than this counts as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen
        {
            get { return _cutIsOpeningIfBiggerThen; }
            set { _cutIsOpeningIfBiggerThen = value; OnPropertyChanged(); }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
