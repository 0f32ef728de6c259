/*
 * A thin Telerik control drawn as a splitter bar: a background fill and an outer border, plus a
 * thumb made of a fill, an arrow and a border. Themes style each part through its Class name. The
 * thumb sits in QsfSplitterLayout, which gives it a fixed height and centres it vertically. The
 * control's Text is forwarded to the thumb, and SplitterArrowDirection reads and writes the
 * arrow's direction.
 */
using System;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Layouts;
using System.Drawing;
using Telerik.WinControls.Design;

namespace Telerik.QuickStart.WinControls
{
	using System.ComponentModel;
	using Telerik.WinControls;

	public class QsfSplitter : RadControl
	{
		private RadItem splitterThumb;
		private ArrowPrimitive splitterArrow;

		protected override void CreateChildItems( Telerik.WinControls.RadElement parent )
		{
			base.CreateChildItems( parent );

			FillPrimitive splitterFill = new FillPrimitive();
			splitterFill.Class = "SplitterFill";
			parent.Children.Add( splitterFill );

			QsfSplitterLayout splitterLayout = new QsfSplitterLayout();
			parent.Children.Add( splitterLayout );

			// The thumb is the first child of the layout, which is the only child that
			// QsfSplitterLayout measures and arranges.
			this.splitterThumb = new RadItem();
			this.splitterThumb.Class = "SplitterThumb";
			splitterLayout.Children.Add( this.splitterThumb );

			FillPrimitive splitterThumbFill = new FillPrimitive();
			splitterThumbFill.Class = "SplitterThumbFill";
			this.splitterThumb.Children.Add( splitterThumbFill );

			this.splitterArrow = new ArrowPrimitive();
			this.splitterArrow.Alignment = ContentAlignment.MiddleCenter;
			this.splitterArrow.Class = "SplitterThumbArrow";
			this.splitterThumb.Children.Add( this.splitterArrow );

			BorderPrimitive splitterThumbBorder = new BorderPrimitive();
			splitterThumbBorder.Class = "SplitterThumbBorder";
			this.splitterThumb.Children.Add( splitterThumbBorder );

			BorderPrimitive splitterBorder = new BorderPrimitive();
			splitterBorder.Class = "SplitterBorder";
			parent.Children.Add( splitterBorder );
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			// Copies the text to the thumb item, because the control itself has no element that
			// displays it.
			this.splitterThumb.Text = this.Text;
		}

		protected override Size DefaultSize
		{
			get
			{
				// The default is 6 pixels wide by 200 high; at that height the layout places a
				// 55-high thumb at Y = 72.5.
				return new Size( 6, 200 );
			}
		}

		[Category( RadDesignCategory.AppearanceCategory )]
		[RadPropertyDefaultValue( "ArrowDirection", typeof( ArrowPrimitive ) )]
		public ArrowDirection SplitterArrowDirection
		{
			set
			{
				// The arrow primitive holds the value; the control keeps no copy of its own.
				this.splitterArrow.Direction = value;
			}
			get
			{
				return this.splitterArrow.Direction;
			}
		}
	}
}
