using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Which sections of a part or sheathing configuration apply, and so which tree nodes and tabs
    /// show. Every section shows until it is switched off; the inner and outer sheathing flags are
    /// read by sheathing configurations only.
    /// </summary>
    public class ConfigurationVisibilitySettings : INotifyPropertyChanged
    {
        private bool _isSheathingDimensionsVisible = true;
        private bool _isSheathingLayoutVisible = true;
        private bool _isDivisionProfileVisible = true;
        private bool _isMarkSettingsVisible = true;
        private bool _isOpeningVisible = true;
        private bool _isLConnectionVisible = true;
        private bool _isLConnectionOuterCornerVisible = true;
        private bool _isLConnectionInnerCornerVisible = true;
        private bool _isVConnectionVisible = true;
        private bool _isVConnectionOuterCornerVisible = true;
        private bool _isVConnectionInnerCornerVisible = true;
        private bool _isTConnectionVisible = true;
        private bool _isEndConnectionVisible = true;
        private bool _isStartEndConnectionVisible = true;
        private bool _isFreeStartConnectionVisible = true;
        private bool _isFreeEndConnectionVisible = true;
        private bool _isInnerSheathingVisible = true;
        private bool _isOuterSheathingVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSheathingDimensionsVisible { get { return _isSheathingDimensionsVisible; } set { Set(ref _isSheathingDimensionsVisible, value); } }
        public bool IsSheathingLayoutVisible { get { return _isSheathingLayoutVisible; } set { Set(ref _isSheathingLayoutVisible, value); } }
        public bool IsDivisionProfileVisible { get { return _isDivisionProfileVisible; } set { Set(ref _isDivisionProfileVisible, value); } }
        public bool IsMarkSettingsVisible { get { return _isMarkSettingsVisible; } set { Set(ref _isMarkSettingsVisible, value); } }
        public bool IsOpeningVisible { get { return _isOpeningVisible; } set { Set(ref _isOpeningVisible, value); } }
        public bool IsLConnectionVisible { get { return _isLConnectionVisible; } set { Set(ref _isLConnectionVisible, value); } }
        public bool IsLConnectionOuterCornerVisible { get { return _isLConnectionOuterCornerVisible; } set { Set(ref _isLConnectionOuterCornerVisible, value); } }
        public bool IsLConnectionInnerCornerVisible { get { return _isLConnectionInnerCornerVisible; } set { Set(ref _isLConnectionInnerCornerVisible, value); } }
        public bool IsVConnectionVisible { get { return _isVConnectionVisible; } set { Set(ref _isVConnectionVisible, value); } }
        public bool IsVConnectionOuterCornerVisible { get { return _isVConnectionOuterCornerVisible; } set { Set(ref _isVConnectionOuterCornerVisible, value); } }
        public bool IsVConnectionInnerCornerVisible { get { return _isVConnectionInnerCornerVisible; } set { Set(ref _isVConnectionInnerCornerVisible, value); } }
        public bool IsTConnectionVisible { get { return _isTConnectionVisible; } set { Set(ref _isTConnectionVisible, value); } }
        public bool IsEndConnectionVisible { get { return _isEndConnectionVisible; } set { Set(ref _isEndConnectionVisible, value); } }
        public bool IsStartEndConnectionVisible { get { return _isStartEndConnectionVisible; } set { Set(ref _isStartEndConnectionVisible, value); } }
        public bool IsFreeStartConnectionVisible { get { return _isFreeStartConnectionVisible; } set { Set(ref _isFreeStartConnectionVisible, value); } }
        public bool IsFreeEndConnectionVisible { get { return _isFreeEndConnectionVisible; } set { Set(ref _isFreeEndConnectionVisible, value); } }
        public bool IsInnerSheathingVisible { get { return _isInnerSheathingVisible; } set { Set(ref _isInnerSheathingVisible, value); } }
        public bool IsOuterSheathingVisible { get { return _isOuterSheathingVisible; } set { Set(ref _isOuterSheathingVisible, value); } }

        /// <summary>
        /// Stores the flag and raises PropertyChanged only when it really changes.
        /// </summary>
        private void Set(ref bool field, bool value, [CallerMemberName] string propertyName = null)
        {
            if (field == value)
            {
                return;
            }
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
