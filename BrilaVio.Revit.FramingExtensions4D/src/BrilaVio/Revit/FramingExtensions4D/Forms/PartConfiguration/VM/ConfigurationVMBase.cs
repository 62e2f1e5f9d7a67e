using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Shared by the part and the sheathing configuration: raises PropertyChanged for its settings,
    /// and VisibilityChanged whenever its visibility settings are replaced or one of their flags
    /// changes, so the settings tree can show only the sections that apply.
    /// </summary>
    public abstract class ConfigurationVMBase : INotifyPropertyChanged
    {
        private ConfigurationVisibilitySettings _visibilitySettings;

        protected ConfigurationVMBase()
        {
            VisibilitySettings = new ConfigurationVisibilitySettings();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

        public ConfigurationVisibilitySettings VisibilitySettings
        {
            get { return _visibilitySettings; }
            set
            {
                if (_visibilitySettings != null)
                {
                    _visibilitySettings.PropertyChanged -= VisibilityFlagChanged;
                }
                _visibilitySettings = value;
                if (_visibilitySettings != null)
                {
                    _visibilitySettings.PropertyChanged += VisibilityFlagChanged;
                }
                OnPropertyChanged();
                RaiseVisibilityChanged();
            }
        }

        private void VisibilityFlagChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseVisibilityChanged();
        }

        private void RaiseVisibilityChanged()
        {
            if (_visibilitySettings != null)
            {
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(_visibilitySettings));
            }
        }

        /// <summary>
        /// Stores a setting and raises PropertyChanged for it.
        /// </summary>
        protected void SetProperty<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
