/*
 * Displays one row as a key label and a value label built from a UsuallPositionComponent, then
 * re-raises clicks and key presses under its own Clicked and KeyPressed events with the row as
 * sender. The constructor first lays out the labels according to which of the two texts is empty,
 * then applies text, font and colour, growing label and row heights to fit the font. A width set
 * later through SetWidth stretches labelValue through its Left and Right anchors.
 */
using System;
using System.Windows.Forms;
using CustomListViewPanel.ViewModel;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace CustomListViewPanel
{
    internal class PositionItemUsuall : UserControl, IPositionItem
    {
        #region EventHandelers
        public event EventHandler Clicked;

        public event KeyEventHandler KeyPressed;

        #endregion

        public PositionItemUsuall(UsuallPositionComponent item)
        {
            InitializeComponent();
            // Layout runs before the texts are set, so it starts from the designer sizes;
            // labelKey_Resized, hooked during layout, repositions labelValue whenever
            // AutoSizeLabel raises Resized after its text or font changes.
            SetItem(item);
            SubsciribeEvents();
        }

        private void SubsciribeEvents()
        {
            Click += item_Click;
            // The labels take the clicks here (Mono) that pass through them to the row on CE.
            labelKey.Click += item_Click;
            labelValue.Click += item_Click;
            KeyDown += item_KeyDown;
        }

        private void item_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyPressed != null)
                KeyPressed(this, e);
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Whichever of the row or its labels was clicked, subscribers always see the row as
            // sender and null event data.
            if (Clicked != null)
                Clicked(this, null);
        }

        private void SetItem(UsuallPositionComponent item)
        {
            SetLocation(item);
            SetKey(item.Key);
            SetValue(item.Value);
        }

        private void SetLocation(UsuallPositionComponent item)
        {
            // Three cases by which text is empty; when both are empty nothing is changed and the
            // designer layout stays. With a 220 px row and indentation 10, a key-only row gets a
            // key label 220 - 10 - 10 = 200 px wide.
            int labelKeyLeftIndentation = item.IndentationSize;
            int maximumLabelSize = this.Width - labelKeyLeftIndentation;

            if (item.Key.Text != String.Empty && item.Value.Text != String.Empty)
            {
                labelKey.Location = new Point(labelKeyLeftIndentation, 0);
                labelKey.AutoSize = true;
                labelKey.Resized += labelKey_Resized;
                labelValue.Location = new Point(labelKey.Location.X + labelKey.Width, 0);
                // The value label keeps its designer width less half the indentation, for example
                // 140 - 5 = 135 with indentation 10.
                labelValue.Size = new Size(labelValue.Width - labelKeyLeftIndentation/2, this.Height);
            }
            else if (item.Key.Text == String.Empty && item.Value.Text != String.Empty)
            {
                labelKey.Visible = false;
                labelKey.Size = new Size(0, 0);
                labelKey.Location = new Point(0, 0);
                labelValue.Location = new Point(labelKeyLeftIndentation, 0);
                labelValue.Width = maximumLabelSize - labelKeyLeftIndentation;
            }
            else if (item.Key.Text != String.Empty && item.Value.Text == String.Empty)
            {
                labelValue.Visible = false;
                labelValue.Size = new Size(0, 0);
                labelValue.Location = new Point(0, 0);
                labelKey.Location = new Point(labelKeyLeftIndentation, 0);
                labelKey.Width = maximumLabelSize - labelKeyLeftIndentation;
            }
        }

        private void labelKey_Resized(object sender, EventArgs e)
        {
            labelValue.Location = new Point(labelKey.Location.X + labelKey.Width, 0);
            // The value label starts where the key ends and takes the rest of the row's width.
            labelValue.Size = new Size(this.Width - (labelKey.Location.X + labelKey.Width), this.Height);
        }

        public void SetKey(PositionComponentItem item)
        {
            labelKey.Text = item.Text;
            // A new Tahoma font is made from the item's size and style on each call.
            labelKey.Font = new Font("Tahoma", item.FontSize, item.FontStyle);
            labelKey.ForeColor = item.ForeColor;
            FitHeightToFont(labelKey);
        }

        public void SetValue(PositionComponentItem item)
        {
            labelValue.Text = item.Text;
            labelValue.TextAlign = item.Aligment;
            labelValue.Font = new Font("Tahoma", item.FontSize, item.FontStyle);
            labelValue.ForeColor = item.ForeColor;
            FitHeightToFont(labelValue);
        }

        /// <summary>
        /// Mono draws no text in a label that is not taller than its font, so the label and the
        /// row grow to the font's height.
        /// </summary>
        private void FitHeightToFont(Label label)
        {
            // Two pixels are added above the font height; heights only grow here and are never
            // reduced.
            int height = label.Font.Height + 2;
            if (label.Height < height)
                label.Height = height;
            if (this.Height < height)
                this.Height = height;
        }

        public void SetBackColor(Color color)
        {
            this.BackColor = color;
            labelKey.BackColor = color;
            labelValue.BackColor = color;
        }

        public void SetWidth(int size)
        {
            this.Width = size;
        }

        #region UserControlFields
        private System.Windows.Forms.Label labelValue;
        private AutoSizeLabel labelKey;
        #endregion

        #region UserControl Region

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelValue = new System.Windows.Forms.Label();
            this.labelKey = new CustomListViewPanel.AutoSizeLabel();
            this.SuspendLayout();
            // 
            // labelValue
            // 
            this.labelValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelValue.BackColor = System.Drawing.Color.Transparent;
            this.labelValue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelValue.Location = new System.Drawing.Point(80, 0);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(140, 16);
            // 
            // labelKey
            // 
            this.labelKey.BackColor = System.Drawing.Color.Transparent;
            this.labelKey.Location = new System.Drawing.Point(0, 0);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(80, 16);
            this.labelKey.TabIndex = 1;
            // 
            // PositionItemUsuall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.labelValue);
            this.Name = "PositionItemUsuall";
            this.Size = new System.Drawing.Size(220, 16);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// The defaults give empty text, 8 pt regular, top-left, ControlText; empty Text is what
    /// SetLocation uses to hide a label.
    /// </summary>
    public class PositionComponentItem
    {
        public string Text { get; set; }
        public int FontSize { get; set; }
        public FontStyle FontStyle { get; set; }
        public ContentAlignment Aligment { get; set; }
        public Color ForeColor { get; set; }

        public PositionComponentItem()
        {
            Text = String.Empty;
            FontSize = 8;
            FontStyle = FontStyle.Regular;
            Aligment = ContentAlignment.TopLeft;
            ForeColor = SystemColors.ControlText;
        }
    }
}
