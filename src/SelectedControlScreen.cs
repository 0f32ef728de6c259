/*
 * A scalable screen that lists one control's examples in a panorama, under a header row holding a
 * back button and the example title. The constructor does the setup: it hides the panorama fill,
 * scrolls by element, and recomputes the wheel step on every Invalidated event. It also styles the
 * header from MainForm and registers the table layout as the scaling target. A tile click opens
 * that example unless the mouse moved past the drag size since MouseDown. The back button returns
 * to the previous application state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
	public class SelectedControlScreen : ScalableUserControl, IThemableUserControl
	{
		private IContainer components;
		private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
		private RadButton backButton;
		private RadPanorama radPanorama1;
		private RadLabel controlNameLabel;
		private Point dragStartLocation = Point.Empty;
		public SelectedControlScreen()
		{
			this.InitializeComponent();

			this.radPanorama1.PanoramaElement.DrawFill = false;
			this.radPanorama1.MouseWheelBehavior = PanoramaMouseWheelBehavior.ScrollByElement;

			// This handler stays attached, so the wheel step is recomputed from the first group's
			// cell width on every repaint request, or is 200 when that group is missing or not a
			// TileGroupElement.
			this.Invalidated += (s, e) =>
			{
				int scrollStepSize;

				if (this.Panorama.Groups.Count > 0 && this.Panorama.Groups[0] is TileGroupElement firstGroup)
				{
					scrollStepSize = firstGroup.CellSize.Width;
				}
				else
				{
					scrollStepSize = 200;
				}

				this.Panorama.MouseWheelScrollStep = scrollStepSize;
			};

			this.controlNameLabel.ForeColor = MainForm.AccentColor;
			this.controlNameLabel.Font = MainForm.LargeFont;

			this.backButton.ForeColor = MainForm.AccentColor;
			this.backButton.Text = MainForm.LeftArrowSymbol;
			this.backButton.ButtonElement.TextElement.Font = MainForm.GlyphFont24;

			// Only the table layout is registered; Control.Scale on it also scales the panorama,
			// label and button it contains.
			this.ScalingTargets.Add(this.doubleBufferedTableLayoutPanel1);
		}

		public RadPanorama Panorama
		{
			get
			{
				return this.radPanorama1;
			}
		}

		public void UpdateInfo(ExampleInfo info)
		{
			// Falls back to the example type name when the title is null or empty.
			if (!string.IsNullOrEmpty(info.ExampleTitle))
			{
				this.controlNameLabel.Text = info.ExampleTitle;
			}
			else
			{
				this.controlNameLabel.Text = info.ExampleType;
			}
		}

		private void Panorama_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.dragStartLocation = e.Location;
		}

		private void Panorama_MouseClick(object sender, MouseEventArgs e)
		{
			if (!this.dragStartLocation.IsEmpty)
			{
				// The same drag threshold as the search screen: movement past the system drag size
				// on either axis cancels the click.
				if (Math.Abs(this.dragStartLocation.X - e.Location.X) > SystemInformation.DragSize.Width ||
					Math.Abs(this.dragStartLocation.Y - e.Location.Y) > SystemInformation.DragSize.Height)
				{
					this.dragStartLocation = Point.Empty;
					return;
				}
			}
			this.dragStartLocation = Point.Empty;
			ModernLiveTileElement tileElement = this.Panorama.ElementTree.GetElementAtPoint(e.Location) as ModernLiveTileElement;
			if (tileElement == null)
			{
				return;
			}
			ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, tileElement.ExampleInfo);
		}

		public void ApplyTheme(string themeName)
		{
			ThemeResolutionService.ApplyThemeToControlTree(this, themeName);
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			// Returns to whichever state the manager held before the current one.
			ApplicationStatesManager.Instance.SetPreviousState();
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
			this.doubleBufferedTableLayoutPanel1 = new Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel();
			this.radPanorama1 = new Telerik.WinControls.UI.RadPanorama();
			this.controlNameLabel = new Telerik.WinControls.UI.RadLabel();
			this.backButton = new Telerik.WinControls.UI.RadButton();
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.controlNameLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
			this.SuspendLayout();
			// 
			// doubleBufferedTableLayoutPanel1
			// 
			this.doubleBufferedTableLayoutPanel1.ColumnCount = 2;
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.radPanorama1, 0, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.controlNameLabel, 1, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.backButton, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.doubleBufferedTableLayoutPanel1.RowCount = 2;
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(1080, 714);
			this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
			// 
			// radPanorama1
			// 
			this.radPanorama1.AllowDragDrop = false;
			this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.radPanorama1, 2);
			this.radPanorama1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanorama1.Location = new System.Drawing.Point(3, 52);
			this.radPanorama1.Name = "radPanorama1";
			this.radPanorama1.ScrollBarAlignment = Telerik.WinControls.UI.HorizontalScrollAlignment.Top;
			this.radPanorama1.ShowGroups = true;
			this.radPanorama1.Size = new System.Drawing.Size(1074, 659);
			this.radPanorama1.TabIndex = 1;
			this.radPanorama1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panorama_MouseClick);
			this.radPanorama1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panorama_MouseDown);
			((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
			((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).ClipDrawing = true;
			// 
			// controlNameLabel
			// 
			this.controlNameLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.controlNameLabel.Location = new System.Drawing.Point(53, 3);
			this.controlNameLabel.Name = "controlNameLabel";
			this.controlNameLabel.Size = new System.Drawing.Size(54, 43);
			this.controlNameLabel.TabIndex = 2;
			this.controlNameLabel.Text = "Grid View";
			this.controlNameLabel.UseMnemonic = false;
			// 
			// backButton
			// 
			this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.backButton.BackColor = System.Drawing.Color.Transparent;
			this.backButton.Location = new System.Drawing.Point(3, 5);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(44, 39);
			this.backButton.TabIndex = 0;
			this.backButton.Text = "Back";
			this.backButton.Click += new System.EventHandler(this.BackButton_Click);
			// 
			// SelectedControlScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
			this.Name = "SelectedControlScreen";
			this.Size = new System.Drawing.Size(1080, 714);
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.controlNameLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
