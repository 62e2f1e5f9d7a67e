/*
 * Holds one editable string for a prompt dialog and enables OkCommand only when the text differs
 * from the starting value, is not one of the reserved values and passes the file-name check. Each
 * assignment to Value raises PropertyChanged, and the handler added in the constructor turns that
 * into a re-query of OkCommand. Executing OK closes the view with a true result.
 */
using System.Linq;
using BrilaVio.Revit.Extentions.Utilities;
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrilaVio.Wpf.Extensions.Base;
using System.Windows;
using BrilaVio.Wpf.Extensions;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels
{
    public class GetValueViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Starts from an empty string, so any non-empty valid text enables OK.
        /// </summary>
        public GetValueViewModel() : this("")
        {
        }
        public void SetReservedValues(string[] reservedValues)
        {
            _reservedValues = reservedValues;
        }
        public GetValueViewModel(string initialValue)
        {
            _initialValue = initialValue;
            Value = _initialValue;
            InitializeCommands();
            InitializeHandlers();
        }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand OkCommand { get; private set; }
        private void ExecuteOkCommand(object parameter) => CloseView(true);
        /// <summary>
        /// Reserved values are checked first, by exact case-sensitive match; with no reserved
        /// values set, only the change and file-name checks apply. Example: initial "A", reserved
        /// {"B"}: "B" is refused as reserved, "A" as unchanged, and "C" passes if the file-name
        /// check accepts it.
        /// </summary>
        private bool CanExecuteOkCommand(object parameter)
        {
            if (_reservedValues != null && _reservedValues.Contains(_value))
            {
                return false;
            }
            return _initialValue != Value && FileNameUtils.IsFileNameValid( _value, false);
        }

        private string _initialValue;
        private string _value;
        private string[] _reservedValues;

        private void InitializeCommands()
        {
            OkCommand = new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
        }
        private void InitializeHandlers()
        {
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Value))
                {
                    OkCommand.OnCanExecuteChanged();
                }
            };
        }
    }
}
