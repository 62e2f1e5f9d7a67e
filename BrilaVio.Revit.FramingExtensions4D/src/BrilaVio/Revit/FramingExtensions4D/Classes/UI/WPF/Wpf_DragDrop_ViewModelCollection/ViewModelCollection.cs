using System.Collections.ObjectModel;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.UI.WPF.Wpf_DragDrop_ViewModelCollection
{
    /// <summary>
    /// A collection of view models that a WPF list shows and reorders by drag and drop.
    /// </summary>
    public class ViewModelCollection<T> : ObservableCollection<T>
    {
    }
}
