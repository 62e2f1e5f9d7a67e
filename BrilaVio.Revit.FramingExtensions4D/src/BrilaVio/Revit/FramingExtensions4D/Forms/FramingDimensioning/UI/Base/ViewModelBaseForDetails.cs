using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the dimensioning dialogs' view models: reports property changes and asks its window to close.
    /// </summary>
    public class ViewModelBaseForDetails : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by <see cref="CloseView"/> with the dialog result; the window listening closes.
        /// </summary>
        public event Action<bool> Close;

        /// <summary>
        /// Asks the window to close with the given dialog result.
        /// </summary>
        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }

        /// <summary>
        /// Raises PropertyChanged with the calling property's name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
