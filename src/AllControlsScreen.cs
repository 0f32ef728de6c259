/*
 * Builds the start screen: a panorama of highlighted tiles sits above a list of all controls, and
 * a click on either one changes the application state. The constructor runs the layout, fills both
 * views through ExamplesLoader, then styles the glyph buttons. A mouse-down on the panorama
 * records a point that the click handler compares against, so a press that turned into a drag does
 * not open a tile. Two toggle buttons switch the list between a grouped view and a flat sorted
 * view, and report the choice to the analytics monitor when there is one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.QuickStart.WinControls.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;
using Telerik.WinControls.Enumerations;

namespace Telerik.QuickStart.WinControls
{
    public class AllControlsScreen : NavigatableUserControl, IThemableUserControl
    {
        private IContainer components;
        private Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private Telerik.WinControls.UI.RadPanorama radPanorama1;
        private Telerik.WinControls.UI.RadLabel allControlsLabel;
        private Telerik.WinControls.UI.RadListView allControlsListView;
        private Telerik.WinControls.UI.RadRepeatButton navigateRightButton;
        private Telerik.WinControls.UI.RadRepeatButton navigateLeftButton;
        private RadToggleButton radToggleButtonCategorized;
        private RadToggleButton radToggleButtonAlphabetical;
        /// <summary>
        /// Hands the panorama and its arrow buttons to the NavigatableUserControl base, which takes
        /// these overrides as the controls to drive.
        /// </summary>
        public override RadPanorama Panorama
        {
            get
            {
                return this.radPanorama1;
            }
        }

        public override RadRepeatButton NavigateLeftButton
        {
            get
            {
                return this.navigateLeftButton;
            }
        }

        public override RadRepeatButton NavigateRightButton
        {
            get
            {
                return this.navigateRightButton;
            }
        }

        /// <summary>
        /// Holds the mouse-down point until the next panorama click, which clears it; Point.Empty
        /// means no press is pending.
        /// </summary>
        Point dragStartLocation = Point.Empty;

        public AllControlsScreen()
        {
            this.InitializeComponent();

            // Both setup calls run after InitializeComponent, because they fill and restyle
            // controls that it creates.
            this.SetupPanorama();
            this.SetupListView();

            this.navigateRightButton.ButtonElement.TextElement.Font = MainForm.GlyphFont24;
            this.navigateLeftButton.ButtonElement.TextElement.Font = MainForm.GlyphFont24;
            this.navigateRightButton.Text = MainForm.RightArrowSymbol;
            this.navigateLeftButton.Text = MainForm.LeftArrowSymbol;


            this.radToggleButtonCategorized.ButtonElement.TextElement.Font = MainForm.GlyphFont12;
            this.radToggleButtonAlphabetical.ButtonElement.TextElement.Font = MainForm.GlyphFont12;

            this.radToggleButtonCategorized.ButtonElement.ToolTipText = "Categorized";
            this.radToggleButtonAlphabetical.ButtonElement.ToolTipText = "Alphabetical";

            this.radToggleButtonCategorized.Text = "\uE02D";
            this.radToggleButtonAlphabetical.Text = "\uE023";

            // Adds the whole table layout to the base class's ScalingTargets collection.
            this.ScalingTargets.Add(this.doubleBufferedTableLayoutPanel1);
        }

        public void ApplyTheme(string themeName)
        {
            ThemeResolutionService.ApplyThemeToControlTree(this, themeName);
        }

        private void SetupPanorama()
        {
            this.radPanorama1.BackgroundImage = global::Telerik.QuickStart.WinControls.Properties.Resources.cover_sheet;
            // The panorama's groups are filled here, so the white fore color below reaches every
            // group added by this call.
            ExamplesLoader.Instance.PopulateHighlightedControlsPanorama(this.radPanorama1, true);
            foreach (var group in this.radPanorama1.Groups)
            {
                group.ForeColor = Color.White;
            }
        }

        private void Panorama_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragStartLocation = e.Location;
        }

        private void Panorama_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.dragStartLocation.IsEmpty)
            {
                // A press only counts as a click if the pointer stayed within the system drag
                // size. For example, with a drag width of 4, moving from X=100 to X=110 gives a
                // difference of 10, which is more than 4, so the tile is not opened.
                if (Math.Abs(this.dragStartLocation.X - e.Location.X) > SystemInformation.DragSize.Width ||
                    Math.Abs(this.dragStartLocation.Y - e.Location.Y) > SystemInformation.DragSize.Height)
                {
                    this.dragStartLocation = Point.Empty;
                    return;
                }
            }

            // The point is reset on every path, so a stale press is never compared against a later
            // click.
            this.dragStartLocation = Point.Empty;
            ModernLiveTileElement item = this.radPanorama1.ElementTree.GetElementAtPoint(e.Location) as ModernLiveTileElement;

            if (item == null)
            {
                return;
            }

            // A tile that carries a form type opens its example directly; a tile without one goes
            // to that control's screen instead.
            if (item.ExampleInfo.FormType != null)
            {
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, item.ExampleInfo);
            }
            else
            {
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.SelectedControl, item.ExampleInfo);
            }
        }

        private void SetupListView()
        {
            ExamplesLoader.Instance.PopulateControlsList(this.allControlsListView);

            this.allControlsListView.BackColor = Color.Transparent;
            this.allControlsListView.ListViewElement.BackColor = Color.Transparent;
            this.allControlsListView.ListViewElement.ViewElement.BackColor = Color.Transparent;
            this.allControlsListView.Font = new Font("Segoe UI", 9.5f);
            // Clearing both the selected item and the current item, together with the cancelled
            // SelectedItemChanging event, means no entry ever shows as selected.
            this.allControlsListView.SelectedItem = null;
            this.allControlsListView.CurrentItem = null;
            this.allControlsListView.ListViewElement.DrawBorder = false;
            this.allControlsListView.ListViewElement.ViewElement.Orientation = Orientation.Horizontal;

            // Sorting by Text keeps the flat view alphabetical when groups are turned off.
            this.allControlsListView.SortDescriptors.Add("Text", ListSortDirection.Ascending);
        }

        private void AllControlsListView_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            BaseListViewGroupVisualItem groupItem = e.VisualItem as BaseListViewGroupVisualItem;
            if (groupItem != null)
            {
                (groupItem.Data as ListViewDataItemGroup).Expanded = true;
                groupItem.ToggleElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                groupItem.TextWrap = true;
                groupItem.TextAlignment = ContentAlignment.TopLeft;
            }

            IconListViewVisualItem visualItem = e.VisualItem as IconListViewVisualItem;
            if (visualItem != null)
            {
                // The 20-pixel right padding spaces the horizontal columns of fixed 200-wide items
                // apart.
                visualItem.Padding = new Padding(0, 0, 20, 0);
            }
        }

        private void AllControlsListView_SelectedItemChanging(object sender, ListViewItemCancelEventArgs e)
        {
            // Selection is always cancelled; navigation is handled in ItemMouseClick instead.
            e.Cancel = true;
        }
        private void AllControlsListView_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            ExamplesLoader.QuickStartListViewDataItem item = e.Item as ExamplesLoader.QuickStartListViewDataItem;

            if (item == null)
            {
                return;
            }
            // This flag is the reverse of the panorama's test: items go to the control screen
            // unless they are marked to skip it.
            if (!item.ExampleInfo.SkipControlScreen)
            {
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.SelectedControl, item.ExampleInfo);
            }
            else
            {
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, item.ExampleInfo);
            }
        }

        private void AlphabeticalCategorizedButton_Click(object sender, EventArgs e)
        {
            RadToggleButton toggleButton = sender as RadToggleButton;

            // The button flips its own state after Click, so a checked one is unchecked here to
            // stay checked.
            if (toggleButton != null && toggleButton.IsChecked)
            {
                toggleButton.IsChecked = false;
            }

            // Any sender other than the categorized button, including a non-toggle sender, falls
            // through to the alphabetical branch. Unchecking the other button keeps the two acting
            // as a pair.
            if (toggleButton == this.radToggleButtonCategorized)
            {
                this.allControlsListView.ShowGroups = true;
                radToggleButtonAlphabetical.IsChecked = false;
            }
            else
            {
                this.allControlsListView.ShowGroups = false;
                radToggleButtonCategorized.IsChecked = false;
            }

            ITraceMonitor monitor = ApplicationStatesManager.Instance.MainForm.AnalyticsMonitor;
            if (monitor != null)
            {
                // The feature name is picked with the same sender test, so the tracked name always
                // matches the view that was just applied.
                string sequenceName = toggleButton == this.radToggleButtonCategorized ? "AllControls_Order.Categorized" : "AllControls_Order.Alphabetical";
                monitor.TrackAtomicFeature(sequenceName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has three columns (a filling one plus two 40-pixel columns for the toggles)
        /// and four rows: a 220-pixel panorama, a 45-pixel header holding the label and toggles, a
        /// 420-pixel list, and the rest. The panorama and the list span all three columns.
        /// Categorized starts checked to match ShowGroups being true.
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferedTableLayoutPanel1 = new Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel();
            this.radPanorama1 = new Telerik.WinControls.UI.RadPanorama();
            this.navigateRightButton = new Telerik.WinControls.UI.RadRepeatButton();
            this.navigateLeftButton = new Telerik.WinControls.UI.RadRepeatButton();
            this.allControlsLabel = new Telerik.WinControls.UI.RadLabel();
            this.allControlsListView = new Telerik.WinControls.UI.RadListView();
            this.radToggleButtonCategorized = new RadToggleButton();
            this.radToggleButtonAlphabetical = new RadToggleButton();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).BeginInit();
            this.radPanorama1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigateRightButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigateLeftButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allControlsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allControlsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleButtonCategorized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleButtonAlphabetical)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 3;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.radPanorama1, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.allControlsLabel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.allControlsListView, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.radToggleButtonCategorized, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.radToggleButtonAlphabetical, 2, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 4;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(1080, 714);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // radPanorama1
            // 
            this.radPanorama1.AllowDragDrop = false;
            this.radPanorama1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.radPanorama1, 3);
            this.radPanorama1.Controls.Add(this.navigateRightButton);
            this.radPanorama1.Controls.Add(this.navigateLeftButton);
            this.radPanorama1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanorama1.Location = new System.Drawing.Point(0, 0);
            this.radPanorama1.Margin = new System.Windows.Forms.Padding(0);
            this.radPanorama1.Name = "radPanorama1";
            this.radPanorama1.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.radPanorama1.ScrollBarThickness = 0;
            this.radPanorama1.ShowGroups = true;
            this.radPanorama1.Size = new System.Drawing.Size(1080, 220);
            this.radPanorama1.TabIndex = 0;
            this.radPanorama1.MouseClick += new MouseEventHandler(this.Panorama_MouseClick);
            this.radPanorama1.MouseDown += new MouseEventHandler(this.Panorama_MouseDown);
            // 
            // radPanorama1.PanoramaElement
            // 
            ((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).ScrollBarThickness = 0;
            ((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).DrawFill = false;
            this.radPanorama1.GetChildAt(0).Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.radPanorama1.GetChildAt(0).Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.radPanorama1.GetChildAt(0).ClipDrawing = true;
            // 
            // navigateRightButton
            // 
            this.navigateRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.navigateRightButton.Location = new System.Drawing.Point(1026, 91);
            this.navigateRightButton.Name = "navigateRightButton";
            this.navigateRightButton.RootElement.Opacity = 0.75D;
            this.navigateRightButton.Size = new System.Drawing.Size(42, 42);
            this.navigateRightButton.TabIndex = 1;
            this.navigateRightButton.Text = ">";
            // 
            // navigateLeftButton
            // 
            this.navigateLeftButton.Location = new System.Drawing.Point(16, 91);
            this.navigateLeftButton.Name = "navigateLeftButton";
            this.navigateLeftButton.RootElement.Opacity = 0.75D;
            this.navigateLeftButton.Size = new System.Drawing.Size(42, 42);
            this.navigateLeftButton.TabIndex = 0;
            this.navigateLeftButton.Text = "<";
            // 
            // allControlsLabel
            // 
            this.allControlsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allControlsLabel.AutoSize = false;
            this.allControlsLabel.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.allControlsLabel.Location = new System.Drawing.Point(3, 223);
            this.allControlsLabel.Name = "allControlsLabel";
            this.allControlsLabel.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.allControlsLabel.Size = new System.Drawing.Size(994, 39);
            this.allControlsLabel.TabIndex = 1;
            this.allControlsLabel.Text = "ALL CONTROLS";
            // 
            // allControlsListView
            // 
            this.allControlsListView.AllowArbitraryItemWidth = true;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.allControlsListView, 3);
            this.allControlsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allControlsListView.EnableCustomGrouping = true;
            this.allControlsListView.EnableKineticScrolling = true;
            this.allControlsListView.EnableSorting = true;
            this.allControlsListView.FullRowSelect = false;
            this.allControlsListView.HotTracking = false;
            this.allControlsListView.ItemSize = new System.Drawing.Size(200, 22);
            this.allControlsListView.Location = new System.Drawing.Point(13, 268);
            this.allControlsListView.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.allControlsListView.Name = "allControlsListView";
            this.allControlsListView.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            this.allControlsListView.ShowGroups = true;
            this.allControlsListView.Size = new System.Drawing.Size(1064, 414);
            this.allControlsListView.TabIndex = 2;
            this.allControlsListView.SelectedItemChanging += new ListViewItemCancelEventHandler(this.AllControlsListView_SelectedItemChanging);
            this.allControlsListView.ItemMouseClick += new ListViewItemEventHandler(this.AllControlsListView_ItemMouseClick);
            this.allControlsListView.VisualItemFormatting += new ListViewVisualItemEventHandler(this.AllControlsListView_VisualItemFormatting);
            // 
            // radToggleButtonCategorized
            // 
            this.radToggleButtonCategorized.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radToggleButtonCategorized.CheckState = CheckState.Checked;
            this.radToggleButtonCategorized.Location = new System.Drawing.Point(1011, 229);
            this.radToggleButtonCategorized.Name = "radToggleButtonCategorized";
            this.radToggleButtonCategorized.Size = new System.Drawing.Size(26, 26);
            this.radToggleButtonCategorized.TabIndex = 3;
            this.radToggleButtonCategorized.Text = "Cat";
            this.radToggleButtonCategorized.ToggleState = ToggleState.On;
            this.radToggleButtonCategorized.Click += AlphabeticalCategorizedButton_Click;
            // 
            // radToggleButtonAlphabetical
            // 
            this.radToggleButtonAlphabetical.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radToggleButtonAlphabetical.Location = new System.Drawing.Point(1043, 229);
            this.radToggleButtonAlphabetical.Name = "radToggleButtonAlphabetical";
            this.radToggleButtonAlphabetical.Size = new System.Drawing.Size(26, 26);
            this.radToggleButtonAlphabetical.TabIndex = 4;
            this.radToggleButtonAlphabetical.Text = "Alph";
            this.radToggleButtonAlphabetical.Click += AlphabeticalCategorizedButton_Click;
            // 
            // AllControlsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "AllControlsScreen";
            this.Size = new System.Drawing.Size(1080, 714);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).EndInit();
            this.radPanorama1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigateRightButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigateLeftButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allControlsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allControlsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleButtonCategorized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleButtonAlphabetical)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
