/*
 * A search results screen: a header label above a panorama of result tiles. UpdateInfo rewrites
 * the header according to whether the first group has items. A click on a tile opens its example
 * through the application state manager. A click is ignored when the mouse moved further than the
 * system drag size since MouseDown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
	public class SearchScreen : UserControl, IThemableUserControl
	{
		private IContainer components;
		private RadLabel searchTextLabel;
		private RadPanorama searchResultsPanorama;
		/// <summary>
		/// Point.Empty marks that no press is pending.
		/// </summary>
		private Point dragStartLocation = Point.Empty;

		public SearchScreen()
		{
			this.InitializeComponent();
			this.searchResultsPanorama.MouseDown += this.SearchResultsPanorama_MouseDown;
			this.searchResultsPanorama.MouseClick += this.SearchResultsPanorama_MouseClick;
		}

		public RadPanorama Panorama
		{
			get
			{
				return this.searchResultsPanorama;
			}
		}

		public void ApplyTheme(string themeName)
		{
			ThemeResolutionService.ApplyThemeToControlTree(this, themeName);
		}

		public void UpdateInfo(string searchText)
		{
			string labelText = "Search results for \"{0}\"";
			// Requires the panorama to hold a TileGroupElement at index 0.
			TileGroupElement group = this.searchResultsPanorama.Groups[0] as TileGroupElement;
			if (group.Items.Count == 0)
			{
				labelText = "No results found for \"{0}\"";
			}
			this.searchTextLabel.Text = string.Format(labelText, searchText);
		}

		private void SearchResultsPanorama_MouseDown(object sender, MouseEventArgs e)
		{
			this.dragStartLocation = e.Location;
		}

		private void SearchResultsPanorama_MouseClick(object sender, MouseEventArgs e)
		{
			if (!this.dragStartLocation.IsEmpty)
			{
				// E.g. with a 4 by 4 drag size, a press at (10,10) and a release at (20,11) move X
				// by 10 > 4, so this counts as a drag and no example opens.
				if (Math.Abs(this.dragStartLocation.X - e.Location.X) > SystemInformation.DragSize.Width ||
					Math.Abs(this.dragStartLocation.Y - e.Location.Y) > SystemInformation.DragSize.Height)
				{
					this.dragStartLocation = Point.Empty;
					return;
				}
			}
			// Cleared before hit-testing so the next click is measured from its own press.
			this.dragStartLocation = Point.Empty;
			// Only tiles open an example; clicks on any other element just return.
			ModernLiveTileElement tileElement = this.searchResultsPanorama.ElementTree.GetElementAtPoint(e.Location) as ModernLiveTileElement;
			if (tileElement == null)
			{
				return;
			}
			ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, tileElement.ExampleInfo);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.searchTextLabel = new Telerik.WinControls.UI.RadLabel();
			this.searchResultsPanorama = new Telerik.WinControls.UI.RadPanorama();
			((System.ComponentModel.ISupportInitialize)(this.searchTextLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchResultsPanorama)).BeginInit();
			this.SuspendLayout();
			// 
			// searchTextLabel
			// 
			this.searchTextLabel.AutoSize = false;
			this.searchTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.searchTextLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.searchTextLabel.Location = new System.Drawing.Point(0, 0);
			this.searchTextLabel.Name = "searchTextLabel";
			this.searchTextLabel.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
			this.searchTextLabel.Size = new System.Drawing.Size(1080, 78);
			this.searchTextLabel.TabIndex = 0;
			this.searchTextLabel.Text = "Search results for: \"search text\"";
			// 
			// searchResultsPanorama
			// 
			this.searchResultsPanorama.AllowDragDrop = false;
			this.searchResultsPanorama.BackColor = System.Drawing.Color.Transparent;
			this.searchResultsPanorama.Dock = System.Windows.Forms.DockStyle.Fill;
			this.searchResultsPanorama.Location = new System.Drawing.Point(0, 78);
			this.searchResultsPanorama.Name = "searchResultsPanorama";
			this.searchResultsPanorama.ScrollBarAlignment = Telerik.WinControls.UI.HorizontalScrollAlignment.Top;
			this.searchResultsPanorama.ShowGroups = true;
			this.searchResultsPanorama.Size = new System.Drawing.Size(1080, 636);
			this.searchResultsPanorama.TabIndex = 1;
			((Telerik.WinControls.UI.RadPanoramaElement)(this.searchResultsPanorama.GetChildAt(0))).Margin = new Padding(12, 0, 12, 0);
			((Telerik.WinControls.UI.RadPanoramaElement)(this.searchResultsPanorama.GetChildAt(0))).ClipDrawing = true;
			// 
			// SearchScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.searchResultsPanorama);
			this.Controls.Add(this.searchTextLabel);
			this.Name = "SearchScreen";
			this.Size = new System.Drawing.Size(1080, 714);
			((System.ComponentModel.ISupportInitialize)(this.searchTextLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchResultsPanorama)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
