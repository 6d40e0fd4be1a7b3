using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MVVMMVC
{
    /// <summary>
    /// Mono's Binding does not re-read its source when the source raises PropertyChanged. This
    /// does it for a view or main page: on each change of its view model, the bindings of the
    /// control and its children that show that property read the value again.
    /// </summary>
    internal static class BindingRefresher
    {
        // Bindings being read now: a change that their own reading causes does not read them again.
        [ThreadStatic]
        private static List<Binding> _reading;

        public static void Attach(Control control, INotifyPropertyChanged viewModel)
        {
            ShowEnabledOnly(control);
            WriteSelectionsOnChange(control);
            PropertyChangedEventHandler handler = null;
            handler = delegate(object sender, PropertyChangedEventArgs e)
            {
                if (control.IsDisposed)
                {
                    viewModel.PropertyChanged -= handler;
                }
                else if (control.InvokeRequired)
                {
                    control.BeginInvoke(handler, sender, e);
                }
                else
                {
                    Refresh(control, sender, e.PropertyName);
                }
            };
            viewModel.PropertyChanged += handler;
            WriteSelectionsWhenMade(control);
        }

        // While a modal dialog is open Mono disables the other forms' controls, and a binding of
        // Enabled writes that into its source, which is then read back: a bound Enabled only shows
        // the source, as it does where a modal dialog leaves the controls' Enabled as it is.
        private static void ShowEnabledOnly(Control control)
        {
            foreach (Binding binding in control.DataBindings)
            {
                if (binding.PropertyName == "Enabled")
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            }

            foreach (Control child in control.Controls)
            {
                ShowEnabledOnly(child);
            }
        }

        // Mono writes a bound ComboBox's SelectedItem back only on validation, which a click on a
        // button that takes no focus never brings: the user's choice is written when it is made.
        private static void WriteSelectionsWhenMade(Control control)
        {
            ComboBox comboBox = control as ComboBox;
            if (comboBox != null && comboBox.DataBindings["SelectedItem"] != null)
            {
                comboBox.SelectionChangeCommitted += delegate { comboBox.DataBindings["SelectedItem"].WriteValue(); };
            }

            foreach (Control child in control.Controls)
            {
                WriteSelectionsWhenMade(child);
            }
        }

        /// <summary>
        /// Nor does Mono write a ComboBox's SelectedItem to the source (there is no
        /// SelectedItemChanged event, and it writes nothing when the control is validated): a
        /// change of the selection writes it, unless the change comes from reading the source.
        /// </summary>
        private static void WriteSelectionsOnChange(Control control)
        {
            ComboBox comboBox = control as ComboBox;
            if (comboBox != null && comboBox.DataBindings["SelectedItem"] != null)
            {
                comboBox.SelectedIndexChanged += delegate
                {
                    Binding binding = comboBox.DataBindings["SelectedItem"];
                    if (binding.IsBinding && (_reading == null || _reading.Count == 0))
                        binding.WriteValue();
                };
            }

            foreach (Control child in control.Controls)
            {
                WriteSelectionsOnChange(child);
            }
        }

        private static void Refresh(Control control, object source, string propertyName)
        {
            if (_reading == null)
                _reading = new List<Binding>();

            // Mono binds a control only once it has a handle, and a hidden child of a shown view
            // gets none: its bindings, the one that would show it among them, would never read.
            if (control.DataBindings.Count > 0 && !control.IsHandleCreated && control.Parent != null && control.Parent.IsHandleCreated)
            {
                IntPtr handle = control.Handle;
            }

            foreach (Binding binding in control.DataBindings)
            {
                if (binding.DataSource != source || !binding.IsBinding || _reading.Contains(binding))
                    continue;
                if (!string.IsNullOrEmpty(propertyName) && binding.BindingMemberInfo.BindingMember.Split('.')[0] != propertyName)
                    continue;

                _reading.Add(binding);
                try
                {
                    binding.ReadValue();
                }
                finally
                {
                    _reading.Remove(binding);
                }
            }

            foreach (Control child in control.Controls)
            {
                Refresh(child, source, propertyName);
            }
        }
    }
}
