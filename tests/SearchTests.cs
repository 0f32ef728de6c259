/*
 * Tests the search box and search screen: which suggestions typing produces, picking a suggestion
 * with the mouse or with Enter, the search-results tiles and the suggest filter's mode and case
 * settings. The search box is a drop-down whose auto-complete helper fills a separate drop-down
 * list of suggestions. A pick opens an example, while Enter with nothing highlighted switches to
 * the Search state with the typed text as its Tag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class SearchTests
    {
        private static RadDropDownList SearchBox(TestApp app)
        {
            return app.Find<RadDropDownList>("searchTextBox");
        }

        private static RadDropDownListElement Suggestions(TestApp app)
        {
            // The suggestions are a separate drop-down list element owned by the search box's
            // auto-complete helper, not the search box's own list.
            return SearchBox(app).DropDownListElement.AutoCompleteSuggest.DropDownList;
        }

        [Fact]
        public void TypingSuggestsExamplesWhoseControlOrTitleHoldTheText()
        {
            using (TestApp app = new TestApp())
            {
                SearchBox(app).Text = "look";
                Assert.True(Suggestions(app).IsPopupOpen);
                DescriptionTextListDataItem item = (DescriptionTextListDataItem)Suggestions(app).ListElement.Items.Single();
                // Each suggestion shows the control name as its text and the example title as its
                // description, and "look" matches only First Look.
                Assert.Equal(new[] { "Buttons", "First Look" }, new[] { item.Text, item.DescriptionText });

                SearchBox(app).Text = "BUTTONS";
                // Upper-case "BUTTONS" still finds four suggestions, so matching on the control
                // name ignores case.
                Assert.Equal(4, Suggestions(app).ListElement.Items.Count);

                SearchBox(app).Text = "zzz";
                Assert.False(Suggestions(app).IsPopupOpen);
            }
        }

        [Fact]
        public void AMousePickOpensItsExampleOnceAndClearsTheBox()
        {
            using (TestApp app = new TestApp())
            {
                SearchBox(app).Text = "toggle";
                // The point (10, 10) in the popup lands on the top suggestion.
                TestApp.MouseClick(Suggestions(app).Popup, new Point(10, 10));
                Assert.Equal("Buttons/ToggleButton", app.State.ExampleInfo.ExampleTypeName);
                Assert.Equal(string.Empty, SearchBox(app).Text);
                Assert.False(Suggestions(app).IsPopupOpen);
                // A single step back reaches Home, so the pick added the example to the history
                // once.
                app.Form.StatesManager.SetPreviousState();
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
            }
        }

        [Fact]
        public void EnterOpensTheHighlightedSuggestionOrTheSearchScreen()
        {
            using (TestApp app = new TestApp())
            {
                TextBox textBox = SearchBox(app).Controls.OfType<TextBox>().Single();
                SearchBox(app).Text = "repeat";
                // Down highlights the first suggestion, and Enter then opens it instead of a
                // search.
                TestApp.KeyDown(textBox, Keys.Down);
                TestApp.KeyDown(textBox, Keys.Return);
                Assert.Equal("Buttons/RepeatButton", app.State.ExampleInfo.ExampleTypeName);
                // Enter on the box that the pick just cleared leaves an empty string as the
                // state's Tag.
                TestApp.KeyDown(textBox, Keys.Return);
                Assert.Equal(string.Empty, app.State.Tag);

                SearchBox(app).Text = "look";
                // With no suggestion highlighted, Enter runs a search for the typed text and
                // clears the box.
                TestApp.KeyDown(textBox, Keys.Return);
                Assert.Equal(ApplicationStatus.Search, app.State.ApplicationStatus);
                Assert.Equal("look", app.State.Tag);
                Assert.Equal(string.Empty, SearchBox(app).Text);
            }
        }

        [Fact]
        public void SearchScreenShowsMatchingTilesOrNoResultsAndATileOpensItsExample()
        {
            using (TestApp app = new TestApp())
            {
                ApplicationStatesManager manager = app.Form.StatesManager;
                RadLabel label = TestApp.Find<RadLabel>(app.Form.SearchScreen, "searchTextLabel");
                manager.ChangeApplicationState(ApplicationStatus.Search, "zzz");
                Assert.Equal("No results found for \"zzz\"", label.Text);

                // An empty search term matches everything, giving 10 tiles in the first group.
                manager.ChangeApplicationState(ApplicationStatus.Search, string.Empty);
                Assert.Equal(10, ((TileGroupElement)app.Form.SearchScreen.Panorama.Groups[0]).Items.Count);

                manager.ChangeApplicationState(ApplicationStatus.Search, "DEMO");
                // The results label repeats the term with its original casing, while the match
                // itself ignores case.
                Assert.Equal("Search results for \"DEMO\"", label.Text);
                Assert.Equal(4, ((TileGroupElement)app.Form.SearchScreen.Panorama.Groups[0]).Items.Count);
                TestApp.ClickTile(app.Form.SearchScreen.Panorama, "Hosted Form");
                Assert.Equal("DemoApps/HostedForm", app.State.ExampleInfo.ExampleTypeName);
                // Going back from the opened example returns to the search with its term kept in
                // Tag.
                manager.SetPreviousState();
                Assert.Equal("DEMO", app.State.Tag);
            }
        }

        [Fact]
        public void SuggestFilterMatchesTextOrDescriptionByModeAndCase()
        {
            using (TestApp app = new TestApp())
            {
                AutoCompleteSuggestHelper helper = SearchBox(app).DropDownListElement.AutoCompleteSuggest;
                // Runs the helper's filter directly for a text and counts the suggestions it
                // leaves.
                Func<string, int> count = text =>
                {
                    helper.AutoComplete(text);
                    return Suggestions(app).ListElement.Items.Count;
                };

                Assert.Equal(4, count("demo"));
                helper.SuggestMode = SuggestMode.StartsWith;
                // In StartsWith mode "first" matches the title "First Look" from its start, while
                // "look" matches nothing. Contains with the default comparison ignores case;
                // switching to Ordinal makes "LOOK" miss and "Look" match.
                Assert.Equal(1, count("first"));
                Assert.Equal(0, count("look"));
                helper.SuggestMode = SuggestMode.Contains;
                Assert.Equal(1, count("LOOK"));
                helper.StringComparison = StringComparison.Ordinal;
                Assert.Equal(0, count("LOOK"));
                Assert.Equal(1, count("Look"));
            }
        }
    }
}
