using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ExternalDemo
{
    /// <summary>
    /// The demo program's window: a label. The example browser starts the program, or loads the
    /// assembly and shows this form inside an example.
    /// </summary>
    public class Form1 : RadForm
    {
        private RadLabel radLabelDemo;

        public Form1()
        {
            this.radLabelDemo = new RadLabel();
            this.radLabelDemo.Location = new System.Drawing.Point(30, 30);
            this.radLabelDemo.Text = "This is the external demo program.";
            this.Controls.Add(this.radLabelDemo);
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Text = "External Demo";
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
