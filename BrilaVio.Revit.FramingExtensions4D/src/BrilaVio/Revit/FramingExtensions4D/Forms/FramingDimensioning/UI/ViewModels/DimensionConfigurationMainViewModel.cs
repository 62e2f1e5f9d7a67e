using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dimension configuration dialog; its content becomes usable once loaded.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        private bool _isLoaded;

        /// <summary>
        /// True once <see cref="Load"/> has run.
        /// </summary>
        public bool IsLoaded
        {
            get { return _isLoaded; }
            private set
            {
                _isLoaded = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Loads the dialog's data; the window calls it once, after it is shown.
        /// </summary>
        public void Load()
        {
            IsLoaded = true;
        }
    }
}
