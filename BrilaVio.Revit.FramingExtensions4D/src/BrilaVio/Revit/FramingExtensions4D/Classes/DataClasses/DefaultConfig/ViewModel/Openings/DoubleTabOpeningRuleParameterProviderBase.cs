using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;
using BrilaVio.Wpf.Extensions.ObservableCollections;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Opening tab with a second level of tabs: a rule parameter whose value is a collection of
    /// tabs holds them.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public ObservableCollectionEx<RuleParameter> RuleParameters { get; } = new ObservableCollectionEx<RuleParameter>();
    }
}
