/*
 * Holds views under their names in a SortedList, so index order is name order rather than
 * insertion order, and records which name is active. Next and previous keys are computed from the
 * active key's index, and out-of-range indices yield null.
 */
using System;
using System.Collections.Generic;

namespace MVVMMVC.Views
{
    public class ViewsManager
    {
        private SortedList<string, IView> _views;
        /// <summary>
        /// Null until SetActiveItem is called; the name is not checked against the stored views.
        /// </summary>
        private string _activeControlKey;

        public ViewsManager()
        {
            _views = new SortedList<string, IView>();
        }

        public void Add(string viewName, IView view)
        {
            _views.Add(viewName, view);
        }

        public IView GetByName(string viewName)
        {
            return _views[viewName];
        }

        public void SetActiveItem(string viewName)
        {
            _activeControlKey = viewName;
        }

        public string GetActiveControlKey()
        {
            return _activeControlKey;
        }

        public IView GetActiveItem()
        {
            if (_activeControlKey != null && _views.ContainsKey(_activeControlKey))
            {
                return _views[_activeControlKey];
            }
            else
            {
                return null;
            }
        }

        public string GetNextControlKey()
        {
            // No active key, or one that is not stored, gives -1, so next is the first view. With
            // A, B, C stored and B active, next is index 2, which is C.
            int activeControlIndex = _activeControlKey == null ? -1 : _views.IndexOfKey(_activeControlKey);
            int nextControlIndex = activeControlIndex + 1;
            string nextControlKey = GetControlKeyByIndex(nextControlIndex);
            return nextControlKey;
        }

        public string GetPreviousControlKey()
        {
            int activeControlIndex = _activeControlKey == null ? -1 : _views.IndexOfKey(_activeControlKey);
            // From the first view, or with no active key, the index drops below zero and the
            // result is null.
            int nextControlIndex = activeControlIndex - 1;
            string nextControlKey = GetControlKeyByIndex(nextControlIndex);
            return nextControlKey;
        }

        private string GetControlKeyByIndex(int controlIndex)
        {
            string controlKey = null;
            try
            {
                // An index outside 0..Count-1 makes the indexer throw, and the catch turns that
                // into null.
                controlKey = _views.Keys[controlIndex];
            }
            catch
            {
                controlKey = null;
            }
            return controlKey;
        }

        public bool CheckIfControlIsFirst(string viewName)
        {
            bool result = false;

            if (_views.IndexOfKey(viewName) == 0)
            {
                result = true;
            }
            return result;
        }

        public bool CheckIfControlIsLast(string viewName)
        {
            bool result = false;
            // An unknown name gives -1 + 1 = 0, which equals Count only for an empty list, so on
            // an empty list any name counts as last.
            if ((_views.IndexOfKey(viewName) + 1) == _views.Count)
            {
                result = true;
            }

            return result;
        }

        public int GetControlsCount()
        {
            return _views.Count;
        }
    }
}
