/*
 * Sets the host control's cursor to one of two given cursors as the element's mouse-over state
 * turns on or off.
 */
using Telerik.WinControls;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class RadMouseOverCursorBehavior : PropertyChangeBehavior
	{
		System.Windows.Forms.Cursor normalCursor;
		System.Windows.Forms.Cursor hoveredCursor;

		public RadMouseOverCursorBehavior(Cursor normalCursor, Cursor hoveredCursor)
			:base(RadElement.IsMouseOverProperty)
		{
			this.normalCursor = normalCursor;
			this.hoveredCursor = hoveredCursor;
		}

		public override void OnPropertyChange(RadElement element, RadPropertyChangedEventArgs e)
		{
			// NewValue is the new mouse-over flag: true on enter, false on leave.
			if ((bool)e.NewValue)
			{
				element.ElementTree.Control.Cursor = this.hoveredCursor;
			}
			else
			{
				element.ElementTree.Control.Cursor = this.normalCursor;
			}
		}
	}
}
