/*
 * Application state identified only by a text value, which is also its display text. Two such
 * states are equal when their texts match by ordinal comparison.
 */
namespace Telerik.QuickStart.WinControls
{
    public class ControlsPanoramaState:ApplicationState
    {
        public ControlsPanoramaState(string text)
            : base(false)
        {
            this.Text = text;
        }

        public string Text { get; private set; }

        public override bool Equals(ApplicationState other)
        {
            ControlsPanoramaState state = other as ControlsPanoramaState;
            // Two null texts count as equal; a state of a different type never does.
            if (state != null && state.Text == this.Text)
            {
                return true;
            }
            return false;
        }

        protected override string GetText()
        {
            return this.Text;
        }
    }
}
