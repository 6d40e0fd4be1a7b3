/*
 * Shows one page of rows (PositionView controls) in the scrolling panel1, with previous/next
 * buttons and a page label below it, while ListViewPanelViewModel holds the items, paging and
 * selection. The view model is given this control at construction, and the explicit IListViewPanel
 * members are how rows are added, selected and listed. Clicks and Up/Down keys on rows go to the
 * view model's SelectNewItem, and Left/Right keys or the buttons ask it for another section.
 * activePanelItem is the one highlighted row, and _positionWidth with isScrollBar keeps every row
 * narrower whenever panel1's vertical scrollbar shows. Data bindings drive the buttons' Enabled
 * state and the page text, and enabling or disabling panelButtons re-lays out the three areas.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;
using CustomListViewPanel.ViewModel;

namespace CustomListViewPanel
{
    public partial class ListViewPanel : UserControl, IListViewPanel
    {
        #region Properties
        public bool HighlightEachSecondItem { get; set; }
        public bool ShowButtonsPanel { get; set; }
        
        /// <summary>
        /// panel1 covers the list area and starts transparent, so it is set too; otherwise the
        /// rows' area could keep another colour.
        /// </summary>
        public override Color BackColor 
        {
            get => base.BackColor;
            set
            {
                panel1.BackColor = value;
                base.BackColor = value;
            }
        }

        public Color ItemColor { get; set; }
        public Color SecondItemColor { get; set; }
        public Color ItemHighlightColor { get; set; }
        
        public Color PanelButtonsColor { get => panelButtons.BackColor; set => panelButtons.BackColor = value; }
        /// <summary>
        /// The getter reads only panelInfo, but the setter paints both labels as well, because they
        /// carry their own grey back colour from the designer and would otherwise show as blocks of
        /// the old colour.
        /// </summary>
        public Color PanelPageInfoColor
        {
            get => panelInfo.BackColor; set
            {
            labelPageInfo.BackColor = value;
            labelPageText.BackColor = value;
            panelInfo.BackColor = value;
            }
        }

        public int PositionsCountLimit { get => _viewModel.PositionsCountLimit; set => _viewModel.PositionsCountLimit = value; }

        public object SelectedItem { get => _viewModel.SelectedItem; set => _viewModel.SelectedItem = value; }

        #endregion

        #region Fields
        private ListViewPanelViewModel _viewModel;
        private PositionView activePanelItem;
        #endregion
        
        #region Constructors
        /// <summary>
        /// The default colours are used by AddItemToPanel for each new row, so changing them
        /// affects only rows added later.
        /// </summary>
        public ListViewPanel()
        {
            InitializeComponent();
            ItemColor = Color.FromArgb(255, 255, 255);
            ItemHighlightColor = Color.FromArgb(224, 224, 224);
            SecondItemColor = Color.FromArgb(255, 255, 204);
            HighlightEachSecondItem = false;
            ShowButtonsPanel = false;

            // The view model must exist before InitControlsBinding, which binds the child controls
            // to it.
            _viewModel = new ListViewPanelViewModel(this);
            InitControlsBinding();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Does nothing unless the host has added a binding named "SelectedItem" to this control;
        /// then it pushes the current SelectedItem into the bound source.
        /// </summary>
        public void WriteBindingData()
        {
            if (this.DataBindings["SelectedItem"] != null)
            {
                this.DataBindings["SelectedItem"].WriteValue();
            }
        }

        /// <summary>
        /// The SelectedItem binding works only once the panel is on a form; the row selected
        /// before that (the first one shown) is handed to the source then.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (SelectedItem != null)
            {
                WriteBindingData();
            }
        }

        public void SetItems(List<object> items)
        {
            _viewModel.SetItems(items);
        }

        public void SetPropertiesToDisplay(List<PropertyToDisplay> propertiesToDisplay)
        {
            _viewModel.ObjectPropertiesToDisplay = propertiesToDisplay;
        }
        
        private void InitControlsBinding()
        {
            // SelectedItem starts as a fresh object, so it is non-null before any row is chosen.
            SelectedItem = new object();
            // The formatting flag and OnPropertyChanged mode also carry a change of a control's
            // Enabled back to PanelButtonsVisibility, so ClearPanel disabling panelButtons updates
            // the view model too.
            buttonNext.DataBindings.Add("Enabled", _viewModel, "PanelButtonsVisibility", true, DataSourceUpdateMode.OnPropertyChanged);
            buttonPrevious.DataBindings.Add("Enabled", _viewModel, "PanelButtonsVisibility", true, DataSourceUpdateMode.OnPropertyChanged);
            panelButtons.DataBindings.Add("Enabled", _viewModel, "PanelButtonsVisibility", true, DataSourceUpdateMode.OnPropertyChanged);
            labelPageInfo.DataBindings.Add("Text", _viewModel, "PageInfo", true, DataSourceUpdateMode.OnPropertyChanged);
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Mono's Binding does not re-read its source on PropertyChanged, so the controls bound to
        /// the changed property read it here. panelButtons goes before its buttons: a button
        /// enabled inside a disabled panel would stay disabled and write that back.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            foreach (Control control in new Control[] { panelButtons, buttonNext, buttonPrevious, labelPageInfo })
            {
                foreach (Binding binding in control.DataBindings)
                {
                    // IsBinding filters out bindings that are not yet active, for example before
                    // the control has a binding context.
                    if (binding.IsBinding && binding.BindingMemberInfo.BindingMember == e.PropertyName)
                        binding.ReadValue();
                }
            }
        }

        public void FocusListViewPanel()
        {
            // Without an active row, as after ClearPanel or before any row is added, the call does
            // nothing.
            if(activePanelItem != null)
            {
                activePanelItem.Focus();
            }
        }

        void IListViewPanel.SetItemAsSelected(PositionView item)
        {
            // Rows not inside panel1, such as ones removed by a clear, are ignored; otherwise the
            // old row loses its highlight and the view scrolls to the new one.
            if(panel1.Controls.Contains(item))
            {
                if (activePanelItem != null) 
                {
                    activePanelItem.TurnOffHighlight();
                }

                activePanelItem = item;
                activePanelItem.TurnOnHighlight();
                SetAutoscroll();
            }
        }

        IEnumerable<PositionView> IListViewPanel.GetDisplayedControls()
        {
            // Every child of panel1 is cast to PositionView while enumerating, so any other
            // control put there would throw InvalidCastException at that point.
            foreach (Control component in panel1.Controls)
            {
                yield return (PositionView)component;
            }
        }

        private void Initialization()
        {
            // The row width is taken from panel1 only once, on the first added row; later it
            // changes only in SetPositionWidth.
            if(!isInit)
            {
                isInit = true;
                _positionWidth = panel1.Width;
            }
        }

        void IListViewPanel.AddItem(PositionView positionView)
        {
            AddItemToPanel(positionView);
        }

        /// <summary>
        /// Rows are stacked by count, assuming all have this row's height. AutoScrollPosition.Y is
        /// zero or negative, so adding it turns the content offset into a client coordinate: with 3
        /// rows of 16 px and the list scrolled down by 10, y = 48 - 10 = 38.
        /// </summary>
        private void AddItemToPanel(PositionView positionView)
        {
            Initialization();
            SetPositionWidth();
            positionView.SetWidth(_positionWidth);
            this.SuspendLayout();      
            var itemsCount = GetItemsCount();
            var x = 0;
            var yAutoscroll = panel1.AutoScrollPosition.Y;
            var y = itemsCount * positionView.Size.Height + yAutoscroll;
            positionView.Location = new Point(x, y);
            positionView.Clicked += item_Click;
            positionView.KeyPressed += DocumentItem_KeyDown;
            positionView._defaultColor = ItemColor;
            positionView._borderColor = SecondItemColor;
            positionView._highlightColor = ItemHighlightColor;

            // The new row's 1-based position is itemsCount + 1, so the 2nd, 4th, 6th row get
            // MakeBorder when HighlightEachSecondItem is on.
            if ((itemsCount + 1) % 2 == 0 && HighlightEachSecondItem)
            {
                positionView.MakeBorder();
            }

            AddPositionToPanel(positionView);
            
            // Each added row takes the highlight from the previous one and is scrolled into view.
            if(activePanelItem != null)
            {
                activePanelItem.TurnOffHighlight();
            }
            activePanelItem = positionView;
            activePanelItem.TurnOnHighlight();
            SetAutoscroll();
            this.ResumeLayout();
            // Called again because the row just added can make the scrollbar appear, which then
            // narrows all rows including this one.
            SetPositionWidth();  
        }

        private void AddPositionToPanel(PositionView positionView)
        {
            panel1.Controls.Add(positionView);
        }

        /// <summary>
        /// Acts only when the scrollbar's visibility differs from isScrollBar, so rows are resized
        /// once per change and not on every call. With panel1 234 px wide and a 17 px scrollbar,
        /// every row becomes 217 px.
        /// </summary>
        private void SetPositionWidth()
        {
            if (CheckIfScrollbarIsVisible())
            {
                if(!isScrollBar)
                {
                    isScrollBar = true;
                    _positionWidth = panel1.Width - SystemInformation.VerticalScrollBarWidth;
                    foreach (var item in panel1.Controls)
                    {
                        ((PositionView)item).SetWidth(_positionWidth);
                    }
                }
            }
            else
            {
                if(isScrollBar)
                {
                    isScrollBar = false;
                    _positionWidth = panel1.Width;
                    foreach (var item in panel1.Controls)
                    {
                        ((PositionView)item).SetWidth(_positionWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the vertical scrollbar itself: Mono keeps panel1's client width when the scrollbar
        /// shows.
        /// </summary>
        private bool CheckIfScrollbarIsVisible()
        {
            bool scrollbarVisible = false;
            if (panel1.VerticalScroll.Visible)
            {
                scrollbarVisible = true;
            }

            return scrollbarVisible;
        }

        private int CalculatePositionWidth()
        {
            return panel1.Width;
        }

        public int GetItemsCount()
        {
            return panel1.Controls.Count;
        }

        public object GetActiveItem()
        {
            // The active row's Id is used as the key into the view model's Items.
            return _viewModel.Items[activePanelItem.Id];
        }

        /// <summary>
        /// Rows are removed but not disposed; disabling panelButtons runs
        /// panelButtons_EnabledChanged, which collapses the buttons and page info and gives panel1
        /// the whole height.
        /// </summary>
        public void ClearPanel()
        {
            this.SuspendLayout();
            panel1.Controls.Clear();
            panelButtons.Enabled = false;
            this.ResumeLayout();
        }

        public void ClearPositions()
        {
            this.SuspendLayout();
            // The children are copied first because Clear empties the collection that would
            // otherwise be needed to dispose them.
            var positions = panel1.Controls.Cast<Control>().ToList();
            panel1.Controls.Clear();
            foreach (var position in positions)
            {
                position.Dispose();
            }
            this.ResumeLayout();
        }

        private void DocumentItem_KeyDown(object sender, KeyEventArgs e)
        {
            KeyHandle(e);
        }

        public void KeyPressed(KeyEventArgs e)
        {
            KeyHandle(e);
        }

        private void KeyHandle(KeyEventArgs e)
        {
            // Keys on the control, keys on a row and KeyPressed from the host all end here; with
            // no rows, and for any key other than the four arrows, nothing happens.
            if (CheckIfAnyItemsExist())
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        {
                            KeyDownPressed();
                        }
                        break;
                    case Keys.Up:
                        {
                            KeyUpPressed();
                        }
                        break;
                    case Keys.Left:
                        {
                            KeyLeftPressed();
                        }
                        break;
                    case Keys.Right:
                        {
                            KeyRightPressed();
                        }
                        break;
                }
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            var positionView = (PositionView)sender;
            // Selection goes through the view model rather than highlighting the row here.
            _viewModel.SelectNewItem(positionView);
        }

        private void KeyRightPressed()
        {
            DisplayNextSection();
        }

        private void KeyLeftPressed()
        {
            DisplayPreviousSection();
        }

        private void KeyUpPressed()
        {
            // The index in panel1.Controls matches the display order because rows are added top to
            // bottom; at index 0 nothing happens.
            var activePanelItemIndex = panel1.Controls.IndexOf(activePanelItem);
            if (CheckIfPreviousItemExist(activePanelItemIndex))
            {
                var positionView = (PositionView)panel1.Controls[activePanelItemIndex - 1];
                _viewModel.SelectNewItem(positionView);
            }
        }

        private void KeyDownPressed()
        {
            int activePanelItemIndex = panel1.Controls.IndexOf(activePanelItem);
            // At the last index nothing happens.
            if (CheckIfNextItemExist(activePanelItemIndex))
            {
                var positionView = (PositionView)panel1.Controls[activePanelItemIndex + 1];
                _viewModel.SelectNewItem(positionView);
            }
        }

        private bool CheckIfPreviousItemExist(int activePanelItemIndex)
        {
            bool result = true;
            if (activePanelItemIndex == 0)
            {
                result = false;
            }

            return result;
        }

        private bool CheckIfAnyItemsExist()
        {
            bool result = true;
            if (GetItemsCount() == 0)
            {
                result = false;
            }

            return result;
        }

        private bool CheckIfNextItemExist(int activePanelItemIndex)
        {
            bool result = false;
            // Both the count check and a trial read of the next control must pass before the move
            // goes ahead.
            if (CheckIfActiveItemIsNotLast(activePanelItemIndex))
            {
                if (TryAssignNextItem(activePanelItemIndex))
                {
                    result = true;
                }
            }

            return result;
        }

        private bool CheckIfActiveItemIsNotLast(int activePanelItemIndex)
        {
            bool result = true;
            if (GetItemsCount() - 1 == activePanelItemIndex)
            {
                result = false;
            }

            return result;
        }

        private bool TryAssignNextItem(int activePanelItemIndex)
        {
            bool result = true;
            try
            {
                // Only whether the indexer throws matters; any exception makes the result false.
                var nextItem = panel1.Controls[activePanelItemIndex + 1];
            }
            catch
            {
                result = false;
            }

            return result;
        }

        private void SetAutoscroll()
        {
            this.SuspendLayout();
            // Values are in content coordinates: the row's client Y plus the scrolled distance.
            // The view is scrolled so the row's bottom meets the panel's bottom edge, unless the
            // row is already fully inside the view, in which case the target equals the current
            // scroll. With panel1 160 px high and unscrolled, a row at 48 px of height 16 stays
            // put, while a row at 160 px gives a scroll of 176 - 160 = 16.
            var activePanelItemPosition = activePanelItem.Location.Y + Math.Abs(panel1.AutoScrollPosition.Y);
            var panel1Height = panel1.Size.Height;
            var activePanelItemPositionYDown = activePanelItemPosition + activePanelItem.Height;
            var panelPositionYDown = panel1Height + Math.Abs(panel1.AutoScrollPosition.Y);
            if(activePanelItemPositionYDown < panelPositionYDown && panelPositionYDown - activePanelItemPosition < panel1Height)
            {
                activePanelItemPositionYDown = panel1Height + Math.Abs(panel1.AutoScrollPosition.Y);
            }
            var displayRectangleYValue = activePanelItemPositionYDown - panel1Height;
            panel1.AutoScrollPosition = new Point(0, displayRectangleYValue);
            this.ResumeLayout();
        }

        private void ListViewPanel_KeyDown(object sender, KeyEventArgs e)
        {
            KeyHandle(e);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Only the buttons raise ComponentClicked; the Right and Left keys change section
            // without it.
            DisplayNextSection();
            InvokeComponentClicked();
        }

        private void InvokeComponentClicked()
        {
            if(ComponentClicked != null)
            {
                ComponentClicked();
            }
        }

        private void DisplayNextSection()
        {
            _viewModel.DisplayNextSection();
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            DisplayPreviousSection();
            InvokeComponentClicked();
        }

        private void DisplayPreviousSection()
        {
            _viewModel.DisplayPreviousSection();
        }

        private void panelButtons_EnabledChanged(object sender, EventArgs e)
        {
            // With panel1's designer height of 216 px: buttons shown give 36 + 20 and leave 160
            // for the list; buttons hidden leave 196; disabled leaves the full 216. Only heights
            // change here.
            if (panelButtons.Enabled)
            {
                if(ShowButtonsPanel)
                {
                    panelButtons.Height = _panelButtonsDefaultHeigt;
                    panelInfo.Height = _panelInfoDefaultHeight;
                    panel1.Height = this.Height - _panelButtonsDefaultHeigt - _panelInfoDefaultHeight;
                }
                else
                {
                    panelButtons.Height = 0;
                    panelInfo.Height = _panelInfoDefaultHeight;
                    panel1.Height = this.Height - _panelInfoDefaultHeight;
                }
            }
            else
            {
                panelInfo.Height = 0;
                panelButtons.Height = 0;
                panel1.Height = this.Height;
            }
        }

        #endregion

        #region EventHandelers
        /// <summary>
        /// Raised after a section change from either button, with no arguments.
        /// </summary>
        public event ComponentClickedHandler ComponentClicked;

        public delegate void ComponentClickedHandler();

        #endregion
    }
}
