using System.ComponentModel;

namespace BrilaVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a settings tree node: its caption, pictures, the settings object it edits and
    /// whether it is shown.
    /// </summary>
    public interface ITreeViewTabProvider : INotifyPropertyChanged
    {
        string TAG { get; set; }

        string DisplayName { get; set; }

        string GroupBoxDisplayName { get; set; }

        string TabOutterImage { get; set; }

        string TabInnerImage { get; set; }

        bool TabOutterImageVisible { get; set; }

        object Data { get; set; }

        bool IsVisible { get; set; }
    }
}
