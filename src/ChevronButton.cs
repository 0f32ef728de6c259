/*
 * Defines a light visual element with an Expanded flag stored in the element property system, plus
 * a state manager that exposes that flag as an "Expanded" theme state. Setting the property
 * changes the value that the state's condition reads.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Animation;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    internal class ChevronButton : LightVisualElement
    {
        /// <summary>
        /// Registered with a default of true, so a new button reports expanded until it is set
        /// otherwise.
        /// </summary>
        public static RadProperty IsExpandedProperty = RadProperty.Register(
                    "Expanded", typeof(bool), typeof(ChevronButton), new RadElementPropertyMetadata(true));

        static ChevronButton()
        {
            // Runs once per type before first use, tying the Expanded state node to every
            // ChevronButton.
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new ChevronButtonStateManager(), typeof(ChevronButton));
        }

        /// <summary>
        /// Hidden from designer serialization, so values set in the designer are not written to
        /// generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Expanded
        {
            get
            {
                // Reads the registered property rather than a field, so this getter and the state
                // condition see the same value.
                return (bool)this.GetValue(IsExpandedProperty);
            }
            set
            {
                this.SetValue(IsExpandedProperty, value);
            }
        }
    }

    internal class ChevronButtonStateManager : ItemStateManagerFactory
    {
        protected override StateNodeBase CreateSpecificStates()
        {
            // Creating the state nodes
            CompositeStateNode statesNode = new CompositeStateNode("States");
            // With the default of true, a new button starts in this state.
            StateNodeBase expandedState = new StateNodeWithCondition("Expanded", new SimpleCondition(ChevronButton.IsExpandedProperty, true));
           
            // Adding the state nodes
            statesNode.AddState(expandedState);

            return statesNode;

        }
    }
}
