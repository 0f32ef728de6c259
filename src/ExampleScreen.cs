/*
 * Hosts one example in the quick-start shell, with its title and description, a themes and
 * settings side panel, previous/next navigation and a read-only C# or VB source viewer.
 * ShowExample is the entry point: it stores the ExampleInfo, fills the labels and either embeds an
 * ExamplesForm in examplePanel (through AddExamplesForm) or shows a plain Form as its own window.
 * Choosing a theme in themesListControl goes through ThemesListControl_SelectedIndexChanging into
 * SetExampleTheme, which may restart the example through DisposeExample and ShowExample. The code
 * viewer caches each file's text under the example type name joined with the file name, and swaps
 * C# and VB taggers on one shared syntax editor. DisposeExample must run before another example is
 * shown so the previous instance is removed and the theme list returns to its default entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinForms.Controls.SyntaxEditor.Taggers;
using Telerik.WinForms.SyntaxEditor.Core.Editor;
using Telerik.WinForms.SyntaxEditor.Core.Text;
using Telerik.WinForms.SyntaxEditor.Settings.PaletteManager;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// This class represents the control responsible for showing the a particular example along with the settings, theme and colors panel, sources/test/VB code viewer etc.
    /// </summary>
    public partial class ExampleScreen : ScalableUserControl, IThemableUserControl
    {
        #region Fields

        /// <summary>
        /// True while the side tools panel is at full width; OptionsExpanderToggleButton_Click
        /// flips it, and AddExamplesForm reads it to decide whether the themes and settings page
        /// view is shown.
        /// </summary>
        private bool isNavigationExpanded = true;
        /// <summary>
        /// Logical widths of the tools panel, scaled by the form's DPI factor before use; at a
        /// factor of 1.5 the expanded width becomes 360 pixels and the collapsed width 45.
        /// </summary>
        private const int SettingsExpandedWidth = 240;
        private const int SettingsCollapsedWidth = 30;
        private const int CollapsiblePanelHeight = 40;  // DPI scaling
        private ExampleInfo exampleInfo;
        /// <summary>
        /// Name of the theme applied to examplePanel; SetExampleTheme sets it without the
        /// "(Default)" suffix, and DisposeExample and SetupThemesList reset it to the application
        /// theme.
        /// </summary>
        private string currentThemeName;
        /// <summary>
        /// Source text read from disk, keyed by the example type name joined with a file entry, so
        /// each file is read at most once while its key stays in the dictionary.
        /// </summary>
        private Dictionary<string, string> codeViewerCache = new Dictionary<string, string>();

        /// <summary>
        /// The embedded example, or null when nothing is shown or when the example's Form is not an
        /// ExamplesForm.
        /// </summary>
        private ExamplesForm exampleInstance;

        /// <summary>
        /// Taggers for both languages are created once against the same editor element;
        /// LoadCodeView registers one language's pair and unregisters the other's each time the
        /// viewer opens.
        /// </summary>
        private CSharpTagger cSharpTagger;
        private CSharpFoldingTagger cSharpFoldingTagger;
        private VisualBasicTagger vbTagger;
        private VisualBasicFoldingTagger vbFoldingTagger;
        /// <summary>
        /// Cache key for the file now in the viewer; it must be set before LoadFileInCodeViewer
        /// runs, because that method reads and fills the cache under this key.
        /// </summary>
        private string currentCodeViewCacheString;

        private IContainer components;
        private RadPanel examplePanel;
        private RadPanel toolsPanel;
        private RadToggleButton optionsExpanderToggleButton;
        private RadCollapsiblePanel descriptionCollapsiblePanel;
        private RadPageView themesAndSettingsPageView;
        private RadPageViewPage themesPageViewPage;
        private RadPageViewPage settingsPageViewPage;
        private RadLabel exampleDescriptionLabel;
        private RadLabel controlNameLabel;
        private RadButton previousExampleButton;
        private RadButton backButton;
        private RadButton nextExampleButton;
        private RadLabel exampleNameLabel;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private RadToggleButton vbToggleButton;
        private RadToggleButton cSharpToggleButton;
        private RadToggleButton exampleToggleButton;
        private RadPanel codePreviewPanel;
        private RadButton copySourceButton;
        private RadDropDownButton sourceFilesDropDownButton;
        private RadPanel exampleNameAndDescriptionPanel;
        private RadScrollablePanel themesScrollablePanel;
        private ThemesListControl themesListControl;
        private RadToggleButton launchThemeViewerToggleButton;
        private RadSeparator radSeparator2;
        private RadSeparator radSeparator1;
        private RadSyntaxEditor radSyntaxEditor1;

        #endregion

        #region Constructor

        public ExampleScreen()
        {
            this.InitializeComponent();
            // Double buffering with user painting keeps the screen from flickering while the
            // example and panels repaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.currentThemeName = Utils.QsfThemeName;

            this.controlNameLabel.ForeColor = MainForm.AccentColor;
            this.exampleNameLabel.ForeColor = MainForm.AccentColor;
            this.backButton.ForeColor = MainForm.AccentColor;

            this.controlNameLabel.Font = MainForm.LargeFont;
            this.exampleNameLabel.Font = MainForm.MediumFont;
            this.exampleDescriptionLabel.Font = MainForm.SmallFont;

            // The navigation buttons show arrow glyphs from a symbol font instead of images.
            this.SetupSpecialButtonProperties(this.backButton, MainForm.LeftArrowSymbol);
            this.SetupSpecialButtonProperties(this.previousExampleButton, MainForm.LeftArrowSymbol);
            this.SetupSpecialButtonProperties(this.nextExampleButton, MainForm.RightArrowSymbol);
            this.SetupSpecialButtonProperties(this.optionsExpanderToggleButton, MainForm.RightArrowSymbol);

            this.backButton.ButtonElement.TextElement.Font = MainForm.GlyphFont24;
            // Padding is a struct, so it is copied, changed and assigned back; both arrow buttons
            // get the same top padding of 5.
            Padding padding = this.previousExampleButton.Padding;
            padding.Top = 5;
            this.previousExampleButton.Padding = padding;
            this.nextExampleButton.Padding = padding;

            this.descriptionCollapsiblePanel.RootElement.EnableElementShadow = false;
            // The collapsible panel's content sits in a scrollable panel whose border and shadows
            // are turned off here so the description blends with the screen.
            RadScrollablePanel descriptionPanel = this.descriptionCollapsiblePanel.PanelContainer.Parent as RadScrollablePanel;
            descriptionPanel.PanelElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            descriptionPanel.PanelElement.EnableElementShadow = false;
            descriptionPanel.RootElement.EnableElementShadow = false;
            this.descriptionCollapsiblePanel.CollapsiblePanelElement.HeaderElement.HorizontalHeaderAlignment = RadHorizontalAlignment.Right;
            this.descriptionCollapsiblePanel.CollapsiblePanelElement.HeaderElement.ShowHeaderLine = false;

            this.backButton.Focusable = false;
            this.previousExampleButton.Focusable = false;
            this.nextExampleButton.Focusable = false;

            // Fills the theme list before the editor is set up; the list's change handler is
            // attached at the end of SetupThemesList.
            this.SetupThemesList();

            // Keeps the description panel tall enough for the wrapped description text whenever
            // the label resizes.
            this.exampleDescriptionLabel.SizeChanged += ExampleDescriptionLabel_SizeChanged;

            this.themesScrollablePanel.AllowAutomaticScrollToControl = false;
            this.themesScrollablePanel.AutoScroll = true;

            // The source viewer only displays code; copy commands are still observed through
            // CommandExecuted for analytics.
            this.radSyntaxEditor1.SyntaxEditorElement.IsReadOnly = true;
            this.radSyntaxEditor1.SyntaxEditorElement.BorderThickness = new Padding(1, 0, 1, 1);
            this.radSyntaxEditor1.CommandExecuted += this.RadSyntaxEditor1_CommandExecuted;

            this.cSharpTagger = new CSharpTagger(this.radSyntaxEditor1.SyntaxEditorElement);
            this.cSharpFoldingTagger = new CSharpFoldingTagger(this.radSyntaxEditor1.SyntaxEditorElement);
            this.vbTagger = new VisualBasicTagger(this.radSyntaxEditor1.SyntaxEditorElement);
            this.vbFoldingTagger = new VisualBasicFoldingTagger(this.radSyntaxEditor1.SyntaxEditorElement);

            this.ScalingTargets.Add(this.doubleBufferedTableLayoutPanel1); // to exclude the large banner image at the top

            // The editor palette follows the application theme (dark or light), not the theme
            // picked for the example.
            this.SetSyntaxEditorPalette();
        }

        #endregion

        public bool IsNavigationExpanded
        {
            get { return this.isNavigationExpanded; }
        }

        /// <summary>
        /// Scales the expanded tools panel width by the given form's DPI factor, e.g. 240 at a
        /// factor of 2 gives 480.
        /// </summary>
        public int GetSettingsExpandedWidth(RadForm form)
        {
            return TelerikDpiHelper.ScaleInt(SettingsExpandedWidth, form.RootElement.DpiScaleFactor);
        }

        public int GetSettingsCollapsedWidth(RadForm form)
        {
            return TelerikDpiHelper.ScaleInt(SettingsCollapsedWidth, form.RootElement.DpiScaleFactor);
        }
        /// <summary>
        /// Resets the screen for the next example: closes an external launcher form, returns the
        /// theme list to its default entry, clears the description, scrolls the themes panel to the
        /// top and disposes the embedded example.
        /// </summary>
        public void DisposeExample()
        {
            this.CloseExternalExample();
            // The handler is detached while the selection is reset so the change does not run
            // SetExampleTheme, which could apply a theme or ask to restart the example.
            this.themesListControl.SelectedIndexChanging -= this.ThemesListControl_SelectedIndexChanging;
            this.themesListControl.SelectedItem = this.themesListControl.Items.FirstOrDefault(i => i.Text.EndsWith("(Default)"));
            this.exampleDescriptionLabel.Text = string.Empty;
            this.themesScrollablePanel.VerticalScrollbar.Value = 0;
            this.descriptionCollapsiblePanel.IsExpanded = true;
            this.currentThemeName = Utils.QsfThemeName;

            if (this.exampleInstance != null)
            {
                this.examplePanel.Controls.Remove(this.exampleInstance);
                this.exampleInstance.Dispose();
                this.exampleInstance = null;
            }
            // Collecting, waiting for finalizers and collecting again also frees objects that only
            // become unreachable once their finalizers have run, so the disposed example's memory
            // is released before the next one loads.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            this.themesListControl.SelectedIndexChanging += this.ThemesListControl_SelectedIndexChanging;
        }

        public string CurrentThemeName
        {
            get { return currentThemeName; }
        }

        public ExampleInfo ExampleInfo
        {
            get
            {
                return this.exampleInfo;
            }
        }

        public ExamplesForm ExampleInstance
        {
            get
            {
                return this.exampleInstance;
            }
        }

        /// <summary>
        /// Applies the given theme to the screen's own chrome (header table, tools panel, code
        /// panel) and then resizes the theme list so it shows every item without its own scrollbar.
        /// </summary>
        public void ApplyTheme(string themeName)
        {
            ThemeResolutionService.ApplyThemeToControlTree(this.doubleBufferedTableLayoutPanel1, themeName);
            ThemeResolutionService.ApplyThemeToControlTree(this.toolsPanel, themeName);
            ThemeResolutionService.ApplyThemeToControlTree(this.codePreviewPanel, themeName);

            this.themesListControl.ElementTree.ApplyThemeToElementTree();
            int itemsCount = this.themesListControl.Items.Count;
            // Height is all items plus the gaps between them; with 10 items of height 30 and
            // spacing 2 it is 300 + 18 = 318, before border and padding are added.
            int height = this.themesListControl.ItemHeight * itemsCount + this.themesListControl.ListElement.ItemSpacing * (itemsCount - 1);
            height += LightVisualElement.GetBorderThickness(this.themesListControl.ListElement, true).Vertical;
            height += this.themesListControl.ListElement.Padding.Vertical;
            this.themesListControl.Height = height;
        }

        #region Methods

        /// <summary>
        /// Rebuilds the theme list from Utils.ThemesColors, one item per theme with a swatch image
        /// of its colors, and selects the application theme's item.
        /// </summary>
        internal void SetupThemesList()
        {
            // Detached during the rebuild so clearing and reselecting items do not trigger theme
            // changes on the example.
            this.themesListControl.SelectedIndexChanging -= this.ThemesListControl_SelectedIndexChanging;
            this.themesListControl.Items.Clear();
            this.currentThemeName = Utils.QsfThemeName;


            foreach (var pair in Utils.ThemesColors)
            {
                string themeName = pair.Key;
                if(themeName == Utils.QsfThemeName)
                {
                    // The application theme's item is marked with a "(Default)" suffix;
                    // SetExampleTheme strips it and DisposeExample and this method find the
                    // default item by it.
                    this.AddThemeItem(Utils.QsfThemeName + "(Default)", pair.Value);
                }
                else
                {
                    this.AddThemeItem(themeName, pair.Value);
                }
            }
            this.themesListControl.SelectedItem = this.themesListControl.Items.FirstOrDefault(i => i.Text.EndsWith("(Default)"));
            this.themesListControl.SelectedIndexChanging += this.ThemesListControl_SelectedIndexChanging;
        }

        internal void SetSyntaxEditorPalette()
        {
            if (TelerikHelper.IsDarkTheme(Utils.QsfThemeName))
            {
                this.radSyntaxEditor1.Palette = Telerik.WinForms.Controls.SyntaxEditor.Palettes.SyntaxPalettes.NeutralDark;
            }
            else
            {
                this.radSyntaxEditor1.Palette = Telerik.WinForms.Controls.SyntaxEditor.Palettes.SyntaxPalettes.Light;
            }
        }

        /// <summary>
        /// Runs before the list selection changes; cancelling keeps the old item selected.
        /// </summary>
        private void ThemesListControl_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            // Position -1 means no item would be selected, so the change is refused and the list
            // always keeps a selection.
            if (e.Position == -1)
            {
                e.Cancel = true;
                return;
            }

            string text = this.themesListControl.Items[e.Position].ToString();

            // SetExampleTheme returns false when the user declines the restart prompt, and the
            // selection then stays on the previous theme.
            if(!this.SetExampleTheme(text))
            {
                e.Cancel = true;
            }

            this.themesScrollablePanel.PanelContainer.Focus();
        }

        /// <summary>
        /// Re-applies the theme chosen in the list, except that examples implementing
        /// ICustomThemeExamplesForm always get "Fluent".
        /// </summary>
        internal bool SetExampleTheme()
        {
            int selectedIndex = this.themesListControl.SelectedIndex;
            string themeName = this.themesListControl.Items[selectedIndex].ToString();
            if (this.ExampleInstance is ICustomThemeExamplesForm)
            {
                themeName = "Fluent";
            }
            return this.SetExampleTheme(themeName);
        }

        /// <summary>
        /// Applies a theme to the example panel, records it, and passes it to the example and to
        /// RadMessageBox; returns false only when a required restart is declined.
        /// </summary>
        internal bool SetExampleTheme(string newThemeName)
        {
            if (newThemeName.EndsWith("(Default)"))
            {
                // A list entry such as "Fluent(Default)" becomes "Fluent" before it is compared or
                // applied.
                newThemeName = newThemeName.Substring(0, newThemeName.Length - "(Default)".Length);
            }
            // Only an embedded example is checked for a restart; with no example or an
            // ExamplesLauncherForm the theme is applied straight away.
            if (this.exampleInstance != null && !(this.exampleInstance is ExamplesLauncherForm))
            {
                // theme for this control has been changed
                bool newThemeIsMaterialOrTouch = this.IsMaterialOrTouchTheme(newThemeName);
                bool oldThemeIsMaterialOrTouch = this.IsMaterialOrTouchTheme(this.currentThemeName);
                // Only the move from a material or touch theme to any other theme needs a restart;
                // moving into one, or between two such themes, does not.
                if (!newThemeIsMaterialOrTouch && oldThemeIsMaterialOrTouch)
                {
                    // restart example
                    if (!RestartExample())
                    {
                        return false;
                    }
                }
            }

            this.currentThemeName = newThemeName;
            ThemeResolutionService.ApplyThemeToControlTree(this.examplePanel, newThemeName);
            ITraceMonitor analyticsMonitor = ApplicationStatesManager.Instance.MainForm.AnalyticsMonitor;
            if (analyticsMonitor != null)
            {
                analyticsMonitor.TrackAtomicFeature("Theme." + this.currentThemeName);
            }
            // Themes listed in GetThemeBackColor give the panel a matching solid color; others
            // leave it transparent.
            this.examplePanel.BackColor = this.GetThemeBackColor(this.currentThemeName);
            if (this.exampleInstance != null)
            {
                this.exampleInstance.CurrentThemeName = this.currentThemeName;
            }
            // Message boxes raised later follow the example's theme.
            RadMessageBox.Instance.ThemeName = this.currentThemeName;
            return true;
        }

        /// <summary>
        /// Asks the user and, on Yes, disposes and reloads the current example; returns false on No
        /// so the caller cancels the theme change.
        /// </summary>
        private bool RestartExample()
        {
            if (RadMessageBox.Show(RequireRestartPrompt, RequireRestartTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                string oldThemeName = this.currentThemeName;
                // DisposeExample resets currentThemeName to the application theme, so the old name
                // is saved first and put back after ShowExample.
                this.DisposeExample();

                if (exampleInfo != null)
                {
                    this.ShowExample(this.exampleInfo);
                }
                this.currentThemeName = oldThemeName;
                // The reload selects the settings page when the example has settings, so the
                // themes page is reselected here.
                this.themesAndSettingsPageView.SelectedPage = this.themesPageViewPage;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null or empty names count as neither material nor touch.
        /// </summary>
        private bool IsMaterialOrTouchTheme(string themeName)
        {
            if (string.IsNullOrEmpty(themeName))
            {
                return false;
            }

            if (TelerikHelper.IsMaterialTheme(themeName) || TelerikHelper.IsMetroTouchTheme(themeName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one theme list item with its color swatch placed to the right of the text.
        /// </summary>
        private void AddThemeItem(string text, IList<Color> colors)
        {
            int index = 0;

            RadListDataItem item = new RadListDataItem(text);

            Image image = this.CreateBitmapFromColors(colors);
            if (index != 0)
            {
                image = MergeImages(Properties.Resources.list_new, image);
            }

            item.Image = image;
            item.TextImageRelation = TextImageRelation.TextBeforeImage;
            item.ImageAlignment = ContentAlignment.MiddleRight;

            this.themesListControl.Items.Add(item);
        }

        /// <summary>
        /// Places image1 and image2 side by side with a 3-pixel gap on a bitmap as wide as both
        /// plus the gap and as tall as the taller one.
        /// </summary>
        private Image MergeImages(Image image1, Image image2)
        {
            int spacing = 3;
            Image result = new Bitmap(image1.Width + spacing + image2.Width, Math.Max(image1.Height, image2.Height));
            using (Graphics graphics = Graphics.FromImage(result))
            {
                // image1 is offset by half the height difference; for heights 16 and 20 it starts
                // at y = 2, and it starts above the top if image1 is taller.
                PointF point = new PointF(0, (int)Math.Floor((image2.Height - image1.Height) / 2d));
                // The scale transform compensates for each image's resolution against the drawing
                // surface, and the point is divided by the same factor so the image lands at the
                // intended unscaled position.
                SizeF size = new SizeF(image1.HorizontalResolution / graphics.DpiX, image1.VerticalResolution / graphics.DpiY);
                graphics.ScaleTransform(size.Width, size.Height);
                point.Y *= 1 / size.Height;
                graphics.DrawImage(image1, point);
                graphics.ResetTransform();

                size = new SizeF(image2.HorizontalResolution / graphics.DpiX, image2.VerticalResolution / graphics.DpiY);
                point = new Point(image1.Width + spacing, 0);
                graphics.ScaleTransform(size.Width, size.Height);
                point.X *= 1 / size.Width;
                point.Y *= 1 / size.Height;
                graphics.DrawImage(image2, point);
                graphics.ResetTransform();

                graphics.DrawImage(image2, point);
            }
            return result;
        }

        /// <summary>
        /// Draws one 14-pixel square per color in a row inside a 1-pixel gray border; four colors
        /// give a 58 by 16 bitmap with squares starting at x = 1, 15, 29 and 43.
        /// </summary>
        private Image CreateBitmapFromColors(IList<Color> colors)
        {
            int listItemImageSize = 14;
            Bitmap image = new Bitmap(colors.Count * listItemImageSize + 2, listItemImageSize + 2);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                Rectangle rect = new Rectangle(1, 1, listItemImageSize, listItemImageSize);
                foreach (Color c in colors)
                {
                    using (SolidBrush brush = new SolidBrush(c))
                    {
                        graphics.FillRectangle(brush, rect);
                    }
                    rect.X += listItemImageSize;
                }

                Rectangle borderRect = new Rectangle(0, 0, image.Width, image.Height);
                // DrawRectangle covers one pixel beyond width and height, so both are reduced by
                // one to keep the border inside the bitmap.
                borderRect.Width -= 1;
                borderRect.Height -= 1;
                graphics.DrawRectangle(Pens.DarkGray, borderRect);
            }
            return image;
        }

        private void SetupSpecialButtonProperties(RadButtonBase button, string text)
        {
            button.Text = text;
            button.ButtonElement.TextElement.Font = MainForm.GlyphFont18;
        }

        /// <summary>
        /// Shows the given example: updates navigation, switches to the example view, fills the
        /// header texts and hosts the example's Form.
        /// </summary>
        public void ShowExample(ExampleInfo info)
        {
            this.exampleInfo = info;

            this.BackColor = Color.Transparent;

            this.examplePanel.Controls.Clear();
            this.UpdatePreviousNextButtons();

            this.exampleToggleButton.IsChecked = true;
            this.UpdateToggleButtons(this.exampleToggleButton);
            this.examplePanel.BringToFront();

            // The header prefers the control name and falls back to the example type; when both
            // are empty the label keeps its previous text.
            if (!string.IsNullOrEmpty(this.exampleInfo.ControlName))
            {
                this.controlNameLabel.Text = this.exampleInfo.ControlName.ToUpper() + " |";
            }
            else if (!string.IsNullOrEmpty(this.exampleInfo.ExampleType))
            {
                this.controlNameLabel.Text = this.exampleInfo.ExampleType.ToUpper() + " |";
            }

            this.exampleNameLabel.Text = this.exampleInfo.ExampleTitle;
            // The "<html>" prefix makes the Telerik label render the description with its
            // HTML-like text formatting.
            this.exampleDescriptionLabel.Text = "<html>" + this.exampleInfo.Description;
            // Examples that skip the control screen show their title in the large label and leave
            // the example name empty.
            if (info.SkipControlScreen)
            {
                this.controlNameLabel.Text = this.exampleInfo.ExampleTitle;
                this.exampleNameLabel.Text = string.Empty;
            }

            Control control = info.Form;
            control.Dock = DockStyle.Fill;

            // The as-cast sets exampleInstance to null for any other Form, so later theme changes
            // and DisposeExample do not touch that form.
            this.exampleInstance = control as ExamplesForm;
            if (exampleInstance != null)
            {
                this.AddExamplesForm();
            }
            else
            {
                Form form = control as Form;
                if (form != null)
                {
                    // A Form that is not an ExamplesForm opens as its own window, and the themes
                    // and settings panel is hidden because it cannot style it.
                    this.themesAndSettingsPageView.Visible = false;
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Embeds exampleInstance in examplePanel and configures the side pages from what the
        /// example offers: settings page only if its SettingsPanel has controls, themes page only
        /// if it does not choose its own theme.
        /// </summary>
        private void AddExamplesForm()
        {
            if (this.exampleInstance.SettingsPanel.PanelContainer.Controls.Count == 0)
            {
                // An example without settings hides the Settings tab and opens on the Themes tab.
                this.settingsPageViewPage.Item.Visibility = ElementVisibility.Hidden;
                this.exampleInstance.SettingsPanel.Hide();
                this.themesAndSettingsPageView.SelectedPage = this.themesPageViewPage;
            }
            else
            {
                this.settingsPageViewPage.Item.Visibility = ElementVisibility.Visible;
                this.settingsPageViewPage.Controls.Clear();
                // The example's own SettingsPanel is moved into the Settings tab and filled to its
                // size.
                this.settingsPageViewPage.Controls.Add(this.exampleInstance.SettingsPanel);
                this.exampleInstance.SettingsPanel.Show();
                this.exampleInstance.SettingsPanel.Dock = DockStyle.Fill;
                this.themesAndSettingsPageView.SelectedPage = this.settingsPageViewPage;
            }

            // themesPageViewPage
            if (this.exampleInstance.GetType().GetInterfaces().Contains(typeof(ICustomThemeExamplesForm)))
            {
                this.themesPageViewPage.Item.Visibility = ElementVisibility.Collapsed;
            }
            else
            {
                this.themesPageViewPage.Item.Visibility = ElementVisibility.Visible;
            }

            // The page view is hidden when the tools panel is collapsed or when neither tab is
            // shown (themes collapsed and settings hidden).
            if (!this.isNavigationExpanded
                || (this.themesPageViewPage.Item.Visibility == ElementVisibility.Collapsed && this.settingsPageViewPage.Item.Visibility == ElementVisibility.Hidden))
            {
                this.themesAndSettingsPageView.Visible = false;
            }
            else
            {
                this.themesAndSettingsPageView.Visible = true;
            }

            this.examplePanel.Controls.Add(exampleInstance);
            this.examplePanel.Padding = new Padding(10);
            this.examplePanel.BackColor = this.GetThemeBackColor(this.currentThemeName);
            // The current theme is applied to the example only when the user can choose themes;
            // custom-theme examples keep their own styling.
            if (this.themesPageViewPage.Item.Visibility == ElementVisibility.Visible)
            {
                ThemeResolutionService.ApplyThemeToControlTree(this.examplePanel, this.currentThemeName);
            }
            if (this.settingsPageViewPage.Item.Visibility == ElementVisibility.Visible)
            {
                // Moved settings controls take the page view's theme so they match the side panel
                // rather than the example.
                ThemeResolutionService.ApplyThemeToControlTree(this.settingsPageViewPage, this.themesAndSettingsPageView.ThemeName);
            }
        }

        private void CloseExternalExample()
        {
            ExamplesLauncherForm instance = this.exampleInstance as ExamplesLauncherForm;
            if (instance != null)
            {
                instance.CloseForm();
            }
        }

        /// <summary>
        /// Maps a theme name to a background color for examplePanel; any name not listed, including
        /// null, gives Transparent.
        /// </summary>
        private Color GetThemeBackColor(string themeName)
        {
            switch (themeName)
            {
                case "Aqua":
                case "Breeze":
                case "Desert":
                case "Office2013Light":
                case "TelerikMetro":
                case "TelerikMetroBlue":
                case "TelerikMetroTouch":
                case "Windows7":
                    return Color.White;
                case "ControlDefault":
                    return Color.FromArgb(191, 219, 255);
                case "Office2007Black":
                case "Office2007Silver":
                    return Color.FromArgb(240, 241, 242);
                case "Office2010Black":
                    return Color.FromArgb(146, 146, 146);
                case "Office2010Blue":
                    return Color.FromArgb(239, 246, 255);
                case "Office2010Silver":
                    return Color.FromArgb(136, 137, 151);
                case "Office2013Dark":
                    return Color.FromArgb(222, 222, 222);
                case "VisualStudio2012Light":
                    return Color.FromArgb(239, 239, 242);
                case "VisualStudio2012Dark":
                    return Color.FromArgb(45, 45, 48);
                case "Windows8":
                    return Color.FromArgb(239, 239, 239);
                case "HighContrastBlack":
                case "FluentDark":
                    return Color.Black;
                default:
                    return Color.Transparent;
            }
        }

        /// <summary>
        /// Asks ExamplesLoader for the neighbors of the current example, stores them in the
        /// buttons' Tag properties and disables a button whose neighbor is null.
        /// </summary>
        private void UpdatePreviousNextButtons()
        {
            ExampleInfo previousExampleInfo;
            ExampleInfo nextExampleInfo;

            ExamplesLoader.Instance.FindPreviousNextExampleInfo(this.ExampleInfo, out previousExampleInfo, out nextExampleInfo);

            this.previousExampleButton.Tag = previousExampleInfo;
            this.nextExampleButton.Tag = nextExampleInfo;

            this.previousExampleButton.Enabled = previousExampleInfo != null;
            this.nextExampleButton.Enabled = nextExampleInfo != null;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Returns to whatever application state was shown before this example.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            ApplicationStatesManager.Instance.SetPreviousState();
        }

        /// <summary>
        /// The Tag set by UpdatePreviousNextButtons holds the neighbor; changing the application
        /// state to Example with it loads that example.
        /// </summary>
        private void PreviousExampleButton_Click(object sender, EventArgs e)
        {
            if (this.previousExampleButton.Tag != null)
            {
                ExampleInfo previousExampleInfo = this.previousExampleButton.Tag as ExampleInfo;
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, previousExampleInfo);
            }
        }

        private void NextExampleButton_Click(object sender, EventArgs e)
        {
            if (this.nextExampleButton.Tag != null)
            {
                ExampleInfo nextExampleInfo = this.nextExampleButton.Tag as ExampleInfo;
                ApplicationStatesManager.Instance.ChangeApplicationState(ApplicationStatus.Example, nextExampleInfo);
            }
        }

        /// <summary>
        /// Collapses or expands the tools panel; it requires the control to sit inside a RadForm,
        /// whose DPI factor scales the new width.
        /// </summary>
        private void OptionsExpanderToggleButton_Click(object sender, EventArgs e)
        {
            this.isNavigationExpanded = !this.isNavigationExpanded;
            int width;
            RadForm form = this.FindForm() as RadForm;
            string symbol;

            if (this.isNavigationExpanded)
            {
                symbol = MainForm.RightArrowSymbol;
                width = TelerikDpiHelper.ScaleInt(SettingsExpandedWidth, form.RootElement.DpiScaleFactor);
            }
            else
            {
                symbol = MainForm.LeftArrowSymbol;
                width = TelerikDpiHelper.ScaleInt(SettingsCollapsedWidth, form.RootElement.DpiScaleFactor);
            }

            this.optionsExpanderToggleButton.Text = symbol;
            this.toolsPanel.Width = width;
            // The description panel is shown only while the tools panel is expanded.
            this.descriptionCollapsiblePanel.Visible = isNavigationExpanded;

            if (!this.isNavigationExpanded)
            {
                this.themesAndSettingsPageView.Visible = this.isNavigationExpanded;
            }
            else
            {
                // When expanding, the page view reappears only if at least one of the Themes and
                // Settings tabs is visible.
                if (this.themesPageViewPage.Item.Visibility != ElementVisibility.Visible &&
                    this.settingsPageViewPage.Item.Visibility != ElementVisibility.Visible)
                {
                    this.themesAndSettingsPageView.Visible = false;
                }
                else
                {
                    this.themesAndSettingsPageView.Visible = true;
                }
            }
        }

        /// <summary>
        /// A click on the already checked Example button reverses the check; otherwise the other
        /// toggles are cleared and the example panel is brought to the front.
        /// </summary>
        private void ExampleToggleButton_Click(object sender, EventArgs e)
        {
            if (this.exampleToggleButton.IsChecked)
            {
                this.exampleToggleButton.IsChecked = !this.exampleToggleButton.IsChecked;
            }
            else
            {
                this.UpdateToggleButtons(this.exampleToggleButton);
                this.examplePanel.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern as the Example button, and on a new selection the code panel is brought
        /// forward and filled with the C# files.
        /// </summary>
        private void CSharpToggleButton_Click(object sender, EventArgs e)
        {
            if (this.cSharpToggleButton.IsChecked)
            {
                this.cSharpToggleButton.IsChecked = !this.cSharpToggleButton.IsChecked;
            }
            else
            {
                this.UpdateToggleButtons(this.cSharpToggleButton);
                this.codePreviewPanel.BringToFront();
                LoadCodeView(true);
            }
        }

        private void VbToggleButton_Click(object sender, EventArgs e)
        {
            if (this.vbToggleButton.IsChecked)
            {
                this.vbToggleButton.IsChecked = !this.vbToggleButton.IsChecked;
            }
            else
            {
                this.UpdateToggleButtons(this.vbToggleButton);
                this.codePreviewPanel.BringToFront();
                this.LoadCodeView(false);
            }
        }

        /// <summary>
        /// Panel height is the label height plus the scaled header allowance; a 60-pixel label at a
        /// factor of 1.25 gives 60 + 50 = 110.
        /// </summary>
        private void ExampleDescriptionLabel_SizeChanged(object sender, EventArgs e)
        {
            RadForm form = this.FindForm() as RadForm;
            if (form != null)
            {
                this.descriptionCollapsiblePanel.Height = this.exampleDescriptionLabel.Height + TelerikDpiHelper.ScaleInt(CollapsiblePanelHeight, form.RootElement.DpiScaleFactor);
            }
        }

        /// <summary>
        /// Turns off each of the three view toggles except the given one, so at most one stays on.
        /// </summary>
        private void UpdateToggleButtons(RadToggleButton toggleButton)
        {
            if (this.exampleToggleButton != toggleButton)
            {
                this.exampleToggleButton.ToggleState = ToggleState.Off;
            }

            if (this.cSharpToggleButton != toggleButton)
            {
                this.cSharpToggleButton.ToggleState = ToggleState.Off;
            }

            if (this.vbToggleButton != toggleButton)
            {
                this.vbToggleButton.ToggleState = ToggleState.Off;
            }
        }

        #region Code viewer

        /// <summary>
        /// Copies the whole document shown in the viewer, not just a selection, to the clipboard as
        /// text.
        /// </summary>
        private void CopySourceButton_Click(object sender, EventArgs e)
        {
            DataObject data = new DataObject();
            string content = this.radSyntaxEditor1.SyntaxEditorElement.Document.CurrentSnapshot.GetText();
            data.SetText(content);
            Clipboard.SetDataObject(data);
            ITraceMonitor monitor = ApplicationStatesManager.Instance.MainForm.AnalyticsMonitor;
            if (monitor != null)
            {
                monitor.TrackAtomicFeature("Code.Copy.AllCode: " + this.controlNameLabel?.ToString() + "-" + this.exampleNameLabel?.ToString());
            }
        }

        /// <summary>
        /// Only copy commands are tracked; an empty selection is recorded as a full-line copy,
        /// otherwise as a selection copy.
        /// </summary>
        private void RadSyntaxEditor1_CommandExecuted(object sender, Telerik.WinForms.SyntaxEditor.Commands.CommandExecutedEventArgs e)
        {
            if (e.Command == this.radSyntaxEditor1.Commands.CopyCommand)
            {
                string copyType = "Code.Copy.Selection: ";
                if (this.radSyntaxEditor1.SyntaxEditorElement.Selection.IsEmpty)
                {
                    copyType = "Code.Copy.FullLine: ";
                }

                ITraceMonitor monitor = ApplicationStatesManager.Instance.MainForm.AnalyticsMonitor;
                if (monitor != null)
                {
                    monitor.TrackAtomicFeature(copyType + this.controlNameLabel?.ToString() + "-" + this.exampleNameLabel?.ToString());
                }
            }
        }

        /// <summary>
        /// Fills the viewer with the first file of the chosen language and lists all its files in
        /// the drop-down; does nothing when no example is loaded.
        /// </summary>
        private void LoadCodeView(bool cSharp)
        {
            if (this.exampleInfo != null)
            {
                // Handlers are detached before the items are cleared so the old menu items do not
                // keep calling back into this control.
                foreach (RadMenuItem item in this.sourceFilesDropDownButton.Items)
                {
                    item.Click -= this.CodeFileMenuItem_Click;
                }
                this.sourceFilesDropDownButton.Items.Clear();

                string[] files;

                if (cSharp)
                {
                    files = this.exampleInfo.ExampleFiles;
                    // The other language's taggers are removed first so only one language's
                    // highlighting and folding run on the shared editor.
                    UnregisterTagger(this.vbTagger);
                    UnregisterTagger(this.vbFoldingTagger);

                    this.RegisterTagger(this.cSharpTagger);
                    this.RegisterTagger(this.cSharpFoldingTagger);
                }
                else
                {
                    files = this.exampleInfo.ExampleFilesVB;

                    UnregisterTagger(this.cSharpTagger);
                    UnregisterTagger(this.cSharpFoldingTagger);

                    this.RegisterTagger(this.vbTagger);
                    this.RegisterTagger(this.vbFoldingTagger);
                }

                string exampleTypeName = this.exampleInfo.ExampleTypeName;

                // With no files, the key is the bare type name and its entry is dropped. The
                // editor then shows an empty document and no file name.
                if (files.Length == 0)
                {
                    currentCodeViewCacheString = exampleTypeName;
                    codeViewerCache.Remove(currentCodeViewCacheString);
                    this.sourceFilesDropDownButton.Text = "Current file";
                    this.radSyntaxEditor1.Document = new TextDocument();
                }
                else
                {
                    // The key for the first file is built the same way as in
                    // CodeFileMenuItem_Click, so picking that file from the menu reuses the same
                    // cache entry.
                    this.currentCodeViewCacheString = this.BuildCodeViewerCacheString(exampleTypeName, files[0]);
                    this.FillDropWithSourceFiles(files, this.sourceFilesDropDownButton.Items);

                    this.LoadFileInCodeViewer(files[0]);
                }

                ITraceMonitor monitor = ApplicationStatesManager.Instance.MainForm.AnalyticsMonitor;
                if (monitor != null)
                {
                    monitor.TrackAtomicFeature("Code.Open: " + exampleTypeName + " " + (cSharp ? "CSharp" : "VB"));
                }
            }
        }

        /// <summary>
        /// Registers the tagger only if it is not registered yet, so repeated switches to the same
        /// language do not add it twice.
        /// </summary>
        void RegisterTagger<T>(Telerik.WinForms.SyntaxEditor.Core.Tagging.ITagger<T> tagger) where T : Telerik.WinForms.SyntaxEditor.Core.Tagging.ITag
        {
            if (!this.radSyntaxEditor1.TaggersRegistry.IsTaggerRegistered(tagger))
            {
                this.radSyntaxEditor1.TaggersRegistry.RegisterTagger(tagger);
            }
        }

        /// <summary>
        /// Unregisters the tagger only if it is registered, so the first switch, with nothing
        /// registered, does not fail.
        /// </summary>
        void UnregisterTagger<T>(Telerik.WinForms.SyntaxEditor.Core.Tagging.ITagger<T> tagger) where T : Telerik.WinForms.SyntaxEditor.Core.Tagging.ITag
        {
            if (this.radSyntaxEditor1.TaggersRegistry.IsTaggerRegistered(tagger))
            {
                this.radSyntaxEditor1.TaggersRegistry.UnregisterTagger(tagger);
            }
        }

        /// <summary>
        /// Adds one menu item per file: the text shows only the file name, while Tag keeps the
        /// entry exactly as listed so it can be resolved to a path later.
        /// </summary>
        private void FillDropWithSourceFiles(string[] files, RadItemCollection items)
        {
            foreach (string file in files)
            {
                var item = new RadMenuItem(Path.GetFileName(file));
                item.Tag = file;
                item.Click += this.CodeFileMenuItem_Click;
                items.Add(item);
            }
        }

        /// <summary>
        /// Falls back to the item's text when the Tag holds no file, then sets the cache key before
        /// loading because LoadFileInCodeViewer reads it.
        /// </summary>
        private void CodeFileMenuItem_Click(object sender, EventArgs e)
        {
            RadMenuItem item = sender as RadMenuItem;
            var fileName = item.Tag as string;

            if(string.IsNullOrEmpty(fileName))
            {
                fileName = item.Text;
            }

            this.currentCodeViewCacheString = exampleInfo.ExampleTypeName + fileName;

            this.LoadFileInCodeViewer(fileName);
        }

        /// <summary>
        /// Shows the file under the current cache key: the first time the text is read from the
        /// path the example resolves, later it comes from codeViewerCache; a failed read throws
        /// before the cache or document changes.
        /// </summary>
        private void LoadFileInCodeViewer(string fileName)
        {
            if (this.exampleInfo != null)
            {
                // The drop-down caption names the file now shown and prompts to pick another.
                this.sourceFilesDropDownButton.Text = "Current file: " + fileName + " . Click to select another file";
                fileWithPath = this.exampleInfo.GetSourceFilePath(fileName);
                if (!this.codeViewerCache.ContainsKey(currentCodeViewCacheString))
                {
                    this.codeViewerCache[currentCodeViewCacheString] = File.ReadAllText(fileWithPath);
                }

                this.radSyntaxEditor1.Document = new TextDocument(this.codeViewerCache[currentCodeViewCacheString]);
            }
        }

        /// <summary>
        /// Joins the type name and file name with no separator; "Form1" and "Form1.cs" give
        /// "Form1Form1.cs".
        /// </summary>
        private string BuildCodeViewerCacheString(string exampleTypeName, string fileName)
        {
            StringBuilder accumulator = new StringBuilder();
            accumulator.Append(exampleTypeName);
            accumulator.Append(fileName);
            return accumulator.ToString();
        }

        #endregion

        #region ThemeViewer

        /// <summary>
        /// Every toggle change is cancelled so this button acts as a plain launch button and never
        /// stays pressed.
        /// </summary>
        private void LaunchThemeViewerToggleButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            args.Cancel = true;
        }

        /// <summary>
        /// Creates the theme viewer form by its full type name from the entry assembly through
        /// reflection and shows it centered, owned by this control.
        /// </summary>
        private void LaunchThemeViewerToggleButton_Click(object sender, EventArgs e)
        {
            string formName = "Telerik.Examples.WinControls.Tools.ThemeViewer.Form1";
            Form form = Activator.CreateInstance(Utils.EntryAssembly.GetType(formName)) as Form;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show(this);
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Full path of the last file opened in the viewer, set by LoadFileInCodeViewer.
        /// </summary>
        private string fileWithPath;
        /// <summary>
        /// Prompt and title for the restart question asked by RestartExample when leaving a
        /// material or touch theme.
        /// </summary>
        private const string RequireRestartPrompt = "Switching from touch/material to other theme requires example restart.\nDo you want to proceed?";
        private const string RequireRestartTitle = "Confirm theme change";
        #endregion
    }
}
