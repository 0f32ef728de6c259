/*
 * A tree node element that adds a tag image beside the node's content, visible only when the bound
 * ExamplesTreeNode is new or beta. It takes its theme from the base TreeNodeElement type.
 */
using System;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.WinControls;

namespace Telerik.QuickStart.WinControls
{
	public class ExamplesTreeNodeElement : TreeNodeElement
	{
		private LightVisualElement noteTagImagePrimitive;
		private Image tagImage;

		public Image TagImage
		{
			get
			{
				return this.tagImage;
			}
			set
			{
				this.tagImage = value;
			}
		}

		public override void Synchronize()
		{
			base.Synchronize();
			this.Padding = new System.Windows.Forms.Padding(0);
			// The tag element is created only while the element has four children. Adding it makes
			// five, so later Synchronize calls reuse the existing element.
			if( this.Children.Count == 4 )
			{
				this.noteTagImagePrimitive = new LightVisualElement();
				// TagImage only sets the initial image; the branches below replace it on every
				// Synchronize.
				this.noteTagImagePrimitive.Image = this.tagImage;
				this.noteTagImagePrimitive.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
				this.noteTagImagePrimitive.StretchHorizontally = false;
				this.Children.Add( this.noteTagImagePrimitive );
			}

			ExamplesTreeNode node = ( ExamplesTreeNode )this.Data;

			if( node.NewExample || node.BetaControl )
			{
				this.noteTagImagePrimitive.Visibility = ElementVisibility.Visible;
			}
			else
			{
				this.noteTagImagePrimitive.Visibility = ElementVisibility.Collapsed;
			}

			// When both flags are set, the combined new-and-beta image is taken from the hosting
			// MainForm. Otherwise the new image is set, even when the tag is collapsed.
			if( node.NewExample && node.BetaControl )
			{
				this.noteTagImagePrimitive.Image = ( ( MainForm )node.TreeView.FindForm() ).NodeNewBetaImage;
			}
			else
			{
				this.noteTagImagePrimitive.Image = ( ( MainForm )node.TreeView.FindForm() ).NodeNewImage;
			}
		}

		protected override System.Type ThemeEffectiveType
		{
			get
			{
				return typeof( Telerik.WinControls.UI.TreeNodeElement );
			}
		}
	}
}
