/*
 * Main window of an examples browser. The constructor loads an example catalog from QuickStart.xml
 * through ExamplesLoader, fills the navigation list and the search box, and restores the saved
 * theme. After that, every navigation goes through ChangeApplicationState, which picks a full-size
 * screen (home, all controls, selected control, example or search) and docks it through
 * UpdateScreen. A config.xml file in the user's application data stores the Light, Dark or System
 * theme choice and the analytics consent. Analytics events go to an optional trace monitor that
 * stays null when analytics is off, so every tracking call checks for null first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Telerik.QuickStart.WinControls.Analytics;
using Telerik.QuickStart.WinControls.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;
using Telerik.WinControls.RadControlSpy;
using Telerik.WinControls.TextPrimitiveUtils;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;

namespace Telerik.QuickStart.WinControls
{
    public partial class MainForm : RadForm
    {
        #region Colors
        /// <summary>
        /// Shared as public statics. The constructor makes them the link colors for HTML-like text,
        /// and the accent color also colors the release label.
        /// </summary>
        public static readonly Color AccentColor = Color.FromArgb(0, 153, 188);
        public static readonly Color FocusColor = Color.FromArgb(21, 215, 255);
        #endregion

        #region Fonts
        /// <summary>
        /// Created once and shared by every screen that reads them. Nothing in this class disposes
        /// them, so callers must not dispose them either.
        /// </summary>
        public static readonly Font LargeFont = new Font("Segoe UI", 19F);
        public static readonly Font MediumFont = new Font("Segoe UI", 12F);
        public static readonly Font NormalFont = new Font("Segoe UI", 10.5F);
        public static readonly Font SmallFont = new Font("Segoe UI", 9F);
        /// <summary>
        /// Used only for list view group headers in
        /// HighlighedControlsListView_VisualItemFormatting.
        /// </summary>
        private static readonly Font GroupHeaderFont = new Font("Segoe UI", 15f);

        /// <summary>
        /// All three use the icon font that ThemeResolutionService provides under
        /// WebComponentsIconsFontName and differ only in point size.
        /// </summary>
        public static readonly Font GlyphFont12 = new Font(ThemeResolutionService.GetCustomFont(ThemeResolutionService.WebComponentsIconsFontName), 12F);
        public static readonly Font GlyphFont18 = new Font(ThemeResolutionService.GetCustomFont(ThemeResolutionService.WebComponentsIconsFontName), 18F);
        public static readonly Font GlyphFont24 = new Font(ThemeResolutionService.GetCustomFont(ThemeResolutionService.WebComponentsIconsFontName), 24F);

        public static readonly string LeftArrowSymbol = "\uE016";
        public static readonly string RightArrowSymbol = "\uE014";
        #endregion

        /// <summary>
        /// Holds "System", "Light" or "Dark". It must be set before ApplyLightTheme or
        /// ApplyDarkTheme runs, because both copy it into the theme button text.
        /// WriteThemeToConfiguration also stores it. Only the value "System" makes the form follow
        /// Windows theme changes.
        /// </summary>
        private static string CurrentTheme;

        /// <summary>
        /// Navigation states
        /// </summary>
        const int NavigationCollapsedWidth = 48;
        /// <summary>
        /// The expanded width matches the navigation panel width in the designer. The collapsed
        /// width equals the square button size set in SetupSmallControls, so a collapsed panel is
        /// exactly one button wide. All three values are logical pixels and are scaled through the
        /// Scaled... properties below.
        /// </summary>
        const int NavigationExpandedWidth = 249;
        /// <summary>
        /// Gap between the expand button and the home button, along the axis chosen in
        /// UpdateButtons.
        /// </summary>
        const int ButtonMargin = 5;
        /// <summary>
        /// Starts true to match the designer layout, where the list and the explore button are
        /// visible.
        /// </summary>
        bool isNavigationExpanded = true;

        /// <summary>
        /// Filled on first read of StatesManager with the singleton instance.
        /// </summary>
        private ApplicationStatesManager statesManager;
        private ExamplesLoader loader;
        /// <summary>
        /// Each screen is created on first access through its property and then kept. UpdateScreen
        /// removes the old screen from Controls without disposing it, so a screen keeps its state
        /// between visits.
        /// </summary>
        private HomeScreen homeScreen;
        private AllControlsScreen allControlsScreen;
        private SelectedControlScreen selectedControlScreen;
        private ExampleScreen exampleScreen;
        private SearchScreen searchScreen;
        /// <summary>
        /// Created on the first Ctrl+H. Closing only hides it, so the same instance is reused.
        /// </summary>
        private RadControlSpyForm spyForm;
        /// <summary>
        /// Arms the suggestion list, so that a selection change opens an example only while this is
        /// true. SearchDropDownList_PopupClosed sets it, and each navigation that uses it clears
        /// it.
        /// </summary>
        private bool shouldSearch;
        /// <summary>
        /// The screen now docked in the form. UpdateScreen, UpdateButtons and the keyboard shortcut
        /// handlers compare against it by reference.
        /// </summary>
        private UserControl currentScreen;
        /// <summary>
        /// Stays null when analytics is globally disabled or declined. Every tracking method checks
        /// for null, so the rest of the form works without analytics.
        /// </summary>
        private ITraceMonitor analyticsMonitor;

        /// <summary>
        /// Name of the one continuing feature now open, as set by FeatureStart. An empty string
        /// means no feature is open.
        /// </summary>
        string featureName = "";
        internal AnalyticsDialog analyticsDialog = new AnalyticsDialog();

        /// <summary>
        /// The order of the steps matters. The designer controls must exist first, the catalog must
        /// be loaded before the list and the search box are filled, and analytics must start before
        /// the first theme is applied so that the theme event can be recorded.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();

            // Registered first so that code reached from here can get this form through
            // ApplicationStatesManager.Instance.MainForm. The analytics dialog theming in
            // CheckAndStartAalytics does so.
            ApplicationStatesManager.Instance.MainForm = this;

            TinyHTMLParsers.LinkColor = FocusColor;
            TinyHTMLParsers.LinkClickedColor = AccentColor;

            this.Text = "Progress® Telerik® UI for WinForms 2026 Q4";
            this.loader = ExamplesLoader.Instance;
            this.loader.Load(Path.Combine(Utils.WorkingPath, "QuickStart.xml"));
            // SetupSearchDropDown later calls PopulateSearchBox on the same loader, so both depend
            // on this Load call.
            this.loader.PopulateHighlightedControlsList(this.highlighedControlsListView);

            // Removes the last column, the 150-pixel one that holds the purchase button, and hides
            // the button. The header keeps four columns: logo, release label (which takes the
            // remaining width), theme button and search box.
            this.headerTableLayoutPanel.ColumnStyles.RemoveAt(this.headerTableLayoutPanel.ColumnStyles.Count - 1);
            this.purchaseNowToggleButton.Hide();

            // May show the consent dialog modally before the main window appears. It also creates
            // the monitor that ApplyLightTheme and ApplyDarkTheme use a few lines below to record
            // the theme event.
            CheckAndStartAalytics();

            WindowsTheme? theme;
            // Returns false when config.xml has no usable Theme value: a new file, an empty
            // element or unknown text. The system setting is then used, so theme always has a
            // value after this block.
            if (!ReadThemeFromConfiguration(out theme))
            {
                CurrentTheme = "System";
                theme = WindowsSettings.CurrentWindowsTheme;
            }
            // Any value other than Light, including Dark, takes the dark path.
            if (theme == WindowsTheme.Light)
                ApplyLightTheme();
            else
                ApplyDarkTheme();

            SetupSmallControls();

            SetupListView();
            SetupSearchDropDown();

            LoadThemes();

            #region AddToPreviewShortcut
            // These invisible 0×0 buttons exist only to carry keyboard shortcuts for this window.
            // Ctrl+H opens the control spy, Ctrl+T switches the theme of the example settings
            // panel, and Ctrl+Y validates that panel.
            RadButton spyButton = new RadButton();
            spyButton.Size = new System.Drawing.Size(0, 0);
            spyButton.Location = new System.Drawing.Point(50, 50);
            this.Controls.Add(spyButton);
            spyButton.ButtonElement.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.H));
            spyButton.Click += new System.EventHandler(this.SpyButton_Click);

            RadButton themeButton = new RadButton();
            themeButton.Size = new System.Drawing.Size(0, 0);
            themeButton.Location = new System.Drawing.Point(50, 50);
            this.Controls.Add(themeButton);
            themeButton.ButtonElement.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.T));
            themeButton.Click += new System.EventHandler(this.ThemeButton_Click);

            RadButton validationButton = new RadButton();
            validationButton.Size = new System.Drawing.Size(0, 0);
            validationButton.Location = new System.Drawing.Point(50, 50);
            this.Controls.Add(validationButton);
            validationButton.ButtonElement.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Y));
            validationButton.Click += new System.EventHandler(this.ValidationButton_Click);
            #endregion

            // Runs after CheckAndStartAalytics, so Application.Start is recorded only when a
            // monitor was created.
            this.ApplicationStart();

            this.RootElement.DpiScaleFactorChanged += RootElement_DpiScaleFactorChanged;
            // Subscribed last, so a Windows theme change cannot reach ApplySystemTheme before the
            // first theme has been applied.
            this.WindowsThemeChanged += MainForm_WindowsThemeChanged;
        }

        #region Setup controls
        /// <summary>
        /// Replaces the designer placeholder texts with glyphs drawn in an icon font. It makes the
        /// expand and home buttons flat squares of NavigationCollapsedWidth by
        /// NavigationCollapsedWidth, and it sets the fonts that the header controls use.
        /// </summary>
        private void SetupSmallControls()
        {
            // The text is cleared so that only the stretched logo image shows.
            winFormsLogoLabel.Text = string.Empty;
            winFormsLogoLabel.Image = ResFinder.WinFormsLogoWithText;
            winFormsLogoLabel.LabelElement.LabelImage.ImageLayout = ImageLayout.Stretch;

            navigationPanel.PanelElement.PanelBorder.Visibility = ElementVisibility.Collapsed;

            var buttonSize = new Size(NavigationCollapsedWidth, NavigationCollapsedWidth);

            navigationExpandButton.Text = "\uF0C9";
            navigationExpandButton.ButtonElement.Font = new Font(ThemeResolutionService.GetCustomFont("Font Awesome 5 Free Solid"), 12F);
            // With fill and border collapsed, only the glyph shows over the panel's background
            // image. The same is done for the home button below.
            navigationExpandButton.ButtonElement.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            navigationExpandButton.ButtonElement.BorderElement.Visibility = ElementVisibility.Collapsed;
            navigationExpandButton.Size = buttonSize;

            homeButton.Text = "\uF015";
            homeButton.ButtonElement.Font = new Font(ThemeResolutionService.GetCustomFont("Font Awesome 5 Free Solid"), 12F);
            homeButton.ButtonElement.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            homeButton.ButtonElement.BorderElement.Visibility = ElementVisibility.Collapsed;
            homeButton.Size = buttonSize;

            releaseLabel.ForeColor = AccentColor;
            releaseLabel.Font = SmallFont;
            // Overrides the text set in the designer.
            releaseLabel.Text = "2026 Q4";

            this.purchaseNowToggleButton.ButtonElement.Font = NormalFont;

            this.exploreControlsToggleButton.ButtonElement.Font = MediumFont;

            // The chained assignment gives both controls the same SmallFont instance.
            this.searchTextBox.DropDownListElement.Font = this.chooseThemeDropDownButton.Font = SmallFont;
        }

        /// <summary>
        /// Makes the list blend into the navigation panel's background image. The control, its
        /// element and its view are all transparent and no border is drawn. Both scrollbars are
        /// always hidden; the designer turns on kinetic scrolling.
        /// </summary>
        private void SetupListView()
        {
            this.highlighedControlsListView.BackColor =
                this.highlighedControlsListView.ListViewElement.BackColor =
                this.highlighedControlsListView.ListViewElement.ViewElement.BackColor = Color.Transparent;
            this.highlighedControlsListView.ListViewElement.DrawBorder = false;

            this.highlighedControlsListView.Font = MediumFont;

            // Clears any initial selection and current item so that no entry starts highlighted.
            // HighlightedControlsListView_SelectedItemChanging then cancels every later selection.
            this.highlighedControlsListView.SelectedItem = null;
            this.highlighedControlsListView.CurrentItem = null;

            this.highlighedControlsListView.ListViewElement.HorizontalScrollState = ScrollState.AlwaysHide;
            this.highlighedControlsListView.ListViewElement.VerticalScrollState = ScrollState.AlwaysHide;
        }

        /// <summary>
        /// Makes the drop-down work as a search box. The arrow is hidden, suggestions come from a
        /// helper that also matches description texts, and matching uses Contains instead of a
        /// prefix.
        /// </summary>
        private void SetupSearchDropDown()
        {
            this.searchTextBox.DropDownListElement.ArrowButton.Visibility = ElementVisibility.Hidden;
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest = new DescriptionItemAutoCompleteSuggestHelper(this.searchTextBox.DropDownListElement);
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.Contains;
            // Both the text box and the suggestion list send KeyDown to the same handler, so Enter
            // works whether the focus is in the text or in the popup list.
            this.searchTextBox.DropDownListElement.TextBox.KeyDown += this.SearchTextBox_KeyDown;
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.Children[0].Visibility = ElementVisibility.Collapsed;
            // Clicking a suggestion is handled through this selection event, guarded by
            // shouldSearch.
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.SelectedIndexChanged += this.SearchListElement_SelectedIndexChanged;
            // Together with DropDownAnimationEnabled = false in the designer, this makes the
            // suggestion popup appear without animation.
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.Popup.AnimationType = PopupAnimationTypes.None;
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.ItemHeight = 38;
            this.searchTextBox.DropDownListElement.ItemHeight = 38;
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.KeyDown += this.SearchTextBox_KeyDown;
            this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.PopupClosed += this.SearchDropDownList_PopupClosed;

            // Items are added only after the custom suggest helper is in place.
            this.loader.PopulateSearchBox(this.searchTextBox);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The form is themed once with the current ThemeName when it is created. ApplyNewTheme
        /// themes it again on later theme changes.
        /// </summary>
        private void SpyButton_Click(object sender, EventArgs e)
        {
            if (this.spyForm == null)
            {
                this.spyForm = new RadControlSpyForm();
                this.spyForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpyForm_FormClosing);
                ThemeResolutionService.ApplyThemeToControlTree(this.spyForm, this.ThemeName);
            }
            this.spyForm.Show();
        }

        /// <summary>
        /// Does something only while an example is shown. A settings panel theme that is empty or
        /// starts with "Fluent" becomes "Windows11", and any other theme becomes "Fluent". "Dark"
        /// is appended when TelerikHelper.IsDarkTheme reports the current one as dark. For example,
        /// "Windows11" becomes "Fluent" or, if reported dark, "FluentDark".
        /// </summary>
        private void ThemeButton_Click(object sender, EventArgs e)
        {
            if (this.currentScreen != this.exampleScreen)
            {
                return;
            }

            string currentTheme = this.exampleScreen.ExampleInstance.SettingsPanel.ElementTree.ThemeName;
            string desiredTheme = "Fluent";
            if (String.IsNullOrEmpty(currentTheme) || currentTheme.StartsWith("Fluent"))
            {
                desiredTheme = "Windows11";
            }
            if (TelerikHelper.IsDarkTheme(currentTheme))
            {
                desiredTheme += "Dark";
            }

            ThemeResolutionService.ApplyThemeToControlTree(this.exampleScreen.ExampleInstance.SettingsPanel, desiredTheme);
        }

        /// <summary>
        /// Same guard as ThemeButton_Click: the example screen must be the current screen, or the
        /// call returns without validating.
        /// </summary>
        private void ValidationButton_Click(object sender, EventArgs e)
        {
            if (currentScreen != exampleScreen)
            {
                return;
            }

            ExampleSettingsPanelValidator.ValidateSettingsPanel(this.exampleScreen.ExampleInstance.SettingsPanel, false);
        }

        private void RootElement_DpiScaleFactorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancelling the close and hiding the form keeps one instance alive for every later
        /// Ctrl+H.
        /// </summary>
        private void SpyForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;
            spyForm.Hide();
        }

        /// <summary>
        /// Only the "System" choice follows the operating system. An explicit Light or Dark choice
        /// ignores this event.
        /// </summary>
        private void MainForm_WindowsThemeChanged(object sender, WindowsThemeChangedEventArgs e)
        {
            if (CurrentTheme == "System")
            {
                this.ApplySystemTheme();
            }
        }
        #endregion

        #region Application states
        public ApplicationStatesManager StatesManager
        {
            get
            {
                if (statesManager == null)
                {
                    statesManager = ApplicationStatesManager.Instance;
                }

                return statesManager;
            }
        }

        /// <summary>
        /// Reading this property creates the screen. So even a comparison against it, as in
        /// UpdateButtons and ChangeApplicationState, brings the screen into existence.
        /// </summary>
        public HomeScreen HomeScreen
        {
            get
            {
                if (this.homeScreen == null)
                {
                    this.homeScreen = new HomeScreen();
                }
                return this.homeScreen;
            }
        }

        public AllControlsScreen AllControlsScreen
        {
            get
            {
                if (this.allControlsScreen == null)
                {
                    this.allControlsScreen = new AllControlsScreen();
                }
                return this.allControlsScreen;
            }
        }

        public SelectedControlScreen SelectedControlScreen
        {
            get
            {
                if (this.selectedControlScreen == null)
                {
                    this.selectedControlScreen = new SelectedControlScreen();
                }
                return this.selectedControlScreen;
            }
        }

        public ExampleScreen ExampleScreen
        {
            get
            {
                if (this.exampleScreen == null)
                {
                    this.exampleScreen = new ExampleScreen();
                }
                return this.exampleScreen;
            }
        }

        public SearchScreen SearchScreen
        {
            get
            {
                if (this.searchScreen == null)
                {
                    this.searchScreen = new SearchScreen();
                }
                return this.searchScreen;
            }
        }

        /// <summary>
        /// Disposes the running example only when the previous state was Example and the example
        /// screen is the one shown, then switches. Going from one example to another therefore
        /// disposes the old example before ShowExample loads the new one.
        /// </summary>
        public void ChangeApplicationState(ApplicationState newState)
        {
            ApplicationState previousState = this.StatesManager.CurrentState;
            // previousState is null on the first change, made from OnLoad, so nothing is disposed
            // then.
            if (previousState != null &&
                previousState.ApplicationStatus == ApplicationStatus.Example &&
                this.currentScreen == this.ExampleScreen)
            {
                this.ExampleScreen.DisposeExample();
            }

            this.ChangeApplicationStateCore(newState);
        }

        private void ChangeApplicationStateCore(ApplicationState newState)
        {
            // Unknown statuses fall through to the home screen together with Home.
            switch (newState.ApplicationStatus)
            {
                case ApplicationStatus.AllControls:
                    this.SetAllControlsState(newState);
                    break;
                case ApplicationStatus.SelectedControl:
                    this.SetSelectedControlState(newState);
                    break;
                case ApplicationStatus.Example:
                    this.SetExampleState(newState);
                    break;
                case ApplicationStatus.Search:
                    this.SetSearchState(newState);
                    break;
                case ApplicationStatus.Home:
                default:
                    this.SetHomeState(newState);
                    break;
            }
        }

        private void SetHomeState(ApplicationState newState)
        {
            // Showing the home screen also hides the home button, through UpdateButtons.
            this.UpdateScreen(this.HomeScreen);
            if (this.analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Navigation.Home");
            }
        }

        private void SetSearchState(ApplicationState searchState)
        {
            // The state's Tag must hold the search text. For example, "grid" fills the panorama
            // with results for "grid", updates the info line and records "Search.grid".
            string searchString = searchState.Tag.ToString();
            this.loader.PopulateSearchResults(this.SearchScreen.Panorama, searchString);
            this.SearchScreen.UpdateInfo(searchString);
            this.UpdateScreen(this.SearchScreen);
            if (this.analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Search." + searchString);
            }
        }

        private void SetExampleState(ApplicationState exampleState)
        {
            // When FormType is null, nothing changes and the current screen stays.
            if (exampleState.ExampleInfo.FormType != null)
            {
                this.ExampleScreen.ShowExample(exampleState.ExampleInfo);
                this.UpdateScreen(this.ExampleScreen);
                if (this.analyticsMonitor != null)
                {
                    // The analytics name prefers ExampleTypeName, then ExampleType. If both are
                    // empty, the event is recorded as plain "Example.".
                    string exampleType = string.Empty;
                    if (!string.IsNullOrEmpty(exampleState.ExampleInfo.ExampleTypeName))
                    {
                        exampleType = exampleState.ExampleInfo.ExampleTypeName;
                    }
                    else if (!string.IsNullOrEmpty(exampleState.ExampleInfo.ExampleType))
                    {
                        exampleType = exampleState.ExampleInfo.ExampleType;
                    }

                    this.analyticsMonitor.TrackAtomicFeature("Example." + exampleType);
                }
            }
        }

        private void SetSelectedControlState(ApplicationState controlState)
        {
            // Uses ControlPath when it is set, otherwise ExampleType, as the key for the examples
            // shown in the panorama.
            string controlName = string.IsNullOrEmpty(controlState.ExampleInfo.ControlPath) ? controlState.ExampleInfo.ExampleType : controlState.ExampleInfo.ControlPath;
            ExamplesLoader.Instance.PopulatePanoramaExamples(this.SelectedControlScreen.Panorama, controlName);
            this.SelectedControlScreen.UpdateInfo(controlState.ExampleInfo);
            this.UpdateScreen(this.SelectedControlScreen);
            if (this.analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Navigation." + controlState.ExampleInfo.ExampleType);
            }
        }

        private void SetAllControlsState(ApplicationState newState)
        {
            this.UpdateScreen(this.AllControlsScreen);
            if (this.analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Navigation.AllControls");
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// Only Enter acts. A highlighted suggestion opens its example directly, and otherwise the
        /// typed text becomes a search. The text is cleared before the search state change, and an
        /// empty text still starts a search.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.SelectedItem != null)
                {
                    // Disarms the flag so that selection changes caused by the navigation or by
                    // clearing the text cannot open the example a second time.
                    this.shouldSearch = false;
                    // SyncItemsCore stores the original drop-down item in each suggestion's Tag,
                    // and that item's Tag holds the ExampleInfo. Two casts are needed to reach it.
                    ExampleInfo exampleInfo = (this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.SelectedItem.Tag as DescriptionTextListDataItem).Tag as ExampleInfo;
                    ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, exampleInfo);
                    this.searchTextBox.Text = string.Empty;
                }
                else
                {
                    string searchString = this.searchTextBox.Text;
                    this.searchTextBox.Text = string.Empty;
                    ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Search, searchString);
                }
            }
        }

        /// <summary>
        /// After a close by mouse, the flag is armed and the selection is cleared. Clearing it
        /// raises SelectedIndexChanged with index -1, which the guard there ignores.
        /// </summary>
        private void SearchDropDownList_PopupClosed(object sender, RadPopupClosedEventArgs args)
        {
            if (args.CloseReason == RadPopupCloseReason.Mouse)
            {
                this.shouldSearch = true;
                this.searchTextBox.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.SelectedItem = null;
            }
        }

        private void SearchListElement_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            var listElement = sender as RadListElement;
            // Keyboard movement through the list does not navigate unless a mouse close has armed
            // shouldSearch first.
            if (listElement.SelectedIndex >= 0)
            {
                if (this.shouldSearch)
                {
                    this.shouldSearch = false;
                    var exampleInfo = (listElement.SelectedItem.Tag as DescriptionTextListDataItem).Tag as ExampleInfo;
                    ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, exampleInfo);
                    this.searchTextBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Suggestion helper that copies description texts into the popup list and matches the
        /// filter against them as well as against the item text.
        /// </summary>
        private class DescriptionItemAutoCompleteSuggestHelper : AutoCompleteSuggestHelper
        {
            public DescriptionItemAutoCompleteSuggestHelper(RadDropDownListElement owner) :
                base(owner)
            {
            }

            /// <summary>
            /// Rebuilds the popup list from the owner's items. Each copy keeps Value, Enabled and
            /// TextWrap, and its Tag holds the original item, which the search handlers use to
            /// reach the ExampleInfo.
            /// </summary>
            protected override void SyncItemsCore()
            {
                this.DropDownList.ListElement.Items.Clear();
                this.DropDownList.ListElement.BeginUpdate();
                foreach (RadListDataItem item in this.Owner.Items)
                {
                    RadListDataItem newItem;
                    DescriptionTextListDataItem sourceItem = item as DescriptionTextListDataItem;
                    if (sourceItem != null)
                    {
                        // The description is copied so that DefaultFilter can match against it in
                        // the popup list.
                        newItem = new DescriptionTextListDataItem(sourceItem.Text, sourceItem.DescriptionText, sourceItem.Value);
                    }
                    else
                    {
                        newItem = new RadListDataItem(item.Text);
                        newItem.Value = item.Value;
                    }

                    newItem.Tag = item;
                    newItem.Enabled = item.Enabled;
                    newItem.TextWrap = item.TextWrap;
                    this.DropDownList.ListElement.Items.Add(newItem);
                }
                this.DropDownList.ListElement.EndUpdate();
            }

            /// <summary>
            /// A match on the item text through the base filter wins first. Only description items
            /// then get a second chance against DescriptionText, and plain items without a text
            /// match are rejected.
            /// </summary>
            protected override bool DefaultFilter(RadListDataItem item)
            {
                if (base.DefaultFilter(item))
                {
                    return true;
                }

                DescriptionTextListDataItem descItem = item as DescriptionTextListDataItem;
                if (descItem == null)
                {
                    return false;
                }

                switch (this.SuggestMode)
                {
                    case SuggestMode.StartsWith:
                        return descItem.DescriptionText.StartsWith(this.Filter, this.StringComparison);
                    case SuggestMode.Contains:
                        // The test keeps the lowest two bits of the comparison. For example,
                        // OrdinalIgnoreCase (5) gives 5 & 3 = 1 and is lowercased, so "Grid"
                        // matches "data grid". Ordinal (4) gives 0 and uses a case-sensitive
                        // Contains, so "Grid" does not match "data grid".
                        if ((this.StringComparison & StringComparison.InvariantCultureIgnoreCase) == StringComparison.InvariantCultureIgnoreCase ||
                            (this.StringComparison & StringComparison.InvariantCultureIgnoreCase) == StringComparison.CurrentCultureIgnoreCase)
                        {
                            return descItem.DescriptionText.ToLower().Contains(this.Filter.ToLower());
                        }

                        return descItem.DescriptionText.Contains(this.Filter);
                    default:
                        return descItem.DescriptionText.StartsWith(this.Filter, this.StringComparison);
                }
            }
        }
        #endregion

        #region Switch Screen
        /// <summary>
        /// Creating one instance of each theme component registers that theme with
        /// ThemeResolutionService, so examples and the Ctrl+T shortcut can apply any of them by
        /// name.
        /// </summary>
        private void LoadThemes()
        {
            new AquaTheme();
            new BreezeTheme();
            new DesertTheme();
            new HighContrastBlackTheme();
            new Office2007BlackTheme();
            new Office2007SilverTheme();
            new Office2010BlackTheme();
            new Office2010SilverTheme();
            new Office2010BlueTheme();
            new Office2013DarkTheme();
            new Office2013LightTheme();
            new TelerikMetroTheme();
            new TelerikMetroBlueTheme();
            new TelerikMetroTouchTheme();
            new VisualStudio2012DarkTheme();
            new VisualStudio2012LightTheme();
            new Windows7Theme();
            new Windows8Theme();
            new MaterialTheme();
            new MaterialPinkTheme();
            new MaterialTealTheme();
            new MaterialBlueGreyTheme();
            new FluentTheme();
            new FluentDarkTheme();
            new CrystalTheme();
            new CrystalDarkTheme();
            new Office2019LightTheme();
            new Office2019GrayTheme();
            new Office2019DarkTheme();
            new VisualStudio2022LightTheme();
            new VisualStudio2022DarkTheme();
            new Windows11Theme();
            new Windows11DarkTheme();
            new Windows11HighContrastTheme();
            new Windows11CompactTheme();
            new Windows11CompactDarkTheme();
        }

        /// <summary>
        /// Swaps the docked screen. A screen that is already current is left untouched and is not
        /// themed again. The old screen is removed but not disposed.
        /// </summary>
        public void UpdateScreen(UserControl screen)
        {
            if (this.currentScreen == screen)
            {
                return;
            }

            if (this.currentScreen != null)
            {
                this.Controls.Remove(this.currentScreen);
            }

            this.currentScreen = screen;
            (this.currentScreen as IThemableUserControl).ApplyTheme(Utils.QsfThemeName);
            screen.Dock = DockStyle.Fill;
            this.Controls.Add(screen);
            // Docking is laid out in reverse z-order, so bringing the fill screen to the front
            // makes it take only the space left by the docked header and navigation panel.
            screen.BringToFront();
            // Updates the home button, whose visibility depends on the new current screen.
            this.UpdateButtons();

            if (screen is IScalingTargetProvider scalableControl)
            {
                scalableControl.UpdateScaling();
            }
        }

        #endregion

        #region Controls list layout onfiguration
        private void HighlightedControlsListView_SelectedItemChanging(object sender, ListViewItemCancelEventArgs e)
        {
            // This suppresses selection.
            e.Cancel = true;
        }

        /// <summary>
        /// Items with a FormType open their example directly. Others open the page of the selected
        /// control with its list of examples.
        /// </summary>
        private void HighlighedControlsListView_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            ExamplesLoader.QuickStartListViewDataItem clickedItem = e.Item as ExamplesLoader.QuickStartListViewDataItem;
            if (clickedItem != null)
            {
                if (clickedItem.ExampleInfo.FormType != null)
                {
                    this.StatesManager.ChangeApplicationState(ApplicationStatus.Example, clickedItem.ExampleInfo);
                }
                else
                {
                    this.StatesManager.ChangeApplicationState(ApplicationStatus.SelectedControl, clickedItem.ExampleInfo);
                }
            }
        }

        private void HighlighedControlsListView_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {
            // Shows the screen tips set in VisualItemFormatting after a 1 ms delay.
            e.Delay = 1;
        }

        private void HighlighedControlsListView_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            BaseListViewGroupVisualItem groupItem = e.VisualItem as BaseListViewGroupVisualItem;
            if (groupItem != null)
            {
                groupItem.ToggleElement.Visibility = ElementVisibility.Hidden;
                groupItem.Font = GroupHeaderFont;

                return;
            }

            // A null Tag marks a visual item that has not been checked yet. Setting it to an empty
            // string at the end means the text measurement below runs once per visual item.
            if (e.VisualItem.Tag == null)
            {
                var innerItem = e.VisualItem as SimpleListViewVisualItem;
                // Measures first if needed, so that DesiredSize is current before it is compared
                // with the text width.
                if (!innerItem.IsMeasureValid)
                {
                    innerItem.Measure(innerItem.Data.ActualSize);
                }

                innerItem.AutoEllipsis = false;

                SizeF textSize = innerItem.GetTextSize(innerItem.TextParams);
                // Ellipsis and a screen tip with the full text are added only when the text is
                // wider than the space for it.
                if (innerItem.Layout.RightPart.DesiredSize.Width < textSize.Width)
                {
                    innerItem.AutoEllipsis = true;

                    RadOffice2007ScreenTipElement screenTip = new RadOffice2007ScreenTipElement();
                    screenTip.FooterVisible = false;
                    screenTip.CaptionVisible = false;

                    screenTip.MainTextLabel.Text = e.VisualItem.Text;
                    // The tip font size lies halfway between the item font and the tip's default
                    // font. For example, an item at 12 and a tip at 9 give 12 − (12 − 9) / 2 =
                    // 10.5.
                    screenTip.MainTextLabel.Font = new Font(e.VisualItem.Font.FontFamily,
                        e.VisualItem.Font.Size - (e.VisualItem.Font.Size - screenTip.Font.Size) / 2);

                    screenTip.MainTextLabel.Padding = new Padding(4);

                    e.VisualItem.ScreenTip = screenTip;
                }
                e.VisualItem.Tag = "";
            }
        }
        #endregion

        #region Application overrides
        /// <summary>
        /// The home state is entered here, after the constructor has finished, so the first screen
        /// is chosen with the catalog, theme and analytics already set up.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.StatesManager.ChangeApplicationState(ApplicationStatus.Home);
        }
        #endregion

        #region Navigation buttons positioning
        /// <summary>
        /// Scaled by the root element's DPI factor. For example, at a factor of 2.0 the expanded
        /// width 249 becomes 498.
        /// </summary>
        private int ScaledButtonMargin => Telerik.WinControls.TelerikDpiHelper.ScaleInt(ButtonMargin, this.RootElement.DpiScaleFactor);
        private int ScaledNavigationExpandedWidth => Telerik.WinControls.TelerikDpiHelper.ScaleInt(NavigationExpandedWidth, this.RootElement.DpiScaleFactor);
        private int ScaledNavigationCollapsedWidth => Telerik.WinControls.TelerikDpiHelper.ScaleInt(NavigationCollapsedWidth, this.RootElement.DpiScaleFactor);

        private void NavigationExpandButton_Click(object sender, EventArgs e)
        {
            this.isNavigationExpanded = !this.isNavigationExpanded;
            UpdateButtons();
        }

        /// <summary>
        /// Expanded, the home button sits to the right of the expand button; collapsed, it sits
        /// below it. With the 48-pixel expand button at (0,0) and a factor of 1, this gives (53,0)
        /// expanded and (0,53) collapsed.
        /// </summary>
        private void UpdateButtons()
        {
            int newNavigationWidth;
            var buttonLocation = new Point();

            if (isNavigationExpanded)
            {
                newNavigationWidth = ScaledNavigationExpandedWidth;
                buttonLocation.X = this.navigationExpandButton.Right + ScaledButtonMargin;
                buttonLocation.Y = this.navigationExpandButton.Top;
            }
            else
            {
                newNavigationWidth = ScaledNavigationCollapsedWidth;
                buttonLocation.X = this.navigationExpandButton.Left;
                buttonLocation.Y = this.navigationExpandButton.Bottom + ScaledButtonMargin;
            }

            this.navigationPanel.Width = newNavigationWidth;
            this.highlighedControlsListView.Visible = this.isNavigationExpanded;
            this.exploreControlsToggleButton.Visible = this.isNavigationExpanded;
            // There is no home button on the home screen.
            this.homeButton.Visible = this.currentScreen != this.HomeScreen;
            this.homeButton.Location = buttonLocation;
        }
        #endregion

        /// <summary>
        /// Each theme menu handler first sets CurrentTheme, which becomes the button text, then
        /// applies the theme and saves the choice. For example, "System" on a dark Windows setting
        /// applies FluentDark while the button reads "System".
        /// </summary>
        private void SystemMenuItem_Click(object sender, EventArgs e)
        {
            CurrentTheme = "System";
            this.ApplySystemTheme();
            this.WriteThemeToConfiguration();
        }

        private void FluentMenuItem_Click(object sender, EventArgs e)
        {
            CurrentTheme = "Light";
            this.ApplyLightTheme();
            this.WriteThemeToConfiguration();
        }

        private void FluentDarkMenuItem_Click(object sender, EventArgs e)
        {
            CurrentTheme = "Dark";
            this.ApplyDarkTheme();
            this.WriteThemeToConfiguration();
        }

        /// <summary>
        /// Makes sure the configuration folder exists and returns true only when the Theme element
        /// holds "System", "Light" or "Dark". If the element is missing, it is added and the file
        /// saved, so later calls to WriteThemeToConfiguration find it.
        /// </summary>
        private bool ReadThemeFromConfiguration(out WindowsTheme? theme)
        {
            theme = null;
            var configurationDirectory = ConfigPath;
            if (!Directory.Exists(configurationDirectory))
            {
                Directory.CreateDirectory(configurationDirectory);
            }
            XmlDocument doc;
            string fullPath = ConfigFileName;
            try
            {
                doc = this.GetXmlDocument(fullPath);
                var themeNodes = doc.GetElementsByTagName("Theme");
                //The value might be added later. So old configuration files which reside on the same machine will still work properly.
                if (themeNodes.Count > 0)
                {
                    // Any other text, including the empty text of a newly added element, leaves
                    // theme null.
                    switch (themeNodes[0].InnerText)
                    {
                        case "System":
                            CurrentTheme = "System";
                            theme = WindowsSettings.CurrentWindowsTheme;
                            break;
                        case "Light":
                            CurrentTheme = "Light";
                            theme = WindowsTheme.Light;
                            break;
                        case "Dark":
                            CurrentTheme = "Dark";
                            theme = WindowsTheme.Dark;
                            break;
                    }
                }
            }
            catch
            {
                // A missing or unreadable file is replaced by an empty in-memory config. Saving
                // below then creates the file or overwrites the unreadable one.
                doc = new XmlDocument();
                string xml = @"<config></config>";
                doc.Load(new StringReader(xml));
            }

            //Ensures that this key will be added if user has config file form previous version.
            if (doc.GetElementsByTagName("Theme").Count == 0)
            {
                try
                {
                    var element = doc.CreateElement("Theme");
                    doc.DocumentElement.AppendChild(element);
                    // Save failures are ignored, and the method still returns the value read.
                    doc.Save(fullPath);
                }
                catch { }
            }

            return theme.HasValue;
        }

        private string ConfigPath
        {
            get
            {
                // A folder under the user's roaming application data, shared by the theme and
                // analytics settings.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Telerik\WinForms\Examples");
            }
        }

        private string ConfigFileName
        {
            get
            {
                return Path.Combine(this.ConfigPath, "config.xml");
            }
        }

        /// <summary>
        /// Records the System event, then applies Light or Dark depending on Windows. The chosen
        /// method records its own event too, so two events are sent.
        /// </summary>
        private void ApplySystemTheme()
        {
            if (analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Theme_QSF.System");
            }

            if (WindowsSettings.CurrentWindowsTheme == WindowsTheme.Light)
            {
                this.ApplyLightTheme();
            }
            else
            {
                this.ApplyDarkTheme();
            }
        }

        private void ApplyLightTheme()
        {
            if (analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Theme_QSF.Light");
            }

            // Must be set before ApplyNewTheme, which reads Utils.QsfThemeName.
            Utils.QsfThemeName = "Fluent";
            this.chooseThemeDropDownButton.Text = CurrentTheme;
            this.ApplyNewTheme(false);
        }

        private void ApplyDarkTheme()
        {
            if (analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Theme_QSF.Dark");
            }

            Utils.QsfThemeName = "FluentDark";
            this.chooseThemeDropDownButton.Text = CurrentTheme;
            this.ApplyNewTheme(true);
        }

        /// <summary>
        /// Writes only into an existing file, and relies on the Theme element that
        /// ReadThemeFromConfiguration added at startup. With no theme argument, the current choice
        /// is stored.
        /// </summary>
        private void WriteThemeToConfiguration(string theme = null)
        {
            if (theme == null)
            {
                theme = CurrentTheme;
            }
            XmlDocument doc = new XmlDocument();
            if (!File.Exists(this.ConfigFileName))
            {
                return;
            }

            doc.Load(ConfigFileName);
            var themeNodes = doc.GetElementsByTagName("Theme");
            themeNodes[0].InnerText = theme;

            doc.Save(ConfigFileName);
        }

        /// <summary>
        /// Runs when ApplyNewTheme changes ThemeName and keeps Utils.QsfThemeName in step. The
        /// example screen is refreshed only if it has been created.
        /// </summary>
        protected override void OnThemeNameChanged(ThemeNameChangedEventArgs e)
        {
            base.OnThemeNameChanged(e);

            Utils.QsfThemeName = this.ThemeName;

            if (this.exampleScreen != null)
            {
                this.ExampleScreen.SetupThemesList();
                this.ExampleScreen.SetExampleTheme();
                this.ExampleScreen.SetSyntaxEditorPalette();
            }
        }

        /// <summary>
        /// Themes the form, both docked panels, the current screen and the spy form if it exists.
        /// The dark flag then picks matching background images for the navigation panel and the
        /// header.
        /// </summary>
        private void ApplyNewTheme(bool dark)
        {
            this.ThemeName = Utils.QsfThemeName;

            ThemeResolutionService.ApplyThemeToControlTree(this.navigationPanel, Utils.QsfThemeName);
            ThemeResolutionService.ApplyThemeToControlTree(this.headerTableLayoutPanel, Utils.QsfThemeName);

            if (this.currentScreen != null)
            {
                (this.currentScreen as IThemableUserControl).ApplyTheme(Utils.QsfThemeName);
            }

            if (this.spyForm != null)
            {
                ThemeResolutionService.ApplyThemeToControlTree(this.spyForm, Utils.QsfThemeName);
            }

            if (dark)
            {
                this.navigationPanel.BackgroundImage = Resources.nav_panel_vertical_dark;
                this.headerTableLayoutPanel.BackgroundImage = Resources.strip_horizontal_1366_px_dark;
            }
            else
            {
                this.navigationPanel.BackgroundImage = Resources.nav_panel_vertical;
                this.headerTableLayoutPanel.BackgroundImage = Resources.strip_horizontal_1366_px_light;
            }
        }

        #region UI events
        /// <summary>
        /// Cancelling every toggle change keeps both toggle buttons in the Checked state set in the
        /// designer, so they work as plain buttons with a checked look.
        /// </summary>
        private void ToggleButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            args.Cancel = true;
        }

        private void ExploreControlsToggleButton_Click(object sender, EventArgs e)
        {
            ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.AllControls);
        }

        /// <summary>
        /// Opens the purchase page with the default handler and records the click. The constructor
        /// hides this button.
        /// </summary>
        private void PurchaseNowToggleButton_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/purchase.aspx?utm_source=vs&utm_medium=dsk&utm_campaign=WFtrial");
            if (this.analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackAtomicFeature("Application.QSF PurchaseButtonClick");
            }
        }

        private void HomeButton_Click(object sender, EventArgs e)
        {
            ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Home);
        }

        /// <summary>
        /// The logo works as a second home button.
        /// </summary>
        private void WinFormsLogoLabel_Click(object sender, EventArgs e)
        {
            ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Home);
        }

        private void ReleaseLabel_Click(object sender, EventArgs e)
        {
            const string ReleaseHistoryAddress = @"https://www.vendor.example/support/whats-new/winforms/release-history";
            try
            {
                Process.Start(ReleaseHistoryAddress);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No program handles web addresses on this machine, so the address is shown instead.
                RadMessageBox.Show(ReleaseHistoryAddress, "Release history");
            }
        }
        #endregion

        #region Analytics

        internal ITraceMonitor AnalyticsMonitor
        {
            get { return analyticsMonitor; }
        }

        /// <summary>
        /// The dialog is themed with the form's current theme before every modal show.
        /// </summary>
        private void ProductImprovementPageLabel_Click(object sender, EventArgs e)
        {
            ThemeResolutionService.ApplyThemeToControlTree(ApplicationStatesManager.Instance.MainForm.analyticsDialog, ApplicationStatesManager.Instance.MainForm.ThemeName);
            analyticsDialog.ShowDialog(this);
        }

        /// <summary>
        /// When analytics is globally disabled, the label is hidden and the monitor stays null.
        /// Otherwise, EnableAnalytics is read from config.xml. The consent dialog is shown only
        /// when that element is missing, and a monitor is created only when the stored value is
        /// "Yes".
        /// </summary>
        private void CheckAndStartAalytics()
        {
            bool analyticsGloballyDisabled = Analytics.CheckDisableAnalytics.AnalyticsConfiguration.IsAnalyticsGloballyDisabled();
            if (analyticsGloballyDisabled)
            {
                this.HomeScreen.productImprovementPageLabel.Visible = false;
                return;
            }

            this.HomeScreen.productImprovementPageLabel.Visible = true;
            this.HomeScreen.productImprovementPageLabel.Click += this.ProductImprovementPageLabel_Click;

            bool? isAnalyticsEnabled = null;
            var configurationDirectory = ConfigPath;
            if (!Directory.Exists(configurationDirectory))
            {
                Directory.CreateDirectory(configurationDirectory);
            }
            XmlDocument doc;
            string fullPath = ConfigFileName;
            try
            {
                doc = this.GetXmlDocument(fullPath);
                var isAnalyticsEnabledNodes = doc.GetElementsByTagName("EnableAnalytics");
                //The value might be added later. So old configuration files which reside on the same machine will still work properly.
                if (isAnalyticsEnabledNodes.Count > 0)
                {
                    // Only the exact text "Yes" counts as enabled. "No", an empty text or "yes" in
                    // lower case all give false.
                    isAnalyticsEnabled = isAnalyticsEnabledNodes[0].InnerText == "Yes";
                }
            }
            catch
            {
                doc = new XmlDocument();
                string xml = @"<config></config>";
                doc.Load(new StringReader(xml));
            }

            //Ensures that this key will be added if user has config file form previous version.
            if (isAnalyticsEnabled == null)
            {
                try
                {
                    var element = doc.CreateElement("EnableAnalytics");
                    doc.DocumentElement.AppendChild(element);
                    doc.Save(fullPath);
                }
                catch { }

                ThemeResolutionService.ApplyThemeToControlTree(ApplicationStatesManager.Instance.MainForm.analyticsDialog, ApplicationStatesManager.Instance.MainForm.ThemeName);
                analyticsDialog.ShowDialog(this);
            }

            // The file is read again instead of reusing doc, so the decision below reflects
            // whatever is on disk after the consent dialog has closed. A file that cannot be read
            // leaves doc as read above, and a missing element leaves analytics off.
            try
            {
                doc = this.GetXmlDocument(fullPath);
            }
            catch { }
            var isAnalyticsEnabledNode = doc.GetElementsByTagName("EnableAnalytics")[0];
            if (isAnalyticsEnabledNode?.InnerText == "Yes")
            {
                this.analyticsMonitor = new QSFAnalitycsMonitor();
            }
            else if (isAnalyticsEnabledNode?.InnerText == "No" && analyticsMonitor != null)
            {
                this.analyticsMonitor = null;
            }
        }

        /// <summary>
        /// Throws when the file is missing or is not valid XML. Every caller wraps it in try/catch.
        /// </summary>
        private XmlDocument GetXmlDocument(string fullPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fullPath);
            return doc;
        }

        /// <summary>
        /// Ends any open feature and the uptime feature before closing. ApplicationStop, and with
        /// it the clearing of ApplicationStatesManager.Instance.MainForm, runs here only when a
        /// monitor exists.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.analyticsMonitor != null)
            {
                if (!string.IsNullOrEmpty(this.featureName))
                {
                    //Change the state of the previous feature to "End" if FeatureStop() is not explicity called
                    this.analyticsMonitor.TrackFeatureEnd(this.featureName);
                }

                this.ApplicationStop();
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Records a one-off event and opens a continuing feature under the same name. Only the
        /// latest name is kept, and that is the one FeatureStop, LogException and OnFormClosing
        /// use.
        /// </summary>
        public void FeatureStart(string featureName)
        {
            if (analyticsMonitor != null)
            {
                if (!string.IsNullOrEmpty(featureName))
                {
                    this.featureName = featureName;
                    this.analyticsMonitor.TrackAtomicFeature(this.featureName); //Starts "Click Feature" which includes "Start" and "End" events
                    this.analyticsMonitor.TrackFeatureStart(this.featureName); //Starts Continuing feature
                }
            }
        }

        /// <summary>
        /// The error is recorded under the currently open feature name, which may be empty.
        /// </summary>
        public void LogException(Exception ex, string message)
        {
            if (analyticsMonitor != null)
            {
                this.analyticsMonitor.TrackError(this.featureName, ex);
            }
        }

        /// <summary>
        /// Ends the open feature and resets the name, so a second call does nothing.
        /// </summary>
        public void FeatureStop()
        {
            if (analyticsMonitor != null)
            {
                if (!string.IsNullOrEmpty(this.featureName))
                {
                    this.analyticsMonitor.TrackFeatureEnd(this.featureName);
                    this.featureName = "";
                }
            }
        }

        /// <summary>
        /// Application.Uptime stays open until ApplicationStop ends it when the form closes.
        /// </summary>
        public void ApplicationStart()
        {
            if (analyticsMonitor != null)
            {
                analyticsMonitor.TrackAtomicFeature("Application.Start");
                analyticsMonitor.TrackFeatureStart("Application.Uptime"); //Track feature start
            }
        }

        public void ApplicationStop()
        {
            ApplicationStatesManager.Instance.MainForm = null;
            if (analyticsMonitor != null)
            {
                analyticsMonitor.TrackAtomicFeature("Application.Exit");
                this.analyticsMonitor.TrackFeatureEnd("Application.Uptime");
            }
        }
        #endregion
    }
}
