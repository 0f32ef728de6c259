/*
 * Paints the panel as two end-cap images with the background image filling the strip between them,
 * and turns left-button drags into resizes of the owning form. OnPaint computes the strip along
 * the orientation and hands it to DrawBackgroundImage. DrawBackgroundImage places the image
 * through CalculateBackgroundImageRectangle and paints only inside the clip rectangle; the caps
 * are drawn on top afterwards. Without all three images the panel paints its ordinary background.
 * OnMouseMove picks a hit-test code from the orientation, the anchor or dock, and the pointer's
 * distance from the ends, then sends that code to the form, and Windows performs the resize.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Telerik.QuickStart.WinControls
{
    public partial class ImagePanel : Panel    
    {
        public ImagePanel()
        {
            // ResizeRedraw repaints everything on resize, because the strip and the far cap depend
            // on Width and Height; double buffering with all painting in WM_PAINT avoids flicker.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.orientation = Orientation.Horizontal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // All three images are required, since the strip is sized from both caps and the
            // background image.
            if (this.TopLeftImage != null && this.TopRightImage != null && this.BackgroundImage != null)
            {
                Rectangle rect = Rectangle.Empty;
                Rectangle clipRect = Rectangle.Empty;
                switch (this.Orientation)
                {
                    case Orientation.Horizontal:
                        {                            
                            // The strip is as tall as the background image, not the panel. For
                            // example, Width 300 with caps 20 and 30 wide gives a strip at x=20
                            // that is 250 wide, and the right cap drawn at x=270.
                            int imageHeight = this.BackgroundImage.Height;
                            int topRightLimit = this.Width - this.topRightImage.Width;
                            rect = new Rectangle(this.topLeftImage.Width, 0, this.Width - this.topLeftImage.Width - this.topRightImage.Width, imageHeight);
                            // Intersecting with the clip rectangle limits drawing to the
                            // invalidated part of the strip.
                            clipRect = Rectangle.Intersect(e.ClipRectangle, rect);
                            DrawBackgroundImage(e.Graphics, this.BackgroundImage, this.BackColor, this.BackgroundImageLayout, rect, clipRect, Point.Empty, this.RightToLeft);
                            // The caps are drawn after the strip so they sit on top of it.
                            e.Graphics.DrawImage(this.topLeftImage, new Rectangle(Point.Empty, this.topLeftImage.Size));
                            e.Graphics.DrawImage(this.topRightImage, new Rectangle(new Point(topRightLimit, 0), this.topRightImage.Size));
                        }
                        break;
                    case Orientation.Vertical:
                        {
                            int imageWidth = this.BackgroundImage.Width;                            
                            int bottomRightLimit = this.Height - this.topRightImage.Height;
                            // In vertical mode TopLeftImage is the top cap and TopRightImage the
                            // bottom cap. For example, Height 400 with caps 50 and 60 high gives a
                            // strip at y=50 that is 290 high, and the bottom cap drawn at y=340.
                            rect = new Rectangle(0, this.topLeftImage.Height, imageWidth, this.Height - this.topLeftImage.Height - this.topRightImage.Height);
                            clipRect = Rectangle.Intersect(e.ClipRectangle, rect);
                            DrawBackgroundImage(e.Graphics, this.BackgroundImage, this.BackColor, this.BackgroundImageLayout, rect, clipRect, Point.Empty, this.RightToLeft);
                            e.Graphics.DrawImage(this.topLeftImage, Point.Empty);
                            e.Graphics.DrawImage(this.topRightImage, new Point(0, bottomRightLimit));
                        }
                        break;                        
                }
                
            }
            else
            {
                base.OnPaintBackground(e);
            }
            // Raises the Paint event after the custom drawing, so handlers draw over it.
            base.OnPaint(e);
        }

        internal static void DrawBackgroundImage(Graphics g, Image backgroundImage, Color backColor, ImageLayout backgroundImageLayout, Rectangle bounds, Rectangle clipRect, Point scrollOffset, RightToLeft rightToLeft)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            // Tiling fills the clip rectangle with a texture brush anchored at the graphics origin
            // plus scrollOffset, so bounds plays no part here; OnPaint passes Point.Empty, so the
            // transform step is skipped.
            if (backgroundImageLayout == ImageLayout.Tile)
            {
                using (TextureBrush textureBrush = new TextureBrush(backgroundImage, WrapMode.Tile))
                {
                    if (scrollOffset != Point.Empty)
                    {
                        Matrix transform = textureBrush.Transform;
                        transform.Translate(scrollOffset.X, scrollOffset.Y);
                        textureBrush.Transform = transform;
                    }
                    g.FillRectangle(textureBrush, clipRect);
                    return;
                }
            }
            Rectangle destRect = CalculateBackgroundImageRectangle(bounds, backgroundImage, backgroundImageLayout);
            // With right-to-left and no layout, the image is pushed toward the right edge by the
            // clip width minus the image width.
            if (rightToLeft == RightToLeft.Yes && backgroundImageLayout == ImageLayout.None)
            {
                destRect.X += clipRect.Width - destRect.Width;
            }
            // The back color is laid down first, so any part of the clip the image does not cover
            // shows it.
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, clipRect);
            }
            // When the placed image lies entirely inside the clip, the else branch draws it whole;
            // otherwise only the visible part is drawn.
            if (!clipRect.Contains(destRect))
            {
                // For Stretch and Zoom, destRect is trimmed to the clip and the complete source
                // image is drawn into the trimmed rectangle.
                if (backgroundImageLayout == ImageLayout.Stretch || backgroundImageLayout == ImageLayout.Zoom)
                {
                    destRect.Intersect(clipRect);
                    g.DrawImage(backgroundImage, destRect);
                    return;
                }
                if (backgroundImageLayout == ImageLayout.None)
                {
                    // For None, the rectangle is shifted by the clip origin and trimmed, and the
                    // image's top-left region of that trimmed size is drawn at 1:1.
                    destRect.Offset(clipRect.Location);
                    Rectangle clippedDestRect = destRect;
                    clippedDestRect.Intersect(clipRect);
                    Rectangle srcRect = new Rectangle(Point.Empty, clippedDestRect.Size);
                    g.DrawImage(backgroundImage, clippedDestRect, srcRect.X, srcRect.Y, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel);
                    return;
                }
                // For the remaining layouts, the source offset equals the visible rectangle's
                // offset inside destRect. For example, destRect x=10, width 100 and clip x=30 give
                // source x=20, so only visible pixels are copied at 1:1.
                Rectangle visibleDestRect = destRect;
                visibleDestRect.Intersect(clipRect);
                Rectangle visibleSrcRect = new Rectangle(new Point(visibleDestRect.X - destRect.X, visibleDestRect.Y - destRect.Y), visibleDestRect.Size);
                g.DrawImage(backgroundImage, visibleDestRect, visibleSrcRect.X, visibleSrcRect.Y, visibleSrcRect.Width, visibleSrcRect.Height, GraphicsUnit.Pixel);
                return;
            }
            else
            {
                // TileFlipXY makes scaling at the image edges sample mirrored pixels instead of
                // empty space; the attributes are disposed right after the draw.
                ImageAttributes imageAttr = new ImageAttributes();
                imageAttr.SetWrapMode(WrapMode.TileFlipXY);
                g.DrawImage(backgroundImage, destRect, 0, 0, backgroundImage.Width, backgroundImage.Height, GraphicsUnit.Pixel, imageAttr);
                imageAttr.Dispose();
            }
        }

        /// <summary>
        /// Returns bounds unchanged when the image is null or the layout has no case below, such as
        /// Tile.
        /// </summary>
        internal static Rectangle CalculateBackgroundImageRectangle(Rectangle bounds, Image backgroundImage, ImageLayout imageLayout)
        {
            Rectangle result = bounds;
            if (backgroundImage != null)
            {
                switch (imageLayout)
                {
                    case ImageLayout.None:
                        // None keeps the bounds origin and uses the image's own size.
                        result.Size = backgroundImage.Size;
                        break;                    
                    case ImageLayout.Center:
                        result.Size = backgroundImage.Size;
                        Size size = bounds.Size;
                        // Center offsets only along an axis where bounds is larger. For example,
                        // bounds width 200 and image width 80 give X = bounds.X + 60; a wider
                        // image stays at bounds.X.
                        if (size.Width > result.Width)
                        {
                            result.X = bounds.X + (size.Width - result.Width) / 2;
                        }
                        if (size.Height > result.Height)
                        {
                            result.Y = bounds.Y + (size.Height - result.Height) / 2;
                        }
                        break;
                    case ImageLayout.Stretch:
                        result.Size = bounds.Size;
                        break;
                    case ImageLayout.Zoom:
                        {
                            Size imageSize = backgroundImage.Size;
                            // Zoom uses the smaller of the two scales so the whole image fits. For
                            // example, 200x100 bounds and a 100x100 image give scales of 2 and 1,
                            // so the height becomes 100, the width 100, and X = bounds.X + 50.
                            float widthScale = (float)bounds.Width / imageSize.Width;
                            float heightScale = (float)bounds.Height / imageSize.Height;
                            if (widthScale < heightScale)
                            {
                                result.Width = bounds.Width;
                                // Adding 0.5 before the cast rounds to the nearest pixel rather
                                // than truncating.
                                result.Height = (int)(imageSize.Height * widthScale + 0.5f);
                                if (bounds.Y >= 0)
                                {
                                    // The centring offset is added to bounds.Y, and it is
                                    // skipped when bounds starts above zero.
                                    result.Y = bounds.Y + (bounds.Height - result.Height) / 2;
                                }
                            }
                            else
                            {
                                result.Height = bounds.Height;
                                result.Width = (int)(imageSize.Width * heightScale + 0.5f);
                                // Same rule as the Y branch: the centring offset is applied only
                                // when bounds.X is not negative.
                                if (bounds.X >= 0)
                                {
                                    result.X = bounds.X + (bounds.Width - result.Width) / 2;
                                }
                            }
                            break;
                        }
                }
            }
            return result;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Returning here also skips base.OnMouseMove, so MouseMove handlers are not raised
            // while resizing is off.
            if (!this.EnableResizing)
            {
                return;
            }

            base.OnMouseMove(e);
            // The form is what gets resized, so a panel not on a form does nothing further.
            Form f = this.FindForm();
            if (f == null)
            {
                return;
            }
            int wparam = 0;
            // A vertical panel resizes sideways: the left edge if it is anchored or docked left,
            // otherwise the right edge. Within 7 px of the top or bottom, the corner code is used
            // instead; the bottom test runs second, so on a panel under 14 px high it wins.
            if (this.Orientation == Orientation.Vertical)
            {
                Cursor.Current = Cursors.SizeWE;

                if ((this.Anchor & AnchorStyles.Left) != 0 || this.Dock == DockStyle.Left)
                {
                    wparam = HTLEFT;
                    if (e.Y < 7)
                    {
                        Cursor.Current = Cursors.SizeNWSE;
                        wparam = HTTOPLEFT;
                    }
                    if (e.Y > this.Size.Height - 7)
                    {
                        Cursor.Current = Cursors.SizeNESW;
                        wparam = HTBOTTOMLEFT;
                    }
                }
                else
                {
                    wparam = HTRIGHT;
                    if (e.Y < 7)
                    {
                        Cursor.Current = Cursors.SizeNESW;
                        wparam = HTTOPRIGHT;
                    }
                    if (e.Y > this.Size.Height - 7)
                    {
                        Cursor.Current = Cursors.SizeNWSE;
                        wparam = HTBOTTOMRIGHT;
                    }
                }
            }
            else
            {
                Cursor.Current = Cursors.SizeNS;
                // A horizontal panel resizes the bottom edge if it is anchored or docked at the
                // bottom, otherwise the top edge. Within 7 px of the left or right end, the
                // matching corner code is used.
                if ((this.Anchor & AnchorStyles.Bottom) != 0 || this.Dock == DockStyle.Bottom)
                {
                    wparam = HTBOTTOM;
                    if (e.X < 7)
                    {
                        Cursor.Current = Cursors.SizeNESW;
                        wparam = HTBOTTOMLEFT;
                    }
                    if (e.X > this.Size.Width - 7)
                    {
                        Cursor.Current = Cursors.SizeNWSE;
                        wparam = HTBOTTOMRIGHT;
                    }

                }
                else
                {
                    wparam = HTTOP;
                    if (e.X < 7)
                    {
                        Cursor.Current = Cursors.SizeNWSE;
                        wparam = HTTOPLEFT;
                    }
                    if (e.X > this.Size.Width - 7)
                    {
                        Cursor.Current = Cursors.SizeNESW;
                        wparam = HTTOPRIGHT;
                    }
                }
            }

            // Only a left-button drag that has left the press point starts a resize. Releasing the
            // panel's mouse capture lets the form's non-client press, carrying the chosen hit
            // code, start Windows' own sizing loop.
            if (e.Button == MouseButtons.Left && this.downPoint != e.Location)
            {
                ImagePanel.ReleaseCapture();
                ImagePanel.SendMessage(new HandleRef(this, f.Handle), WM_NCLBUTTONDOWN, wparam, IntPtr.Zero);
            }
        }
    }
}
