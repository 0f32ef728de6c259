using System.Collections.Generic;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Holds the current state and the states before it. Every navigation goes through here,
    /// and the main form shows the screen of each new state.
    /// </summary>
    public class ApplicationStatesManager
    {
        private static ApplicationStatesManager instance;
        private readonly Stack<ApplicationState> history = new Stack<ApplicationState>();

        private ApplicationStatesManager()
        {
        }

        public static ApplicationStatesManager Instance
        {
            get
            {
                return instance ?? (instance = new ApplicationStatesManager());
            }
        }

        public MainForm MainForm { get; set; }

        public ApplicationState CurrentState { get; private set; }

        public void ChangeApplicationState(ApplicationStatus status)
        {
            this.ChangeApplicationState(status, null);
        }

        /// <summary>
        /// The data is the example or control for the example and control screens, and the
        /// search text for the search screen.
        /// </summary>
        public void ChangeApplicationState(ApplicationStatus status, object data)
        {
            ApplicationState state = new ApplicationState(status == ApplicationStatus.Home);
            state.ApplicationStatus = status;
            state.ExampleInfo = data as ExampleInfo;
            state.Tag = data;
            this.ChangeApplicationState(state, true);
        }

        /// <summary>
        /// Goes back to the state before the current one, or Home when there is none. The state
        /// that is left is not remembered, so going back twice walks back twice.
        /// </summary>
        public void SetPreviousState()
        {
            ApplicationState previousState;
            if (this.history.Count > 0)
            {
                previousState = this.history.Pop();
            }
            else
            {
                previousState = new ApplicationState(true);
                previousState.ApplicationStatus = ApplicationStatus.Home;
            }

            this.ChangeApplicationState(previousState, false);
        }

        private void ChangeApplicationState(ApplicationState newState, bool remember)
        {
            // The main form switches screens while CurrentState still holds the state it leaves,
            // which it reads to dispose a shown example.
            this.MainForm.ChangeApplicationState(newState);

            if (remember && this.CurrentState != null && !this.CurrentState.Equals(newState))
            {
                this.history.Push(this.CurrentState);
            }

            this.CurrentState = newState;
        }
    }
}
