/*
 * Code-behind of a WPF window that holds one frame end type choice in the EndType property and
 * raises PropertyChanged whenever it is set, so bindings to it can follow changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrilaVio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для FrameEndTypeWindow.xaml
    /// </summary>
    public partial class FrameEndTypeWindow : Window, System.ComponentModel.INotifyPropertyChanged
    {
        public FrameEndTypeWindow()
        {
            InitializeComponent();
        }

        public FramingJoins.FrameEndType EndType
        {
            get { return _endType; }
            set { _endType = value; RaisePropertyChanged("EndType"); }
        }

        /// <summary>
        /// Starts at _0Y2X, so the window shows that end type unless a caller sets EndType first.
        /// </summary>
        FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;

        #region INPC

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
