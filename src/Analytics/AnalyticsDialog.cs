/*
 * Asks whether usage data may be sent and keeps the answer in config.xml under the user's roaming
 * application data folder. The constructor reads the EnableAnalytics element into the check box,
 * and OnClosed writes the box back as Yes or No, so the answer is stored on every close, not only
 * through OK. Reading and saving both go through GetXmlDocument and ConfigFileName, so they act on
 * the same file and the same first matching element.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls.Analytics
{
    public partial class AnalyticsDialog : RadForm
    {
        public AnalyticsDialog()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent, so the state read here replaces the designer's
            // checked default; with no file or no element the box starts unchecked.
            this.InitCheckBoxState();

            this.linkLabel1.LinkColor = MainForm.FocusColor;

            this.Icon = ResFinder.ProgressIcon;
        }

        private string ConfigFileName
        {
            get
            {
                // Resolves to <ApplicationData>\Telerik\WinForms\Examples\config.xml.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telerik\\WinForms\\Examples", "config.xml");
            }
        }

        private XmlDocument GetXmlDocument()
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, loading fetches no external DTDs or entities that the file might
            // reference.
            document.XmlResolver = null;

            // A missing file gives null, which callers take as no stored answer; a malformed file
            // makes Load throw, and nothing here catches it.
            if (File.Exists(ConfigFileName))
            {
                document.Load(ConfigFileName);
                return document;
            }

            return null;
        }

        private void InitCheckBoxState()
        {
            bool value = false;

            XmlDocument document = this.GetXmlDocument();
            if (document != null)
            {
                // XmlNodeList returns null for an out-of-range index, so an absent element arrives
                // as null rather than throwing.
                var enabled = document.GetElementsByTagName("EnableAnalytics")[0];

                if (enabled != null)
                {
                    // Only the exact text Yes counts as consent; yes, No or an empty element leave
                    // the value false.
                    value = !String.IsNullOrEmpty(enabled.InnerText) && enabled.InnerText == "Yes";
                }
            }

            checkBoxAgree.IsChecked = value;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            this.SaveConfiguration();
            base.OnClosed(e);
        }

        /// <summary>
        /// Creates config.xml or its EnableAnalytics element when either is missing. Only the first
        /// such element is changed.
        /// </summary>
        private void SaveConfiguration()
        {
            XmlDocument xd = this.GetXmlDocument();
            if (xd == null)
            {
                // A fresh document gets a config root so that DocumentElement below is never null;
                // a loaded file keeps whatever root it has.
                xd = new XmlDocument();
                xd.AppendChild(xd.CreateElement("config"));
            }

            var enabled = xd.GetElementsByTagName("EnableAnalytics")[0];
            if (enabled == null)
            {
                enabled = xd.DocumentElement.AppendChild(xd.CreateElement("EnableAnalytics"));
            }

            if (checkBoxAgree.IsChecked)
            {
                enabled.InnerText = "Yes";
            }
            else
            {
                enabled.InnerText = "No";
            }

            try
            {
                // If the Examples folder does not exist, Save throws DirectoryNotFoundException,
                // which is an IOException, and the message box below reports it.
                xd.Save(ConfigFileName);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                RadMessageBox.Show(ex.Message, "The answer could not be saved");
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            const string ProgramAddress = "http://www.vendor.example/company/product-improvement-program";
            try
            {
                System.Diagnostics.Process.Start(ProgramAddress);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No program handles web addresses on this machine, so the address is shown instead.
                RadMessageBox.Show(ProgramAddress, "Product improvement program");
            }
        }
    }
}
