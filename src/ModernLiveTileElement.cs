/*
 * Builds a live tile with a caption bar across its bottom: a translucent panel holding a bold
 * control title above a row with the example title on the left and a collapsed element on the
 * right. CreateChildElements assembles this tree, and the properties then read or write the two
 * title texts or hand out the caption and right-hand elements for callers to style. The
 * ExampleInfo is created in InitializeFields, and its property has no setter, so callers cannot
 * replace the instance.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Padding = System.Windows.Forms.Padding;

namespace Telerik.QuickStart.WinControls
{
    public class ModernLiveTileElement : RadLiveTileElement
    {
        private LightVisualElement mainTitleElement;
        private LightVisualElement controlTitle;
        private LightVisualElement exampleTitle;

        private LightVisualElement newExampleElement;

        private ExampleInfo exampleInfo;

        public ModernLiveTileElement()
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // The tile cannot take keyboard focus.
            this.CanFocus = false;
            this.exampleInfo = new ExampleInfo();
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.mainTitleElement = new Telerik.WinControls.UI.LightVisualElement();
            this.mainTitleElement.DrawFill = true;
            // Not stretching vertically and aligning BottomCenter keep the bar only as tall as its
            // content, pinned to the tile's bottom edge.
            this.mainTitleElement.StretchVertically = false;
            this.mainTitleElement.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.mainTitleElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            // An alpha of 92 out of 255, about 36 percent opaque, darkens the tile content behind
            // the caption while leaving it visible.
            this.mainTitleElement.BackColor = System.Drawing.Color.FromArgb(92, System.Drawing.Color.Black);
            // ZIndex 1 draws the caption above children with a lower ZIndex.
            this.mainTitleElement.ZIndex = 1;
            // Here and on the inner elements, mouse input is not handled, so clicks and hovering
            // over the caption reach the tile.
            this.mainTitleElement.ShouldHandleMouseInput = false;
            this.mainTitleElement.Padding = new System.Windows.Forms.Padding(7, 7, 0, 10);
            this.Children.Add(mainTitleElement);
            this.TransitionType = Telerik.WinControls.UI.ContentTransitionType.Wheel;
            this.EnableAnimations = false;

            StackLayoutPanel stackLayoutPanel = new Telerik.WinControls.Layouts.StackLayoutPanel();
            // Vertical stacking puts the control title first and the row with the example title
            // beneath it.
            stackLayoutPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            stackLayoutPanel.ShouldHandleMouseInput = false;
            this.mainTitleElement.Children.Add(stackLayoutPanel);

            this.controlTitle = new Telerik.WinControls.UI.LightVisualElement();
            this.controlTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.controlTitle.DrawFill = false;
            this.controlTitle.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.controlTitle.ShouldHandleMouseInput = false;
            // Wrapping lets a long title take more lines, so the bottom-aligned caption bar grows
            // upward.
            this.controlTitle.TextWrap = true;
            stackLayoutPanel.Children.Add(this.controlTitle);

            DockLayoutPanel titemsPanel = new DockLayoutPanel();
            titemsPanel.ShouldHandleMouseInput = false;
            stackLayoutPanel.Children.Add(titemsPanel);

            this.exampleTitle = new Telerik.WinControls.UI.LightVisualElement();
            this.exampleTitle.Font = new System.Drawing.Font("Segoe UI", 13.5F);
            this.exampleTitle.DrawFill = false;
            this.exampleTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.exampleTitle.ShouldHandleMouseInput = false;
            this.exampleTitle.TextWrap = true;
            titemsPanel.Children.Add(this.exampleTitle);
            // The example title docks left and the collapsed element docks right in the same row;
            // with stretching turned off, that element keeps its own size.
            Telerik.WinControls.Layouts.DockLayoutPanel.SetDock(this.exampleTitle, Telerik.WinControls.Layouts.Dock.Left);

            newExampleElement = new Telerik.WinControls.UI.LightVisualElement();
            newExampleElement.StretchHorizontally = false;
            newExampleElement.StretchVertically = false;
            newExampleElement.Alignment = ContentAlignment.MiddleRight;
            newExampleElement.Padding = new Padding(0, 0, 10, 0);
            // Collapsed takes no layout space; callers can show it through NewExampleElement.
            newExampleElement.Visibility = ElementVisibility.Collapsed;
            titemsPanel.Children.Add(newExampleElement);
            Telerik.WinControls.Layouts.DockLayoutPanel.SetDock(this.newExampleElement, Telerik.WinControls.Layouts.Dock.Right);
        }

        public LightVisualElement NewExampleElement
        {
            get
            {
                return this.newExampleElement;
            }
        }

        public string ControlTitle
        {
            get
            {
                return controlTitle.Text;
            }

            set
            {
                this.controlTitle.Text = value;
            }
        }

        public string ExampleTitle
        {
            get
            {
                return exampleTitle.Text;
            }

            set
            {
                this.exampleTitle.Text = value;
            }
        }

        public LightVisualElement MainTitleElement
        {
            get
            {
                return this.mainTitleElement;
            }
        }

        public ExampleInfo ExampleInfo
        {
            get
            {
                return this.exampleInfo;
            }
        }
    }
}
