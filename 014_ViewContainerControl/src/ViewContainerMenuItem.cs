/*
 * Menu item implementation whose constructor fills both properties so they start non-null.
 */
using System.Collections.Generic;

namespace ViewContainerControl
{
    public class ViewContainerMenuItem : IViewContainerMenuItem
    {
        public IViewContainerItem MainItem { get; set; }
        public IEnumerable<IViewContainerItem> SubItems { get; set; }

        public ViewContainerMenuItem() {
            
            // MainItem starts as an empty ViewContainerItem and SubItems as an empty list, so
            // callers can read them without null checks until they are reassigned.
            MainItem = new ViewContainerItem();
            SubItems = new List<IViewContainerItem>();
        }
    }
}
