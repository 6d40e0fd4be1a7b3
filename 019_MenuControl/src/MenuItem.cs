using System.Collections.Generic;

namespace MenuControl
{
    public class MenuItem : IMenuItem
    {
        public string MainItem { get; set; }
        public IEnumerable<string> SubItems { get; set; }
    }
}
