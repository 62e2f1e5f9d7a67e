using System.ComponentModel;
using System.Xml.Serialization;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Whether the main element is shown in the assembly views; notes its own changes in IsModified.
    /// </summary>
    public class VisibilityMainElementSettings : INotifyPropertyChanged
    {
        private bool _showMainElement = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ShowMainElement
        {
            get { return _showMainElement; }
            set
            {
                _showMainElement = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowMainElement)));
            }
        }

        /// <summary>
        /// Set once a visibility setting has changed.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; private set; }

        /// <summary>
        /// Reaction to a change of these settings.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }
    }
}
