/*
 * Maps string keys to WinForms controls so callers can register, remove and look up a control by
 * its key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace ViewContainerControl
{
    class ControlsManager
    {
        private readonly Dictionary<string, Control> _controls;

        public ControlsManager()
        {
            _controls = new Dictionary<string, Control>();
        }

        public void Add(Control control, string key)
        {
            _controls.Add(key, control);
        }

        public void Remove(string key)
        {
            _controls.Remove(key);
        }

        public Control GetByKey(string key)
        {
            // A missing key yields the default pair, so this returns null rather than throwing;
            // Add, by contrast, throws on a duplicate key.
            return _controls.Where(p => p.Key == key).FirstOrDefault().Value;
        }
    }
}
