using System.ComponentModel;
using System.Runtime.CompilerServices;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace BrilaVio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Plain tab of a settings tree node. Every property raises PropertyChanged, so a shown tab
    /// follows later changes of its pictures, caption and visibility. It declares no
    /// RefreshTabImages: the tree windows look that method up by name on the derived tabs.
    /// </summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _groupBoxDisplayName;
        private string _tabOutterImage;
        private string _tabInnerImage;
        private bool _tabOutterImageVisible = true;
        private object _data;
        private bool _isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public string TAG
        {
            get { return _tag; }
            set { _tag = value; OnPropertyChanged(); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Caption of the group box around the tab's content.
        /// </summary>
        public string GroupBoxDisplayName
        {
            get { return _groupBoxDisplayName; }
            set { _groupBoxDisplayName = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Picture shown beside the tab in the tab strip.
        /// </summary>
        public string TabOutterImage
        {
            get { return _tabOutterImage; }
            set { _tabOutterImage = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Preview picture shown inside the tab.
        /// </summary>
        public string TabInnerImage
        {
            get { return _tabInnerImage; }
            set { _tabInnerImage = value; OnPropertyChanged(); }
        }

        public bool TabOutterImageVisible
        {
            get { return _tabOutterImageVisible; }
            set { _tabOutterImageVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Settings object the tab edits; it is the data context of the tab's content.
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

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
