/*
 * A PictureBox that uses the parent control designer, so that other controls can be dropped into
 * it at design time.
 */
using System;

namespace Telerik.QuickStart.WinControls
{
	using System.Windows.Forms;
	using System.ComponentModel;

	[Designer( "System.Windows.Forms.Design.ParentControlDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
	public class ImageContainer : PictureBox
	{
	}
}
