using System.ComponentModel;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// Entry of a priority list that can be switched on or off.
    /// </summary>
    public class PriorityItemOnOff<T> : INotifyPropertyChanged
    {
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// For XmlSerializer, which sets Item and IsSelected when it reads saved settings.
        /// </summary>
        public PriorityItemOnOff()
        {
        }

        public PriorityItemOnOff(T item, bool isSelected = false)
        {
            Item = item;
            _isSelected = isSelected;
        }

        public T Item { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }
    }
}
