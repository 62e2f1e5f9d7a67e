using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// Tab of one nogging block; Index counts the blocks from 0.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Suffix that numbers a block after the first: "" for index 0, " 2" for index 1 and so on.
        /// </summary>
        public string GetIndexString()
        {
            return Index <= 0 ? "" : " " + (Index + 1);
        }
    }
}
