namespace ManagerNexoOnline.ClientApp.Common
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Binds a control's property to a view model's property so that a change the view model
    /// raises on any thread reaches the control on the control's own thread. Every view of this
    /// program binds through here. The control is bound to the Value of this object, whose
    /// ValueChanged event is what makes a Binding read the source again (Mono's Binding does not
    /// re-read a source on INotifyPropertyChanged, only on a &lt;Name&gt;Changed event).
    /// </summary>
    public class AsyncBindingHelper
    {
        private readonly Control _control;
        private readonly object _dataSource;
        private readonly string _dataMember;
        private readonly PropertyDescriptor _property;

        public event EventHandler ValueChanged;

        public static Binding GetBinding(Control control, string controlProperty, object dataSource, string dataMember)
        {
            var helper = new AsyncBindingHelper(control, dataSource, dataMember);
            return new Binding(controlProperty, helper, nameof(Value));
        }

        private AsyncBindingHelper(Control control, object dataSource, string dataMember)
        {
            _control = control;
            _dataSource = dataSource;
            _dataMember = dataMember;
            _property = TypeDescriptor.GetProperties(dataSource)[dataMember];

            var notifyingSource = dataSource as INotifyPropertyChanged;
            if (notifyingSource != null)
            {
                notifyingSource.PropertyChanged += DataSource_PropertyChanged;
            }
            // Changes raised while the control had no window yet are shown once it gets one.
            _control.HandleCreated += (sender, e) => OnValueChanged();
        }

        /// <summary>
        /// The view model's property; a value that the control hands back is converted to the
        /// property's type first.
        /// </summary>
        public object Value
        {
            get
            {
                return _property.GetValue(_dataSource);
            }
            set
            {
                if (value != null && !_property.PropertyType.IsInstanceOfType(value))
                {
                    value = TypeDescriptor.GetConverter(_property.PropertyType).ConvertFrom(null, CultureInfo.CurrentCulture, value);
                }
                _property.SetValue(_dataSource, value);
            }
        }

        private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != _dataMember)
            {
                return;
            }

            if (!_control.IsHandleCreated || _control.IsDisposed)
            {
                return;
            }

            try
            {
                if (_control.InvokeRequired)
                {
                    _control.BeginInvoke(new Action(OnValueChanged));
                }
                else
                {
                    OnValueChanged();
                }
            }
            catch (InvalidOperationException)
            {
                // The control's window went away between the check and the call: nothing to show.
            }
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
