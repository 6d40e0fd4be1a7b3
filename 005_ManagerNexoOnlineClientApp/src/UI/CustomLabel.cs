/*
 * Label whose Text setter cuts long text down to MaximumLegth characters, ending it with "...".
 */
using System;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.UI
{
    public class CustomLabel : Label
    {
        private readonly String _points = "...";

        private int _maximumLength = 500;
        public int MaximumLegth
        {
            get { return _maximumLength; }
            set { _maximumLength = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                String textToSet = value;
                // Text of length MaximumLegth or less passes through unchanged.
                if (textToSet.Length > MaximumLegth)
                {
                    textToSet = GetTrimmedText(textToSet);
                }
                base.Text = textToSet;
            }
        }

        private String GetTrimmedText(String textToTrimm)
        {
            String text = textToTrimm;
            // Example: with MaximumLegth 10, a 15-character text keeps its first 7 characters and
            // gets "...", which gives exactly 10.
            if (textToTrimm.Length > MaximumLegth - _points.Length)
            {
                text = text.Substring(0, (MaximumLegth - _points.Length));
                text += _points;
            }
            return text;
        }


    }
}
