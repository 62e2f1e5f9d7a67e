namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// One rule parameter of a tab; ValueObject holds its value, which may itself be a collection of
    /// tabs.
    /// </summary>
    public class RuleParameter
    {
        public object ValueObject { get; set; }
    }
}
