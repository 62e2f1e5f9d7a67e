using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BrilaVio.Wpf.Extensions.ObservableCollections;

/// <summary>
/// Observable collection that also reports property changes of its items through
/// <see cref="ItemPropertyChanged"/>; the sender is the item that changed.
/// </summary>
public class ObservableCollectionEx<T> : ObservableCollection<T>
{
    /// <summary>
    /// Raised when a property of an item currently in the collection changes.
    /// </summary>
    public event PropertyChangedEventHandler ItemPropertyChanged;

    protected override void InsertItem(int index, T item)
    {
        base.InsertItem(index, item);
        Subscribe(item);
    }

    protected override void SetItem(int index, T item)
    {
        Unsubscribe(this[index]);
        base.SetItem(index, item);
        Subscribe(item);
    }

    protected override void RemoveItem(int index)
    {
        Unsubscribe(this[index]);
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (T item in this)
        {
            Unsubscribe(item);
        }
        base.ClearItems();
    }

    private void Subscribe(T item)
    {
        if (item is INotifyPropertyChanged notifying)
        {
            notifying.PropertyChanged += OnItemPropertyChanged;
        }
    }

    private void Unsubscribe(T item)
    {
        if (item is INotifyPropertyChanged notifying)
        {
            notifying.PropertyChanged -= OnItemPropertyChanged;
        }
    }

    private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ItemPropertyChanged?.Invoke(sender, e);
    }
}
