using System.Collections.Generic;

namespace MenuControl
{
    public interface IMenuItem
    {
        string MainItem { get; set; }
        /// <summary>
        /// Texts shown beneath MainItem; may be empty.
        /// </summary>
        IEnumerable<string> SubItems { get; set; }
    }
}
