// Stand-in for GongSolutions.Wpf.DragDrop (not served here): reorders an items control's bound list by dragging an item onto another.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>
    /// Attached properties that make an items control a drag source and a drop target; dropping a dragged item
    /// onto another item moves it to that item's place in the ItemsSource list.
    /// </summary>
    public static class DragDrop
    {
        private const string DataFormat = "GongSolutions.Wpf.DragDrop.Item";

        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        private static object _dragItem;
        private static Point _dragStart;

        public static void SetIsDragSource(UIElement target, bool value)
        {
            target.SetValue(IsDragSourceProperty, value);
        }

        public static void SetIsDropTarget(UIElement target, bool value)
        {
            target.SetValue(IsDropTargetProperty, value);
        }

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            element.PreviewMouseLeftButtonDown -= DragSourceMouseDown;
            element.PreviewMouseMove -= DragSourceMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += DragSourceMouseDown;
                element.PreviewMouseMove += DragSourceMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.Drop -= DropTargetDrop;
            if ((bool)e.NewValue)
            {
                element.Drop += DropTargetDrop;
            }
        }

        /// <summary>
        /// The item of the items control whose container holds the element, or null.
        /// </summary>
        private static object ItemAt(ItemsControl itemsControl, object originalSource)
        {
            DependencyObject container = ItemsControl.ContainerFromElement(itemsControl, originalSource as DependencyObject);
            return container == null ? null : itemsControl.ItemContainerGenerator.ItemFromContainer(container);
        }

        private static void DragSourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            _dragItem = sender is ItemsControl itemsControl ? ItemAt(itemsControl, e.OriginalSource) : null;
            _dragStart = e.GetPosition(null);
        }

        private static void DragSourceMouseMove(object sender, MouseEventArgs e)
        {
            if (_dragItem == null || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            Vector moved = e.GetPosition(null) - _dragStart;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            object item = _dragItem;
            _dragItem = null;
            System.Windows.DragDrop.DoDragDrop((DependencyObject)sender, new DataObject(DataFormat, item), DragDropEffects.Move);
        }

        private static void DropTargetDrop(object sender, DragEventArgs e)
        {
            ItemsControl itemsControl = sender as ItemsControl;
            IList list = itemsControl?.ItemsSource as IList;
            object item = e.Data.GetData(DataFormat);
            if (list == null || item == null)
            {
                return;
            }
            // An item dragged in from another list gives -1 here, so this stub drops nothing,
            // unlike GongSolutions.Wpf.DragDrop, whose default drop handler adds it to the target
            // list.
            int from = list.IndexOf(item);
            object onto = ItemAt(itemsControl, e.OriginalSource);
            int to = onto == null ? list.Count - 1 : list.IndexOf(onto);
            if (from < 0 || to < 0 || from == to)
            {
                return;
            }
            // The item takes the target item's old index, so dragging A onto C in [A, B, C] gives
            // [B, C, A]; the library instead inserts before or after the target by where the
            // pointer is on it.
            list.RemoveAt(from);
            list.Insert(to, item);
            e.Handled = true;
        }
    }
}
