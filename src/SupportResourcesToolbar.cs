/*
 * Puts a row of themed link buttons and a search box on a user control. Each button's click
 * handler opens a web page through Process.Start. The search handler builds its page address from
 * the text box contents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
	public partial class SupportResourcesToolbar : UserControl
	{
		public SupportResourcesToolbar()
		{
			this.InitializeComponent();
			
			// This runs after InitializeComponent, so it replaces the black background the
			// designer assigns to the control.
			this.BackColor = Color.Transparent;
		}

		#region Button Handlers

		private void buttonForumsClick(object sender, EventArgs e)
		{
			// Any exception from Process.Start is swallowed, so a click that cannot open a page
			// does nothing.
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/community/forums.aspx");
			}
			catch
			{
			}
		}
		private void buttonKBClick(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/support/kb/winforms.aspx");
			}
			catch
			{
			}
		}
		private void buttonDocumentationClick(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/help/winforms");
			}
			catch
			{
			}
		}
		private void buttonMoviesClick(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/support/trainer/winforms.aspx");
			}
			catch
			{
			}
		}
		private void buttonSearchClick(object sender, EventArgs e)
		{
			try
			{
				// Empty text opens the general support page. Otherwise the text is URL-encoded
				// into q, for example "grid view" becomes "grid+view".
				if (!string.IsNullOrEmpty(this.radTextBox1.Text))
				{
					System.Diagnostics.Process.Start("http://www.vendor.example/support/search.aspx?start=0&pf=523&q=" + HttpUtility.UrlEncode(this.radTextBox1.Text));
				}
				else
				{
					System.Diagnostics.Process.Start("http://www.vendor.example/support/winforms.aspx");
				}
			}
			catch
			{
			}
		}		
		#endregion

		private void radTextBox1_Click(object sender, EventArgs e)
		{
			// Clears the box only when it holds exactly the prompt string, so text the user typed
			// is kept.
			if (this.radTextBox1.Text == "Search All Online Resources")
			{
				this.radTextBox1.Text = string.Empty;
			}	
		}

	}
}
