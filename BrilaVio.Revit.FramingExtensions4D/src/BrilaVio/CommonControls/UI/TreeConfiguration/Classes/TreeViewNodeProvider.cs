using System.ComponentModel;
using System.Runtime.CompilerServices;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrilaVio.Wpf.Extensions.ObservableCollections;

namespace BrilaVio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// One node of a settings tree window: its caption, picture and the tabs shown while it is
    /// selected.
    /// </summary>
    public class TreeViewNodeProvider : INotifyPropertyChanged
    {
        private string _imageResourceName;
        private object _data;
        private bool _isVisible = true;
        private object _visibilitySettings;
        private ObservableCollectionEx<ITreeViewTabProvider> _verticalListViewItems;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// attribute names the node for the window (for example to find its template or help topic).
        /// </summary>
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string attribute)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            Attribute = attribute;
        }

        public string DisplayName { get; }

        public string Attribute { get; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public string ImageResourceName
        {
            get { return _imageResourceName; }
            set { _imageResourceName = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Settings object behind the node; the window hands it out as its NodeData.
        /// </summary>
        public object Data
        {
            get { return _data; }
            set { _data = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Settings that decide which parts of the node are shown.
        /// </summary>
        public object VisibilitySettings
        {
            get { return _visibilitySettings; }
            set { _visibilitySettings = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Tabs listed under the node in the tree; empty until SetVerticalListViewItems runs.
        /// </summary>
        public ObservableCollectionEx<ITreeViewTabProvider> VerticalListViewItems
        {
            get { return _verticalListViewItems; }
            private set { _verticalListViewItems = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Lists the node's tabs under it in the tree. The list is the node's own tab collection, so
        /// tabs added or removed later show there too.
        /// </summary>
        public void SetVerticalListViewItems()
        {
            VerticalListViewItems = TabsProvider;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
