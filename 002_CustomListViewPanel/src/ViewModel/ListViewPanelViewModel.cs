/*
 * Drives a paged list of arbitrary objects shown through an IListViewPanel. Items are stored by
 * zero-based index, and assigning them resets paging and shows the first page, whose rows are
 * built from the chosen properties. Next and previous navigation redraws one section at a time.
 * Selection goes through the view and is matched back to a displayed row by the item's index.
 * Button visibility and page text are exposed through property change notifications.
 */
using System;
using System.Collections.Generic;
using CustomListViewPanel.ViewModel;

namespace CustomListViewPanel.ViewModel
{
	internal class ListViewPanelViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		private IListViewPanel _view;
		private PaginationController _paginationController;

		public List<PropertyToDisplay> _objectPropertiesToDisplay;
		private object _selectedItem;
		private SortedList<int, object> _items;
		public bool _panelButtonsVisibility;
		public string _pageInfo;

		public int PositionsCountLimit = 30;

		public ListViewPanelViewModel(IListViewPanel view)
		{
			_view = view;
			_paginationController = new PaginationController();
			Items = new SortedList<int, object>();
			ObjectPropertiesToDisplay = new List<PropertyToDisplay>();
		}

		/// <summary>
		/// Keys are 0, 1, 2 and so on in list order, so a key equals both the item's position and
		/// the row view Id used elsewhere.
		/// </summary>
		public void SetItems(List<object> items)
		{
			SortedList<int, object> sortedItems = new SortedList<int, object>();
			int i = 0;

			foreach(var item in items)
			{
				sortedItems.Add(i, item);
				++i;
			}

			Items = sortedItems;
		}

		public List<object> GetItems()
		{
			List<object> result = new List<object>();

			foreach(var item in Items)
			{
				result.Add(item.Value);
			}

			return result;
		}

		public List<PropertyToDisplay> ObjectPropertiesToDisplay
		{
			get { return _objectPropertiesToDisplay; }
			set { _objectPropertiesToDisplay = value; }
		}

		public object SelectedItem
		{
			get { return _selectedItem; }
			// Ignored unless the value is in Items and its row is on the current page;
			// IndexOfValue finds the first equal value, so duplicates select the earliest one.
			set
			{
				if(Items.ContainsValue(value))
				{
					var position = Items.IndexOfValue(value);

					foreach(var item in _view.GetDisplayedControls())
					{
						if(item.Id == position)
						{
							_selectedItem = value;
							_view.SetItemAsSelected(item);
							_view.WriteBindingData();
							break;
						}
					}
				}
			}
		}

		public SortedList<int, object> Items
		{
			get { return _items; }
			// Any assignment, including the constructor's, resets paging to the new count and
			// redraws the first section.
			set
			{
				_items = value;
				_paginationController.SetValues(PositionsCountLimit, _items.Count);
				var firstSection = _paginationController.GetFirstSection();
				DisplayPositions(firstSection);
			}
		}

		private void SetFirstItemFromSectionAsSelected(Section section)
		{
			if(Items.ContainsKey(section.From))
			{
				_view.SelectedItem = Items[section.From];
			}
		}

		private bool CheckIfPanelButtonsShouldBeVisible()
		{
			bool result = false;

			if(_paginationController.GetSectionsCount() > 1)
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Selection comes last, so the page's row views already exist when the selected row is
		/// looked up.
		/// </summary>
		private void DisplayPositions(Section section)
		{
			_view.ClearPositions();

			foreach(var position in SelectPositions(section))
			{
				_view.AddItem(position);
			}

			PanelButtonsVisibility = CheckIfPanelButtonsShouldBeVisible();
			PageInfo = GetPageInfo();
			SetFirstItemFromSectionAsSelected(section);
		}

		private IEnumerable<PositionView> SelectPositions(Section section)
		{
			// To is inclusive: a section from 0 to 29 yields 30 rows, which are built lazily as
			// DisplayPositions iterates.
			for(int i = section.From; i < section.To + 1; ++i)
			{
				yield return CreatePositonView(_items[i], i);
			}
		}

		public PositionView CreatePositonView(object position, int objectId)
		{
			return new PositionsViewCreator(_objectPropertiesToDisplay, position, objectId).Execute();
		}

		public void DisplayNextSection()
		{
			var section = _paginationController.GetNextSection();

			if(section != null)
			{
				_paginationController.SetActiveSectionKey(section.Id);
				DisplayPositions(section);
			}
		}

		public void DisplayPreviousSection()
		{
			var section = _paginationController.GetPreviousSection();

			if(section != null)
			{
				_paginationController.SetActiveSectionKey(section.Id);
				DisplayPositions(section);
			}
		}

		public bool PanelButtonsVisibility
		{
			get { return _panelButtonsVisibility; }
			set
			{
				// Notifies only on an actual change, unlike PageInfo, which notifies on every set.
				if(value != _panelButtonsVisibility)
				{
					_panelButtonsVisibility = value;
					OnPropertyChanged("PanelButtonsVisibility");
				}
			}
		}

		public string PageInfo
		{
			get { return _pageInfo; }
			set
			{
				_pageInfo = value;
				OnPropertyChanged("PageInfo");
			}
		}

		private string GetPageInfo()
		{
			var pageNumber = _paginationController.GetCurrentPageNumber();
			var sectionsCount = _paginationController.GetSectionsCount();

			// For example, page 2 of 5 reads "2/5".
			return string.Format("{0}/{1}", pageNumber, sectionsCount);
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public void SelectNewItem(PositionView positionView)
		{
			int selectedItemPosition = Items.IndexOfValue(SelectedItem);

			// Clicking the row that is already selected does nothing; otherwise the object behind
			// the row is selected through the view.
			if(positionView.Id != selectedItemPosition)
			{
				_view.SelectedItem = Items[positionView.Id];
			}
		}
	}
}
