using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MenuControl
{
    /// <summary>
    /// Two-level menu: each main item is followed by its sub items, indented. A click on any item
    /// marks it and raises Item_Clicked with the item's text.
    /// </summary>
    public class MenuUC : UserControl
    {
        public delegate void ItemClicked(string text);

        public event ItemClicked Item_Clicked;

        private readonly Color _itemColor = Color.FromArgb(154, 154, 154);
        private readonly Color _selectedItemColor = Color.FromArgb(245, 156, 0);

        private Label _selectedItem;

        public MenuUC()
        {
            this.BackColor = Color.White;
            this.AutoScroll = true;
        }

        public void SetMenuItems(IEnumerable<IMenuItem> items)
        {
            this.SuspendLayout();
            this.Controls.Clear();
            _selectedItem = null;

            int top = 10;
            foreach (IMenuItem item in items)
            {
                top = AddItem(item.MainItem, false, top);

                if (item.SubItems != null)
                {
                    foreach (string subItem in item.SubItems)
                    {
                        top = AddItem(subItem, true, top);
                    }
                }
            }
            this.ResumeLayout(false);
        }

        private int AddItem(string text, bool isSubItem, int top)
        {
            var label = new Label();
            label.AutoSize = false;
            label.Text = text;
            label.Name = "menuItem" + this.Controls.Count;
            label.Font = new Font("Tahoma", isSubItem ? 9F : 11F, isSubItem ? FontStyle.Regular : FontStyle.Bold);
            label.ForeColor = _itemColor;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Padding = new Padding(isSubItem ? 30 : 12, 0, 0, 0);
            label.Location = new Point(0, top);
            label.Size = new Size(this.Width, isSubItem ? 28 : 36);
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label.Cursor = Cursors.Hand;
            label.Click += (sender, e) => Item_Click(label);

            this.Controls.Add(label);

            return top + label.Height;
        }

        private void Item_Click(Label label)
        {
            if (_selectedItem != null)
            {
                _selectedItem.ForeColor = _itemColor;
            }
            label.ForeColor = _selectedItemColor;
            _selectedItem = label;

            if (Item_Clicked != null)
            {
                Item_Clicked(label.Text);
            }
        }
    }
}
