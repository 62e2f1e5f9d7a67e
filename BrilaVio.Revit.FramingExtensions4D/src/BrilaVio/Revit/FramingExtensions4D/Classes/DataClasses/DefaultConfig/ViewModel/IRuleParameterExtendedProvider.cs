using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Tab that edits the rule parameters of one kind of framing member.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }

        /// <summary>
        /// Name of the tab when its stud type gives none.
        /// </summary>
        string GroupName { get; }

        StudType StudsType { get; }

        string DisplayName { get; set; }
    }
}
