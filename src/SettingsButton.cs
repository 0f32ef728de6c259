/*
 * Defines a light visual element with a Selected flag held in the element property system, and a
 * state manager that exposes the flag as a "Selected" theme state. Setting Selected changes the
 * value the state's condition reads.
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
    internal class SettingsButton : LightVisualElement
    {
        /// <summary>
        /// The owner type passed here is ChevronButton, not SettingsButton. The default is false, so
        /// a new button starts unselected.
        /// </summary>
        public static RadProperty IsSelectedProperty = RadProperty.Register(
                    "Selected", typeof(bool), typeof(ChevronButton), new RadElementPropertyMetadata(false));

        static SettingsButton()
        {
            // Runs once before the type is first used, tying the Selected state to every
            // SettingsButton.
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new SettingsButtonStateManager(), typeof(SettingsButton));
        }

        /// <summary>
        /// Hidden from designer serialization, so designer-set values are not written to generated
        /// code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Selected
        {
            get
            {
                // Goes through IsSelectedProperty, the same property the state condition checks.
                return (bool)this.GetValue(IsSelectedProperty);
            }
            set
            {
                this.SetValue(IsSelectedProperty, value);
            }
        }
    }

    internal class SettingsButtonStateManager : ItemStateManagerFactory
    {
        protected override StateNodeBase CreateSpecificStates()
        {
            // Creating the state nodes
            CompositeStateNode statesNode = new CompositeStateNode("States");
            // Active only while Selected is true, which excludes a new button.
            StateNodeBase selectedState = new StateNodeWithCondition("Selected", new SimpleCondition(SettingsButton.IsSelectedProperty, true));

            // Adding the state nodes
            statesNode.AddState(selectedState);

            return statesNode;

        }
    }
}
