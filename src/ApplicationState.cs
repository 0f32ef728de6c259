namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// One step of the navigation: the screen to show and what it shows. ExampleInfo holds the
    /// example or control, and Tag holds the data the state was created with, such as the
    /// search text.
    /// </summary>
    public class ApplicationState
    {
        public ApplicationState(bool isHomeState)
        {
            this.IsHomeState = isHomeState;
        }

        public bool IsHomeState { get; private set; }

        public ApplicationStatus ApplicationStatus { get; set; }

        public ExampleInfo ExampleInfo { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Two states are equal when they show the same screen with the same data: the same
        /// example or control by its ExampleTypeName, as each tile and list item carries its own
        /// ExampleInfo, or else the same Tag.
        /// </summary>
        public virtual bool Equals(ApplicationState other)
        {
            return other != null &&
                other.ApplicationStatus == this.ApplicationStatus &&
                (other.ExampleInfo == null || this.ExampleInfo == null
                    ? object.Equals(other.Tag, this.Tag)
                    : other.ExampleInfo.ExampleTypeName == this.ExampleInfo.ExampleTypeName);
        }

        protected virtual string GetText()
        {
            if (this.ExampleInfo != null)
            {
                return this.ExampleInfo.ExampleTitle;
            }

            return this.Tag == null ? this.ApplicationStatus.ToString() : this.Tag.ToString();
        }

        public override string ToString()
        {
            return this.GetText();
        }
    }
}
