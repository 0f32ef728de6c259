namespace Telerik.QuickStart.WinControls
{
	partial class SupportResourcesToolbar
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportResourcesToolbar));
			this.radButton2 = new Telerik.WinControls.UI.RadButton();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
			this.radButton3 = new Telerik.WinControls.UI.RadButton();
			this.radButton5 = new Telerik.WinControls.UI.RadButton();
			this.radButton4 = new Telerik.WinControls.UI.RadButton();
			this.radButton1 = new Telerik.WinControls.UI.RadButton();
			this.AddressBar = new Telerik.WinControls.UI.RadToolStripItem();
			this.radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
			this.radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
			this.radComboBoxElement1 = new Telerik.WinControls.UI.RadComboBoxElement();
			this.radButtonElement3 = new Telerik.WinControls.UI.RadButtonElement();
			this.radButtonElement4 = new Telerik.WinControls.UI.RadButtonElement();
			this.radTextBoxElement1 = new Telerik.WinControls.UI.RadTextBoxElement();
			this.radDropDownButtonElement10 = new Telerik.WinControls.UI.RadDropDownButtonElement();
			this.radTextBoxElement3 = new Telerik.WinControls.UI.RadTextBoxElement();
			this.radTextBoxElement4 = new Telerik.WinControls.UI.RadTextBoxElement();
			this.radTextBoxElement5 = new Telerik.WinControls.UI.RadTextBoxElement();
			this.radButtonElement5 = new Telerik.WinControls.UI.RadButtonElement();
			this.radButtonElement6 = new Telerik.WinControls.UI.RadButtonElement();
			((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
			this.SuspendLayout();
			// 
			// radButton2
			// 
			this.radButton2.BackColor = System.Drawing.Color.Black;
			this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton2.Font = new System.Drawing.Font("Arial", 9F);
			this.radButton2.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton2.Image = ((System.Drawing.Image)(resources.GetObject("radButton2.Image")));
			this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton2.Location = new System.Drawing.Point(91, 32);
			this.radButton2.Name = "radButton2";
			this.radButton2.RootElement.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton2.Size = new System.Drawing.Size(114, 56);
			this.radButton2.TabIndex = 0;
			this.radButton2.Text = "Knowledge Base";
			this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButton2.ThemeName = "TelerikExamplesBlackToolbar";
			this.radButton2.Click += new System.EventHandler(this.buttonKBClick);
			// 
			// radLabel1
			// 
			this.radLabel1.AutoSize = false;
			this.radLabel1.BackColor = System.Drawing.Color.Black;
			this.radLabel1.BorderVisible = true;
			this.radLabel1.Font = new System.Drawing.Font("Arial", 14.25F);
			this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(15, 84, 89);
			this.radLabel1.Location = new System.Drawing.Point(1, 4);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.RootElement.ForeColor = System.Drawing.Color.FromArgb(15, 84, 89);
			this.radLabel1.Size = new System.Drawing.Size(674, 22);
			this.radLabel1.TabIndex = 18;
			this.radLabel1.Text = "Support Resources";
			this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel1.GetChildAt(0))).Text = "Support Resources";
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel1.GetChildAt(0))).BorderThickness = new System.Windows.Forms.Padding(1);
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel1.GetChildAt(0))).AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel1.GetChildAt(0))).BorderVisible = true;
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel1.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radLabel1.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radLabel1.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radLabel1.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radLabel1.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(15, 84, 89);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radLabel1.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.Transparent;
			// 
			// radTextBox1
			// 
			this.radTextBox1.AcceptsReturn = false;
			this.radTextBox1.AcceptsTab = false;
			this.radTextBox1.BackColor = System.Drawing.Color.FromArgb(46, 47, 47);
			this.radTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.radTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.radTextBox1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
			this.radTextBox1.HideSelection = true;
			this.radTextBox1.Location = new System.Drawing.Point(407, 48);
			this.radTextBox1.Margin = new System.Windows.Forms.Padding(0);
			this.radTextBox1.Padding = new System.Windows.Forms.Padding(0);
			this.radTextBox1.MaxLength = 32767;
			this.radTextBox1.Modified = false;
			this.radTextBox1.Multiline = true;
			this.radTextBox1.Name = "radTextBox1";
			this.radTextBox1.NullText = "Search All Online Resources";
			this.radTextBox1.PasswordChar = '\0';
			this.radTextBox1.ReadOnly = false;
			this.radTextBox1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.radTextBox1.RootElement.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
			this.radTextBox1.RootElement.Children[0].Padding = new System.Windows.Forms.Padding(1);
			this.radTextBox1.RootElement.Children[0].Children[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radTextBox1.RootElement.Children[0].Children[2])).ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
			((Telerik.WinControls.UI.RadTextBoxItem)(this.radTextBox1.RootElement.Children[0].Children[0])).BackColor = System.Drawing.Color.FromArgb(46, 47, 47);
			this.radTextBox1.RootElement.StretchVertically = true;
			this.radTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.radTextBox1.SelectedText = "";
			this.radTextBox1.SelectionLength = 0;
			this.radTextBox1.SelectionStart = 0;
			this.radTextBox1.ShortcutsEnabled = true;
			this.radTextBox1.Size = new System.Drawing.Size(213, 22);
			this.radTextBox1.TabIndex = 1;
			this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.radTextBox1.ThemeName = "TelerikExamplesBlack";
			this.radTextBox1.WordWrap = true;
			// 
			// radButton3
			// 
			this.radButton3.BackColor = System.Drawing.Color.Black;
			this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton3.Font = new System.Drawing.Font("Arial", 9F);
			this.radButton3.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton3.Image = ((System.Drawing.Image)(resources.GetObject("radButton3.Image")));
			this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton3.Location = new System.Drawing.Point(7, 32);
			this.radButton3.Name = "radButton3";
			this.radButton3.RootElement.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton3.Size = new System.Drawing.Size(99, 56);
			this.radButton3.TabIndex = 0;
			this.radButton3.Text = "Forums";
			this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButton3.ThemeName = "TelerikExamplesBlackToolbar";
			this.radButton3.Click += new System.EventHandler(this.buttonForumsClick);
			// 
			// radButton5
			// 
			this.radButton5.BackColor = System.Drawing.Color.Black;
			this.radButton5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton5.Font = new System.Drawing.Font("Arial", 9F);
			this.radButton5.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton5.Image = ((System.Drawing.Image)(resources.GetObject("radButton5.Image")));
			this.radButton5.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton5.Location = new System.Drawing.Point(626, 32);
			this.radButton5.Name = "radButton5";
			this.radButton5.RootElement.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton5.Size = new System.Drawing.Size(44, 56);
			this.radButton5.TabIndex = 0;
			this.radButton5.Text = "Search";
			this.radButton5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButton5.ThemeName = "TelerikExamplesBlackToolbar";
			this.radButton5.Click += new System.EventHandler(this.buttonSearchClick);
			// 
			// radButton4
			// 
			this.radButton4.BackColor = System.Drawing.Color.Black;
			this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton4.Font = new System.Drawing.Font("Arial", 9F);
			this.radButton4.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton4.Image = ((System.Drawing.Image)(resources.GetObject("radButton4.Image")));
			this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton4.Location = new System.Drawing.Point(301, 32);
			this.radButton4.Name = "radButton4";
			this.radButton4.RootElement.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton4.Size = new System.Drawing.Size(99, 56);
			this.radButton4.TabIndex = 0;
			this.radButton4.Text = "Videos";
			this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButton4.ThemeName = "TelerikExamplesBlackToolbar";
			this.radButton4.Click += new System.EventHandler(this.buttonMoviesClick);
			// 
			// radButton1
			// 
			this.radButton1.BackColor = System.Drawing.Color.Black;
			this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton1.Font = new System.Drawing.Font("Arial", 9F);
			this.radButton1.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton1.Image = ((System.Drawing.Image)(resources.GetObject("radButton1.Image")));
			this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton1.Location = new System.Drawing.Point(203, 32);
			this.radButton1.Name = "radButton1";
			this.radButton1.RootElement.ForeColor = System.Drawing.Color.FromArgb(20, 206, 208);
			this.radButton1.Size = new System.Drawing.Size(99, 56);
			this.radButton1.TabIndex = 0;
			this.radButton1.Text = "Documentation";
			this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButton1.ThemeName = "TelerikExamplesBlackToolbar";
			this.radButton1.Click += new System.EventHandler(this.buttonDocumentationClick);
			// 
			// AddressBar
			// 
			this.AddressBar.BorderThickness = new System.Windows.Forms.Padding(1);
			this.AddressBar.Class = "ToolStripItem";
			this.AddressBar.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radButtonElement1,
			this.radButtonElement2,
			this.radComboBoxElement1,
			this.radButtonElement3,
			this.radButtonElement4,
			this.radTextBoxElement1,
			this.radDropDownButtonElement10});
			this.AddressBar.MinSize = new System.Drawing.Size(25, 21);
			this.AddressBar.Text = "AddressBar";
			this.AddressBar.ToolTipText = null;
			// 
			// radButtonElement1
			// 
			this.radButtonElement1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButtonElement1.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radButtonElement1.CanFocus = true;
			this.radButtonElement1.Class = "backButton";
			this.radButtonElement1.ImageIndex = 29;
			this.radButtonElement1.ToolTipText = "Back";
			// 
			// radButtonElement2
			// 
			this.radButtonElement2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButtonElement2.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radButtonElement2.CanFocus = true;
			this.radButtonElement2.Class = "fowardButton";
			this.radButtonElement2.ImageIndex = 30;
			this.radButtonElement2.ToolTipText = "Forward";
			// 
			// radComboBoxElement1
			// 
			this.radComboBoxElement1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radComboBoxElement1.ArrowButtonMinWidth = 16;
			this.radComboBoxElement1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.radComboBoxElement1.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radComboBoxElement1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
			this.radComboBoxElement1.MaxLength = 32767;
			this.radComboBoxElement1.MaxSize = new System.Drawing.Size(118, 19);
			this.radComboBoxElement1.MinSize = new System.Drawing.Size(118, 17);
			this.radComboBoxElement1.Text = "Example Vendor";
			this.radComboBoxElement1.ToolTipText = null;
			// 
			// radButtonElement3
			// 
			this.radButtonElement3.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButtonElement3.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radButtonElement3.CanFocus = true;
			this.radButtonElement3.ImageIndex = 25;
			this.radButtonElement3.ToolTipText = "Refresh";
			// 
			// radButtonElement4
			// 
			this.radButtonElement4.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButtonElement4.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radButtonElement4.CanFocus = true;
			this.radButtonElement4.ImageIndex = 27;
			this.radButtonElement4.ToolTipText = "Stop";
			// 
			// radTextBoxElement1
			// 
			this.radTextBoxElement1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radTextBoxElement1.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radTextBoxElement1.MaxSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement1.MinSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement1.ShowBorder = true;
			this.radTextBoxElement1.StretchVertically = false;
			this.radTextBoxElement1.Text = "Live Search";
			this.radTextBoxElement1.ToolTipText = null;
			// 
			// radDropDownButtonElement10
			// 
			this.radDropDownButtonElement10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radDropDownButtonElement10.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
			this.radDropDownButtonElement10.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radDropDownButtonElement10.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
			this.radDropDownButtonElement10.ExpandArrowButton = false;
			this.radDropDownButtonElement10.HasTwoColumnDropDown = false;
			this.radDropDownButtonElement10.ImageIndex = 28;
			this.radDropDownButtonElement10.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.radDropDownButtonElement10.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.radDropDownButtonElement10.ToolTipText = "Search";
			// 
			// radTextBoxElement3
			// 
			this.radTextBoxElement3.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radTextBoxElement3.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
			this.radTextBoxElement3.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radTextBoxElement3.MaxSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement3.MinSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement3.ShowBorder = true;
			this.radTextBoxElement3.StretchVertically = false;
			this.radTextBoxElement3.Text = "Live Search";
			this.radTextBoxElement3.ToolTipText = null;
			// 
			// radTextBoxElement4
			// 
			this.radTextBoxElement4.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radTextBoxElement4.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
			this.radTextBoxElement4.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radTextBoxElement4.MaxSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement4.MinSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement4.ShowBorder = true;
			this.radTextBoxElement4.StretchVertically = false;
			this.radTextBoxElement4.Text = "Live Search";
			this.radTextBoxElement4.ToolTipText = null;
			// 
			// radTextBoxElement5
			// 
			this.radTextBoxElement5.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radTextBoxElement5.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
			this.radTextBoxElement5.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radTextBoxElement5.MaxSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement5.MinSize = new System.Drawing.Size(118, 15);
			this.radTextBoxElement5.ShowBorder = true;
			this.radTextBoxElement5.StretchVertically = false;
			this.radTextBoxElement5.Text = "Live Search";
			this.radTextBoxElement5.ToolTipText = null;
			// 
			// radButtonElement5
			// 
			this.radButtonElement5.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButtonElement5.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radButtonElement5.CanFocus = true;
			this.radButtonElement5.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement5.Image")));
			this.radButtonElement5.Text = "Search";
			this.radButtonElement5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// radButtonElement6
			// 
			this.radButtonElement6.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButtonElement6.BorderThickness = new System.Windows.Forms.Padding(1);
			this.radButtonElement6.CanFocus = true;
			this.radButtonElement6.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement6.Image")));
			this.radButtonElement6.Text = "Search";
			this.radButtonElement6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// SupportResourcesToolbar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.radButton2);
			this.Controls.Add(this.radLabel1);
			this.Controls.Add(this.radTextBox1);
			this.Controls.Add(this.radButton3);
			this.Controls.Add(this.radButton5);
			this.Controls.Add(this.radButton4);
			this.Controls.Add(this.radButton1);
			this.Name = "SupportResourcesToolbar";
			this.Size = new System.Drawing.Size(683, 107);
			((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Telerik.WinControls.UI.RadToolStripItem AddressBar;
		private Telerik.WinControls.UI.RadButtonElement radButtonElement1;
		private Telerik.WinControls.UI.RadButtonElement radButtonElement2;
		private Telerik.WinControls.UI.RadComboBoxElement radComboBoxElement1;
		private Telerik.WinControls.UI.RadButtonElement radButtonElement3;
		private Telerik.WinControls.UI.RadButtonElement radButtonElement4;
		private Telerik.WinControls.UI.RadTextBoxElement radTextBoxElement1;
		private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement10;
		private Telerik.WinControls.UI.RadTextBoxElement radTextBoxElement3;
		private Telerik.WinControls.UI.RadTextBoxElement radTextBoxElement4;
		private Telerik.WinControls.UI.RadTextBoxElement radTextBoxElement5;
		private Telerik.WinControls.UI.RadButtonElement radButtonElement5;
		private Telerik.WinControls.UI.RadButtonElement radButtonElement6;
		private Telerik.WinControls.UI.RadButton radButton1;
		private Telerik.WinControls.UI.RadButton radButton2;
		private Telerik.WinControls.UI.RadButton radButton3;
		private Telerik.WinControls.UI.RadButton radButton4;
		private Telerik.WinControls.UI.RadTextBox radTextBox1;
		private Telerik.WinControls.UI.RadButton radButton5;
		private Telerik.WinControls.UI.RadLabel radLabel1;
	}
}
