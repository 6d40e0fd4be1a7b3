/*
 * View-side contract that the list view model drives: it clears and adds row views, reports which
 * rows are on screen, and marks the selection.
 */
using System.Collections.Generic;
using CustomListViewPanel;

namespace CustomListViewPanel.ViewModel
{
    public interface IListViewPanel
    {
        void ClearPositions();
        void AddItem(PositionView position);

        IEnumerable<PositionView> GetDisplayedControls();
        void SetItemAsSelected(PositionView item);
        void WriteBindingData();
        object SelectedItem { get; set; }
    }
}
