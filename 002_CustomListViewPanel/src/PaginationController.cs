/*
 * Splits a count of items into pages of a fixed size, stored as sections keyed 0 to n-1, each
 * holding an inclusive From/To item index range. SetValues must be called before any other method,
 * since it builds the dictionary and resets the active key to 0. Callers move through pages by
 * reading GetNextSection or GetPreviousSection, which return null past either end, and then
 * setting the active key themselves.
 */
using System;
using System.Collections.Generic;

namespace CustomListViewPanel
{
    internal class PaginationController
    {
        private Dictionary<int, Section> _sections;

        private int _itemsCountToDisplay;
        private int _allItemsCount;
        private int _activeSectionKey;

        public void SetValues(int itemsCountToDisplay, int allItemsCount)
        {
            _itemsCountToDisplay = itemsCountToDisplay;
            _allItemsCount = allItemsCount;
            _activeSectionKey = 0;
            _sections = new Dictionary<int, Section>();
            Calculate();
        }

        /// <summary>
        /// No range check is made here; an out-of-range key just makes the next/previous lookups
        /// return null.
        /// </summary>
        public void SetActiveSectionKey(int key)
        {
            _activeSectionKey = key;
        }

        /// <summary>
        /// Keys start at 0, so the page number shown is one higher.
        /// </summary>
        public int GetCurrentPageNumber()
        {
            return _activeSectionKey + 1;
        }

        public int GetSectionsCount()
        {
            return _sections.Count;
        }

        private void Calculate()
        {
            // For 25 items with 10 per page, 2.5 rounds up to 3 sections: 0-9, 10-19 and 20-29,
            // after which SetLastSection trims the last To to 24. With no items one section is
            // still created, From 0 and To -1.
            double doubleAmmountOfSection = (double)_allItemsCount / (double)_itemsCountToDisplay;
            int ammountOfSections = (int)Math.Ceiling(doubleAmmountOfSection);

            if(ammountOfSections == 0)
            {
                ammountOfSections = 1;
            }

            for (int i = 0; i < ammountOfSections; i++)
            {
                var section = new Section();
                section.Id = i;
                section.From = i * _itemsCountToDisplay;
                section.To = (i + 1) * _itemsCountToDisplay - 1;
                _sections.Add(i, section);
            }

            SetLastSection(ammountOfSections);
        }

        private void SetLastSection(int pageNumberAsInt)
        {
            int previousSectionTo = _allItemsCount - 1;
            _sections[pageNumberAsInt - 1].To = previousSectionTo;
        }

        public Section GetFirstSection()
        {
           return _sections[0];
        }

        public Section GetNextSection()
        {
            int nextSection = _activeSectionKey + 1;
            Section resultSection = null;
            if (_sections.ContainsKey(nextSection))
            {
                resultSection = _sections[nextSection];
            }
            return resultSection;
        }

        public Section GetPreviousSection()
        {
            int previousSection = _activeSectionKey - 1;
            Section resultSection = null;
            if (_sections.ContainsKey(previousSection))
            {
                resultSection = _sections[previousSection];
            }
            return resultSection;
        }
    }

    /// <summary>
    /// From and To are both inclusive item indices.
    /// </summary>
    internal class Section
    {
        public int Id { get; set; }
        public int From { get; set; }
        public int To { get; set; }
    }
}
