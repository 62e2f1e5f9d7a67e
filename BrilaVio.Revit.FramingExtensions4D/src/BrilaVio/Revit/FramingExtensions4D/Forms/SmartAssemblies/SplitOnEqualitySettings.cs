using System.ComponentModel;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Whether equal consecutive dimensions of the main element are split into a joint dimension.
    /// </summary>
    public class SplitOnEqualitySettings : INotifyPropertyChanged
    {
        private bool _splitDimensionsOnEquality;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool SplitDimensionsOnEquality
        {
            get { return _splitDimensionsOnEquality; }
            set
            {
                _splitDimensionsOnEquality = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SplitDimensionsOnEquality)));
            }
        }
    }
}
