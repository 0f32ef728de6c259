/*
 * Builds the theme states for the previous and next example buttons: a composite node holding
 * MouseOver and MouseDown, each active while the matching element property is true.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Styles;

namespace Telerik.QuickStart.WinControls.PreviousNextExample
{
    public class PreviousNextExampleButtonStateManager : ItemStateManagerFactory
    {
        protected override StateNodeBase CreateSpecificStates()
        {
            // Creating the state nodes
            CompositeStateNode statesNode = new CompositeStateNode("States");
            StateNodeBase mouseOverState = new StateNodeWithCondition("MouseOver", new SimpleCondition(
                RadElement.IsMouseOverProperty, true));

            StateNodeBase mouseDownState = new StateNodeWithCondition("MouseDown", new SimpleCondition(
                RadElement.IsMouseDownProperty, true));

            // Adding the state nodes
            statesNode.AddState(mouseOverState);
            // Both states are separate children, so hover and press are matched independently.
            statesNode.AddState(mouseDownState);
            return statesNode;
        }
    }
}
