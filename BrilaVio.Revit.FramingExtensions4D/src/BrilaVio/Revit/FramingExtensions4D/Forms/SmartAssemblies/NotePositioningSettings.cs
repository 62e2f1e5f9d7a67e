/*
 * Six independent flags, all false at construction, held by DimensionPrioritySettings and edited
 * through bindings. Each setter stores the value and raises PropertyChanged with the property's
 * own name, taken from CallerMemberName. It does so on every assignment, even when the value is
 * the same.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Where dimension notes get underlines, and whether dimension corners are joined.
    /// </summary>
    public class NotePositioningSettings : INotifyPropertyChanged
    {
        private bool _putNoteUnderlines;
        /// <summary>
        /// The four side flags are stored apart from PutNoteUnderlines; nothing here clears or
        /// ignores them when PutNoteUnderlines is false.
        /// </summary>
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool PutNoteUnderlines
        {
            get { return _putNoteUnderlines; }
            set { _putNoteUnderlines = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineTop
        {
            get { return _noteUnderlineTop; }
            set { _noteUnderlineTop = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineBottom
        {
            get { return _noteUnderlineBottom; }
            set { _noteUnderlineBottom = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineLeft
        {
            get { return _noteUnderlineLeft; }
            set { _noteUnderlineLeft = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineRight
        {
            get { return _noteUnderlineRight; }
            set { _noteUnderlineRight = value; OnPropertyChanged(); }
        }

        public bool JoinDimensionCorners
        {
            get { return _joinDimensionCorners; }
            set { _joinDimensionCorners = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass no string;
        /// PropertyChanged is null while nothing has subscribed, which the null-conditional call
        /// allows for.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
