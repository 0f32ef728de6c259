/*
 * Application state for a search. It is identified only by the searched string, which is also its
 * display text, and two such states are equal when those strings match.
 */
namespace Telerik.QuickStart.WinControls
{
    public class SearchPanoramaState : ApplicationState
    {
        public SearchPanoramaState(string lookedUpString)
            : base(false)
        {
            this.LookedUpString = lookedUpString;
        }

        public string LookedUpString { get; private set; }

        public override bool Equals(ApplicationState other)
        {
            SearchPanoramaState state = other as SearchPanoramaState;
            // Ordinal comparison, so searches that differ only in case are separate states; two
            // null strings count as equal.
            if (state != null && state.LookedUpString == this.LookedUpString)
            {
                return true;
            }
            return false;
        }

        protected override string GetText()
        {
            return this.LookedUpString;
        }
    }
}
