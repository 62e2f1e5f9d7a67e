using BrilaVio.Wpf.Extensions.ObservableCollections;

namespace BrilaVio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Base view model of a settings tree window: the settings object it edits and the tree's nodes,
    /// which derived constructors fill.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        /// <summary>
        /// Settings object the window edits; may be null.
        /// </summary>
        public object Settings { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
