/*
 * Application state for a code-view page. It is identified only by the selected page's text, which
 * is also its display text, and two such states are equal when those texts match.
 */
namespace Telerik.QuickStart.WinControls
{
    public class CodeViewPanoramaState: ApplicationState 
    {
        public CodeViewPanoramaState(string selectedPageText)
            : base(false)
        {
            this.SelectedPageText = selectedPageText;
        }

        public string SelectedPageText { get; private set; }

        public override bool Equals(ApplicationState other)
        {
            CodeViewPanoramaState state = other as CodeViewPanoramaState;
            // String equality is ordinal, so texts differing only in case give different states;
            // two null texts count as equal.
            if (state != null && state.SelectedPageText == this.SelectedPageText)
            {
                return true;
            }
            return false;
        }

        protected override string GetText()
        {
            return this.SelectedPageText;
        }
    }
}
