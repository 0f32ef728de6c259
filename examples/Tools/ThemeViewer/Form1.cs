/*
 * Fills a list with every name in Utils.AllThemes, and each selection change applies that theme to
 * the whole form and names it in the preview label. The constructor wires the handler before it
 * sets the starting index, so the starting theme, Utils.QsfThemeName, is applied at once.
 */
using System;
using Telerik.QuickStart.WinControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.Tools.ThemeViewer
{
    /// <summary>
    /// Pick one of the themes and see it applied to a few controls.
    /// </summary>
    public class Form1 : RadForm
    {
        private RadListControl radListThemes;
        private RadPanel radPanelPreview;
        private RadButton radButtonPreview;
        private RadToggleButton radToggleButtonPreview;
        private RadCheckBox radCheckBoxPreview;
        private RadLabel radLabelPreview;

        public Form1()
        {
            this.InitializeComponent();
            foreach (string themeName in Utils.AllThemes)
            {
                this.radListThemes.Items.Add(new RadListDataItem(themeName));
            }
            // In the other order, the first selection would raise no event, and the form would
            // open with its label reading only "Theme:".
            this.radListThemes.SelectedIndexChanged += this.RadListThemes_SelectedIndexChanged;
            this.radListThemes.SelectedIndex = Utils.AllThemes.IndexOf(Utils.QsfThemeName);
        }

        private void RadListThemes_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            string themeName = this.radListThemes.SelectedItem.Text;
            this.radLabelPreview.Text = "Theme: " + themeName;
            // Passing the form rather than the preview panel themes the theme list as well,
            // because the form is the root of the tree.
            ThemeResolutionService.ApplyThemeToControlTree(this, themeName);
        }

        private void InitializeComponent()
        {
            this.radListThemes = new Telerik.WinControls.UI.RadListControl();
            this.radPanelPreview = new Telerik.WinControls.UI.RadPanel();
            this.radButtonPreview = new Telerik.WinControls.UI.RadButton();
            this.radToggleButtonPreview = new Telerik.WinControls.UI.RadToggleButton();
            this.radCheckBoxPreview = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabelPreview = new Telerik.WinControls.UI.RadLabel();
            this.radPanelPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // radListThemes
            // 
            this.radListThemes.Dock = System.Windows.Forms.DockStyle.Left;
            this.radListThemes.Name = "radListThemes";
            this.radListThemes.Size = new System.Drawing.Size(200, 360);
            // 
            // radPanelPreview
            // 
            this.radPanelPreview.Controls.Add(this.radLabelPreview);
            this.radPanelPreview.Controls.Add(this.radButtonPreview);
            this.radPanelPreview.Controls.Add(this.radToggleButtonPreview);
            this.radPanelPreview.Controls.Add(this.radCheckBoxPreview);
            this.radPanelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelPreview.Name = "radPanelPreview";
            // 
            // radLabelPreview
            // 
            this.radLabelPreview.Location = new System.Drawing.Point(20, 20);
            this.radLabelPreview.Name = "radLabelPreview";
            this.radLabelPreview.Text = "Theme:";
            // 
            // radButtonPreview
            // 
            this.radButtonPreview.Location = new System.Drawing.Point(20, 60);
            this.radButtonPreview.Name = "radButtonPreview";
            this.radButtonPreview.Size = new System.Drawing.Size(140, 30);
            this.radButtonPreview.Text = "Button";
            // 
            // radToggleButtonPreview
            // 
            this.radToggleButtonPreview.Location = new System.Drawing.Point(20, 100);
            this.radToggleButtonPreview.Name = "radToggleButtonPreview";
            this.radToggleButtonPreview.Size = new System.Drawing.Size(140, 30);
            this.radToggleButtonPreview.Text = "Toggle Button";
            // 
            // radCheckBoxPreview
            // 
            this.radCheckBoxPreview.Location = new System.Drawing.Point(20, 140);
            this.radCheckBoxPreview.Name = "radCheckBoxPreview";
            this.radCheckBoxPreview.Size = new System.Drawing.Size(140, 20);
            this.radCheckBoxPreview.Text = "Check Box";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.radPanelPreview);
            this.Controls.Add(this.radListThemes);
            this.Name = "Form1";
            this.Text = "Theme Viewer";
            this.radPanelPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
