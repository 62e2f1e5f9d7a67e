using BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BrilaVio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Tab that the user can copy or remove. The owner does the work through the weak callbacks it
    /// hands in, each called with this tab; the optional checks decide whether the action is allowed.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public TreeViewTabProviderWithAddRemove(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        /// <summary>
        /// Whether the tab offers add and remove at all.
        /// </summary>
        public bool IsAddRemoveVisible
        {
            get { return _addTabAction != null || _removeTabAction != null; }
        }

        /// <summary>
        /// Asks the owner to add a tab after this one, unless there is no add callback or its check
        /// refuses.
        /// </summary>
        public void AddTab()
        {
            if (_addTabAction != null && (_canAddTab == null || _canAddTab.Execute()))
            {
                _addTabAction.Execute(this);
            }
        }

        /// <summary>
        /// Asks the owner to remove this tab, unless there is no remove callback or its check refuses.
        /// </summary>
        public void RemoveTab()
        {
            if (_removeTabAction != null && (_canRemoveTab == null || _canRemoveTab.Execute()))
            {
                _removeTabAction.Execute(this);
            }
        }
    }
}
