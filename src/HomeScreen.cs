/*
 * Fills a panorama of live tiles and an icon-view list from the shared examples loader, then turns
 * a click on either into a change of application state. A press on the panorama records its point
 * so the following click can tell a pan from a tap, and the click handler clears that point on
 * every path. List selection is cancelled, so only the item click event opens examples.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// The first screen: the highlighted examples as tiles, the featured examples in a list and the
    /// link to the product improvement program. A click on a tile or a featured example opens it,
    /// or its control's screen when it has no form.
    /// </summary>
    public class HomeScreen : ScalableUserControl, IThemableUserControl
    {
        private IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private RadPanorama radPanorama1;
        private RadLabel featuredExamplesLabel;
        private RadListView featuredExamplesListView;
        internal RadLabel productImprovementPageLabel;
        /// <summary>
        /// Empty means no press is recorded; a press at exactly (0,0) also equals Empty, so its
        /// click always counts as a tap.
        /// </summary>
        private Point dragStartLocation = Point.Empty;

        public HomeScreen()
        {
            this.InitializeComponent();

            this.radPanorama1.PanoramaElement.DrawFill = false;
            this.radPanorama1.MouseWheelBehavior = PanoramaMouseWheelBehavior.ScrollByElement;
            ExamplesLoader.Instance.PopulateHighlightedControlsPanorama(this.radPanorama1, false);

            this.featuredExamplesListView.BackColor = Color.Transparent;
            this.featuredExamplesListView.ListViewElement.BackColor = Color.Transparent;
            this.featuredExamplesListView.ListViewElement.ViewElement.BackColor = Color.Transparent;
            this.featuredExamplesListView.ListViewElement.DrawBorder = false;
            ExamplesLoader.Instance.PopulateFeaturedExamplesListView(this.featuredExamplesListView);
            // Cleared after population so the list starts with no item selected.
            this.featuredExamplesListView.SelectedItem = null;

            this.productImprovementPageLabel.ForeColor = MainForm.AccentColor;
            this.productImprovementPageLabel.Font = MainForm.SmallFont;

            // The table panel holds every other child, so scaling it covers the whole screen.
            this.ScalingTargets.Add(this.doubleBufferedTableLayoutPanel1);
        }

        public RadPanorama Panorama
        {
            get
            {
                return this.radPanorama1;
            }
        }

        public void ApplyTheme(string themeName)
        {
            ThemeResolutionService.ApplyThemeToControlTree(this, themeName);
        }

        /// <summary>
        /// An example with a form type opens in the Example state; one without goes to the
        /// SelectedControl state, and both states receive the same info.
        /// </summary>
        private void OpenExample(ExampleInfo exampleInfo)
        {
            if (exampleInfo.FormType != null)
            {
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, exampleInfo);
            }
            else
            {
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.SelectedControl, exampleInfo);
            }
        }

        private void Panorama_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragStartLocation = e.Location;
        }

        private void Panorama_MouseClick(object sender, MouseEventArgs e)
        {
            // A release farther than the system drag size from the press pans the tiles instead of
            // opening one.
            if (!this.dragStartLocation.IsEmpty)
            {
                // With a drag size of 4 by 4, a press at (10,10) and a release at (16,11) differ
                // by 6 in X, so the click is taken as a pan and ignored.
                if (Math.Abs(this.dragStartLocation.X - e.Location.X) > SystemInformation.DragSize.Width ||
                    Math.Abs(this.dragStartLocation.Y - e.Location.Y) > SystemInformation.DragSize.Height)
                {
                    this.dragStartLocation = Point.Empty;
                    return;
                }
            }
            this.dragStartLocation = Point.Empty;
            // Hit-tests in panorama coordinates; empty space or any element other than a live tile
            // gives null and the click does nothing.
            ModernLiveTileElement tileElement = this.radPanorama1.ElementTree.GetElementAtPoint(e.Location) as ModernLiveTileElement;
            if (tileElement == null)
            {
                return;
            }
            this.OpenExample(tileElement.ExampleInfo);
        }

        private void FeaturedExamplesListView_SelectedItemChanging(object sender, ListViewItemCancelEventArgs e)
        {
            // Selection is cancelled, so no featured example stays highlighted.
            e.Cancel = true;
        }

        private void FeaturedExamplesListView_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            // Items not created by the loader carry no example info and are skipped.
            ExamplesLoader.QuickStartListViewDataItem item = e.Item as ExamplesLoader.QuickStartListViewDataItem;
            if (item != null)
            {
                this.OpenExample(item.ExampleInfo);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four table rows give 380 fixed pixels to the panorama, 45 to the heading, all
        /// remaining height to the list and 30 to the link.
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferedTableLayoutPanel1 = new Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel();
            this.radPanorama1 = new Telerik.WinControls.UI.RadPanorama();
            this.featuredExamplesLabel = new Telerik.WinControls.UI.RadLabel();
            this.featuredExamplesListView = new Telerik.WinControls.UI.RadListView();
            this.productImprovementPageLabel = new Telerik.WinControls.UI.RadLabel();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.featuredExamplesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.featuredExamplesListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productImprovementPageLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.radPanorama1, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.featuredExamplesLabel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.featuredExamplesListView, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.productImprovementPageLabel, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 4;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 380F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(1080, 714);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // radPanorama1
            // 
            this.radPanorama1.AllowDragDrop = false;
            this.radPanorama1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanorama1.Location = new System.Drawing.Point(3, 3);
            this.radPanorama1.Name = "radPanorama1";
            this.radPanorama1.ScrollBarAlignment = Telerik.WinControls.UI.HorizontalScrollAlignment.Top;
            this.radPanorama1.ShowGroups = true;
            this.radPanorama1.Size = new System.Drawing.Size(1074, 374);
            this.radPanorama1.TabIndex = 0;
            this.radPanorama1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panorama_MouseClick);
            this.radPanorama1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panorama_MouseDown);
            ((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            ((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).ClipDrawing = true;
            // 
            // featuredExamplesLabel
            // 
            this.featuredExamplesLabel.AutoSize = false;
            this.featuredExamplesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.featuredExamplesLabel.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.featuredExamplesLabel.Location = new System.Drawing.Point(3, 383);
            this.featuredExamplesLabel.Name = "featuredExamplesLabel";
            this.featuredExamplesLabel.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.featuredExamplesLabel.Size = new System.Drawing.Size(1074, 39);
            this.featuredExamplesLabel.TabIndex = 1;
            this.featuredExamplesLabel.Text = "FEATURED EXAMPLES";
            // 
            // featuredExamplesListView
            // 
            this.featuredExamplesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.featuredExamplesListView.HotTracking = false;
            this.featuredExamplesListView.ItemSize = new System.Drawing.Size(240, 200);
            this.featuredExamplesListView.Location = new System.Drawing.Point(13, 428);
            this.featuredExamplesListView.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.featuredExamplesListView.Name = "featuredExamplesListView";
            this.featuredExamplesListView.Size = new System.Drawing.Size(1064, 247);
            this.featuredExamplesListView.TabIndex = 2;
            this.featuredExamplesListView.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            this.featuredExamplesListView.SelectedItemChanging += new Telerik.WinControls.UI.ListViewItemCancelEventHandler(this.FeaturedExamplesListView_SelectedItemChanging);
            this.featuredExamplesListView.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.FeaturedExamplesListView_ItemMouseClick);
            // 
            // productImprovementPageLabel
            // 
            this.productImprovementPageLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.productImprovementPageLabel.Location = new System.Drawing.Point(14, 684);
            this.productImprovementPageLabel.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.productImprovementPageLabel.Name = "productImprovementPageLabel";
            this.productImprovementPageLabel.Size = new System.Drawing.Size(200, 18);
            this.productImprovementPageLabel.TabIndex = 3;
            this.productImprovementPageLabel.Text = "Product improvement program";
            // 
            // HomeScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "HomeScreen";
            this.Size = new System.Drawing.Size(1080, 714);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.featuredExamplesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.featuredExamplesListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productImprovementPageLabel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
