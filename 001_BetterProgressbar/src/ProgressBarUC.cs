/*
 * Draws a horizontal progress bar as a user control holding one coloured panel whose width shows
 * progress. Callers pass a value to DisplayProgress, which either widens the panel to that share
 * of the control's width or, once the value passes MaxValue, recolours the panel. Both paths
 * marshal to the UI thread when called from another thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BetterProgressbar
{
    public class ProgressBarUC : UserControl
    {
        private delegate void ChangeProgressIndicatorValueDelegate(int value);

        private delegate void InvokeDelegate();

        private Color _progressFinishedColor = Color.Yellow;
        private int _maxValue;
        private int _minValue;
        private Color _progressIndicatorColor;
        private int _progressIndicatorWidth = 0;
        private System.ComponentModel.IContainer components = null;
        private Panel panelProgressIndicator;

        public ProgressBarUC()
        {
            InitializeComponent();
            
        }

        public int MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public int MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public Color ProgressIndicatorColor
        {
            get { return _progressIndicatorColor; }
            set
            {
                _progressIndicatorColor = value;
                panelProgressIndicator.BackColor = value;
            }
        }

        public Color ProgressFinishedColor
        {
            get { return _progressFinishedColor; }
            set { _progressFinishedColor = value; }
        }

        public int ProgressIndicatorWidth
        {
            get { return _progressIndicatorWidth; }
            set
            {
                _progressIndicatorWidth = value;
                panelProgressIndicator.Width = value;
            }
        }

        public void DisplayProgress(int value)
        {
            if (IsProgressFinished(value))
            {
                // Finishing changes only the colour; the panel keeps its last width.
                ProgressFinished();
            }
            else
            {
                // The value is read as a percentage of the control's width: at the default width
                // of 632, a value of 50 gives 632*50/100 = 316 pixels. Multiplying first stops
                // integer division from cutting the ratio to zero.
                int progressIndicatorValue = this.Width*value/100;
                ChangeProgressIndicatorValue(progressIndicatorValue);
            }
        }

        private bool IsProgressFinished(int value)
        {
            // The comparison is strict, so a value equal to MaxValue is still drawn as a width;
            // since MaxValue starts at 0, any positive value counts as finished unless MaxValue is
            // set.
            return (value > MaxValue);
        }

        private void ProgressFinished()
        {
            // From a worker thread the call re-posts itself through BeginInvoke, which returns
            // without waiting; the UI thread then runs it again and takes the else branch.
            if (this.InvokeRequired)
            {
                panelProgressIndicator.BeginInvoke(
                    new InvokeDelegate(ProgressFinished));
            }
            else
                panelProgressIndicator.BackColor = ProgressFinishedColor;
        }

        private void ChangeProgressIndicatorValue(int progressIndicatorValue)
        {
            if (this.InvokeRequired)
            {
                panelProgressIndicator.BeginInvoke(
                    new ChangeProgressIndicatorValueDelegate(ChangeProgressIndicatorValue), new object[] {progressIndicatorValue});
            }
            else
                panelProgressIndicator.Width = progressIndicatorValue;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel is anchored to top, bottom and left, so it keeps full height and grows
        /// rightwards from the left edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelProgressIndicator = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelProgressIndicator
            // 
            this.panelProgressIndicator.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                   | System.Windows.Forms.AnchorStyles.Left)));
            this.panelProgressIndicator.BackColor = System.Drawing.Color.DodgerBlue;
            this.panelProgressIndicator.Location = new System.Drawing.Point(0, 0);
            this.panelProgressIndicator.Name = "panelProgressIndicator";
            this.panelProgressIndicator.Size = new System.Drawing.Size(0, 26);
            this.panelProgressIndicator.TabIndex = 0;
            // 
            // ProgressBarUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelProgressIndicator);
            this.Name = "ProgressBarUC";
            this.Size = new System.Drawing.Size(632, 26);
            this.ResumeLayout(false);
        }
    }
}
