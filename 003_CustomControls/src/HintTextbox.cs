/*
 * A TextBox that shows hint text in a separate color while empty and unfocused. The constructor
 * wires focus handlers that clear the hint on entry and restore it on exit, switching ForeColor
 * between the two colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class HintTextbox : TextBox
    {
        private Color _defaultColor = Color.Black;
        private Color _hintColor = Color.Gray;
        private string _hintText = string.Empty;

        public Color DefaultColor { 
            get { 
                return _defaultColor; 
            } 
            set { 
                _defaultColor = value; 
            } 
        }

        public Color HintColor {
            get { 
                return _hintColor; 
            } 
            set { 
                _hintColor = value; 
            } 
        }

        public string HintText { 
            get { 
                return _hintText; 
            } 
            set { 
                _hintText = value;
                // Also overwrites whatever Text currently holds, but leaves ForeColor as it is.
                Text = value;
            } 
        } 

        public HintTextbox() : base() {
            ForeColor = HintColor;
            GotFocus += (sender, e) => {
                // Any text equal to HintText counts as the hint and is cleared, even if it was
                // typed.
                if(Text == HintText) {
                    Text = string.Empty;
                }
                ForeColor = DefaultColor;
            };
            LostFocus += (sender, e) => {
                // Leaving the box empty, or with the hint still present, brings the hint back in
                // HintColor.
                if (String.IsNullOrEmpty(Text) || Text == HintText) {
                    SetHintText();
                }
                else {
                    ForeColor = DefaultColor;
                }
            };
        }

        private void SetHintText() {
            ForeColor = HintColor;
            Text = HintText;
        }
    }
}
