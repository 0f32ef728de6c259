/*
 * Paints a WinForms control as a horizontal bar, with a ten-pixel gradient cap at each end and,
 * between them, a body with rounded top corners. OnPaint draws both caps over the whole client
 * area first. It then narrows the rectangle and passes it to DrawCustomFill, which layers a
 * gradient top band, a solid lower band, translucent shades over the left and right thirds, and
 * two outlines. The rounded shapes come from CreateCustomPath and the two shade methods, and every
 * color is read by index from the shared colors array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
namespace Telerik.QuickStart.WinControls
{
	/// <summary>
	/// ParentControlDesigner lets the control hold child controls on the design surface.
	/// </summary>
	[System.ComponentModel.Designer(typeof(ParentControlDesigner))]
	public class GradientControl : System.Windows.Forms.Control
	{
	    /// <summary>
	    /// Indices 0–2 color the body, 3–5 the translucent shades and 6–11 the end caps, so
	    /// reordering entries moves colors between parts.
	    /// </summary>
	    private Color[] colors = new Color[] { Color.FromArgb(155, 227, 237),
                                               Color.FromArgb(111, 215, 230),
                                               Color.FromArgb(21, 190, 215),
                                               Color.FromArgb(96, 0, 0, 0),
                                               Color.FromArgb(0, 0, 0, 0),
                                               Color.FromArgb(208, 0, 0, 0),
                                               Color.FromArgb(255, 162, 229, 15),
                                               Color.FromArgb(255, 80, 128, 0),
                                               Color.FromArgb(255, 170, 229, 8),
                                               Color.FromArgb(0, 170, 229, 8),
                                               Color.FromArgb(255, 100, 150, 0),
                                               Color.FromArgb(255, 162, 229, 15)
	    }; 

		public GradientControl()
		{
			// With UserPaint and AllPaintingInWmPaint the background erase is skipped, and
			// DoubleBuffer draws off-screen, which keeps the layered painting from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle clientRect = this.ClientRectangle;
			// Painting is skipped when the height is under 4 pixels or the width under 12, where the
			// fill or its left shade would have no width.
			if (clientRect.Width < 12 || clientRect.Height < 4) 
				return;

			DrawLeftRightBorder(e.Graphics, clientRect);

			// For a 100x20 client, the body becomes X=3, Width=92, Height=19 and ends at 95,
			// overlapping the right cap that starts at 90. The smaller height keeps the outline
			// drawn at Bottom inside the visible pixels.
			clientRect.X += 3;
			clientRect.Width -= 8;
			clientRect.Height -= 1;

			DrawCustomFill(e.Graphics, clientRect);

			// The base call raises Paint after the custom drawing, so any handlers draw on top of
			// the bar.
			base.OnPaint (e);		
		}	
	
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Every part is sized from the client rectangle, so a resize must repaint the whole
			// control.
			Invalidate();
		}

		private void DrawLeftRightBorder(Graphics graphics, Rectangle fullRect)
		{
			Rectangle borderRect = fullRect;
			borderRect.Width = 10;

			Brush brush = new LinearGradientBrush(new Point(borderRect.Left, 0), new Point(borderRect.Right, 0), colors[6], colors[7]);			
			graphics.FillRectangle(brush, borderRect);
			brush.Dispose();
			
			// Halving the height limits the vertical overlay to the top half of the cap.
			borderRect.Height >>= 1;
			// This brush is reused for the right cap, so it is disposed only at the end.
			Brush internalBrush = new LinearGradientBrush(new Point(0, borderRect.Top), new Point(0, borderRect.Bottom), colors[8], colors[9]);			
			graphics.FillRectangle(internalBrush, borderRect);

			borderRect = fullRect;
			borderRect.X = borderRect.Right - 10;
			borderRect.Width = 10;
			brush = new LinearGradientBrush(new Point(borderRect.Left, 0), new Point(borderRect.Right, 0), colors[10], colors[11]);			
			graphics.FillRectangle(brush, borderRect);
			
			borderRect.Height >>= 1;
			graphics.FillRectangle(internalBrush, borderRect);
			brush.Dispose();
			internalBrush.Dispose();
		}
	
		private void DrawCustomFill(Graphics graphics, Rectangle fullRect)
		{            
			// The top band takes 45% of the height, so a height of 19 gives round(8.55) = 9.
			int gradientRectHeight = (int)System.Math.Round( fullRect.Height * 0.45f ); ;
			LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(0, 0, fullRect.Width, gradientRectHeight), this.colors[0], this.colors[1], LinearGradientMode.Vertical);

		    Rectangle rect = fullRect;
		    GraphicsPath path = CreateCustomPath( rect, 5 );
		    // This fills the whole rounded body. The rectangle below then covers everything under
		    // the top band, leaving only the top band's gradient visible.
		    graphics.FillPath(brush, path);			
		

			rect = fullRect;
			rect.Y += gradientRectHeight; //because we already drew the upper-half of the control
                        rect.Height -= gradientRectHeight; 

			graphics.FillRectangle( new SolidBrush(this.colors[2]), rect);
			
			rect = fullRect;
			// Each shade covers 30% of the width. For a width of 92, the left shade is 27 wide,
			// and the right shade starts at offset 64 (X=67) with a width of 28.
			rect.Width = (int)(fullRect.Width * 0.3f);
			DrawLeftShade(graphics, rect, 3); 

			int x = (int)(fullRect.Width * 0.7);
			rect = fullRect;
			rect.X += x;
			rect.Width -= x;
			DrawRightShade(graphics, rect, 3); 

			// The dark outer outline uses radius 5 to match the fill. The light inner one, inset
			// by 1 pixel with radius 3, follows just inside it.
			path = CreateCustomPath(fullRect, 5);
			graphics.DrawPath(new Pen(Color.FromArgb(160, 0, 0, 0), 1), path);

			rect = fullRect;
	        rect.Inflate(-1,-1);
			path = CreateCustomPath(rect, 3);
			graphics.DrawPath(new Pen(Color.FromArgb(96, 255, 255, 255), 1), path);
		}
	
		private void DrawRightShade(Graphics graphics, Rectangle rect, int radius)
		{
			GraphicsPath path = new GraphicsPath();

			if(radius <= 0)
			{
				path.AddRectangle(rect);
			}
			else
			{
				int arcSize = radius<<1;
				Point[] points = new Point[]
				{ 
					new Point(rect.Right, rect.Top + radius), 
					new Point(rect.Right, rect.Bottom), 
					new Point(rect.Left, rect.Bottom), 
					new Point(rect.Left, rect.Top), 
					new Point(rect.Right - radius, rect.Top) 
				};
				
				path.StartFigure();
				// The arc ends at (Right, Top+radius), and the points then run down, across, up
				// and back along the top to where the arc began.
				path.AddArc(new Rectangle(rect.Right - arcSize, rect.Top, arcSize, arcSize), 270, 90); //upper-right corner
				path.AddLines(points);
				path.CloseFigure();
			}

			rect.X -= 1;
			rect.Width += 1; //to engulf the round corner;
			// Angle 0 runs the gradient horizontally, from colors[4] on the left to colors[5] on
			// the right.
			Brush brush = new LinearGradientBrush(rect, colors[4], colors[5], 0f);
			graphics.FillPath(brush, path);
		} 

		private void DrawLeftShade(Graphics graphics, Rectangle rect, int radius)
		{
			GraphicsPath path = new GraphicsPath();

			if (radius <= 0)
			{
				path.AddRectangle(rect);
			}
			else
			{
				int arcSize = radius<<1;
				Point[] points = new Point[] 
				{ 
					new Point(rect.Left + radius, rect.Top), 
					new Point(rect.Right, rect.Top), 
					new Point(rect.Right, rect.Bottom), 
					new Point(rect.Left, rect.Bottom), 
					new Point(rect.Left, rect.Top + radius) 
				};
				path.StartFigure();
				path.AddArc(new Rectangle(rect.Left, rect.Top, arcSize, arcSize), 180, 90); //upper-left corner
				path.AddLines(points);
				path.CloseFigure();
			}

			// This mirrors the right shade, running from colors[3] at the left edge to colors[4].
			LinearGradientBrush brush = new LinearGradientBrush(rect, colors[3], colors[4], 0f);
			graphics.FillPath(brush, path);
		}

		/// <summary>
		/// Builds a path rounded only at the top corners, with radius &lt;= 0 giving a plain
		/// rectangle. For (3,0,92,19) with radius 5, the arcs sit in 10x10 boxes at X=3 and X=85,
		/// and the top line runs from 8 to 90.
		/// </summary>
		private static GraphicsPath CreateCustomPath(Rectangle rect, int radius)
		{
			GraphicsPath path = new GraphicsPath();

			if (radius <= 0)
			{
				path.AddRectangle(rect);
				return path;
			}

			int arcSize = radius<<1;

			Point[] points = new Point[] 
			{ 
				new Point(rect.Right, rect.Top + radius), 
				new Point(rect.Right, rect.Bottom), 
				new Point(rect.Left, rect.Bottom), 
				new Point(rect.Left, rect.Top + radius) 
			};
			
			path.StartFigure();
			path.AddArc(new Rectangle(rect.Left, rect.Top, arcSize, arcSize), 180, 90); //upper-left corner
			path.AddLine(rect.Left + radius, rect.Top, rect.Right - radius, rect.Top);
			path.AddArc(new Rectangle(rect.Right - arcSize, rect.Top, arcSize, arcSize), 270, 90); //upper-right corner
			
			// Three lines join the four points, and CloseFigure then links the last point back to
			// where the first arc starts.
			for (int i = 0; i < points.Length - 1; i++)
				path.AddLine(points[i], points[i + 1]);

			path.CloseFigure();

			return path;
		}
	}
}
