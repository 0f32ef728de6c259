/*
 * Renders a tabbed source viewer for one example directory. On pre-render it builds two div
 * placeholders, scans the example's files with a crawler, and emits one tab per file kind found.
 * Only the default tab's content is written into the page. The other tabs carry a file path that
 * the client script passes to displayTabAJAX, which fetches the file from the codeviewer.asmx
 * GetCodeFile service. Render itself calls OnInit and OnPreRender, so the handler that builds the
 * tabs is attached and run during rendering.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    internal class CodeViewer : System.Web.UI.WebControls.WebControl, System.Web.UI.IPostBackEventHandler
    {
        #region Fields
        /// <summary>
        /// Hidden content div for one tab: {0} is the tab name, giving ids such as
        /// DescriptionTabContent, and {1} is the rendered HTML.
        /// </summary>
        const string tabDataDiv = "<div style='display:none' id='{0}TabContent'>{1}</div>";
        /// <summary>
        /// {0} is the tab name, used in the id and the tab image name. {1} is the file path,
        /// already escaped for the JavaScript string.
        /// </summary>
        const string tabDivAJAX = "<td align='center' valign='top' id='{0}Tab' onclick=\"displayTabAJAX('{0}','{1}'); return false\" onkeypress=\"displayTabAJAX('{0}','{1}'); return false\" class='tab'><img src=\"../Img/codeTabsArrowDisabled.gif\" style=\"border:none;\" alt=\"\" /><img src=\"../Img/codeTabs{0}.gif\" style=\"border:none;\" alt=\"\" /></td>";
        /// <summary>
        /// Braces are doubled for string.Format. {0} is a postback reference whose Description
        /// argument the function swaps for the clicked tab name, {1} is the service URL, and {2} is
        /// the tab displayed first.
        /// </summary>
        const string scriptTag = "<script type=\"text/javascript\">function displayTabPOSTBACK(tabName) {{ var postbackEvent = '{0}';eval(postbackEvent.replace('Description',tabName));}};var serviceUrl='{1}';displayTabAJAX('{2}','');</script>";

        protected System.Web.UI.HtmlControls.HtmlGenericControl tabPlaceholder;
        protected System.Web.UI.HtmlControls.HtmlGenericControl codePlaceholder;
        private CodeViewerCrawler exampleDir;
        /// <summary>
        /// The array order is the tab order. When no default is set, the first kind that has a file
        /// becomes the default.
        /// </summary>
        private string[] allowedFileFormats = new string[] { "Description", "js", "vb", "cs", "css", "xml", "config", "Images" };

        private string _defaultTab = string.Empty;
        private string _applicationPath = string.Empty;
        private string _selectedExample = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Computed on first read, with the empty string meaning not yet computed. For example, a
        /// virtual path of /app becomes /app/.
        /// </summary>
        public string ApplicationPath
        {
            get
            {
                if (_applicationPath == string.Empty)
                {
                    _applicationPath = System.Web.HttpRuntime.AppDomainAppVirtualPath;
                    if (!_applicationPath.EndsWith("/"))
                    {
                        _applicationPath += "/";
                    }
                }
                return _applicationPath;
            }
        }

        public string DefaultTab
        {
            get
            {
                return _defaultTab;
            }
            set
            {
                _defaultTab = value;
            }
        }
        public string SelectedExample
        {
            get
            {
                return _selectedExample;
            }
            set
            {
                _selectedExample = value;
            }
        }

        #endregion

        private void PreRender_Handler(object sender, System.EventArgs e)
        {
            tabPlaceholder = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            codePlaceholder = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.Controls.Add(tabPlaceholder);
            this.Controls.Add(codePlaceholder);


            // The crawler is built only once, so a second pre-render reuses the first scan.
            if(exampleDir == null)
            {
                exampleDir = new CodeViewerCrawler(MapPath(SelectedExample));
            }

            this.RenderFileTabs();


          // Runs after RenderFileTabs so that {2} holds the default that was resolved there.
          // Single quotes in the postback reference become double quotes because the template
          // wraps it in single quotes.
          tabPlaceholder.Controls.Add(new System.Web.UI.LiteralControl(string.Format(scriptTag, this.Page.ClientScript.GetPostBackEventReference(this, "Description").Replace("'", "\""), HttpUtility.JavaScriptStringEncode(this.Page.ResolveUrl("~/common/codeviewer.asmx/GetCodeFile")), HttpUtility.JavaScriptStringEncode(DefaultTab))));
            System.Web.UI.HtmlControls.HtmlGenericControl container = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
         container.Attributes.Add("id", "codeViewerAjaxContainer");
         container.Attributes.Add("style", "display:none");
         tabPlaceholder.Controls.Add(container);
         System.Web.UI.HtmlControls.HtmlGenericControl loadingTemplate = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
         loadingTemplate.Attributes.Add("id", "codeViewerLoadingTemplate");
         loadingTemplate.Attributes.Add("style", "display:none");
         loadingTemplate.InnerHtml = "<img src=\"../Img/Loading.gif\" alt=\"loading\" style=\"margin-top: 100px;margin-left:300px;\"/>";
         tabPlaceholder.Controls.Add(loadingTemplate);
        }

        private void RenderFileTabs()
        {
           string fileName = string.Empty;
           string tabContent = string.Empty;

           for(int i=0; i<allowedFileFormats.Length; i++)
           {
                switch(allowedFileFormats[i])
                {
                    case "Images":
                        // The Images tab appears only when the helper returns non-empty content;
                        // otherwise fileName is cleared, which drops the tab.
                        fileName = MapPath(SelectedExample);
                        tabContent = CodeViewerHelper.RenderImagesTabContent(SelectedExample, exampleDir.DefaultPageDirFiles, exampleDir.DefaultExampleImageFiles);
                        if(tabContent == string.Empty)
                        {
                            fileName = string.Empty;
                        }
                        break;
                    case "Description":
                        fileName = exampleDir.GetOneFileOf("html");
                        if(fileName == string.Empty)
                        {
                            fileName = exampleDir.GetOneFileOf("htm");
                        }
                        // The HTML is rendered only when Description will be the inlined default,
                        // because no other tab's content is written into the page.
                        if (fileName != string.Empty && 
                            (DefaultTab == string.Empty || DefaultTab == allowedFileFormats[i]))
                        {
                            tabContent = CodeViewerHelper.RenderHtmlFile(fileName);
                        }
                        break;
                    default:
                        fileName = exampleDir.GetOneFileOf(allowedFileFormats[i]);
                        if (fileName != string.Empty)
                        {
                            tabContent = CodeViewerHelper.RenderFile(fileName);
                        }
                        break;
                }
                    
                    // A DefaultTab naming a kind with no file is cleared, and the next kind found
                    // takes over. For example, DefaultTab "vb" with no vb file is cleared when vb
                    // is reached, so "cs" becomes the default if a cs file exists, even when
                    // Description appeared earlier.
                    if (fileName != string.Empty)
                    {
                        if(DefaultTab == string.Empty)
                        {
                            DefaultTab = allowedFileFormats[i];
                        }
                        if(DefaultTab == allowedFileFormats[i])
                        {
                            tabPlaceholder.Controls.Add(new System.Web.UI.LiteralControl(string.Format(tabDataDiv, allowedFileFormats[i], tabContent)));
                        }
                        // Backslashes are doubled so that a Windows path survives inside the
                        // single-quoted JavaScript argument.
                        codePlaceholder.Controls.Add(new System.Web.UI.LiteralControl(string.Format(tabDivAJAX, allowedFileFormats[i], fileName.Replace("\\", "\\\\"))));
                   }
                   else if(DefaultTab == allowedFileFormats[i])
                   {
                       DefaultTab = string.Empty;
                   }
               
           }
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
                this.OnInit(new EventArgs()); 
                this.OnPreRender(new EventArgs()); 
                base.Render(writer);
            }

            protected override void OnInit(EventArgs e)
            {        
                InitializeComponent();                
                base.OnInit(e);
            }

            private void InitializeComponent()
            {
                this.PreRender += new EventHandler(this.PreRender_Handler);
            }

            /// <summary>
            /// A null or empty argument is ignored. Any other value becomes the tab whose content
            /// is inlined.
            /// </summary>
            public void RaisePostBackEvent(string eventArgument)
            {
                if (eventArgument != null && eventArgument.Length > 0)
                {
                    this.DefaultTab = eventArgument;
                }
            }

            /// <summary>
            /// Resolves fileName against the parent of the executable's folder. An executable in
            /// C:\demo\bin gives C:\demo\fileName. If fileName is rooted, Path.Combine returns it
            /// unchanged.
            /// </summary>
            public static string MapPath(string fileName)
            {
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                DirectoryInfo di = new DirectoryInfo(fi.DirectoryName);

                return Path.Combine(di.Parent.FullName, fileName);
            }
        }
}
