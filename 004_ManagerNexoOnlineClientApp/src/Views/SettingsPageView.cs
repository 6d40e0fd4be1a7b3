using System;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// What the settings pages share: the page's size and colours, its labels, fields and buttons
    /// laid out in rows, and the binding of a field to its view model's property.
    /// </summary>
    public class SettingsPageView : UserControl
    {
        protected const int LEFT = 30;
        protected const int FIELD_LEFT = 260;

        public SettingsPageView() : base()
        {
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Size = new Size(650, 525);
        }

        /// <summary>
        /// Binds a control's property both ways. A check box or a list writes its value at once
        /// (also a choice made from code), a text field when it is left.
        /// </summary>
        protected void Bind(Control control, string controlProperty, object viewModel, string dataMember)
        {
            var binding = AsyncBindingHelper.GetBinding(control, controlProperty, viewModel, dataMember);
            if (control is CheckBox || control is ComboBox)
            {
                binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            control.DataBindings.Add(binding);
        }

        protected Label AddLabel(string text, int left, int top, int width, bool isValue)
        {
            var label = new Label();
            label.AutoSize = false;
            label.Text = text;
            label.Font = new Font("Tahoma", 10F, isValue ? FontStyle.Bold : FontStyle.Regular);
            label.ForeColor = isValue ? Color.FromArgb(245, 156, 0) : Color.FromArgb(154, 154, 154);
            label.Location = new Point(left, top);
            label.Size = new Size(width, 24);
            this.Controls.Add(label);
            return label;
        }

        protected TextBox AddTextBox(string label, int top, bool isPassword)
        {
            this.AddLabel(label, LEFT, top + 2, FIELD_LEFT - LEFT, false);
            var textBox = new TextBox();
            textBox.Font = new Font("Tahoma", 10F);
            textBox.Location = new Point(FIELD_LEFT, top);
            textBox.Size = new Size(220, 24);
            if (isPassword)
            {
                textBox.PasswordChar = '*';
            }
            this.Controls.Add(textBox);
            return textBox;
        }

        protected ComboBox AddComboBox(string label, int top)
        {
            this.AddLabel(label, LEFT, top + 2, FIELD_LEFT - LEFT, false);
            var comboBox = new ComboBox();
            comboBox.Font = new Font("Tahoma", 10F);
            comboBox.Location = new Point(FIELD_LEFT, top);
            comboBox.Size = new Size(220, 24);
            this.Controls.Add(comboBox);
            return comboBox;
        }

        protected CheckBox AddCheckBox(string text, int top)
        {
            var checkBox = new CheckBox();
            checkBox.Font = new Font("Tahoma", 10F);
            checkBox.ForeColor = Color.FromArgb(154, 154, 154);
            checkBox.Location = new Point(LEFT, top);
            checkBox.Size = new Size(590, 24);
            checkBox.Text = text;
            this.Controls.Add(checkBox);
            return checkBox;
        }

        protected Button AddButton(string text, int left, int top, EventHandler click)
        {
            var button = new Button();
            button.Font = new Font("Tahoma", 10F);
            button.Location = new Point(left, top);
            button.Size = new Size(180, 32);
            button.Text = text;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Shows a message of the page's commands on the page's thread.
        /// </summary>
        protected void ShowMessage(string message, bool isError)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => this.ShowMessage(message, isError)));
                return;
            }

            MessageBox.Show(message, "Manager Nexo-Online", MessageBoxButtons.OK, isError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }
}
