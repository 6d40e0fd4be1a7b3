/*
 * A list row that accepts a back colour and a width and raises click and key events.
 */
using System;
using System.Windows.Forms;

namespace CustomListViewPanel
{
	public interface IPositionItem
	{
		void SetBackColor(System.Drawing.Color color);
		void SetWidth(int size);

		event EventHandler Clicked;
		event KeyEventHandler KeyPressed;
	}
}
