/*
 * Shows one view at a time in the page panel on the right, chosen by name from the menu on the
 * left. SetMenuItems flattens main and sub items into one list, builds ahead of time the views
 * flagged to start, fills the menu and hooks its click event, then may show a default view. A
 * click or the default name goes through DisplayMenuItem. It finds the item by name, disposes the
 * outgoing view if that item is single-use, and then shows a control that is either newly created
 * by reflection or taken from the controls manager's cache by menu name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using MenuControl;


namespace ViewContainerControl
{
    public partial class ViewContainerUC : UserControl
    {
        /// <summary>
        /// Flat list of every main item followed by its sub items, used as the lookup source for
        /// clicked or default names.
        /// </summary>
        private List<IViewContainerItem> _viewItems;
        private ControlsManager _controlsManager;
        /// <summary>
        /// Item on display now; DisposeCurrentViewIfNeeded reads it to decide whether the outgoing
        /// view is thrown away.
        /// </summary>
        private IViewContainerItem _currentItem;

        public ViewContainerUC()
        {
            InitializeComponent();

            _controlsManager = new ControlsManager();            
        }

        public void SetMenuItems(IEnumerable<IViewContainerMenuItem> viewItems, string defaultViewName = null)
        {
            SetGlobalContainerItems(viewItems);

            CreateControlsOnStart();

            var menuItems = GetMenuItems(viewItems);
            menuUC.SetMenuItems(menuItems);
            menuUC.Item_Clicked += new MenuControl.MenuUC.ItemClicked(MenuUC_Item_Clicked);


            if (defaultViewName != null)
            {
                DisplayMenuItem(defaultViewName);
            }
        }


        #region Convert
        private IEnumerable<IMenuItem> GetMenuItems(IEnumerable<IViewContainerMenuItem> viewItems)
        {
            List<IMenuItem> itemsResult = new List<IMenuItem>();

            foreach (IViewContainerMenuItem viewContainer in viewItems)
            {
                // To remain from changing the inheritance of the MenuControl's items
                var menuItem = new MenuControl.MenuItem();
                menuItem.MainItem = viewContainer.MainItem.NameInMenu;
                menuItem.SubItems = viewContainer.SubItems.Select(p => p.NameInMenu);

                itemsResult.Add(menuItem);
            }
            return itemsResult;
        }

        private void SetGlobalContainerItems(IEnumerable<IViewContainerMenuItem> viewItems)
        {
            _viewItems = new List<IViewContainerItem>();
            foreach (IViewContainerMenuItem s in viewItems)
            {
                _viewItems.Add(s.MainItem);

                foreach (IViewContainerItem si in s.SubItems)
                {
                    _viewItems.Add(si);
                }
            }
        }
        #endregion


        private void CreateControlsOnStart()
        {
            foreach (IViewContainerItem viewContainer in _viewItems)
            {
                // Items without a type name act as menu entries only and never get a control.
                if (viewContainer.CreateInstanceOnStart && viewContainer.ViewNameWithNamespace != null)
                {
                    Control newViewControl = CreateControl(viewContainer);
                    _controlsManager.Add(newViewControl, viewContainer.NameInMenu);
                }
            }
        }



        private void MenuUC_Item_Clicked(string text)
        {
            DisplayMenuItem(text);
        }
      
        private void DisplayMenuItem(string text)
        {
            // The match ignores case, so "Orders" and "ORDERS" pick the same item; with duplicate
            // names the first in flattened order wins, and an unknown name changes nothing.
            var clickedItem = _viewItems.Where(p => p.NameInMenu.ToUpper() == text.ToUpper()).FirstOrDefault();
            if (clickedItem != null && clickedItem.ViewNameWithNamespace != null)
            {               
                // Must run before Clear, which only detaches the controls; cached views stay alive
                // for reuse while single-use views are released.
                DisposeCurrentViewIfNeeded();

                var clickedControl = GetControl(clickedItem);

                panelPage.Controls.Clear();

                panelPage.Controls.Add(clickedControl);

                _currentItem = clickedItem;
            }
        }

        private void DisposeCurrentViewIfNeeded()
        {
            if (_currentItem != null && _currentItem.AlwaysCreateNewInstance)
            {
                // The panel holds only the outgoing item's control at this point, because each
                // display clears it before adding the new one.
                foreach (Control control in panelPage.Controls)
                {
                    control.Dispose();
                }
            }
        }

        private Control GetControl(IViewContainerItem clickedItem)
        {
            Control clickedViewControl = null;

            // Single-use views are rebuilt on every display; the others are cached under their
            // menu name, and any not built at start are created on first display.
            if (clickedItem.AlwaysCreateNewInstance)
            {
                clickedViewControl = CreateControl(clickedItem);
            }
            else
            {
                clickedViewControl = _controlsManager.GetByKey(clickedItem.NameInMenu);
                if (clickedViewControl == null)
                {
                    clickedViewControl = CreateControl(clickedItem);
                    _controlsManager.Add(clickedViewControl, clickedItem.NameInMenu);
                }
            }

            return clickedViewControl;
        }

        private Control CreateControl(IViewContainerItem clickedItem)
        {
            Control control;

            // Builds an assembly-qualified name such as "Namespace.Type,Assembly"; Activator then
            // calls the constructor that matches Parameters.
            Type newControl = Type.GetType(string.Format("{0},{1}", clickedItem.ViewNameWithNamespace, clickedItem.ViewAssemblyName));
            control = (Control)Activator.CreateInstance(newControl, clickedItem.Parameters);

            control.Dock = DockStyle.Fill;
            return control;
        }        
    }
}
