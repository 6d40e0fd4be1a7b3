/*
 * Groups one main view item with any number of sub-items under a single menu entry.
 */
using System.Collections.Generic;

namespace ViewContainerControl
{
    public interface IViewContainerMenuItem
    {
        IViewContainerItem MainItem { get; set; }
        IEnumerable<IViewContainerItem> SubItems { get; set; }
    }
}
