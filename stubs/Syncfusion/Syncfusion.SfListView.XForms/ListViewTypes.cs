// Stand-ins for the enums, layouts and event arguments of Syncfusion's SfListView.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode { None, Height, DynamicHeight }

    public enum SelectionMode { None, Single, SingleDeselect, Multiple }

    public enum TouchGesture { Tap, DoubleTap, Hold }

    public enum LoadMoreOption { None, Manual, Auto, AutoOnScroll }

    public enum LoadMorePosition { Top, Bottom }

    public enum ItemType { Record, GroupHeader, Header, Footer, LoadMore }

    public enum ScrollToPosition { Start, MakeVisible, Center, End }

    public abstract class LayoutBase : BindableObject
    {
    }

    public class LinearLayout : LayoutBase
    {
        /// <summary>Every row is on the launcher's screen at once, so there is nothing to scroll.</summary>
        public void ScrollToRowIndex(int rowIndex, ScrollToPosition position, bool disableAnimation)
        {
        }
    }

    public class GridLayout : LayoutBase
    {
        /// <summary>
        /// SfListView here never reads SpanCount, so rows stay in one column.
        /// </summary>
        public int SpanCount { get; set; } = 2;
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object itemData, ItemType itemType)
        {
            ItemData = itemData;
            ItemType = itemType;
        }

        public object ItemData { get; }
        public ItemType ItemType { get; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }

        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }
}
