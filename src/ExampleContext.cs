/*
 * Resolves an example node's external path against the folder one level above the executable's
 * directory and exposes the result read-only to example forms.
 */
namespace Telerik.QuickStart.WinControls
{
	using Telerik.WinControls;
	using System.IO;
	using System.Windows.Forms;

	public class ExampleContext
	{
		private string externalPath;

		public ExampleContext(ExamplesTreeNode treeNode)
		{
			// When the node has no external path, the field stays null and ExternalPath returns
			// null.
			if( !string.IsNullOrEmpty( treeNode.ExternalPath ) )
			{
				string parentDirectory = Path.GetDirectoryName( Application.ExecutablePath ) + @"\..\";
				this.externalPath = Path.Combine( parentDirectory, treeNode.ExternalPath );
			}
		}

		public string ExternalPath
		{
			get
			{
				return this.externalPath;
			}
		}

	}

}
