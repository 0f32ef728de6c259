namespace Telerik.QuickStart.WinControls
{
    partial class ExampleScreen
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferedTableLayoutPanel1 = new Telerik.WinControls.UI.DoubleBufferedTableLayoutPanel();
            this.backButton = new Telerik.WinControls.UI.RadButton();
            this.controlNameLabel = new Telerik.WinControls.UI.RadLabel();
            this.exampleNameLabel = new Telerik.WinControls.UI.RadLabel();
            this.exampleToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            this.cSharpToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            this.vbToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            this.previousExampleButton = new Telerik.WinControls.UI.RadButton();
            this.nextExampleButton = new Telerik.WinControls.UI.RadButton();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.toolsPanel = new Telerik.WinControls.UI.RadPanel();
            this.optionsExpanderToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            this.descriptionCollapsiblePanel = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.exampleNameAndDescriptionPanel = new Telerik.WinControls.UI.RadPanel();
            this.exampleDescriptionLabel = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator2 = new Telerik.WinControls.UI.RadSeparator();
            this.themesAndSettingsPageView = new Telerik.WinControls.UI.RadPageView();
            this.themesPageViewPage = new Telerik.WinControls.UI.RadPageViewPage();
            this.themesScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.launchThemeViewerToggleButton = new Telerik.WinControls.UI.RadToggleButton();
            this.themesListControl = new Telerik.QuickStart.WinControls.ThemesListControl();
            this.settingsPageViewPage = new Telerik.WinControls.UI.RadPageViewPage();
            this.codePreviewPanel = new Telerik.WinControls.UI.RadPanel();
            this.sourceFilesDropDownButton = new Telerik.WinControls.UI.RadDropDownButton();
            this.copySourceButton = new Telerik.WinControls.UI.RadButton();
            this.radSyntaxEditor1 = new Telerik.WinControls.UI.RadSyntaxEditor();
            this.examplePanel = new Telerik.WinControls.UI.RadPanel();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlNameLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exampleNameLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exampleToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSharpToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vbToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousExampleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextExampleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolsPanel)).BeginInit();
            this.toolsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsExpanderToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionCollapsiblePanel)).BeginInit();
            this.descriptionCollapsiblePanel.PanelContainer.SuspendLayout();
            this.descriptionCollapsiblePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exampleNameAndDescriptionPanel)).BeginInit();
            this.exampleNameAndDescriptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exampleDescriptionLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.themesAndSettingsPageView)).BeginInit();
            this.themesAndSettingsPageView.SuspendLayout();
            this.themesPageViewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.themesScrollablePanel)).BeginInit();
            this.themesScrollablePanel.PanelContainer.SuspendLayout();
            this.themesScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.launchThemeViewerToggleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.themesListControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codePreviewPanel)).BeginInit();
            this.codePreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFilesDropDownButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copySourceButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.examplePanel)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 8;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.backButton, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.controlNameLabel, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.exampleNameLabel, 2, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.exampleToggleButton, 3, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cSharpToggleButton, 4, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.vbToggleButton, 5, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.previousExampleButton, 6, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.nextExampleButton, 7, 0);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 1;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(1080, 49);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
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
            // controlNameLabel
            // 
            this.controlNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.controlNameLabel.Location = new System.Drawing.Point(53, 12);
            this.controlNameLabel.Name = "controlNameLabel";
            this.controlNameLabel.Size = new System.Drawing.Size(90, 25);
            this.controlNameLabel.TabIndex = 1;
            this.controlNameLabel.Text = "CONTROL |";
            this.controlNameLabel.UseMnemonic = false;
            // 
            // exampleNameLabel
            // 
            this.exampleNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.exampleNameLabel.Location = new System.Drawing.Point(149, 15);
            this.exampleNameLabel.Name = "exampleNameLabel";
            this.exampleNameLabel.Size = new System.Drawing.Size(90, 18);
            this.exampleNameLabel.TabIndex = 2;
            this.exampleNameLabel.Text = "Example name";
            this.exampleNameLabel.UseMnemonic = false;
            // 
            // exampleToggleButton
            // 
            this.exampleToggleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.exampleToggleButton.Location = new System.Drawing.Point(795, 12);
            this.exampleToggleButton.Name = "exampleToggleButton";
            this.exampleToggleButton.Size = new System.Drawing.Size(84, 24);
            this.exampleToggleButton.TabIndex = 3;
            this.exampleToggleButton.Text = "EXAMPLE";
            this.exampleToggleButton.Click += new System.EventHandler(this.ExampleToggleButton_Click);
            // 
            // cSharpToggleButton
            // 
            this.cSharpToggleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cSharpToggleButton.Location = new System.Drawing.Point(885, 12);
            this.cSharpToggleButton.Name = "cSharpToggleButton";
            this.cSharpToggleButton.Size = new System.Drawing.Size(54, 24);
            this.cSharpToggleButton.TabIndex = 4;
            this.cSharpToggleButton.Text = "C#";
            this.cSharpToggleButton.Click += new System.EventHandler(this.CSharpToggleButton_Click);
            // 
            // vbToggleButton
            // 
            this.vbToggleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.vbToggleButton.Location = new System.Drawing.Point(945, 12);
            this.vbToggleButton.Name = "vbToggleButton";
            this.vbToggleButton.Size = new System.Drawing.Size(54, 24);
            this.vbToggleButton.TabIndex = 5;
            this.vbToggleButton.Text = "VB";
            this.vbToggleButton.Click += new System.EventHandler(this.VbToggleButton_Click);
            // 
            // previousExampleButton
            // 
            this.previousExampleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.previousExampleButton.BackColor = System.Drawing.Color.Transparent;
            this.previousExampleButton.Location = new System.Drawing.Point(1005, 7);
            this.previousExampleButton.Name = "previousExampleButton";
            this.previousExampleButton.Size = new System.Drawing.Size(38, 34);
            this.previousExampleButton.TabIndex = 6;
            this.previousExampleButton.Text = "<";
            this.previousExampleButton.Click += new System.EventHandler(this.PreviousExampleButton_Click);
            // 
            // nextExampleButton
            // 
            this.nextExampleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nextExampleButton.BackColor = System.Drawing.Color.Transparent;
            this.nextExampleButton.Location = new System.Drawing.Point(1049, 7);
            this.nextExampleButton.Name = "nextExampleButton";
            this.nextExampleButton.Size = new System.Drawing.Size(38, 34);
            this.nextExampleButton.TabIndex = 7;
            this.nextExampleButton.Text = ">";
            this.nextExampleButton.Click += new System.EventHandler(this.NextExampleButton_Click);
            // 
            // radSeparator1
            // 
            this.radSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radSeparator1.Location = new System.Drawing.Point(0, 49);
            this.radSeparator1.Name = "radSeparator1";
            this.radSeparator1.Size = new System.Drawing.Size(1080, 4);
            this.radSeparator1.TabIndex = 1;
            // 
            // toolsPanel
            // 
            this.toolsPanel.Controls.Add(this.themesAndSettingsPageView);
            this.toolsPanel.Controls.Add(this.radSeparator2);
            this.toolsPanel.Controls.Add(this.descriptionCollapsiblePanel);
            this.toolsPanel.Controls.Add(this.optionsExpanderToggleButton);
            this.toolsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolsPanel.Location = new System.Drawing.Point(840, 53);
            this.toolsPanel.Name = "toolsPanel";
            this.toolsPanel.Size = new System.Drawing.Size(240, 661);
            this.toolsPanel.TabIndex = 2;
            // 
            // optionsExpanderToggleButton
            // 
            this.optionsExpanderToggleButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsExpanderToggleButton.Location = new System.Drawing.Point(0, 0);
            this.optionsExpanderToggleButton.Name = "optionsExpanderToggleButton";
            this.optionsExpanderToggleButton.Size = new System.Drawing.Size(240, 30);
            this.optionsExpanderToggleButton.TabIndex = 0;
            this.optionsExpanderToggleButton.Text = ">";
            this.optionsExpanderToggleButton.Click += new System.EventHandler(this.OptionsExpanderToggleButton_Click);
            // 
            // descriptionCollapsiblePanel
            // 
            this.descriptionCollapsiblePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.descriptionCollapsiblePanel.Location = new System.Drawing.Point(0, 30);
            this.descriptionCollapsiblePanel.Name = "descriptionCollapsiblePanel";
            // 
            // descriptionCollapsiblePanel.PanelContainer
            // 
            this.descriptionCollapsiblePanel.PanelContainer.Controls.Add(this.exampleNameAndDescriptionPanel);
            this.descriptionCollapsiblePanel.PanelContainer.Size = new System.Drawing.Size(238, 154);
            this.descriptionCollapsiblePanel.Size = new System.Drawing.Size(240, 180);
            this.descriptionCollapsiblePanel.TabIndex = 1;
            // 
            // exampleNameAndDescriptionPanel
            // 
            this.exampleNameAndDescriptionPanel.Controls.Add(this.exampleDescriptionLabel);
            this.exampleNameAndDescriptionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exampleNameAndDescriptionPanel.Location = new System.Drawing.Point(0, 0);
            this.exampleNameAndDescriptionPanel.Name = "exampleNameAndDescriptionPanel";
            this.exampleNameAndDescriptionPanel.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.exampleNameAndDescriptionPanel.Size = new System.Drawing.Size(238, 154);
            this.exampleNameAndDescriptionPanel.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.exampleNameAndDescriptionPanel.GetChildAt(0))).PanelBorder.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // exampleDescriptionLabel
            // 
            this.exampleDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.exampleDescriptionLabel.Location = new System.Drawing.Point(8, 0);
            this.exampleDescriptionLabel.Name = "exampleDescriptionLabel";
            this.exampleDescriptionLabel.Size = new System.Drawing.Size(222, 18);
            this.exampleDescriptionLabel.TabIndex = 0;
            this.exampleDescriptionLabel.UseMnemonic = false;
            // 
            // radSeparator2
            // 
            this.radSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radSeparator2.Location = new System.Drawing.Point(0, 210);
            this.radSeparator2.Name = "radSeparator2";
            this.radSeparator2.Size = new System.Drawing.Size(240, 4);
            this.radSeparator2.TabIndex = 2;
            // 
            // themesAndSettingsPageView
            // 
            this.themesAndSettingsPageView.Controls.Add(this.themesPageViewPage);
            this.themesAndSettingsPageView.Controls.Add(this.settingsPageViewPage);
            this.themesAndSettingsPageView.Pages.Add(this.themesPageViewPage);
            this.themesAndSettingsPageView.Pages.Add(this.settingsPageViewPage);
            this.themesAndSettingsPageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themesAndSettingsPageView.Location = new System.Drawing.Point(0, 214);
            this.themesAndSettingsPageView.Name = "themesAndSettingsPageView";
            this.themesAndSettingsPageView.SelectedPage = this.themesPageViewPage;
            this.themesAndSettingsPageView.Size = new System.Drawing.Size(240, 447);
            this.themesAndSettingsPageView.TabIndex = 3;
            // 
            // themesPageViewPage
            // 
            this.themesPageViewPage.Controls.Add(this.themesScrollablePanel);
            this.themesPageViewPage.Location = new System.Drawing.Point(1, 30);
            this.themesPageViewPage.Name = "themesPageViewPage";
            this.themesPageViewPage.Size = new System.Drawing.Size(238, 416);
            this.themesPageViewPage.Text = "Themes";
            // 
            // themesScrollablePanel
            // 
            this.themesScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themesScrollablePanel.Location = new System.Drawing.Point(0, 0);
            this.themesScrollablePanel.Name = "themesScrollablePanel";
            // 
            // themesScrollablePanel.PanelContainer
            // 
            this.themesScrollablePanel.PanelContainer.Controls.Add(this.launchThemeViewerToggleButton);
            this.themesScrollablePanel.PanelContainer.Controls.Add(this.themesListControl);
            this.themesScrollablePanel.PanelContainer.Location = new System.Drawing.Point(1, 1);
            this.themesScrollablePanel.PanelContainer.Size = new System.Drawing.Size(236, 414);
            this.themesScrollablePanel.Size = new System.Drawing.Size(238, 416);
            this.themesScrollablePanel.TabIndex = 0;
            // 
            // launchThemeViewerToggleButton
            // 
            this.launchThemeViewerToggleButton.Location = new System.Drawing.Point(8, 8);
            this.launchThemeViewerToggleButton.Name = "launchThemeViewerToggleButton";
            this.launchThemeViewerToggleButton.Size = new System.Drawing.Size(200, 28);
            this.launchThemeViewerToggleButton.TabIndex = 0;
            this.launchThemeViewerToggleButton.Text = "THEME VIEWER";
            this.launchThemeViewerToggleButton.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.LaunchThemeViewerToggleButton_ToggleStateChanging);
            this.launchThemeViewerToggleButton.Click += new System.EventHandler(this.LaunchThemeViewerToggleButton_Click);
            // 
            // themesListControl
            // 
            this.themesListControl.ItemHeight = 24;
            this.themesListControl.Location = new System.Drawing.Point(8, 44);
            this.themesListControl.Name = "themesListControl";
            this.themesListControl.Size = new System.Drawing.Size(200, 300);
            this.themesListControl.TabIndex = 1;
            // 
            // settingsPageViewPage
            // 
            this.settingsPageViewPage.Location = new System.Drawing.Point(1, 30);
            this.settingsPageViewPage.Name = "settingsPageViewPage";
            this.settingsPageViewPage.Size = new System.Drawing.Size(238, 416);
            this.settingsPageViewPage.Text = "Settings";
            // 
            // codePreviewPanel
            // 
            this.codePreviewPanel.Controls.Add(this.radSyntaxEditor1);
            this.codePreviewPanel.Controls.Add(this.copySourceButton);
            this.codePreviewPanel.Controls.Add(this.sourceFilesDropDownButton);
            this.codePreviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.codePreviewPanel.Location = new System.Drawing.Point(0, 53);
            this.codePreviewPanel.Name = "codePreviewPanel";
            this.codePreviewPanel.Size = new System.Drawing.Size(840, 661);
            this.codePreviewPanel.TabIndex = 3;
            // 
            // sourceFilesDropDownButton
            // 
            this.sourceFilesDropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sourceFilesDropDownButton.Location = new System.Drawing.Point(0, 0);
            this.sourceFilesDropDownButton.Name = "sourceFilesDropDownButton";
            this.sourceFilesDropDownButton.Size = new System.Drawing.Size(750, 30);
            this.sourceFilesDropDownButton.TabIndex = 0;
            this.sourceFilesDropDownButton.Text = "Current file";
            // 
            // copySourceButton
            // 
            this.copySourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copySourceButton.Location = new System.Drawing.Point(756, 0);
            this.copySourceButton.Name = "copySourceButton";
            this.copySourceButton.Size = new System.Drawing.Size(84, 30);
            this.copySourceButton.TabIndex = 1;
            this.copySourceButton.Text = "COPY";
            this.copySourceButton.Click += new System.EventHandler(this.CopySourceButton_Click);
            // 
            // radSyntaxEditor1
            // 
            this.radSyntaxEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSyntaxEditor1.Location = new System.Drawing.Point(0, 32);
            this.radSyntaxEditor1.Name = "radSyntaxEditor1";
            this.radSyntaxEditor1.Size = new System.Drawing.Size(840, 629);
            this.radSyntaxEditor1.TabIndex = 2;
            // 
            // examplePanel
            // 
            this.examplePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.examplePanel.Location = new System.Drawing.Point(0, 53);
            this.examplePanel.Name = "examplePanel";
            this.examplePanel.Size = new System.Drawing.Size(840, 661);
            this.examplePanel.TabIndex = 4;
            // 
            // ExampleScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.examplePanel);
            this.Controls.Add(this.codePreviewPanel);
            this.Controls.Add(this.toolsPanel);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "ExampleScreen";
            this.Size = new System.Drawing.Size(1080, 714);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlNameLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exampleNameLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exampleToggleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSharpToggleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vbToggleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousExampleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextExampleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolsPanel)).EndInit();
            this.toolsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsExpanderToggleButton)).EndInit();
            this.descriptionCollapsiblePanel.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionCollapsiblePanel)).EndInit();
            this.descriptionCollapsiblePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exampleNameAndDescriptionPanel)).EndInit();
            this.exampleNameAndDescriptionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exampleDescriptionLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.themesAndSettingsPageView)).EndInit();
            this.themesAndSettingsPageView.ResumeLayout(false);
            this.themesPageViewPage.ResumeLayout(false);
            this.themesScrollablePanel.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.themesScrollablePanel)).EndInit();
            this.themesScrollablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.launchThemeViewerToggleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.themesListControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codePreviewPanel)).EndInit();
            this.codePreviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceFilesDropDownButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copySourceButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.examplePanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
