/*
 * A user control that hosts one example. Outside the designer it swaps in a control collection
 * that sends most added controls into a docked scrollable panel. The settings panel and that
 * scrollable panel are added while a flag is set, so they stay direct children of the control.
 * When the control gets a parent, it hides or places the settings panel, applies themes and shifts
 * the panel's children down. On load it wires events and runs the example load hook, either at
 * once or after a one-shot timer. StartWaiting and StopWaiting show and close a loading overlay
 * whose caption is built from the current example's info.
 */
namespace Telerik.QuickStart.WinControls
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Collections;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;

    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.SplashScreen;

    using Telerik.WinControls.Primitives;

    public class ExamplesForm : UserControl
    {
        /// <summary>
        /// Raised by the CurrentThemeName setter, right after OnThemeChanged has run.
        /// </summary>
        public event EventHandler ExampleThemeChanged;

        private RadControl selectedControl;
        private string currentThemeName;
        private RadScrollablePanel scrollableArea;
        /// <summary>
        /// Counts SuspendLayout calls that have not yet been matched by ResumeLayout. It never
        /// drops below zero. OnSizeChanged checks it for a positive value to decide whether to size
        /// the scrollable area by hand.
        /// </summary>
        private int layoutSuspendCount;
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent. At run time it is added while AddingInternal is true, so
        /// it sits on this control directly and not inside ScrollableArea.
        /// </summary>
        protected RadScrollablePanel settingsPanel;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadScrollablePanel ScrollableArea
        {
            get
            {
                return this.scrollableArea;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadControl SelectedControl
        {
            get
            {
                return this.selectedControl;
            }
            protected set
            {
                this.selectedControl = value;
            }
        }

        private Control controlToCenter;

        /// <summary>
        /// Setting the property centers the control at once, and OnResize centers it again on every
        /// resize.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control CenteredControl
        {
            get
            {
                return this.controlToCenter;
            }
            set
            {
                this.controlToCenter = value;
                this.CenterControl(this.controlToCenter);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool IsDesignTime
        {
            get
            {
                return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }

        #region Overrides

        /// <summary>
        /// Outside the designer this always reports false and ignores assignments, because
        /// ScrollableArea provides the scrolling.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AutoScroll
        {
            get
            {
                return this.IsDesignTime && base.AutoScroll;
            }
            set
            {
                if (this.IsDesignTime)
                {
                    base.AutoScroll = value;
                }
            }
        }

        /// <summary>
        /// This declaration hides the base member. At run time both get and set go to
        /// ScrollableArea, so the minimum scroll size applies to the panel that actually scrolls.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size AutoScrollMinSize
        {
            get
            {
                if (this.IsDesignTime)
                {
                    return base.AutoScrollMinSize;
                }
                return this.ScrollableArea.AutoScrollMinSize;
            }
            set
            {
                if (this.IsDesignTime)
                {
                    base.AutoScrollMinSize = value;
                }
                else
                {
                    this.ScrollableArea.AutoScrollMinSize = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CurrentThemeName
        {
            get
            {
                // A null or empty name falls back to the application theme. Setting the property
                // always calls OnThemeChanged and raises ExampleThemeChanged, even when the value has
                // not changed.
                if (string.IsNullOrEmpty(this.currentThemeName))
                {
                    return Utils.QsfThemeName;
                }
                return this.currentThemeName;
            }
            set
            {
                this.currentThemeName = value;
                this.OnThemeChanged();
                this.OnExampleThemeChanged();
            }
        }

        /// <summary>
        /// Empty hook that the CurrentThemeName setter calls before it raises ExampleThemeChanged.
        /// </summary>
        public virtual void OnThemeChanged()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal RadScrollablePanel SettingsPanel
        {
            get
            {
                return this.settingsPanel;
            }
        }

        #endregion

        #region Constructor

        public ExamplesForm()
        {
            // Applies double-buffer technique to reduce flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // ScrollableArea must exist before any control is added through the runtime
            // collection, because ordinary adds are forwarded to ScrollableArea.Controls.
            this.scrollableArea = new RadScrollablePanel();
            this.scrollableArea.Dock = DockStyle.Fill;
            this.scrollableArea.Name = "ScrollableArea";
            this.scrollableArea.PanelContainer.Dock = DockStyle.Fill;
            this.scrollableArea.Size = new System.Drawing.Size(642, 423);

            this.scrollableArea.PanelElement.Border.Visibility = ElementVisibility.Collapsed;
            this.scrollableArea.PanelElement.EnableElementShadow = false;
            this.scrollableArea.RootElement.EnableElementShadow = false;

            // In the designer the default collection is used, so settingsPanel is added normally
            // and ScrollableArea is never added to the control.
            if (this.IsDesignTime)
            {
                this.InitializeComponent();
            }
            else
            {
                // The cast holds only at run time, where CreateControlsInstance returns
                // ExamplesFormControlCollection. This SuspendLayout is the local override, so it
                // also raises layoutSuspendCount and suspends ScrollableArea.
                this.SuspendLayout();
                ((ExamplesFormControlCollection)this.Controls).AddingInternal = true;
                this.InitializeComponent();
                // ScrollableArea is registered as internal here, together with settingsPanel from
                // InitializeComponent. After the flag is cleared, controls added by a derived
                // constructor (which runs after this one) go into ScrollableArea.
                this.Controls.Add(this.ScrollableArea);
                ((ExamplesFormControlCollection)this.Controls).AddingInternal = false;
                this.ResumeLayout(false);
            }

            //bidi design approvment
            this.SettingsPanel.RightToLeft = RightToLeft.No;

            this.SettingsPanel.AutoScroll = true;
            this.ForeColor = Color.Black;
            this.Dock = DockStyle.Fill;

            this.SettingsPanel.VerticalScrollbar.ValueChanged += new EventHandler(this.VerticalScrollbar_ValueChanged);

            // The field is assigned instead of the property, so OnThemeChanged and
            // ExampleThemeChanged do not fire during construction.
            this.currentThemeName = this.GetExampleDefaultTheme();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Handlers are removed while SettingsPanel and its scrollbar are still alive.
                // SelectedControl is disposed only if it is not disposed already, and is then
                // cleared.
                this.UnwireEvents();
                this.SettingsPanel.Dispose();
                if (this.SelectedControl != null && !this.SelectedControl.IsDisposed)
                {
                    this.SelectedControl.Dispose();
                }
                this.SelectedControl = null;
            }

            base.Dispose(disposing);
        }

        protected virtual void UnwireEvents()
        {
            if (this.SettingsPanel != null && this.SettingsPanel.VerticalScrollbar != null)
            {
                this.SettingsPanel.VerticalScrollbar.ValueChanged -= new EventHandler(this.VerticalScrollbar_ValueChanged);
            }

            // BaseSplashManager.FormLoad is a static event, so this removal drops the reference it
            // holds to this instance. Removing a handler that was never added has no effect.
            BaseSplashManager.FormLoad -= this.RadOverlayManager_FormLoad;
        }

        #endregion

        #region Layout

        /// <summary>
        /// Because this method hides the base method instead of overriding it, only calls made
        /// through an ExamplesForm reference reach it. Calls through a Control reference skip the
        /// counter and the ScrollableArea suspension.
        /// </summary>
        public new void SuspendLayout()
        {
            layoutSuspendCount++;
            base.SuspendLayout();

            if (!this.IsDesignTime)
            {
                this.ScrollableArea.SuspendLayout();
                this.ScrollableArea.PanelContainer.SuspendLayout();
            }
        }

        public new void ResumeLayout()
        {
            this.ResumeLayout(true);
        }

        public new void ResumeLayout(bool performLayout)
        {
            base.ResumeLayout(performLayout);

            if (!this.IsDesignTime)
            {
                this.ScrollableArea.ResumeLayout(performLayout);
                this.ScrollableArea.PanelContainer.ResumeLayout(performLayout);
            }

            // Clamped so that a surplus ResumeLayout cannot push the counter below zero.
            layoutSuspendCount = Math.Max(0, layoutSuspendCount - 1);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // While layout is suspended, the Fill docking of ScrollableArea is not applied, so the
            // panel and its container are given this control's size directly.
            if (!this.IsDesignTime && layoutSuspendCount > 0)
            {
                this.ScrollableArea.Size = this.Size;
                this.ScrollableArea.PanelContainer.Size = this.Size;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.CenterControl();
        }

        #endregion

        protected virtual void CenterControl()
        {
            if (this.CenteredControl != null)
            {
                this.CenterControl(this.CenteredControl);
            }
        }

        /// <summary>
        /// Scrolling is reset to zero when either scrollbar is visible, so the new location is
        /// measured from the unscrolled origin. Example: client size 652x433, no padding, control
        /// 200x100 gives (326-100, 216-50) = (226, 166) with integer division. A control larger
        /// than the space is clamped to 0 on that axis.
        /// </summary>
        protected virtual void CenterControl(Control control)
        {
            if (control == null)
            {
                return;
            }

            if (this.ScrollableArea.HorizontalScrollbar.Visible || this.ScrollableArea.VerticalScrollbar.Visible)
            {
                this.ScrollableArea.HorizontalScrollbar.Value = 0;
                this.ScrollableArea.VerticalScrollbar.Value = 0;
            }

            var availableSpace = this.ClientSize;
            availableSpace.Width -= this.Padding.Horizontal;
            availableSpace.Height -= this.Padding.Vertical;

            var location = new Point(availableSpace.Width / 2 - control.Size.Width / 2, availableSpace.Height / 2 - control.Size.Height / 2);
            if (location.X < 0)
            {
                location.X = 0;
            }
            if (location.Y < 0)
            {
                location.Y = 0;
            }
            control.Location = location;
        }

        /// <summary>
        /// Correctly offsets the top position of all controls to match the theme checkbox
        /// </summary>
        private void CalculateThemesControlTopOffset()
        {
            // topOffset is the smallest Top that any child of the settings panel may have.
            // Example: children at Top 10 and 20 need 25 and 15. The larger value, 25, wins, so
            // the children move to 35 and 45 and keep their spacing.
            bool shouldOffset = false;
            int topOffset = 35;
            int minTop = int.MaxValue;
            int offset = 0;

            int tempOffset = 0;

            // check if the items needs to be moved
            foreach (Control item in this.SettingsPanel.Controls)
            {
                // Only children above the limit count toward the shift, and the largest shortfall
                // is kept.
                if (item.Top < topOffset)
                {
                    tempOffset = topOffset - item.Top;
                    if (tempOffset > offset)
                    {
                        offset = tempOffset;
                    }

                    shouldOffset = true;
                }
            }

            if (!shouldOffset)
            {
                foreach (Control item in this.SettingsPanel.Controls)
                {
                    if (item.Top > topOffset)
                    {
                        tempOffset = topOffset - item.Top;
                        if (tempOffset < 0 && tempOffset > offset)
                        {
                            offset = tempOffset;
                        }
                    }
                }
            }

            // move items
            foreach (Control item in this.SettingsPanel.Controls)
            {
                // Either every child moves by the same offset, or, when none was above the limit,
                // no child moves.
                if (shouldOffset)
                {
                    item.Top += offset;
                }
                minTop = Math.Min(item.Top, minTop);
            }
        }

        /// <summary>
        /// The default theme is applied to both control trees first. SettingsPanel's own ThemeName
        /// is then set to "Examples", while its children keep the default theme.
        /// </summary>
        private void SetupControlsTheming()
        {
            var defaultTheme = this.GetExampleDefaultTheme();
            ThemeResolutionService.ApplyThemeToControlTree(this.ScrollableArea.PanelContainer, defaultTheme);
            ThemeResolutionService.ApplyThemeToControlTree(this.SettingsPanel, defaultTheme);
            this.ScrollableArea.ThemeName = defaultTheme;
            this.SettingsPanel.ThemeName = "Examples";
        }

        /// <summary>
        /// With fewer than two child controls the panel is hidden and keeps its location. Otherwise
        /// it is moved to x 250 at the top.
        /// </summary>
        private void SetupControlsForNewParent()
        {
            // hide SettingsPanel if empty
            if (this.SettingsPanel.Controls.Count < 2)
            {
                this.SettingsPanel.Hide();
                return;
            }

            // position the control
            this.SettingsPanel.Location = new Point(250, 0);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
        }

        #region Application Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // WireEvents runs before the example load hook, so handlers a subclass wires are in
            // place when OnDelayedExampleLoad runs.
            this.WireEvents();

            // A null, zero or negative interval loads at once. A positive interval in milliseconds
            // starts a Windows Forms timer, whose Tick runs on the UI thread.
            if (this.DelayedLoadInterval != null)
            {
                if (this.DelayedLoadInterval > 0)
                {
                    var delayTimer = new Timer();
                    delayTimer.Interval = this.DelayedLoadInterval.Value;
                    delayTimer.Tick += (sender, args) =>
                    {
                        // The timer stops and disposes itself on its first tick, so the load runs
                        // once. It is skipped if the control was disposed while waiting.
                        delayTimer.Stop();
                        delayTimer.Dispose();
                        if (!this.IsDisposed)
                        {
                            this.OnDelayedExampleLoad();
                        }
                    };

                    delayTimer.Start();
                    return;
                }
            }

            this.OnDelayedExampleLoad();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The settings panel is checked by ExampleSettingsPanelValidator only when the control
            // is sited, which means Site is not null.
            if (this.Site != null)
            {
                ExampleSettingsPanelValidator.ValidateSettingsPanel(this.SettingsPanel, true);
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // bail out if we are in the designer or
            // if the parent has not yet been set
            if (this.IsDesignTime || this.Disposing || this.Parent == null)
            {
                return;
            }

            this.SetupControlsForNewParent();
            this.SetupControlsTheming();
            this.CalculateThemesControlTopOffset();
        }

        private void VerticalScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // Repaints the settings panel container each time its vertical scroll position
            // changes.
            this.SettingsPanel.PanelContainer.Refresh();
        }

        private void OnExampleThemeChanged()
        {
            if (ExampleThemeChanged != null)
            {
                ExampleThemeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Does nothing unless a MainForm is open, and then uses the first one. FormLoad is
        /// subscribed before Show so that the handler can fill the overlay form when it loads.
        /// </summary>
        protected virtual void StartWaiting()
        {
            var mainForms = Application.OpenForms.OfType<MainForm>();
            if (mainForms != null && mainForms.Count() > 0)
            {
                var mainForm = mainForms.FirstOrDefault();
                BaseSplashManager.FormLoad += this.RadOverlayManager_FormLoad;
                RadOverlayManager.OverlayInstance.ThemeName = Utils.QsfThemeName;
                RadOverlayManager.Show(mainForm);
            }
        }

        protected virtual void StopWaiting()
        {
            // Closes and unsubscribes only while an overlay is active. After a StartWaiting call
            // that found no MainForm, this does nothing.
            if (RadOverlayManager.IsActive)
            {
                RadOverlayManager.Close();
                BaseSplashManager.FormLoad -= this.RadOverlayManager_FormLoad;
            }

        }

        /// <summary>
        /// Builds the overlay caption. The group name is ControlName if that is set, otherwise
        /// ExampleType, otherwise empty. The example title is added on a second line unless it
        /// equals the group name, either as written or with its spaces removed. Example: group
        /// "GridView" with title "Grid View" shows only "GridView"; with title "Filtering" it shows
        /// "GridView", a new line, then "Filtering".
        /// </summary>
        private void RadOverlayManager_FormLoad(SplashFormEventArgs e)
        {
            var frm = ApplicationStatesManager.Instance.MainForm;

            var rlExampleGroupAndTitle = new RadLabel();

            // example group name
            string exampleGroupName = string.Empty;
            if (!string.IsNullOrEmpty(frm.ExampleScreen.ExampleInfo.ControlName))
            {
                exampleGroupName = frm.ExampleScreen.ExampleInfo.ControlName;
            }
            else if (string.IsNullOrEmpty(frm.ExampleScreen.ExampleInfo.ExampleType) == false)
            {
                exampleGroupName = frm.ExampleScreen.ExampleInfo.ExampleType;
            }

            // example name
            string exampleName = frm.ExampleScreen.ExampleInfo.ExampleTitle;

            // if similar, show one
            if (exampleGroupName != exampleName)
            {
                var comparableValue = exampleName.Replace(" ", "");

                if (exampleGroupName != comparableValue)
                {
                    exampleGroupName = exampleGroupName + Environment.NewLine + exampleName;
                }
            }

            // The label is docked at the top, one third of the main form's height, with its text
            // at the bottom center. It is then moved to index 0 in the overlay form's child order.
            rlExampleGroupAndTitle.AutoSize = false;
            rlExampleGroupAndTitle.Height = frm.Height / 3;
            rlExampleGroupAndTitle.Dock = DockStyle.Top;
            rlExampleGroupAndTitle.Font = MainForm.LargeFont;
            rlExampleGroupAndTitle.ForeColor = MainForm.AccentColor;
            rlExampleGroupAndTitle.TextAlignment = ContentAlignment.BottomCenter;
            rlExampleGroupAndTitle.Text = exampleGroupName;

            e.Form.Controls.Add(rlExampleGroupAndTitle);
            e.Form.Controls.SetChildIndex(rlExampleGroupAndTitle, 0);

            var waitingBar = (e.Form as RadOverlayForm).WaitingBar;
            waitingBar.WaitingSpeed = 100;
            waitingBar.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;

            // The first waiting indicator is set up as a dots spinner: 8 dots of radius 7 on a
            // circle of radius 100, with a caption. The waiting bar fills the overlay and starts
            // animating right away.
            var indicator = waitingBar.WaitingIndicators[0] as DotsSpinnerWaitingBarIndicatorElement;
            indicator.Radius = 100;
            indicator.ElementCount = 8;
            indicator.DotRadius = 7;
            indicator.Text = "LOADING EXAMPLE";
            waitingBar.Dock = DockStyle.Fill;

            waitingBar.StartWaiting();
        }

        #endregion
        /// <summary>
        /// A delay in milliseconds before OnDelayedExampleLoad runs. Null or a value of zero or
        /// less means no delay.
        /// </summary>
        public int? DelayedLoadInterval { get; set; }

        /// <summary>
        /// Empty hook run from OnLoad, either directly or from the delay timer's first tick.
        /// </summary>
        protected virtual void OnDelayedExampleLoad()
        {
        }

        /// <summary>
        /// Forms that implement ICustomThemeExamplesForm get "Fluent", and all others get the
        /// application theme. The base constructor calls this, so an override runs before the
        /// derived constructor body.
        /// </summary>
        protected virtual string GetExampleDefaultTheme()
        {
            if (this is ICustomThemeExamplesForm)
            {
                return "Fluent";
            }

            return Utils.QsfThemeName;
        }

        protected virtual void WireEvents()
        {
        }

        /// <summary>
        /// Outside the designer the runtime collection is used, which sends ordinary adds into
        /// ScrollableArea.
        /// </summary>
        protected override Control.ControlCollection CreateControlsInstance()
        {
            if (this.IsDesignTime)
            {
                return base.CreateControlsInstance();
            }

            return new ExamplesFormControlCollection(this);
        }

        /// <summary>
        /// Fills the combo with the items of a certain enumeration
        /// </summary>
        /// <param name="combo">The combo, which will be filled</param>
        /// <param name="enumType">The type of the requested enumerator</param>
        /// <param name="selected">The item, which will be selected after the combo filling</param>
        public static void FillComboFromEnum(RadDropDownList combo, Type enumType, object selected)
        {
            // The list is filled inside BeginUpdate/EndUpdate. Each item's text is the value's
            // ToString and its value is the boxed enum. If no value equals selected, the index
            // stays -1 and nothing is selected. A boxed int with the same number does not match a
            // boxed enum. If several values match, the last one wins.
            combo.BeginUpdate();
            combo.Items.Clear();

            int index = 0;
            int selectedIndex = -1;
            foreach (var e in Enum.GetValues(enumType))
            {
                var listDataItem = new RadListDataItem(e.ToString(), e);
                combo.Items.Add(listDataItem);

                if (object.Equals(e, selected))
                {
                    selectedIndex = index;
                }

                ++index;
            }

            combo.SelectedIndex = selectedIndex;
            combo.EndUpdate();
        }

        /// <summary>
        /// Parent must not be null. The result is not clamped and padding is ignored. Example: a
        /// 400x300 client with a 500x100 child gives (-50, 100).
        /// </summary>
        public static void CenterControlOnParent(Control child)
        {
            Rectangle parent = child.Parent.ClientRectangle;

            Size childSize = child.Size;

            int x = (parent.Width - childSize.Width) / 2;
            int y = (parent.Height - childSize.Height) / 2;
            child.Location = new Point(x, y);
        }

        /// <summary>
        /// Runs with AddingInternal set at run time, so settingsPanel becomes a direct child at
        /// (422, 0).
        /// </summary>
        private void InitializeComponent()
        {
            this.settingsPanel = new Telerik.WinControls.UI.RadScrollablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).BeginInit();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.Location = new System.Drawing.Point(422, 0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Padding = new System.Windows.Forms.Padding(0);
            // 
            // settingsPanel.PanelContainer
            // 
            this.settingsPanel.PanelContainer.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.PanelContainer.Size = new System.Drawing.Size(230, 164);
            this.settingsPanel.Size = new System.Drawing.Size(230, 164);
            this.settingsPanel.TabIndex = 0;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.settingsPanel.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.settingsPanel.GetChildAt(0).GetChildAt(2))).LineLimit = false;
            // 
            // ExamplesForm
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.settingsPanel);
            this.Name = "ExamplesForm";
            this.Size = new System.Drawing.Size(652, 433);
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).EndInit();
            this.settingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Decides where each added control goes. Controls in internalControls, which is used as a
        /// set with null values, live in this control's own list. All other controls are forwarded
        /// to the owner's ScrollableArea.
        /// </summary>
        private class ExamplesFormControlCollection : Control.ControlCollection
        {
            private ExamplesForm owner;
            private Hashtable internalControls = new Hashtable();

            /// <summary>
            /// Determines whether to add controls, inserted in the collection, directly to the Controls collection of the form or 
            /// to the Controls collection of the scrollable area. Adding controls is behaving differently at design and run-time
            /// and this allows to add the controls directly to the form while it is in Loading state.
            /// </summary>
            public bool AddingInternal
            {
                get;
                set;
            }

            /// <summary>
            /// Initializes a new instance of ExamplesFormControlCollection class.
            /// </summary>
            /// <param name="owner">The examples form that keeps this collection.</param>
            public ExamplesFormControlCollection(ExamplesForm owner) :
                base(owner)
            {
                this.AddingInternal = false;
                this.owner = owner;
            }

            /// <summary>
            /// Adds a control to the collection.
            /// </summary>
            /// <param name="value">The value to be added.</param>
            public override void Add(Control value)
            {
                if (this.AddingInternal)
                {
                    // The key check matters because Hashtable.Add throws on a duplicate key.
                    // Entries are never removed, so a control once registered as internal returns
                    // to this control's own list if it is added again later.
                    if (!this.internalControls.ContainsKey(value))
                    {
                        this.internalControls.Add(value, null);
                    }
                }

                // controls added while AddingInternal is set stay here, all others are placed in the ScrollableArea
                if (!this.internalControls.ContainsKey(value))
                {
                    this.owner.ScrollableArea.Controls.Add(value);
                }
                else
                {
                    base.Add(value);
                }
            }

            /// <summary>
            /// Removes a control from the collection.
            /// </summary>
            /// <param name="value">The control, which will be removed from the collection.</param>
            public override void Remove(Control value)
            {
                // The target list is chosen by the same internal registration that Add used.
                if (this.internalControls.ContainsKey(value))
                {
                    base.Remove(value);
                }
                else
                {
                    this.owner.ScrollableArea.Controls.Remove(value);
                }
            }

            /// <summary>
            /// Changes the index of a control in the collection.
            /// </summary>
            /// <param name="child">The control to be moved.</param>
            /// <param name="newIndex">The new index of the control.</param>
            public override void SetChildIndex(Control child, int newIndex)
            {
                // Index operations look first at the membership of this control's own list, and
                // otherwise forward to ScrollableArea's list.
                if (this.Contains(child))
                {
                    base.SetChildIndex(child, newIndex);
                }
                else
                {
                    this.owner.ScrollableArea.Controls.SetChildIndex(child, newIndex);
                }
            }

            /// <summary>
            /// Retrieves the index of a child control.
            /// </summary>
            /// <param name="child">The control for which to retrieve index.</param>
            /// <param name="throwException">If true, throws an exception, if the control is not found in the collection.</param>
            public override int GetChildIndex(Control child, bool throwException)
            {
                if (this.Contains(child))
                {
                    return base.GetChildIndex(child, throwException);
                }
                return this.owner.ScrollableArea.Controls.GetChildIndex(child, throwException);
            }

            /// <summary>
            /// Removes all the controls from the collection.
            /// </summary>
            public override void Clear()
            {
                // With the flag clear, only ScrollableArea is emptied, so the settings panel and
                // ScrollableArea stay. internalControls is not reset in either case.
                if (this.AddingInternal)
                {
                    base.Clear();
                }
                else
                {
                    this.owner.ScrollableArea.Controls.Clear();
                }
            }
        }
    }
}
