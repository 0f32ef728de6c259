/*
 * Hosts a list element of demo controls and raises SelectedControlChanged with the chosen item's
 * XML example nodes whenever the list's selected position changes. Press, move and release go to
 * the list element first, and the base control handles them only when the element does not. A
 * press stores its location and the current selection text. A release reaches the base only when
 * the selection text is unchanged and either the element did not handle it or the pointer stayed
 * within the drag rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Xml;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI.Data;
using Telerik.QuickStart.WinControls.Expanders;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class ControlsList : RadControl
    {
        #region Fields

        /// <summary>
        /// Selection text from the last press the element did not handle; it starts as "Home", so a
        /// release before any press compares against that.
        /// </summary>
        private string thisControlListSelectedItemText = "Home";
        
        /// <summary>
        /// Set on every press and reset to Point.Empty after every release.
        /// </summary>
        private Point mouseDownLocation = Point.Empty;

        #endregion Fields

        #region Properties

        public ControlsListElement ControlsListElement { get; private set; }
        
        #endregion Properties

        #region Events

        public event EventHandler<SelectedControlEventArgs> SelectedControlChanged;

        #endregion Events

        #region Child Items creation

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            this.ControlsListElement = new ControlsListElement();

            parent.Children.Add(this.ControlsListElement);

            this.ControlsListElement.SelectedIndexChanged += new PositionChangedEventHandler(ControlsListElement_SelectedIndexChanged);
        }

        protected virtual void ControlsListElement_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The item's Tag and the item itself go through as-casts, so a Tag that is not an
            // XmlNodeList, or an item that is not a DemoAppListDataItem, arrives as null in the
            // event args instead of throwing.
            SelectedControlEventArgs eventArgs = new SelectedControlEventArgs(this.ControlsListElement.Items[e.Position].Tag as XmlNodeList,
                this.ControlsListElement.Items[e.Position] as DemoAppListDataItem);
            OnSelectedControlChanged(eventArgs);
        }

        #endregion Child Items creation

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.mouseDownLocation = e.Location;

            // When OnControlMouseDown returns true, the stored text is left alone and the base
            // handler is skipped.
            if (!this.ControlsListElement.OnControlMouseDown(e))
            {
                if (this.ControlsListElement.SelectedItem != null)
                {
                    this.thisControlListSelectedItemText = this.ControlsListElement.SelectedItem.Text;
                }

                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.ControlsListElement != null && !this.ControlsListElement.OnControlMouseMove(e))
            {
                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.ControlsListElement != null)
            {
                // The base release runs when the element did not handle it, or when the pointer
                // barely moved since the press, and only if the selection text still equals the
                // text stored at the press.
                if (!this.ControlsListElement.OnControlMouseUp(e) || this.IsWithingDragRectangle(this.mouseDownLocation, e.Location))
                {
                    if (this.ControlsListElement.SelectedItem != null &&
                        this.thisControlListSelectedItemText == this.ControlsListElement.SelectedItem.Text)
                    {
                        base.OnMouseUp(e);
                    }
                }
            }

            this.mouseDownLocation = Point.Empty;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // A positive wheel delta scrolls with true, while zero or a negative delta scrolls
            // with false; the base wheel handler is never called.
            if (e.Delta > 0)
            {
                this.ControlsListElement.DoScrollList(true);
            }
            else
            {
                this.ControlsListElement.DoScrollList(false);
            }
        }

        #region Methods

        private bool IsWithingDragRectangle(Point mouseDown, Point currentLocation)
        {
            // The rectangle is the system drag size centred on the press point. For example, with
            // a 4x4 drag size and a press at (100, 50), it spans x 98 to 101 and y 48 to 51,
            // because Contains excludes the right and bottom edges.
            Rectangle dragRectangle = new Rectangle(
                mouseDown.X - SystemInformation.DragSize.Width / 2, mouseDown.Y - SystemInformation.DragSize.Height / 2,
                SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
            return dragRectangle.Contains(currentLocation);
        }

        protected virtual void OnSelectedControlChanged(SelectedControlEventArgs e)
        {
            if (SelectedControlChanged != null)
            {
                SelectedControlChanged(this, e);
            }
        }

        #endregion Methods

        #region Overrides

        /// <summary>
        /// The setter discards values and the getter returns RadListControl's name, so this control
        /// always takes list-control theme styling.
        /// </summary>
        public override string ThemeClassName
        {
            set
            {
            }
            get
            {
                return typeof(RadListControl).FullName;
            }
        }

        #endregion Overrides
    }

    public class SelectedControlEventArgs : EventArgs
    {
        #region Fields

        private XmlNodeList controlsExamples;
        private DemoAppListDataItem controlListItem;

        #endregion Fields

        public SelectedControlEventArgs()
        {
        }

        public SelectedControlEventArgs(XmlNodeList controlsExamples, DemoAppListDataItem controlListItem)
        {
            this.controlsExamples = controlsExamples;
            this.controlListItem = controlListItem;
        }

        public XmlNodeList ControlsExamples
        {
            get
            {
                return this.controlsExamples;
            }
        }

        public DemoAppListDataItem ControlListItem
        {
            get
            {
                return this.controlListItem;
            }
        }
    }

    public class QsfCollapsiblePanelButtonElement : CollapsiblePanelButtonElement
    {
        /// <summary>
        /// Returns the base button type, so themes written for CollapsiblePanelButtonElement also
        /// style this subclass.
        /// </summary>
        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(CollapsiblePanelButtonElement);
            }
        }
        protected override void InitializeFields()
        {
            base.InitializeFields();
        }
    }
}
