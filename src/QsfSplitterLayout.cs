using Telerik.WinControls.Layouts;
using System.Drawing;
using Telerik.WinControls;

namespace Telerik.QuickStart.WinControls
{
	/// <summary>
	/// Layout that measures and places only its first child (the splitter thumb), centred
	/// vertically.
	/// </summary>
	public class QsfSplitterLayout : LayoutPanel
	{
		protected override SizeF MeasureOverride( SizeF availableSize )
		{
			if (this.Children.Count == 0)
			{
				return base.MeasureOverride(availableSize);
			}

			// Default thumb height of 55 unless the child declares a non-zero MinSize height.
			int height = 55;
			if( this.Children[ 0 ].MinSize.Height != 0 )
			{
				height = this.Children[ 0 ].MinSize.Height;
			}

			SizeF measureSize = new SizeF( availableSize.Width, height );
			this.Children[ 0 ].Measure( measureSize );

			// Claims all available space so the parent gives the whole area for centring.
			return availableSize;
		}

		protected override SizeF ArrangeOverride( SizeF finalSize )
		{
			if( this.Children.Count == 0 )
			{
				return base.ArrangeOverride( finalSize );
			}

			// The thumb gets the height it was measured with. For a final height of 200 and the
			// default 55, it is placed at Y = (200 - 55) / 2 = 72.5.
			SizeF size = new SizeF( finalSize.Width, this.Children[ 0 ].MinSize.Height != 0 ? this.Children[ 0 ].MinSize.Height : 55 );
			this.Children[ 0 ].Arrange( new RectangleF( 0, ( finalSize.Height - size.Height ) / 2, size.Width, size.Height ) );

			return finalSize;
		}
	}
}
