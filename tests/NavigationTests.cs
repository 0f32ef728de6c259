/*
 * Tests the main form's navigation: the side list, the collapsible navigation strip, the home,
 * all-controls and per-control tile screens, the back history and the loader that feeds these
 * lists from XML. Each test builds its own TestApp and drives it through clicks, button presses or
 * direct calls to the states manager. Every test then reads the resulting ApplicationStatus or
 * ExampleInfo from app.State. The loader test swaps in a small temporary XML file and restores the
 * full one at the end.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Refresh forces a layout so the visual items exist; the texts come from the items
        /// actually shown, in display order, and ToList takes a snapshot before any later change.
        /// </summary>
        private static IEnumerable<string> Shown(RadListView list)
        {
            list.Refresh();
            return list.ListViewElement.ViewElement.Children.OfType<BaseListViewVisualItem>().Select(v => v.Data.Text).ToList();
        }

        [Fact]
        public void SideListOpensTheExampleOrTheControlScreenAndKeepsNoSelection()
        {
            using (TestApp app = new TestApp())
            {
                RadListView sideList = app.Find<RadListView>("highlighedControlsListView");
                sideList.Refresh();
                // Single requires exactly one side-list entry longer than 30 characters; that
                // entry must be cut with an ellipsis and carry its full text in a screen tip.
                SimpleListViewVisualItem longItem = sideList.ListViewElement.ViewElement.Children.OfType<SimpleListViewVisualItem>().Single(v => v.Data.Text.Length > 30);
                Assert.True(longItem.AutoEllipsis);
                Assert.Equal(longItem.Text, longItem.ScreenTip.MainTextLabel.Text);

                TestApp.ClickItem(sideList, "First Look");
                Assert.Equal(ApplicationStatus.Example, app.State.ApplicationStatus);
                Assert.Equal("Buttons/FirstLook", app.State.ExampleInfo.ExampleTypeName);

                // Clicking a control entry, not an example, opens that control's screen, and the
                // list keeps no selection afterwards.
                TestApp.ClickItem(sideList, "Buttons");
                Assert.Equal(ApplicationStatus.SelectedControl, app.State.ApplicationStatus);
                Assert.Null(sideList.SelectedItem);
            }
        }

        [Fact]
        public void NavigationStripCollapsesExpandsAndGoesHome()
        {
            using (TestApp app = new TestApp())
            {
                RadPanel strip = app.Find<RadPanel>("navigationPanel");
                RadButton expand = app.Find<RadButton>("navigationExpandButton");
                RadButton home = app.Find<RadButton>("homeButton");
                // The home button stays hidden while the Home screen is showing.
                Assert.False(home.Visible);

                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.AllControls);
                Assert.True(home.Visible);
                expand.PerformClick();
                // Collapsed, the strip is 48 pixels wide, hides the list and the explore toggle,
                // and stacks the home button below the expand button. Expanded, it is 249 wide and
                // the home button sits to the right of it.
                Assert.Equal(48, strip.Width);
                Assert.False(app.Find<RadListView>("highlighedControlsListView").Visible);
                Assert.False(app.Find<RadToggleButton>("exploreControlsToggleButton").Visible);
                Assert.True(home.Top > expand.Bottom);

                expand.PerformClick();
                Assert.Equal(249, strip.Width);
                Assert.True(home.Left > expand.Right);

                home.PerformClick();
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.AllControls);
                // The logo label is a second way home; it is clicked at a point inside it after
                // leaving Home again.
                TestApp.MouseClick(app.Find<RadLabel>("winFormsLogoLabel"), new Point(5, 5));
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
            }
        }

        [Fact]
        public void HomeScreenTilesAndFeaturedExamplesOpenTheirExampleOrControl()
        {
            using (TestApp app = new TestApp())
            {
                RadPanorama panorama = app.Form.HomeScreen.Panorama;
                Assert.Equal(new[] { "NEW", "HIGHLIGHTED" }, panorama.Groups.Select(g => g.Text));
                // The NEW group on the home panorama is laid out in two rows, while the
                // all-controls panorama's first group uses one.
                Assert.Equal(2, ((TileGroupElement)panorama.Groups[0]).RowsCount);

                TestApp.ClickTile(panorama, "Buttons");
                Assert.Equal(ApplicationStatus.SelectedControl, app.State.ApplicationStatus);

                app.Find<RadButton>("homeButton").PerformClick();
                RadListView featured = TestApp.Find<RadListView>(app.Form.HomeScreen, "featuredExamplesListView");
                Assert.Equal(TextImageRelation.ImageAboveText, featured.Items[0].TextImageRelation);
                TestApp.ClickItem(featured, "Hosted Form");
                Assert.Equal("DemoApps/HostedForm", app.State.ExampleInfo.ExampleTypeName);
            }
        }

        [Fact]
        public void AllControlsListsControlsByCategoryOrAlphabeticallyAndOpensThem()
        {
            using (TestApp app = new TestApp())
            {
                app.Find<RadToggleButton>("exploreControlsToggleButton").PerformClick();
                Assert.Equal(ApplicationStatus.AllControls, app.State.ApplicationStatus);
                AllControlsScreen screen = app.Form.AllControlsScreen;
                Assert.Equal(1, ((TileGroupElement)screen.Panorama.Groups[0]).RowsCount);

                RadListView list = TestApp.Find<RadListView>(screen, "allControlsListView");
                Assert.Equal(10, list.Groups.Count);
                Assert.Equal("Layout & Navigation", list.Items.First(i => i.Text == "Demo Applications").Group.Text);
                // The two entries shown right after the "Tools" entry must be Getting Started and
                // Theme Viewer, in that order.
                Assert.Equal(new[] { "Getting Started", "Theme Viewer" }, Shown(list).SkipWhile(t => t != "Tools").Skip(1).Take(2));

                TestApp.Find<RadToggleButton>(screen, "radToggleButtonAlphabetical").PerformClick();
                Assert.False(list.ShowGroups);
                // With grouping off, the shown texts must equal every item's text sorted with the
                // default comparer, so all items must fit on screen at once for this to pass.
                Assert.Equal(list.Items.Select(i => i.Text).OrderBy(t => t), Shown(list));

                TestApp.ClickItem(list, "Buttons");
                Assert.Equal(ApplicationStatus.SelectedControl, app.State.ApplicationStatus);
                app.Find<RadToggleButton>("exploreControlsToggleButton").PerformClick();
                // The explore toggle reopens the list after the control screen. A section-level
                // entry such as Getting Started opens its example directly, with an empty example
                // name.
                TestApp.ClickItem(list, "Getting Started");
                Assert.Equal(ApplicationStatus.Example, app.State.ApplicationStatus);
                Assert.Equal(string.Empty, TestApp.Find<RadLabel>(app.Form.ExampleScreen, "exampleNameLabel").Text);
            }
        }

        [Fact]
        public void AllControlsArrowsScrollByOneCell()
        {
            using (TestApp app = new TestApp())
            {
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.AllControls);
                AllControlsScreen screen = app.Form.AllControlsScreen;
                // Undocking and narrowing the panorama to 300 pixels makes its tiles overflow so
                // the arrows have something to scroll; Invalidate, DoEvents and Refresh complete
                // the layout before the scrollbar is read.
                screen.Panorama.Dock = DockStyle.None;
                screen.Panorama.Width = 300;
                screen.Invalidate();
                TestApp.DoEvents();
                screen.Panorama.Refresh();
                RadScrollBarElement scrollBar = screen.Panorama.PanoramaElement.ScrollBar;
                // At the start the left arrow is drawn with alpha 60. One right click must move
                // the scrollbar to 148 and make the arrow fully opaque at 255; one left click
                // returns to 0 and alpha 60.
                Assert.Equal(60, screen.NavigateLeftButton.ButtonElement.ForeColor.A);

                screen.NavigateRightButton.PerformClick();
                Assert.Equal(148, scrollBar.Value);
                Assert.Equal(255, screen.NavigateLeftButton.ButtonElement.ForeColor.A);
                screen.NavigateLeftButton.PerformClick();
                Assert.Equal(0, scrollBar.Value);
                Assert.Equal(60, screen.NavigateLeftButton.ButtonElement.ForeColor.A);
            }
        }

        [Fact]
        public void ControlScreenShowsTheControlsTilesAndGoesBack()
        {
            using (TestApp app = new TestApp())
            {
                TestApp.ClickItem(app.Find<RadListView>("highlighedControlsListView"), "Buttons");
                RadPanorama panorama = app.Form.SelectedControlScreen.Panorama;
                Assert.Equal(new[] { "Getting Started", "Customization" }, panorama.Groups.Select(g => g.Text));
                ModernLiveTileElement firstLook = TestApp.Tile(panorama, "First Look");
                // First Look's tile spans two rows and two columns, and Repeat Button's tile sits
                // in row 1.
                Assert.Equal(new[] { 2, 2 }, new[] { firstLook.RowSpan, firstLook.ColSpan });
                Assert.Equal(1, TestApp.Tile(panorama, "Repeat Button").Row);

                TestApp.ClickTile(panorama, "Repeat Button");
                Assert.Equal("Buttons/RepeatButton", app.State.ExampleInfo.ExampleTypeName);
                // SetPreviousState leaves the example for the control screen it came from, and
                // that screen's back button then goes to Home, where the control screen was opened
                // from.
                app.Form.StatesManager.SetPreviousState();
                Assert.Equal(ApplicationStatus.SelectedControl, app.State.ApplicationStatus);
                TestApp.Find<RadButton>(app.Form.SelectedControlScreen, "backButton").PerformClick();
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
            }
        }

        [Fact]
        public void BackWalksTheHistoryAndEndsAtHome()
        {
            using (TestApp app = new TestApp())
            {
                ApplicationStatesManager manager = app.Form.StatesManager;
                manager.ChangeApplicationState(ApplicationStatus.AllControls);
                // Each state is pushed twice, so the test can check that a repeated state does not
                // add a second history entry.
                manager.ChangeApplicationState(ApplicationStatus.Example, ExampleScreenTests.Example("Buttons/FirstLook"));
                manager.ChangeApplicationState(ApplicationStatus.Example, ExampleScreenTests.Example("Buttons/FirstLook"));
                manager.ChangeApplicationState(ApplicationStatus.Search, "button");
                manager.ChangeApplicationState(ApplicationStatus.Search, "button");
                manager.ChangeApplicationState(ApplicationStatus.Search, "theme");

                // One step back from "theme" reaches "button" and the next reaches FirstLook. This
                // shows that each repeated search or example was kept only once.
                manager.SetPreviousState();
                Assert.Equal("button", app.State.Tag);
                manager.SetPreviousState();
                Assert.Equal("Buttons/FirstLook", app.State.ExampleInfo.ExampleTypeName);
                manager.SetPreviousState();
                Assert.Equal(ApplicationStatus.AllControls, app.State.ApplicationStatus);
                // The loop assumes the history ends at Home; one more step back at Home must leave
                // the state there.
                while (app.State.ApplicationStatus != ApplicationStatus.Home)
                {
                    manager.SetPreviousState();
                }
                manager.SetPreviousState();
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
            }
        }

        [Fact]
        public void LoaderTakesTheControlPathFromTheFirstChildAndFilesOnlyTheThreeSpecialCategories()
        {
            string file = Path.GetTempFileName();
            // One control with two examples, plus a special section with an "Other" category and a
            // "Featured" category, is enough to check which categories reach which list.
            File.WriteAllText(file, "<examples><control text='Grid'><example text='Sorting' path='Grid/Sorting' row='0' column='0'/>" +
                "<example text='Paging' path='Grid/Paging' row='0' column='1'/></control><special>" +
                "<category text='Other'><example text='Lost' path='Grid/Lost'/></category>" +
                "<category text='Featured'><example text='Sorting' path='Grid/Sorting'/></category></special></examples>");
            try
            {
                ExamplesLoader loader = ExamplesLoader.Instance;
                loader.Load(file);
                RadListView list = new RadListView();
                loader.PopulateControlsList(list);
                // The single control item takes its path from the control's first example,
                // 'Grid/Sorting', and ends up with "Grid" as its ExampleTypeName.
                Assert.Equal("Grid", ((ExamplesLoader.QuickStartListViewDataItem)list.Items.Single()).ExampleInfo.ExampleTypeName);

                RadListView featured = new RadListView();
                loader.PopulateFeaturedExamplesListView(featured);
                Assert.Equal("Sorting", featured.Items.Single().Text);
                RadListView side = new RadListView();
                loader.PopulateHighlightedControlsList(side);
                Assert.Equal("HIGHLIGHTED", side.Groups.Single().Text);
                // The side list still gets its HIGHLIGHTED group header, but the file gives it no
                // entries, and the "Other" category feeds neither list.
                Assert.Empty(side.Items);
            }
            finally
            {
                File.Delete(file);
                // The loader is a shared instance, so the full QuickStart.xml is reloaded here,
                // even when an assertion fails. Later tests depend on the complete data.
                ExamplesLoader.Instance.Load(Path.Combine(Utils.WorkingPath, "QuickStart.xml"));
            }
        }
    }
}
