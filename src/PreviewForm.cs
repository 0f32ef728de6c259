/*
 * An examples panel that shows a screenshot of an example and opens that example's form when the
 * picture is clicked. The caller sets ExampleNode and PreviewImage. A click asks the node for its
 * cached form, centres it on screen, gives it the icon of the window that hosts the preview, and
 * shows it. A helper can slide a Telerik control so that it lands ten pixels above the panel's
 * bottom edge.
 */
using System;
using Telerik.WinControls;
using System.Windows.Forms;
using System.Drawing;

namespace Telerik.QuickStart.WinControls
{
    public class PreviewForm : ExamplesForm
    {
        private ExamplesTreeNode exampleNode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;

        public delegate void AnimationFinishedCallback();

        public PreviewForm()
        {
            InitializeComponent();
            this.AutoSize = false;
            this.Load += this.PreviewForm_Load;
        }

        void PreviewForm_Load( object sender, EventArgs e )
        {
        }

        private void AnimateFlyIn( RadControl targetControl, Point startLocation, AnimationFinishedCallback callBack )
        {
            Point endingPoint = targetControl.Location;
            // The end point keeps the control's current X and places its bottom edge 10 pixels
            // above this panel's bottom. For a 790-high panel and a 50-high control, Y is 790 - 50
            // - 10 = 730.
            endingPoint.Y = this.Height - targetControl.Height - 10;

            AnimatedPropertySetting animatedPropertySetting = new AnimatedPropertySetting( RootRadElement.ControlBoundsProperty, new Rectangle( startLocation, targetControl.Size ),
                new Rectangle( endingPoint, targetControl.Size ), 60, 10 );
            animatedPropertySetting.ApplyEasingType = Telerik.WinControls.RadEasingType.InBounce;
            animatedPropertySetting.RemoveAfterApply = true;
            animatedPropertySetting.SkipToEndValueOnReplace = false;
            animatedPropertySetting.ApplyValue( targetControl.RootElement );
            animatedPropertySetting.AnimationFinished += new AnimationFinishedEventHandler(
                delegate( object sender, AnimationStatusEventArgs args )
                {
                    // Sets the final location again after the animation ends, because the animated
                    // setting is removed once it has been applied.
                    targetControl.Location = new Point( targetControl.Location.X, this.Height - targetControl.Height - 10 );
                    if( callBack != null )
                    {
                        callBack();
                    }
                }
            );
        }

        public Image PreviewImage
        {
            get
            {
                return this.pictureBox1.Image;
            }
            set
            {
                this.pictureBox1.Image = value;
            }
        }

        public ExamplesTreeNode ExampleNode
        {
            get
            {
                return this.exampleNode;
            }
            set
            {
                this.exampleNode = value;
            }
        }

        private void pictureBox1_Click( object sender, EventArgs e )
        {
            if( this.exampleNode != null )
            {
                // The node's Form may be a control that is not a Form. Only a real Form is shown;
                // otherwise the click does nothing.
                Form runningForm = this.exampleNode.Form as Form;
                if( runningForm != null )
                {
                    runningForm.StartPosition = FormStartPosition.CenterScreen;
                    // FindForm returns the top-level window that contains this panel, so the
                    // example window gets that window's icon.
                    runningForm.Icon = this.FindForm().Icon;
                    runningForm.Show();
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ( ( System.ComponentModel.ISupportInitialize )( this.settingsPanel ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.Location = new System.Drawing.Point( 571, 1 );
            this.settingsPanel.RootElement.ForeColor = System.Drawing.Color.Black;
            this.settingsPanel.Size = new System.Drawing.Size( 200, 788 );
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                | System.Windows.Forms.AnchorStyles.Left )
                | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point( 3, 4 );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size( 765, 783 );
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler( this.pictureBox1_Click );
            // 
            // PreviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.pictureBox1 );
            this.Name = "PreviewForm";
            this.Size = new System.Drawing.Size( 772, 790 );
            this.Controls.SetChildIndex( this.pictureBox1, 0 );
            this.Controls.SetChildIndex( this.settingsPanel, 0 );
            ( ( System.ComponentModel.ISupportInitialize )( this.settingsPanel ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox1 ) ).EndInit();
            this.ResumeLayout( false );
        }

    }
}
