/*
 * A side panel that slides open and shut: a static column holds a chevron button, and a sliding
 * column beside it is moved out of view by animating its PositionOffset while the hosting control
 * is resized. Expander is a thin control that creates an ExpanderElement and forwards Orientation,
 * Expand and Collapse to it. A chevron click runs a cached slide animation, and its
 * AnimationFinished handler then updates IsExpanded and the chevron state, also shrinking the
 * control to the static column's width after a collapse. Expand and Collapse make the same changes
 * at once, with no animation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;

namespace Telerik.QuickStart.WinControls
{
    [ToolboxItem(true)]
    public class Expander : RadControl
    {
        private ExpanderElement expanderElement;
        public Expander()
            : base()
        {
             // The setter forwards to expanderElement, so the element must already exist here;
             // setting it also runs the orientation handling that docks the static column.
             this.Orientation = ExpanderOrientation.Left;
        }
       
        [DefaultValue(ExpanderOrientation.Left)]
        public ExpanderOrientation Orientation
        {
            get
            {
                return this.expanderElement.Orientation;
            }
            set
            {
                this.expanderElement.Orientation = value;
            }
        }

        protected override void CreateChildItems(RadElement parent)
        {   
            this.expanderElement = this.CreateExpanderElement();
            parent.Children.Add(this.expanderElement);
        }

        public ExpanderElement ExpanderElement
        {
            get
            {
                return this.expanderElement;
            }
        }

        public void Expand()
        {
            this.ExpanderElement.Expand();
        }

        public void Collapse()
        {
            this.ExpanderElement.Collapse();
        }

        /// <summary>
        /// Override point for a derived control to supply its own element; CreateChildItems calls
        /// it and stores the result.
        /// </summary>
        protected virtual ExpanderElement CreateExpanderElement()
        {
            return new ExpanderElement();
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(80, 700);
            }
        }
    }

    public class ExpanderElement : RadItem
    {
        #region Fields
        protected LightVisualElement staticColumn;
        protected LightVisualElement slidingColumn;
        private Expander control;
        /// <summary>
        /// Starts true, so the first chevron click collapses the panel.
        /// </summary>
        private bool isExpanded = true;
        private int frames = 20;
        private int interval = 10;
        /// <summary>
        /// Added to the static column's width whenever the control is widened for the expanded
        /// state; for example, a 50 px static column gives a 280 px wide control.
        /// </summary>
        private int slidingColumnWidth = 230;
        private AnimatedPropertySetting expandingAnimation;
        private AnimatedPropertySetting collapsingAnimation;
        private DockLayoutPanel columnsHolder;
        protected DockLayoutPanel chevronAndContentHolder;
        private ChevronButton chevronButton;
        private ExpanderOrientation expanderOrientation;
        /// <summary>
        /// colAnim and expAnim cache what CreateCollapsingAnimation and CreateExpandingAnimation
        /// build; they are cleared on every Orientation change so the next click rebuilds them with
        /// the matching direction.
        /// </summary>
        private AnimatedPropertySetting colAnim;
        private AnimatedPropertySetting expAnim;
        #endregion

        #region UI Initialization
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.staticColumn = new LightVisualElement();
            // ThemeRole names let a theme style the static column, the sliding column and the
            // chevron button separately.
            this.staticColumn.ThemeRole = "StaticColumn";
            this.slidingColumn = new LightVisualElement();
            this.slidingColumn.ThemeRole = "SlidingColumn";

            chevronButton = new ChevronButton();
 
          
            chevronButton.ThemeRole = "ChevronButton";

            columnsHolder = new DockLayoutPanel();
            chevronAndContentHolder = new DockLayoutPanel();

            columnsHolder.Children.Add(staticColumn);
            // Only the static column gets a dock; the sliding column, added after it, takes the
            // rest of columnsHolder's width.
            columnsHolder.Children.Add(slidingColumn);
            DockLayoutPanel.SetDock(staticColumn, Dock.Left);

            staticColumn.Children.Add(chevronAndContentHolder);
            chevronAndContentHolder.Children.Add(chevronButton);
            DockLayoutPanel.SetDock(chevronButton, Dock.Top);
            
            this.Children.Add(columnsHolder);

            this.chevronButton.Click += new EventHandler(this.chevronButton_Click);
        }
        #endregion

        #region Properties
        public ExpanderOrientation Orientation
        {
            get
            {
                return this.expanderOrientation;
            }
            set
            {
                this.expanderOrientation = value;
                // Raising the notification is what re-docks the static column and drops the cached
                // animations, in OnNotifyPropertyChanged below.
                this.OnNotifyPropertyChanged("Orientation");
            }
        }

        #endregion       

        #region Methods
     
       
        #region Notifications      
        protected override void OnNotifyPropertyChanged(string propertyName)
        {
            base.OnNotifyPropertyChanged(propertyName);

            if (propertyName == "Orientation")
            {
                if (this.Orientation == ExpanderOrientation.Left)
                {
                    DockLayoutPanel.SetDock(this.staticColumn, Dock.Left);
                    // The cached animations hold a slide direction fixed when they were built, so
                    // they are discarded whenever the orientation changes.
                    this.colAnim = null;
                    this.expAnim = null;
                }
                else
                {
                    DockLayoutPanel.SetDock(this.staticColumn, Dock.Right);
                    this.colAnim = null;
                    this.expAnim = null;
                }
            }
        }

       
        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }
            // Only stores the flag; it moves nothing and does not resize the control, so setting
            // it directly can leave it out of step with what is shown.
            set
            {
                this.isExpanded = value;
            }
        }

        public void Expand()
        {
            // The control is widened first, so the sliding column has room to appear.
            this.ElementTree.Control.Size = 
                new Size(this.staticColumn.ControlBoundingRectangle.Width + this.slidingColumnWidth,
                    this.ElementTree.Control.Size.Height);
            // Clears any offset left by an earlier animation or Collapse, so the value set next
            // takes effect.
            this.slidingColumn.ResetValue(RadElement.PositionOffsetProperty, ValueResetFlags.All);
            if (this.Orientation == ExpanderOrientation.Left)
            {
                // Both orientations end at no offset, as the expanding animation does.
                this.slidingColumn.PositionOffset = SizeF.Empty;
            }
            else
            {
                this.slidingColumn.PositionOffset = SizeF.Empty;
            }
            this.chevronButton.Expanded = true;
            this.IsExpanded = true;
        }
        public void Collapse()
        {
            this.slidingColumn.ResetValue(RadElement.PositionOffsetProperty, ValueResetFlags.All);
            if (this.Orientation == ExpanderOrientation.Left)
            {
                // Left orientation shifts the column left by its own width; for example, a 230 px
                // column ends at offset (-230, 0), fully past the left edge. Right orientation
                // pushes it the same distance to the right.
                this.slidingColumn.PositionOffset = new SizeF(-this.slidingColumn.BoundingRectangle.Width, 0);
            }
            else
            {
                this.slidingColumn.PositionOffset = new SizeF(this.slidingColumn.BoundingRectangle.Width, 0);
            }
            // Here the control shrinks as soon as the offset is set, whereas the animated path
            // waits for the slide to finish.
            this.ElementTree.Control.Size =
                new Size(this.staticColumn.ControlBoundingRectangle.Width,
                    this.ElementTree.Control.Size.Height); 
            this.chevronButton.Expanded = false;
            this.IsExpanded = false;
        }

        protected override void OnElementTreeChanged(ComponentThemableElementTree previousTree)
        {
            base.OnElementTreeChanged(previousTree);
            // The host control must be an Expander, or this cast throws.
            this.control = (Expander)this.ElementTree.Control;
        }
        private void collapsingAnimation_AnimationFinished(object sender, AnimationStatusEventArgs e)
        {
            AnimatedPropertySetting animatedPropertySetting =(AnimatedPropertySetting)sender;
            // The animation object is cached and reused, so the handler unsubscribes itself;
            // otherwise each later click would add another subscription and the handler would run
            // several times per animation.
            animatedPropertySetting.AnimationFinished -= collapsingAnimation_AnimationFinished;
            // Shrinking waits until the slide ends, so the sliding column stays visible while it
            // moves out.
            this.ElementTree.Control.Size =
             new Size(this.staticColumn.ControlBoundingRectangle.Width,
                 this.ElementTree.Control.Size.Height);
            this.chevronButton.Expanded = false;
            this.IsExpanded = false;
        }
        private void expandingAnimation_AnimationFinished(object sender, AnimationStatusEventArgs e)
        {
            AnimatedPropertySetting animatedPropertySetting = (AnimatedPropertySetting)sender;
            animatedPropertySetting.AnimationFinished -= expandingAnimation_AnimationFinished;
            this.chevronButton.Expanded = true;
            this.IsExpanded = true;
        }
        protected virtual AnimatedPropertySetting CreateCollapsingAnimation()
        {
            if (this.Orientation == ExpanderOrientation.Left)
            {
                if (this.colAnim == null)
                {
                    // The end offset uses the sliding column's width at the time the animation is
                    // first built, and the cached animation keeps that value until Orientation
                    // changes.
                    this.colAnim = new AnimatedPropertySetting(RadElement.PositionOffsetProperty, SizeF.Empty, new SizeF(-this.slidingColumn.BoundingRectangle.Width, 0), this.frames, this.interval);
                }
            }
            else
            {
                if (this.colAnim == null)
                {
                    this.colAnim = new AnimatedPropertySetting(RadElement.PositionOffsetProperty, SizeF.Empty, new SizeF(this.slidingColumn.BoundingRectangle.Width, 0), this.frames, this.interval);
                }
            }
            return this.colAnim;
        }

        protected virtual AnimatedPropertySetting CreateExpandingAnimation()
        {
            if (this.Orientation == ExpanderOrientation.Left)
            {
                if (this.expAnim == null)
                {
                    // Starts at the collapsed offset and ends at no offset, the reverse of the
                    // collapsing animation for the same orientation.
                    this.expAnim = new AnimatedPropertySetting(RadElement.PositionOffsetProperty, new SizeF(-this.slidingColumn.BoundingRectangle.Width, 0), SizeF.Empty, this.frames, this.interval);
                }
            }
            else
            {
                if (this.expAnim == null)
                {
                    this.expAnim = new AnimatedPropertySetting(RadElement.PositionOffsetProperty, new SizeF(this.slidingColumn.BoundingRectangle.Width, 0), SizeF.Empty, this.frames, this.interval);
                }
            }

            return this.expAnim;
        }
        protected virtual void OnButtonClicked()
        {
            // IsExpanded changes only when an animation finishes, so a click during a running
            // slide still sees the old state.
            if (this.IsExpanded)
            {
                this.collapsingAnimation = this.CreateCollapsingAnimation();
                this.collapsingAnimation.AnimationFinished += collapsingAnimation_AnimationFinished;
                this.collapsingAnimation.ApplyValue(this.slidingColumn);
            }
            else
            {
                // Widened before animating, so the sliding column is laid out at full width while
                // it slides in.
                this.ElementTree.Control.Size =
                new Size(this.staticColumn.ControlBoundingRectangle.Width + this.slidingColumnWidth,
                    this.ElementTree.Control.Size.Height);
                expandingAnimation = CreateExpandingAnimation();
                expandingAnimation.AnimationFinished += expandingAnimation_AnimationFinished;
                expandingAnimation.ApplyValue(this.slidingColumn);
            }
        }

        /// <summary>
        /// Wired in CreateChildElements; the work is in the virtual OnButtonClicked, so derived
        /// elements can change it.
        /// </summary>
        private void chevronButton_Click(object sender, EventArgs e)
        {
            this.OnButtonClicked();
        }
        #endregion

        #endregion
    }
}
