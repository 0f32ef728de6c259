namespace Telerik.QuickStart.WinControls
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.navigationPanel = new Telerik.WinControls.UI.RadPanel();
            this.homeButton = new Telerik.WinControls.UI.RadButton();
            this.exploreControlsToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            this.highlighedControlsListView = new Telerik.WinControls.UI.RadListView();
            this.navigationExpandButton = new Telerik.WinControls.UI.RadButton();
            this.fluentTheme1 = new Telerik.WinControls.Themes.FluentTheme();
            this.fluentDarkTheme1 = new Telerik.WinControls.Themes.FluentDarkTheme();
            this.winFormsLogoLabel = new Telerik.WinControls.UI.RadLabel();
            this.releaseLabel = new Telerik.WinControls.UI.RadLabel();
            this.chooseThemeDropDownButton = new Telerik.WinControls.UI.RadDropDownButton();
            this.fluentMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.fluentDarkMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.systemMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.headerTableLayoutPanel = new Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel();
            this.searchTextBox = new Telerik.WinControls.UI.RadDropDownList();
            this.purchaseNowToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            ((System.ComponentModel.ISupportInitialize)(this.navigationPanel)).BeginInit();
            this.navigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exploreControlsToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highlighedControlsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationExpandButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winFormsLogoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.releaseLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseThemeDropDownButton)).BeginInit();
            this.headerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseNowToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // navigationPanel
            // 
            this.navigationPanel.BackColor = System.Drawing.Color.Transparent;
            this.navigationPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.navigationPanel.Controls.Add(this.homeButton);
            this.navigationPanel.Controls.Add(this.exploreControlsToggleButton);
            this.navigationPanel.Controls.Add(this.highlighedControlsListView);
            this.navigationPanel.Controls.Add(this.navigationExpandButton);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationPanel.Location = new System.Drawing.Point(0, 0);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(249, 770);
            this.navigationPanel.TabIndex = 0;
            // 
            // homeButton
            // 
            this.homeButton.Location = new System.Drawing.Point(48, 0);
            this.homeButton.Name = "homeButton";
            this.homeButton.Size = new System.Drawing.Size(42, 36);
            this.homeButton.TabIndex = 1;
            this.homeButton.Text = "H";
            this.homeButton.Click += new System.EventHandler(this.HomeButton_Click);
            // 
            // exploreControlsToggleButton
            // 
            this.exploreControlsToggleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exploreControlsToggleButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exploreControlsToggleButton.Location = new System.Drawing.Point(17, 689);
            this.exploreControlsToggleButton.Name = "exploreControlsToggleButton";
            this.exploreControlsToggleButton.Size = new System.Drawing.Size(210, 40);
            this.exploreControlsToggleButton.TabIndex = 2;
            this.exploreControlsToggleButton.Text = "EXPLORE ALL CONTROLS";
            this.exploreControlsToggleButton.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.ToggleButton_ToggleStateChanging);
            this.exploreControlsToggleButton.Click += new System.EventHandler(this.ExploreControlsToggleButton_Click);
            // 
            // highlighedControlsListView
            // 
            this.highlighedControlsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.highlighedControlsListView.EnableCustomGrouping = true;
            this.highlighedControlsListView.EnableGrouping = true;
            this.highlighedControlsListView.EnableKineticScrolling = true;
            this.highlighedControlsListView.GroupItemSize = new System.Drawing.Size(200, 40);
            this.highlighedControlsListView.HotTracking = false;
            this.highlighedControlsListView.ItemSize = new System.Drawing.Size(200, 30);
            this.highlighedControlsListView.Location = new System.Drawing.Point(3, 56);
            this.highlighedControlsListView.Name = "highlighedControlsListView";
            this.highlighedControlsListView.ShowGroups = true;
            this.highlighedControlsListView.Size = new System.Drawing.Size(243, 614);
            this.highlighedControlsListView.TabIndex = 1;
            this.highlighedControlsListView.SelectedItemChanging += new Telerik.WinControls.UI.ListViewItemCancelEventHandler(this.HighlightedControlsListView_SelectedItemChanging);
            this.highlighedControlsListView.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.HighlighedControlsListView_ItemMouseClick);
            this.highlighedControlsListView.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.HighlighedControlsListView_VisualItemFormatting);
            this.highlighedControlsListView.ScreenTipNeeded += new Telerik.WinControls.ScreenTipNeededEventHandler(this.HighlighedControlsListView_ScreenTipNeeded);
            // 
            // navigationExpandButton
            // 
            this.navigationExpandButton.Location = new System.Drawing.Point(0, 0);
            this.navigationExpandButton.Name = "navigationExpandButton";
            this.navigationExpandButton.Size = new System.Drawing.Size(42, 36);
            this.navigationExpandButton.TabIndex = 0;
            this.navigationExpandButton.Text = "=";
            this.navigationExpandButton.Click += new System.EventHandler(this.NavigationExpandButton_Click);
            // 
            // winFormsLogoLabel
            // 
            this.winFormsLogoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winFormsLogoLabel.AutoSize = false;
            this.winFormsLogoLabel.BackColor = System.Drawing.Color.Transparent;
            this.winFormsLogoLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormsLogoLabel.Location = new System.Drawing.Point(3, 3);
            this.winFormsLogoLabel.Name = "winFormsLogoLabel";
            this.winFormsLogoLabel.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.winFormsLogoLabel.Size = new System.Drawing.Size(359, 50);
            this.winFormsLogoLabel.TabIndex = 0;
            this.winFormsLogoLabel.Text = "TELERIk LOGO IMAGE LABEL";
            this.winFormsLogoLabel.Click += new System.EventHandler(this.WinFormsLogoLabel_Click);
            ((Telerik.WinControls.UI.RadLabelElement)(this.winFormsLogoLabel.GetChildAt(0))).Text = "TELERIK LOGO IMAGE LABEL";
            ((Telerik.WinControls.UI.RadLabelElement)(this.winFormsLogoLabel.GetChildAt(0))).ToolTipText = "Home";
            ((Telerik.WinControls.UI.RadLabelElement)(this.winFormsLogoLabel.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            // 
            // releaseLabel
            // 
            this.releaseLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.releaseLabel.BackColor = System.Drawing.Color.Transparent;
            this.releaseLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.releaseLabel.Location = new System.Drawing.Point(368, 19);
            this.releaseLabel.Name = "releaseLabel";
            this.releaseLabel.Size = new System.Drawing.Size(68, 18);
            this.releaseLabel.TabIndex = 1;
            this.releaseLabel.Text = "R3 2025 SP1";
            this.releaseLabel.Click += new System.EventHandler(this.ReleaseLabel_Click);
            ((Telerik.WinControls.UI.RadLabelElement)(this.releaseLabel.GetChildAt(0))).Text = "R3 2025 SP1";
            ((Telerik.WinControls.UI.RadLabelElement)(this.releaseLabel.GetChildAt(0))).ToolTipText = "Release history";
            // 
            // chooseThemeDropDownButton
            // 
            this.chooseThemeDropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chooseThemeDropDownButton.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fluentMenuItem,
            this.fluentDarkMenuItem,
            this.systemMenuItem});
            this.chooseThemeDropDownButton.Location = new System.Drawing.Point(728, 16);
            this.chooseThemeDropDownButton.Name = "chooseThemeDropDownButton";
            this.chooseThemeDropDownButton.Size = new System.Drawing.Size(80, 24);
            this.chooseThemeDropDownButton.TabIndex = 2;
            this.chooseThemeDropDownButton.Text = "System";
            // 
            // fluentMenuItem
            // 
            this.fluentMenuItem.Name = "fluentMenuItem";
            this.fluentMenuItem.Text = "Light theme";
            this.fluentMenuItem.Click += new System.EventHandler(this.FluentMenuItem_Click);
            // 
            // fluentDarkMenuItem
            // 
            this.fluentDarkMenuItem.Name = "fluentDarkMenuItem";
            this.fluentDarkMenuItem.Text = "Dark theme";
            this.fluentDarkMenuItem.Click += new System.EventHandler(this.FluentDarkMenuItem_Click);
            // 
            // systemMenuItem
            // 
            this.systemMenuItem.Name = "systemMenuItem";
            this.systemMenuItem.Text = "Use system setting";
            this.systemMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // headerTableLayoutPanel
            // 
            this.headerTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.headerTableLayoutPanel.ColumnCount = 5;
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 365F));
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.headerTableLayoutPanel.Controls.Add(this.chooseThemeDropDownButton, 2, 0);
            this.headerTableLayoutPanel.Controls.Add(this.winFormsLogoLabel, 0, 0);
            this.headerTableLayoutPanel.Controls.Add(this.releaseLabel, 1, 0);
            this.headerTableLayoutPanel.Controls.Add(this.searchTextBox, 3, 0);
            this.headerTableLayoutPanel.Controls.Add(this.purchaseNowToggleButton, 4, 0);
            this.headerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerTableLayoutPanel.Location = new System.Drawing.Point(249, 0);
            this.headerTableLayoutPanel.Name = "headerTableLayoutPanel";
            this.headerTableLayoutPanel.RowCount = 1;
            this.headerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.headerTableLayoutPanel.Size = new System.Drawing.Size(1111, 56);
            this.headerTableLayoutPanel.TabIndex = 2;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.searchTextBox.DropDownAnimationEnabled = false;
            this.searchTextBox.Location = new System.Drawing.Point(814, 18);
            this.searchTextBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.NullText = "Search";
            this.searchTextBox.Size = new System.Drawing.Size(144, 20);
            this.searchTextBox.TabIndex = 3;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.searchTextBox.GetChildAt(0))).ToolTipText = "Search a keyword and press Enter";
            // 
            // purchaseNowToggleButton
            // 
            this.purchaseNowToggleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.purchaseNowToggleButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.purchaseNowToggleButton.Location = new System.Drawing.Point(964, 16);
            this.purchaseNowToggleButton.Name = "purchaseNowToggleButton";
            this.purchaseNowToggleButton.Size = new System.Drawing.Size(144, 24);
            this.purchaseNowToggleButton.TabIndex = 9;
            this.purchaseNowToggleButton.Text = "PURCHASE NOW";
            this.purchaseNowToggleButton.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.ToggleButton_ToggleStateChanging);
            this.purchaseNowToggleButton.Click += new System.EventHandler(this.PurchaseNowToggleButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1360, 770);
            this.Controls.Add(this.headerTableLayoutPanel);
            this.Controls.Add(this.navigationPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "MainForm";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.navigationPanel)).EndInit();
            this.navigationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.homeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exploreControlsToggleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highlighedControlsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationExpandButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winFormsLogoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.releaseLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chooseThemeDropDownButton)).EndInit();
            this.headerTableLayoutPanel.ResumeLayout(false);
            this.headerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseNowToggleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.Themes.FluentTheme fluentTheme1;
        private Telerik.WinControls.Themes.FluentDarkTheme fluentDarkTheme1;
        private Telerik.WinControls.UI.RadPanel navigationPanel;
        private Telerik.WinControls.UI.RadToggleButton exploreControlsToggleButton;
        private Telerik.WinControls.UI.RadListView highlighedControlsListView;
        private Telerik.WinControls.UI.RadButton navigationExpandButton;
        private Telerik.WinControls.UI.RadDropDownButton chooseThemeDropDownButton;
        private Telerik.WinControls.UI.RadMenuItem fluentMenuItem;
        private Telerik.WinControls.UI.RadLabel releaseLabel;
        private Telerik.WinControls.UI.RadLabel winFormsLogoLabel;
        private Telerik.WinControls.UI.RadMenuItem fluentDarkMenuItem;
        private Telerik.WinControls.UI.RadMenuItem systemMenuItem;
        private Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel headerTableLayoutPanel;
        private Telerik.WinControls.UI.RadDropDownList searchTextBox;
        private Telerik.WinControls.UI.RadToggleButton purchaseNowToggleButton;
        private Telerik.WinControls.UI.RadButton homeButton;
    }
}
