/*
 * Defines a light visual element whose theme styling can follow the mouse. Its static constructor
 * registers a state manager factory for the type, and that factory builds a composite "States"
 * node holding a MouseOver state and a MouseDown state.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Animation;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    internal class BackButton : LightVisualElement
    {
        static BackButton()
        {
            // The static constructor runs once, before the first BackButton is created or any
            // static member is used, so the states exist before any theme lookup for this type.
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new BackButtonStateManager(), typeof(BackButton));
        }
    }

    /// <summary>
    /// The default state manager for the <see cref="BackButton"/>
    /// </summary>
    public class BackButtonStateManager : ItemStateManagerFactory
    {
        protected override StateNodeBase CreateSpecificStates()
        {
            CompositeStateNode statesNode = new CompositeStateNode("States");
            // Each state is tied to one element property compared with true, so hovering and
            // pressing are tracked separately.
            StateNodeBase mouseOverState = new StateNodeWithCondition("MouseOver", new SimpleCondition(RadElement.IsMouseOverProperty, true));
            StateNodeBase mouseDownState = new StateNodeWithCondition("MouseDown", new SimpleCondition(RadElement.IsMouseDownProperty, true));
            statesNode.AddState(mouseOverState);
            statesNode.AddState(mouseDownState);
            return statesNode;
        }
    }
}
