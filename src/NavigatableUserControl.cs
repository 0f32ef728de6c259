/*
 * An abstract base for screens that scroll a RadPanorama sideways with a left and a right repeat
 * button. On the first Invalidated event it does several things: it takes a scroll step from the
 * first tile group's cell width, wires the scroll bar and button events, and saves the button
 * colours. It then unsubscribes, so this setup runs once. Later scroll bar changes dim whichever
 * button points where nothing is left to scroll. Button clicks move the scroll bar by the same
 * step the mouse wheel uses.
 */
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
	public abstract class NavigatableUserControl : ScalableUserControl
	{
		/// <summary>
		/// Distance one click or one wheel notch scrolls, set during the one-time setup.
		/// </summary>
		private int scrollStepSize;
		/// <summary>
		/// Right button's starting fore colour with alpha 60, used to dim a button that has no room
		/// to scroll toward.
		/// </summary>
		private Color buttonFadeForeColor;
		private Color buttonOriginalForeColor;

		/// <summary>
		/// Derived screens supply the panorama and both buttons, and all three are used in the
		/// first Invalidated event, so they must exist by then.
		/// </summary>
		public abstract RadPanorama Panorama { get; }

		public abstract RadRepeatButton NavigateLeftButton { get; }

		public abstract RadRepeatButton NavigateRightButton { get; }

		public NavigatableUserControl()
		{
			this.Invalidated += this.NavigatableUserControl_Invalidated;
		}

		private void NavigatableUserControl_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs e)
		{
			// The step follows the cell width only when group 0 is a TileGroupElement, so a cell
			// width of 150 gives 150-pixel steps. With no groups, or another group type, 200 is
			// used.
			if (this.Panorama.Groups.Count > 0 && this.Panorama.Groups[0] is TileGroupElement firstGroup)
			{
				this.scrollStepSize = firstGroup.CellSize.Width;
			}
			else
			{
				this.scrollStepSize = 200;
			}

			this.Panorama.MouseWheelScrollStep = this.scrollStepSize;
			this.Panorama.MouseWheelBehavior = PanoramaMouseWheelBehavior.ScrollByElement;

			this.Panorama.PanoramaElement.ScrollBar.ValueChanged += this.ScrollBar_ValueChanged;
			this.Panorama.PanoramaElement.ScrollBar.ScrollParameterChanged += this.ScrollBar_ScrollParameterChanged;

			this.NavigateLeftButton.Click += this.NavigateLeftButton_Click;
			this.NavigateRightButton.Click += this.NavigateRightButton_Click;
			this.NavigateRightButton.LocationChanged += this.NavigateRightButton_LocationChanged;

			// Both saved colours come from the right button and are later applied to both buttons.
			this.buttonOriginalForeColor = this.NavigateRightButton.ButtonElement.ForeColor;
			this.buttonFadeForeColor = Color.FromArgb(60, this.NavigateRightButton.ButtonElement.ForeColor);

			this.NavigateLeftButton.ButtonElement.ForeColor = this.buttonFadeForeColor;

			// Unsubscribing keeps the setup to a single run; otherwise every repaint request would
			// attach another copy of each handler.
			this.Invalidated -= this.NavigatableUserControl_Invalidated;
		}

		private void NavigateRightButton_LocationChanged(object sender, System.EventArgs e)
		{
			// Keeps the right button 12 DPI-scaled pixels inside the panorama's right edge; e.g.
			// width 1000, factor 1 and button width 40 give 948. The inequality check stops the
			// reassignment from raising this handler again in a loop.
			int newHorizontalLocation = this.Panorama.Width - TelerikDpiHelper.ScaleInt(12, this.currentDpiFactor) - this.NavigateRightButton.Width;
			if (this.NavigateRightButton.Location.X != newHorizontalLocation)
			{
				this.NavigateRightButton.Location = new Point(newHorizontalLocation, this.NavigateLeftButton.Location.Y);
			}
		}

		public override void UpdateScaling()
		{
			base.UpdateScaling();

			// Repositions after base scaling so the right-edge offset uses the new DPI factor and
			// the rescaled widths.
			this.NavigateRightButton.Location = new Point(this.Panorama.Width - TelerikDpiHelper.ScaleInt(12, this.currentDpiFactor) - this.NavigateRightButton.Width,
				this.NavigateLeftButton.Location.Y);
		}

		private void ScrollBar_ScrollParameterChanged(object sender, System.EventArgs e)
		{
			RadScrollBarElement scrollBar = sender as RadScrollBarElement;
			this.SetNavigateButtonsColor(scrollBar);
		}

		private void ScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			RadScrollBarElement scrollBar = sender as RadScrollBarElement;
			this.SetNavigateButtonsColor(scrollBar);
		}

		private void SetNavigateButtonsColor(RadScrollBarElement scrollBar)
		{
			if (scrollBar == null)
			{
				return;
			}

			// At the start the left button is dimmed and the right restored; any other value gives
			// the left button full colour.
			if (scrollBar.Value == 0)
			{
				this.NavigateLeftButton.ButtonElement.ForeColor = this.buttonFadeForeColor;
				this.NavigateRightButton.ButtonElement.ForeColor = this.buttonOriginalForeColor;
			}
			else
			{
				this.NavigateLeftButton.ButtonElement.ForeColor = this.buttonOriginalForeColor;
			}

			// Middle range: Value 100, LargeChange 300 and Maximum 1000 give 400 < 1000, so both
			// buttons are full colour.
			if (scrollBar.Value > 0 && (scrollBar.Value + scrollBar.LargeChange) < scrollBar.Maximum)
			{
				this.NavigateLeftButton.ButtonElement.ForeColor = this.buttonOriginalForeColor;
				this.NavigateRightButton.ButtonElement.ForeColor = this.buttonOriginalForeColor;
				return;
			}

			// Reached the end, or, at Value 0, everything fits in one page (e.g. LargeChange 500,
			// Maximum 400), so the right button is dimmed as well.
			if ((scrollBar.Value + scrollBar.LargeChange) >= scrollBar.Maximum)
			{
				this.NavigateRightButton.ButtonElement.ForeColor = this.buttonFadeForeColor;
			}
		}

		private void NavigateRightButton_Click(object sender, System.EventArgs e)
		{
			// Uses the same step as the mouse wheel, so one click moves one cell width.
			this.Panorama.PanoramaElement.ScrollBar.PerformSmallIncrement(this.scrollStepSize);
		}

		private void NavigateLeftButton_Click(object sender, System.EventArgs e)
		{
			this.Panorama.PanoramaElement.ScrollBar.PerformSmallDecrement(this.scrollStepSize);
		}
	}
}
