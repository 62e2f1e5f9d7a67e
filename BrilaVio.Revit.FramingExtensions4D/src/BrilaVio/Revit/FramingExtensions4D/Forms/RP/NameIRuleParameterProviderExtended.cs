/*
 * Backs one node of the settings tree. TAG and the tab collection are fixed at construction and
 * have no setters, while the caption, icon name and visibility can change and notify bindings
 * through PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using BrilaVio.Wpf.Extensions.ObservableCollections;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// Tree node of the framing settings dialog: caption, icon, visibility and the rule-parameter
    /// tabs shown while it is selected. TAG says which settings the node edits.
    /// </summary>
    public class NameIRuleParameterProviderExtended : INotifyPropertyChanged
    {
        private string _name;
        private string _imageResourceName;
        /// <summary>
        /// New nodes start visible.
        /// </summary>
        private bool _isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public NameIRuleParameterProviderExtended(string tag, ObservableCollectionEx<IRuleParameterExtendedProvider> ruleParamProvider)
        {
            TAG = tag;
            RuleParamProvider = ruleParamProvider;
        }

        public string TAG { get; }

        /// <summary>
        /// The caller's collection is stored as given, not copied, so its contents can still change
        /// even though the property cannot be reassigned.
        /// </summary>
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; }

        public string Name
        {
            get { return _name; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set { _name = value; OnPropertyChanged(); }
        }

        public string ImageResourceName
        {
            get { return _imageResourceName; }
            set { _imageResourceName = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; OnPropertyChanged(); }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
