using System.Linq;
using System.Windows;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace BrilaVio.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Settings tree window: the visible nodes of a TreeWindowVM on the left, the selected node's
    /// visible tabs in the TabControl tc on the right. OK closes it with DialogResult true.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        private TreeViewNodeProvider _selectedNode;

        public TreeConfigMainWindow(TreeWindowVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            _selectedNode = viewModel?.TreeNodes.FirstOrDefault(x => x.IsVisible);
            ShowNode(_selectedNode, null);
        }

        /// <summary>
        /// Data of the selected tree node.
        /// </summary>
        public object NodeData
        {
            get { return _selectedNode?.Data; }
        }

        private void TreeSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is TreeViewNodeProvider node)
            {
                ShowNode(node, null);
            }
            else if (e.NewValue is ITreeViewTabProvider tab && DataContext is TreeWindowVM viewModel)
            {
                ShowNode(viewModel.TreeNodes.FirstOrDefault(x => x.TabsProvider.Contains(tab)), tab);
            }
        }

        /// <summary>
        /// Shows the node's tabs and selects the given tab, or the node's first visible one.
        /// </summary>
        private void ShowNode(TreeViewNodeProvider node, ITreeViewTabProvider tab)
        {
            _selectedNode = node;
            tc.ItemsSource = node?.TabsProvider;
            tc.SelectedItem = tab ?? node?.TabsProvider.FirstOrDefault(x => x.IsVisible);
        }

        private void AddTabClick(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.AddTab();
        }

        private void RemoveTabClick(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.RemoveTab();
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
