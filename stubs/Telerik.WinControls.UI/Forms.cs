// Stand-in for the control library: the themed form (theme name, DPI factor, shortcuts, the
// Windows theme change event), ribbon form, message box, the loading overlay and the control spy.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.SplashScreen;

namespace Telerik.WinControls.UI
{
    public class RadFormElement : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.TitleBar = new LightVisualElement();
            this.Border = new LightVisualElement();
        }

        public LightVisualElement TitleBar { get; private set; }

        public LightVisualElement Border { get; private set; }
    }

    public class RadForm : Form, ISupportInitialize, IComponentTreeHandler
    {
        private readonly ComponentThemableElementTree elementTree;
        private readonly Timer windowsThemeTimer = new Timer();
        private WindowsThemeChangedEventHandler windowsThemeChanged;
        private WindowsTheme windowsTheme;
        private string themeName = string.Empty;
        private bool backColorSet;
        private bool foreColorSet;

        public RadForm()
        {
            this.elementTree = new ComponentThemableElementTree(this);
            this.elementTree.RootElement.DpiScaleFactor = RootRadElement.ReadScreenDpiFactor();
            // FormElement, its TitleBar and its Border are created but never added to the element
            // tree or painted, so the window keeps the system title bar and border. The control
            // library's RadForm draws its own themed title bar.
            this.FormElement = new RadFormElement();
            this.windowsThemeTimer.Interval = 2000;
            this.windowsThemeTimer.Tick += this.WindowsThemeTimer_Tick;
        }

        /// <summary>
        /// Raised when the Windows light/dark setting changes; the setting is read every two
        /// seconds while a handler is attached.
        /// </summary>
        public event WindowsThemeChangedEventHandler WindowsThemeChanged
        {
            add
            {
                this.windowsThemeChanged += value;
                this.windowsTheme = WindowsSettings.CurrentWindowsTheme;
                this.windowsThemeTimer.Start();
            }
            remove
            {
                this.windowsThemeChanged -= value;
            }
        }

        public RootRadElement RootElement
        {
            get { return this.elementTree.RootElement; }
        }

        public RadFormElement FormElement { get; private set; }

        public bool IsPerformingScale { get; private set; }

        public virtual string ThemeName
        {
            get { return this.themeName; }
            set
            {
                string oldThemeName = this.themeName;
                this.themeName = value ?? string.Empty;
                this.OnThemeNameChanged(new ThemeNameChangedEventArgs(oldThemeName, this.themeName));
                this.Invalidate(true);
            }
        }

        public override Color BackColor
        {
            get { return this.backColorSet ? base.BackColor : ThemeColors.Window(this.themeName); }
            set
            {
                this.backColorSet = !value.IsEmpty;
                base.BackColor = value;
            }
        }

        public override Color ForeColor
        {
            get { return this.foreColorSet ? base.ForeColor : ThemeColors.Text(this.themeName); }
            set
            {
                this.foreColorSet = !value.IsEmpty;
                base.ForeColor = value;
            }
        }

        protected virtual void OnThemeNameChanged(ThemeNameChangedEventArgs e)
        {
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected virtual void OnWindowsThemeChanged(WindowsThemeChangedEventArgs e)
        {
            this.windowsThemeChanged?.Invoke(this, e);
        }

        private void WindowsThemeTimer_Tick(object sender, EventArgs e)
        {
            WindowsTheme current = WindowsSettings.CurrentWindowsTheme;
            if (current != this.windowsTheme)
            {
                this.windowsTheme = current;
                this.OnWindowsThemeChanged(new WindowsThemeChangedEventArgs(current));
            }
        }

        /// <summary>
        /// Raises the DPI change while the form scales itself to the new factor.
        /// </summary>
        internal void ScaleToDpi(SizeF oldFactor, SizeF newFactor, Action raiseChanged)
        {
            this.IsPerformingScale = true;
            try
            {
                raiseChanged();
                this.Scale(new SizeF(newFactor.Width / oldFactor.Width, newFactor.Height / oldFactor.Height));
            }
            finally
            {
                this.IsPerformingScale = false;
            }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            this.IsPerformingScale = true;
            try
            {
                base.ScaleControl(factor, specified);
            }
            finally
            {
                this.IsPerformingScale = false;
            }
        }

        /// <summary>
        /// Keys that match a shortcut of a button in this form click that button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            RadButtonBase button = FindShortcutButton(this, keyData);
            if (button != null)
            {
                button.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static RadButtonBase FindShortcutButton(Control parent, Keys keyData)
        {
            foreach (Control control in parent.Controls)
            {
                RadButtonBase button = control as RadButtonBase;
                if (button != null && button.ButtonElement.Shortcuts.Exists(s => s.IsMatch(keyData)))
                {
                    return button;
                }
                button = FindShortcutButton(control, keyData);
                if (button != null)
                {
                    return button;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.windowsThemeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class RadRibbonBarCaption : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.SystemButtons = new LightVisualElement();
            this.CanManageOwnerForm = true;
        }

        public LightVisualElement SystemButtons { get; private set; }

        public bool CanManageOwnerForm { get; set; }
    }

    public class RadRibbonBarElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.RibbonCaption = new RadRibbonBarCaption();
            this.Children.Add(this.RibbonCaption);
        }

        public RadRibbonBarCaption RibbonCaption { get; private set; }
    }

    public class RadRibbonBar : RadControl
    {
        public RadRibbonBarElement RibbonBarElement { get; private set; }

        protected override void CreateChildItems(RadElement parent)
        {
            this.RibbonBarElement = new RadRibbonBarElement();
            parent.Children.Add(this.RibbonBarElement);
        }
    }

    public class RadRibbonForm : RadForm
    {
        /// <summary>
        /// The ribbon bar here is a 30-pixel docked control holding only a caption element, with no
        /// tabs or groups. The control library's ribbon bar has tabs, groups and a quick access
        /// toolbar, and draws the form's caption.
        /// </summary>
        public RadRibbonForm()
        {
            this.RibbonBar = new RadRibbonBar();
            this.RibbonBar.Dock = DockStyle.Top;
            this.RibbonBar.Height = 30;
            this.Controls.Add(this.RibbonBar);
        }

        public RadRibbonBar RibbonBar { get; private set; }
    }

    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error
    }

    /// <summary>
    /// Message boxes go through System.Windows.Forms.MessageBox.
    /// </summary>
    public static class RadMessageBox
    {
        /// <summary>
        /// Instance is a plain settings holder whose ThemeName is never read here, so the boxes
        /// keep the system look. In the control library, Instance is the message box form itself,
        /// and its theme applies to the boxes shown.
        /// </summary>
        private static readonly MessageBoxSettings instance = new MessageBoxSettings();

        public static MessageBoxSettings Instance
        {
            get { return instance; }
        }

        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, RadMessageIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, RadMessageIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            MessageBoxIcon boxIcon = icon == RadMessageIcon.Info ? MessageBoxIcon.Information :
                icon == RadMessageIcon.Question ? MessageBoxIcon.Question :
                icon == RadMessageIcon.Exclamation ? MessageBoxIcon.Exclamation :
                icon == RadMessageIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.None;
            return MessageBox.Show(text, caption, buttons, boxIcon);
        }
    }

    public class MessageBoxSettings
    {
        public string ThemeName { get; set; }
    }

    public class DotsSpinnerWaitingBarIndicatorElement : LightVisualElement
    {
        public int Radius { get; set; }

        public int ElementCount { get; set; }

        public int DotRadius { get; set; }
    }

    /// <summary>
    /// Shows the text of its indicator while it waits.
    /// </summary>
    public class RadWaitingBar : RadControl
    {
        private WaitingBarStyles waitingStyle;

        public RadWaitingBar()
        {
            this.WaitingIndicators = new List<LightVisualElement> { new LightVisualElement() };
        }

        public List<LightVisualElement> WaitingIndicators { get; private set; }

        /// <summary>
        /// WaitingSpeed is stored but never read, and nothing moves while waiting; the DotsSpinner
        /// sizes are never read either. In the control library the indicators animate at this
        /// speed.
        /// </summary>
        public int WaitingSpeed { get; set; }

        public bool IsWaiting { get; private set; }

        public WaitingBarStyles WaitingStyle
        {
            get { return this.waitingStyle; }
            set
            {
                this.waitingStyle = value;
                if (value == WaitingBarStyles.DotsSpinner)
                {
                    this.WaitingIndicators[0] = new DotsSpinnerWaitingBarIndicatorElement();
                }
            }
        }

        public void StartWaiting()
        {
            this.IsWaiting = true;
            this.Invalidate();
        }

        public void StopWaiting()
        {
            this.IsWaiting = false;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.IsWaiting)
            {
                TextPainter.DrawText(e.Graphics, this.WaitingIndicators[0].Text, this.Font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    public class RadOverlayForm : RadForm
    {
        public RadOverlayForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.WaitingBar = new RadWaitingBar();
            this.Controls.Add(this.WaitingBar);
        }

        public RadWaitingBar WaitingBar { get; private set; }
    }

    /// <summary>
    /// Covers a form with a loading overlay until Close is called.
    /// </summary>
    public static class RadOverlayManager
    {
        private static RadOverlayForm overlay;

        public static RadOverlayForm OverlayInstance
        {
            get
            {
                if (overlay == null || overlay.IsDisposed)
                {
                    overlay = new RadOverlayForm();
                }
                return overlay;
            }
        }

        public static bool IsActive { get; private set; }

        public static void Show(Form owner)
        {
            RadOverlayForm form = OverlayInstance;
            form.Bounds = owner.Bounds;
            BaseSplashManager.OnFormLoad(new SplashFormEventArgs(form));
            form.Show(owner);
            IsActive = true;
        }

        public static void Close()
        {
            if (overlay != null && !overlay.IsDisposed)
            {
                overlay.Close();
            }
            overlay = null;
            IsActive = false;
        }
    }
}

namespace Telerik.WinControls.UI.SplashScreen
{
    public class SplashFormEventArgs : EventArgs
    {
        public SplashFormEventArgs(Form form)
        {
            this.Form = form;
        }

        public Form Form { get; private set; }
    }

    public delegate void SplashFormEventHandler(SplashFormEventArgs e);

    public static class BaseSplashManager
    {
        public static event SplashFormEventHandler FormLoad;

        internal static void OnFormLoad(SplashFormEventArgs e)
        {
            FormLoad?.Invoke(e);
        }
    }
}

namespace Telerik.WinControls.RadControlSpy
{
    /// <summary>
    /// Shows the control tree of every open form, refreshed each time the window is shown.
    /// </summary>
    public class RadControlSpyForm : RadForm
    {
        private readonly TreeView tree = new TreeView();

        public RadControlSpyForm()
        {
            this.Text = "Control Spy";
            this.Size = new Size(420, 560);
            this.tree.Dock = DockStyle.Fill;
            this.Controls.Add(this.tree);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                this.tree.Nodes.Clear();
                foreach (Form form in Application.OpenForms)
                {
                    if (form != this)
                    {
                        this.tree.Nodes.Add(CreateNode(form));
                    }
                }
            }
        }

        /// <summary>
        /// Nodes list only child controls, named by Name and type. Elements inside a control and
        /// their properties do not appear. The control library's spy shows the element tree of a
        /// control together with a property grid.
        /// </summary>
        private static TreeNode CreateNode(Control control)
        {
            TreeNode node = new TreeNode(string.Format("{0} ({1})", control.Name, control.GetType().Name));
            foreach (Control child in control.Controls)
            {
                node.Nodes.Add(CreateNode(child));
            }
            return node;
        }

        protected override void OnThemeNameChanged(ThemeNameChangedEventArgs e)
        {
            base.OnThemeNameChanged(e);
            this.tree.BackColor = ThemeColors.Surface(e.NewThemeName);
            this.tree.ForeColor = ThemeColors.Text(e.NewThemeName);
        }
    }
}
